/*
 * Print job states with explicit values, Pending 0 to Error 3, so a new PrintJob starts at
 * Pending.
 */
namespace TabletDirector.Models.Enums
{
    public enum PrintMessageStatus
    {
        Pending = 0,
        InProgress = 1,
        Printed = 2,
        Error = 3
    }
}
