/*
 * Printer kinds: General, valued 0 and the default for a new Printer, or ZPL, valued 1.
 */
namespace TabletDirector.Models.Enums
{
    public enum PrinterType { General, ZPL }
}
