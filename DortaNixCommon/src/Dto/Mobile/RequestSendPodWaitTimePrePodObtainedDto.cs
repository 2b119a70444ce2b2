/*
 * Request a mobile device sends with the total minutes spent on site for a consignment, tagged
 * with device details and user identifiers. All fields are initialized to empty strings or zero,
 * and Trim normalizes only the device strings.
 */
using System;

namespace DortaNix.Common.Dto.Mobile
{
    public class RequestSendPodWaitTimePrePodObtainedDto
    {
        public RequestSendPodWaitTimePrePodObtainedDto()
        {
            serverIdConsignment = 0;
            idUserAsp = string.Empty;
            dortaNixUniqueGuid = string.Empty;

            deviceSerial = "";
            deviceManufactor = "";
            deviceName = "";
            currentVersion = 0;

            totalMinOnSite = 0;
        }

        // These four fields are to track data running on mobile devices
        public string deviceSerial { get; set; }
        public string deviceManufactor { get; set; }
        public string deviceName { get; set; }
        public int currentVersion { get; set; }

        /// <summary>
        /// 64-bit consignment id, which defaults to 0.
        /// </summary>
        public Int64 serverIdConsignment { get; set; }
        public string idUserAsp { get; set; }
        public string dortaNixUniqueGuid { get; set; }
        /// <summary>
        /// Minutes on site, stored as Int64 and defaulting to 0.
        /// </summary>
        public Int64 totalMinOnSite { get; set; }

        /// <summary>
        /// Unlike the scan Trim methods, this one turns null into "" instead of throwing. It does
        /// not touch idUserAsp or dortaNixUniqueGuid.
        /// </summary>
        public void Trim()
        {
            deviceSerial = deviceSerial == null ? "" :  deviceSerial.Trim();
            deviceManufactor = deviceManufactor == null ? "" :  deviceManufactor.Trim();
            deviceName = deviceName == null ? "" :  deviceName.Trim();
        }
    }
}
