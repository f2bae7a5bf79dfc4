/*
 * Records one pick against an order detail line: tag, quantity and time, an optional user id
 * beside the user name, and batch and cart names. OrderDetailId pairs with the OrderDetail
 * reference.
 */
namespace TabletDirector.Models.ImportModels
{
    using System;

    public class ApiOrderDetailPick
    {
        public int Id { get; set; }

        public string TagNumber { get; set; }

        public int Quantity { get; set; }

        public DateTime PickedDateTime { get; set; }

        public int? UserId { get; set; }

        public string User { get; set; }

        public int OrderDetailId { get; set; }

        public ImportOrderDetail OrderDetail { get; set; }

        public string BatchName { get; set; }

        public string CartLabel { get; set; }

        public string CartTypeName { get; set; }
    }
}
