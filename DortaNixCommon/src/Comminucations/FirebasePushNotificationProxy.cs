/*
 * Sends a data-only push message to one mobile device token by posting a serialized request to the
 * configured Google message-send URL through WebserviceProxy.
 */
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.GoogleApi;
using DortaNix.Common.Enumerator;


namespace DortaNix.Common.Comminucations
{
    public class FirebasePushNotificationProxy
    {
        public static void PushDataToMobile(string mobileToken, FcmMessageSendDataDto dtoData)
        {
            WebserviceDto ws = new WebserviceDto();
            ws.ServerSettings.Url = Consts.GoogleApiSettings.GoogleMessageSendUri;
            ws.ServerSettings.TokenAuthtication = WebserviceTokenAuth.GoogleApi.ToString();
            ws.ServerSettings.HttpMethod = Enumerator.WebserviceExportMethodTypes.Post;


            FcmMessageSendRequestDto dto = new FcmMessageSendRequestDto();
            dto.message.token = mobileToken;
            dto.message.data = dtoData;

            ws.Body = dto.Serialize();

            // Waits synchronously for the POST to finish; the method returns nothing about the
            // outcome to its caller.
            var result = WebserviceProxy.SendWebservice(ws).Result.Success;
        }

    }
}
