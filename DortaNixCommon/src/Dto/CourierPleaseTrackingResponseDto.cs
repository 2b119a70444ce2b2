/*
 * Maps the JSON of a courier tracking reply into a five-level tree: outer response, data object,
 * list of consignments, each with a list of items, each with a list of tracking events. Every
 * constructor sets strings to empty and lists to new empty lists, so absent keys leave empty
 * values instead of null. All values, including weights, volumes, dates and times, are kept as
 * strings and need parsing by the reader.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    #region Courier Please Tracking Response Classes
    public class CourierPleaseTrackingResponseDto
    {
        public CourierPleaseTrackingResponseDto()
        {
            responseCode = string.Empty;
            msg = string.Empty;
            data2 = new CourierPleaseTrackingResponse2Dto();
        }
        public string responseCode { get; set; }
        public string msg { get; set; }

        /// <summary>
        /// The JSON key is data but the property is data2; the attribute binds them, so renaming
        /// the property does not change the key.
        /// </summary>
        [JsonProperty("data")]
        public CourierPleaseTrackingResponse2Dto data2 { get; set; }
    }

    public class CourierPleaseTrackingResponse2Dto
    {
        public CourierPleaseTrackingResponse2Dto()
        {
            consignmentInfo = new List<CourierPleaseTrackingResponse3Dto>();
        }
        public List<CourierPleaseTrackingResponse3Dto> consignmentInfo { get; set; }
    }

    public class CourierPleaseTrackingResponse3Dto
    {

        public CourierPleaseTrackingResponse3Dto()
        {
            POD = string.Empty;
            consignmentCode = string.Empty;
            deadWeight = string.Empty;
            deliveredAt = string.Empty;
            deliveryETA = string.Empty;
            // By default Newtonsoft fills an existing list it finds on the object, so starting
            // empty means the items come only from the JSON.
            itemsCoupons = new List<CourierPleaseTrackingResponse4Dto>();
            status = string.Empty;
            volume = string.Empty;
        }
        public string POD { get; set; }
        public string consignmentCode { get; set; }
        public string deadWeight { get; set; }
        public string deliveredAt { get; set; }
        public string deliveryETA { get; set; }
        public List<CourierPleaseTrackingResponse4Dto> itemsCoupons { get; set; }
        public string status { get; set; }
        public string volume { get; set; }
    }

    public class CourierPleaseTrackingResponse4Dto
    {
        public CourierPleaseTrackingResponse4Dto()
        {
            imageURL = string.Empty;
            item = string.Empty;
            trackingInfo = new List<CourierPleaseTrackingResponse5Dto>();
        }
        public string imageURL { get; set; }
        public string item { get; set; }
        public List<CourierPleaseTrackingResponse5Dto> trackingInfo { get; set; }
    }

    public class CourierPleaseTrackingResponse5Dto
    {
        public CourierPleaseTrackingResponse5Dto()
        {
            // The event date and time arrive as two separate strings; nothing here combines them
            // into one timestamp.
            action = string.Empty;
            contractor = string.Empty;
            date = string.Empty;
            time = string.Empty;
        }

        public string action { get; set; }
        public string contractor { get; set; }
        public string date { get; set; }
        public string time { get; set; }
    }

    #endregion
}
