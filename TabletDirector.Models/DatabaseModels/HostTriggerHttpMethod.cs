/*
 * HTTP verbs for a trigger or host message URL, valued GET 0 through DELETE 3.
 */
namespace TabletDirector.Models.DatabaseModels
{
    public enum HostTriggerHttpMethod
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}
