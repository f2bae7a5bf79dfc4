/*
 * Pick method choices, valued Either 0, SinglePickOnly 1 and BatchPickOnly 2, so Either is the
 * default.
 */
namespace TabletDirector.Models.ImportModels
{
    public enum ImportOrderPickMethod
    {
        Either,
        SinglePickOnly,
        BatchPickOnly
    }
}
