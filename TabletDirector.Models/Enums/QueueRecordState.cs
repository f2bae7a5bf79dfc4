/*
 * Processing state of a queue record, fixed at NotStarted 0 and InProcess 1.
 */
namespace TabletDirector.Models.Enums
{
    public enum QueueRecordState
    {
        NotStarted = 0,
        InProcess = 1
    }
}
