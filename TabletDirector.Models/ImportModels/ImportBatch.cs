/*
 * Describes a batch of orders to import with its name, status, sequence, cart type and area. No
 * constructor runs, so ImportBatchOrders stays null until it is assigned.
 */
namespace TabletDirector.Models.ImportModels
{
    using System.Collections.Generic;

    public class ImportBatch
    {
        public List<ImportOrderHeader> ImportBatchOrders { get; set; }

        public string BatchName { get; set; }

        public ImportBatchStatus Status { get; set; }

        public int Sequence { get; set; }

        public bool DoBatchAllocation { get; set; }

        public string CartType { get; set; }

        public string Area { get; set; }
    }
}
