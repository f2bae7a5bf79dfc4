/*
 * Status of a Po detail line, valued Available 0 through Complete 3 in declaration order.
 */
namespace TabletDirector.Models.Enums
{
    public enum PoDetailStatus
    {
        Available,
        Partial,
        Received,
        Complete
    }
}
