/*
 * Order states valued 0 to 3 in order, which puts Hold at 3, the same value as
 * ImportBatchStatus.Hold.
 */
namespace TabletDirector.Models.ImportModels
{
    public enum ImportOrderStatus
    {
        Available,
        InProcess,
        Complete,
        Hold
    }
}
