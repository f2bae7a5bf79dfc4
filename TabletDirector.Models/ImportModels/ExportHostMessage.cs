/*
 * Carries one outbound host message: its trigger type and description, the message body and its
 * creation time, plus delivery settings that use the same format, queue and HTTP method enums as
 * HostTrigger, along with a URL and a store name.
 */
namespace TabletDirector.Models.ImportModels
{
    using TabletDirector.Models.DatabaseModels;
    using System;

    public  class ExportHostMessage
    {
        public int MessageId { get; set; }

        public HostTriggerType MessageType { get; set; }

        public string MessageTypeDescription { get; set; }

        public string Message { get; set; }

        public HostTriggerDataFormat DataFormat { get; set; }

        public DateTime CreateDateTime { get; set; }

        public HostTriggerQueueWriteTo QueueWriteTo { get; set; }

        public string URL { get; set; }

        public HostTriggerHttpMethod HttpMethod { get; set; }

        public string eCommerceStore { get; set; }
    }
}
