/*
 * Queue status values Available 0, Assigned 1 and Complete 3, so no member has the value 2.
 */
namespace TabletDirector.Models.Enums
{
    public enum QueueStatus
    {
        Available,
        Assigned,
        Complete = 3
    }
}
