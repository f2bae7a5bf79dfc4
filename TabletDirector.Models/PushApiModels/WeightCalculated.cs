/*
 * Reports the weight calculated for an order as a decimal, with the time, cart, user and device
 * involved.
 */
namespace TabletDirector.Models.PushApiModels
{
    using System;

    public class WeightCalculated
    {
        public string OrderNumber { get; set; }

        public DateTime TimeCalculated { get; set; }

        public decimal Weight { get; set; }

        public string Cart { get; set; }

        public string User { get; set; }

        public string Device { get; set; }
    }
}
