/*
 * Kinds of queued work: CycleCount is 0 and Replenishment is 1, in declaration order.
 */
namespace TabletDirector.Models.Enums
{
    public enum QueueOperation
    {
        CycleCount,
        Replenishment
    }
}
