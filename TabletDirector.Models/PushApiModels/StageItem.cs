/*
 * Reports staging of one or more orders at a scanned location, with box, cart, device and user.
 * OrderNumbers stays null unless it is assigned.
 */
namespace TabletDirector.Models.PushApiModels
{
    using System.Collections.Generic;

    public class StageItem
    {
        public List<string> OrderNumbers { get; set; }

        public string LocationScan { get; set; }

        public string BoxLPN { get; set; }

        public string CartLabel { get; set; }

        public string Device { get; set; }

        public string User { get; set; }
    }
}
