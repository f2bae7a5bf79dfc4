/*
 * Import response that adds an inventory list, which stays null until it is assigned.
 */
using System.Collections.Generic;

namespace TabletDirector.Models.ImportModels
{


    public class ImportInventoryListResult : ImportResponse
    {

            public List<ImportInventory> Inventories { get; set; }
    }
}
