/*
 * Response types for a message send: a wrapper list of per-message results whose fields repeat
 * those of the request and add delivery report, status, schedule, expiry, callback, metadata and
 * media values. Every field is a plain string except message_flags, which is a list of strings.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Comminucations.MessageMedia
{
    public class MessageSendResponseDto
    {
        public MessageSendResponseDto()
        {
            // A new response holds an empty list rather than null, so code that loops over
            // messages needs no null check on a freshly built object.
            messages = new List<MessageSendResponseDto2>();
        }
        public List<MessageSendResponseDto2> messages { get; set; }
    }

    public class MessageSendResponseDto2
    {
        public MessageSendResponseDto2()
        {
            // Every string starts empty and message_flags starts as an empty list, so a freshly
            // constructed result has no null members.
            callback_url = string.Empty;
            delivery_report = string.Empty;
            destination_number = string.Empty;
            format = string.Empty;
            message_expiry_timestamp = string.Empty;
            message_flags = new List<string>();
            message_id = string.Empty;
            metadata = string.Empty;
            scheduled = string.Empty;
            status = string.Empty;

            content = string.Empty;
            source_number = string.Empty;
            rich_link = string.Empty;
            media = string.Empty;
            subject = string.Empty;
        }

        public string callback_url { get; set; }
        public string delivery_report { get; set; }
        public string destination_number { get; set; }
        public string format { get; set; }
        public string message_expiry_timestamp { get; set; }
        public List<string> message_flags { get; set; }
        public string message_id { get; set; }
        public string metadata { get; set; }
        public string scheduled { get; set; }
        public string status { get; set; }

        public string content { get; set; }
        public string source_number { get; set; }
        public string rich_link { get; set; }
        public string media { get; set; }
        public string subject { get; set; }
    }
}
