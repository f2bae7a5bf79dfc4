/*
 * Location size codes S1, valued 0, and S2, valued 1, used by ImportLocation.LocationSize.
 */
namespace TabletDirector.Models.ImportModels
{
    public enum ImportLocationSize
    {
        S1, S2
    }
}
