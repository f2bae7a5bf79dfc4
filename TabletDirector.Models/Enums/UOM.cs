/*
 * Defines the Each and Case units and converts them to and from the codes EA and CS, reading any
 * unknown code back as Each.
 */
namespace TabletDirector.Models.Enums
{
    public enum UOM
    {
        Each,
        Case
    }

    public static class UOMExtentions
    {
        public static string ToUOMString(this UOM me)
        {
            switch (me)
            {
                case UOM.Each:
                    return "EA";

                case UOM.Case:
                    return "CS";

                default:
                    return me.ToString();
            }
        }

        /// <summary>
        /// Here me.ToString() binds to the instance Enum.ToString, since instance methods win over
        /// extensions, so it returns the member name, e.g. "Assigned".
        /// </summary>
        public static string ToString(this QueueStatus me)
        {
            return me.ToString();
        }
        public static UOM StringToUom(string uom)
        {
            // Uppercasing lets "cs" match "CS". Any other text, such as "BOX", falls through to
            // Each, and a null argument throws at this call.
            uom = uom.ToUpper();

            switch (uom)
            {
                case "EA":
                    return UOM.Each;

                case "CS":
                    return UOM.Case;
                default:
                    return UOM.Each;
            }
        }
    }
}
