/*
 * Describes one order for import: its numbers, customer address, status and dates, notes and
 * vendor, batch and cart placement, pick zone, area and method, shipping, custom fields, store,
 * flags and its lines. The constructor gives OrderDetails an empty list and sets Sequence to 10.
 * Every other field keeps its language default, so OrderStatus starts at Available, PickMethod
 * starts at Either, and each bool flag starts false.
 */
namespace TabletDirector.Models.ImportModels
{
    using System;
    using System.Collections.Generic;

    public class ImportOrderHeader
    {
        public ImportOrderHeader()
        {
            this.OrderDetails = new List<ImportOrderDetail>();

            // Sequence starts at 10 rather than 0, while BatchSequence has no such default and
            // stays 0.
            this.Sequence  = 10;
        }

        public int Id { get; set; }

        public string OrderNumber { get; set; }

        public int Sequence { get; set; }

        public string StopNumber { get; set; }

        public string BOLNumber { get; set; }

        public string ProNumber { get; set; }

        public string CustomerName { get; set; }

        public string CustomerNumber { get; set; }

        public string CustomerAddress { get; set; }

        public string CustomerCity { get; set; }

        public string CustomerState { get; set; }

        public string CustomerZip { get; set; }

        public string CustomerCountry { get; set; }

        public ImportOrderStatus OrderStatus { get; set; }

        /// <summary>
        /// Nullable dates let an order arrive without a create time or a ship time.
        /// </summary>
        public DateTime? CreateDateTime { get; set; }

        public DateTime? ShipDateTime { get; set; }

        public string Notes { get; set; }

        public string VendorName { get; set; }

        public string BatchName { get; set; }

        public string CompartmentName { get; set; }

        public string CartTypeName { get; set; }

        public int BatchSequence { get; set; }

        public string PickZoneName { get; set; }

        public string PickAreaName { get; set; }

        public ImportOrderPickMethod PickMethod { get; set; }

        public bool DoAllocateNow { get; set; }

        public string ShipMethod { get; set; }

        public string ShippingCarrier { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }

        public string CustomField4 { get; set; }

        /// <summary>
        /// CustomField5 is a nullable DateTime, while custom fields 1 to 4 are strings.
        /// </summary>
        public DateTime? CustomField5 { get; set; }

        public string ECommerceShop { get; set; }

        public string SystemDefinedField { get; set; }

        public  string Barcode { get; set; }

        public  bool UseLIFO { get; set; }

        public bool IsVerified { get; set; }

        public bool IsPacked { get; set; }

        public string ExternalId { get; set; }

        public bool CaseConvert { get; set; }

        public bool AllowCaseToEachConversion { get; set; }

        /// <summary>
        /// The setter replaces the whole list, so assigning null discards the empty list made by
        /// the constructor.
        /// </summary>
        public List<ImportOrderDetail> OrderDetails { get; set; }
    }
}
