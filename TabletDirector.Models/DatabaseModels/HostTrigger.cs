/*
 * Holds one host trigger: the event type that fires it, whether it is disabled or sends to a URL
 * or a queue, and how it delivers.
 */
namespace TabletDirector.Models.DatabaseModels
{
    public class HostTrigger
    {
        public int Id { get; set; }
        public HostTriggerStatus TriggerStatus { get; set; }
        public HostTriggerType TriggerType { get; set; }
        public HostTriggerQueueWriteTo QueueWriteTo { get; set; }
        public string URL { get; set; }
        public HostTriggerHttpMethod HttpMethod { get; set; }
        public HostTriggerDataFormat DataFormat { get; set; }
    }
}
