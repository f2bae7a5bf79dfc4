/*
 * Location kinds, valued Pick 0 through Hold 5 in declaration order.
 */
namespace TabletDirector.Models.ImportModels
{
    public enum ImportLocationType
    {
        Pick,
        PrePick,
        Ship,
        Receive,
        Reserve,
        Hold
    }
}
