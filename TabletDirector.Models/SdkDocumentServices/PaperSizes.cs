/*
 * Paper sizes for print jobs, with Letter at 0 as the default.
 */
namespace SdkDocumentServices
{
    public enum PaperSizes
    {
        Letter,
        Standard4X6,
        Standard5X3,
        Standard4x1_5,
        Standard3x1,
        Standard2x1,
        Standard1x_5
    }
}
