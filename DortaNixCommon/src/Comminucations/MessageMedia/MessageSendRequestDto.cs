/*
 * Request body types for sending messages: a wrapper holding a list of messages, each with
 * content, destination and source numbers, a source number type and a format.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Comminucations.MessageMedia
{
    public class MessageSendRequestDto
    {
        public MessageSendRequestDto()
        {
            // A new request starts with an empty list rather than null, so messages can be added
            // straight away.
            messages = new List<MessageSendRequestDto2>();
        }
        public List<MessageSendRequestDto2> messages { get; set; }
    }

    public class MessageSendRequestDto2
    {
        public MessageSendRequestDto2()
        {
            // A message built without setting format goes out as SMS; every other string starts
            // empty rather than null.
            format = "SMS";
            content = "";
            destination_number = "";
            source_number = string.Empty;
            source_number_type = string.Empty;
        }
        public string content { get; set; }
        public string destination_number { get; set; }
        public string format { get; set; }
        public string source_number { get; set; }
        public string source_number_type { get; set; }
    }
}
