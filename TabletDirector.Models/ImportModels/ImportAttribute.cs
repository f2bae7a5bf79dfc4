/*
 * Plain name and value pair, with no rules of its own.
 */
namespace TabletDirector.Models.ImportModels
{
    public class ImportAttribute
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
