/*
 * Describes a location for import by name, display name, type, zone, sequences, flags, area, size
 * and group. Every type, sequence, flag and size field is nullable, so each can be null, which is
 * distinct from zero or false.
 */
namespace TabletDirector.Models.ImportModels
{
    public class ImportLocation
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public ImportLocationType? LocationType { get; set; }

        public string Zone { get; set; }

        public int? PickSequence { get; set; }

        public int? AllocationSequence { get; set; }

        public int? PutawaySequence { get; set; }

        public bool? MultipleItems { get; set; }

        public bool? PickLast { get; set; }

        public bool? EnableReplenish { get; set; }

        public string PutawayZone { get; set; }

        public string AreaName { get; set; }

        public ImportLocationSize? LocationSize { get; set; }

        public string Group { get; set; }

        /// <summary>
        /// Calls ToString on Name, so a null Name throws NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return this.Name.ToString();
        }
    }
}
