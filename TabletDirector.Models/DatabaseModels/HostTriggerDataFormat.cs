/*
 * Payload formats for a trigger or host message: JSON, XML or CSV, valued 0 to 2.
 */
namespace TabletDirector.Models.DatabaseModels
{
    public enum HostTriggerDataFormat
    {
        JSON,
        XML,
        CSV
    }
}
