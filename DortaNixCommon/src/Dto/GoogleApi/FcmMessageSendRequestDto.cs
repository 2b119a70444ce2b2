using System.Collections.Generic;

namespace DortaNix.Common.Dto.GoogleApi
{
    /// <summary>
    /// Body of a Firebase Cloud Messaging send request: {"message":{"token":...,"data":{...}}}.
    /// The names are lower case as the service expects them.
    /// </summary>
    public class FcmMessageSendRequestDto
    {
        public FcmMessageSendRequestDto()
        {
            message = new FcmMessageSendMessageDto();
        }

        public FcmMessageSendMessageDto message { get; set; }
    }

    public class FcmMessageSendMessageDto
    {
        public string token { get; set; }
        public FcmMessageSendDataDto data { get; set; }
    }

    /// <summary>
    /// The data payload: string keys with string values, as the messaging service requires.
    /// </summary>
    public class FcmMessageSendDataDto : Dictionary<string, string>
    {
    }
}
