using TabletDirector.Models.Enums;

namespace TabletDirector.Models.DatabaseModels
{
    public class Printer
    {
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the printer.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the hostname printer is connected to.
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// Gets or sets the station assigned to this printer.
        /// </summary>
        public string Station { get; set; }

        /// <summary>
        /// Gets or sets the type of printer
        /// </summary>
        public PrinterType PrinterType { get; set; }
    }
}
