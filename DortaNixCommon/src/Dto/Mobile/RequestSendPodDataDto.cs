/*
 * Upload from a mobile device about one consignment. It carries receiver names, position strings,
 * notes, device details, raw bytes in data, a list of barcodes each with a status string, and
 * several DateDto timestamps. The constructor sets strings empty and the list and array empty. It
 * sets consignmentPodDate and the reading time to the current UTC time, and the arrival time to
 * DateTime.MinValue. Trim replaces nulls with empty strings, trims, uppercases receiver names and
 * supplies a delivery type.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto.Mobile
{
    /// <summary>
    /// Uses public fields rather than properties, unlike RequestSendPodDataDto; both fields start
    /// empty.
    /// </summary>
    public class RequestSendPodBarcodeInfoDto
    {
        public string barcode;

        public string status;

        public RequestSendPodBarcodeInfoDto()
        {
            barcode = string.Empty;
            status = string.Empty;
        }
    }



    public class RequestSendPodDataDto
    {
        public RequestSendPodDataDto()
        {

            idUserAsp = string.Empty;
            dortaNixUniqueGuid = string.Empty;
            consignmentPodLat = string.Empty;
            consignmentPodLong = string.Empty;
            // DateDto(DateTime) keeps the value in date, which JSON ignores. After a round trip
            // GetValue rebuilds it from the parts, so milliseconds are lost.
            consignmentPodDate = new DateDto(DateTime.UtcNow);
            idOnMobile = 0;
            fullPath = string.Empty;
            data = new byte[0];
            rejectedNotes = string.Empty;
            deliveryDriverNotes = string.Empty;
            receiverFirstName = string.Empty;
            receiverLastName = string.Empty;
            deliveryType = string.Empty;
            barcodeList = new List<RequestSendPodBarcodeInfoDto>();
            deviceSerial = "";
            deviceManufactor = "";
            deviceName = "";
            currentVersion = 0;
            isPickup = false;
            consignmentPodLatLongReadingTime = new DateDto(DateTime.UtcNow);
            gpsIsEnabled = true;
            signatureCoords = string.Empty;
            signGroupingIdentifier = string.Empty;
            consignmentSystemCommentCapture = string.Empty;
            // With MinValue, GetValue skips its date branch and rebuilds from the parts, giving
            // year 1 unless a real time replaces it.
            consignmentPodArrivalTime = new DateDto(DateTime.MinValue);
            podTag = string.Empty;
        }

        public string signatureCoords { get; set; } // new 2

        public string deviceSerial { get; set; } // new 2
        public string deviceManufactor { get; set; }// new 2
        public string deviceName { get; set; }// new 2
        public int currentVersion { get; set; }// new 2
        public long idOnMobile { get; set; }
        /// <summary>
        /// Not set in the constructor, so it stays 0 until assigned.
        /// </summary>
        public long serverIdConsignment { get; set; }
        public DateDto consignmentPodDate { get; set; }
        public string consignmentPodLat { get; set; }
        public string consignmentPodLong { get; set; }
        public string receiverFirstName { get; set; }
        public string receiverLastName { get; set; }

        public string idUserAsp { get; set; }

        public string dortaNixUniqueGuid { get; set; }

        public string fullPath { get; set; }

        /// <summary>
        /// Starts as an empty array, not null. Trim leaves this field, barcodeList, signatureCoords
        /// and the DateDto fields as they are.
        /// </summary>
        public byte[] data { get; set; }

        public string rejectedNotes { get; set; }

        public string deliveryDriverNotes { get; set; }

        public string deliveryType { get; set; }

        public List<RequestSendPodBarcodeInfoDto> barcodeList { get; set; }

        public DateDto consignmentPodLatLongReadingTime { get; set; } // new 1 - 07/10/2018
        public bool gpsIsEnabled { get; set; } // new 1 - 07/10/2018

        public string signGroupingIdentifier { get; set; } // new 1 - 24/10/2018

        public string consignmentSystemCommentCapture { get; set; } // new 1 - 16/11/2018

        public bool isPickup { get; set; }// new 1 - 02/05/2019

        public string podTag { get; set; }// new 1 - 20/06/2019

        public DateDto consignmentPodArrivalTime { get; set; }// new 1 - 20/06/2019

        /// <summary>
        /// Each listed string becomes empty if null and is trimmed otherwise, so afterwards none of
        /// them is null.
        /// </summary>
        public void Trim()
        {
            podTag = podTag == null ? "" : podTag.Trim();
            deviceSerial = deviceSerial == null ? "" : deviceSerial.Trim();
            deviceManufactor = deviceManufactor == null ? "" : deviceManufactor.Trim();
            deviceName = deviceName == null ? "" : deviceName.Trim();
            consignmentPodLat = consignmentPodLat == null ? "" : consignmentPodLat.Trim();
            consignmentPodLong = consignmentPodLong == null ? "" : consignmentPodLong.Trim();
            // Receiver names are also uppercased, so " ab " becomes "AB".
            receiverFirstName = receiverFirstName == null ? "" : receiverFirstName.Trim().ToUpper();
            receiverLastName = receiverLastName == null ? "" : receiverLastName.Trim().ToUpper();
            idUserAsp = idUserAsp == null ? "" : idUserAsp.Trim();
            dortaNixUniqueGuid = dortaNixUniqueGuid == null ? "" : dortaNixUniqueGuid.Trim();
            fullPath = fullPath == null ? "" : fullPath.Trim();
            rejectedNotes = rejectedNotes == null ? "" : rejectedNotes.Trim();
            // Only a null or exactly empty value becomes "Complete". A whitespace-only value is
            // trimmed to empty and stays empty, and any other value is trimmed without being
            // checked.
            deliveryType = deliveryType == null || deliveryType == string.Empty ? "Complete" : deliveryType.Trim();
            deliveryDriverNotes = deliveryDriverNotes == null ? "" : deliveryDriverNotes.Trim();
            signGroupingIdentifier = signGroupingIdentifier == null ? "" : signGroupingIdentifier.Trim();
            consignmentSystemCommentCapture = consignmentSystemCommentCapture == null ? "" : consignmentSystemCommentCapture.Trim();
        }

    }
}
