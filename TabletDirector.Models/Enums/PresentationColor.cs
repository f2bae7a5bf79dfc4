/*
 * Ten color slots, C1 valued 0 through C10 valued 9, carried by
 * ImportOrderDetail.PresentationColor.
 */
namespace TabletDirector.Models.Enums
{
    public enum PresentationColor { C1, C2, C3, C4, C5, C6, C7, C8, C9, C10 };
}
