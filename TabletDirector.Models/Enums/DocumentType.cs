/*
 * Document formats a print job can carry, valued from ZPL at 0 to TIFF at 10.
 */
namespace TabletDirector.Models.Enums
{
    public enum DocumentType
    {
        ZPL,
        DOC,
        PDF,
        TXT,
        HTML,
        JPG,
        PNG,
        GIF,
        BMP,
        ICO,
        TIFF
    }
}
