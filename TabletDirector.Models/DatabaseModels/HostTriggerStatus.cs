/*
 * Trigger state, valued Disabled 0, SendToURL 1, SendToQueue 2, so a new HostTrigger starts
 * Disabled.
 */
namespace TabletDirector.Models.DatabaseModels
{
    public enum HostTriggerStatus
    {
        Disabled,
        SendToURL,
        SendToQueue
    }
}
