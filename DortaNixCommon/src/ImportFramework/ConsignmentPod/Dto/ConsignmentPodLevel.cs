/*
 * Defines the levels of a POD import. Unknown, DataGroup and PodGroup sit untagged at 1 to 3,
 * while every field from 4 to 21 is tagged with ConsignmentPodLevelEnum. That tag ties the field
 * to the Pod object in ConsignmentPodImportObjectMap and gives it a text label. Code reading these
 * attributes can therefore separate field levels from grouping levels by whether the tag is
 * present.
 */
using System;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.ConsignmentPod.Dto
{
    /// <summary>
    /// Pod is 0, the default value, and Unknown is 1. This map names the target object that each
    /// tagged field belongs to.
    /// </summary>
    public enum ConsignmentPodImportObjectMap
    {
        Pod = 0,

        Unknown = 1
    }

    public enum ConsignmentPodLevel
    {
        Unknown = 1,
        DataGroup = 2,
        PodGroup = 3,

        /// <summary>
        /// From here to the end, every field maps to the Pod object, and its label gives the
        /// field's name as text.
        /// </summary>
        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "Consignment Number")]
        ConsignmentNumber = 4,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "Unique ID")]
        UniqueId = 5,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Received Time")]
        ReceivedTime = 6,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Driver")]
        DriverName = 7,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Received By")]
        ReceivedBy = 8,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Rejected Notes")]
        RejectedNotes = 9,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Drivers Notes")]
        DriverNotes = 10,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Type")]
        PodType = 11,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "Signature Embedded Image")]
        Base64SignatureImage = 12,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "Consignment Embedded Image")]
        Base64PodImage = 13,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Geo Latitude")]
        PodGeoLat = 14,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Geo Longitude")]
        PodGeoLong = 15,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Geo Read Time")]
        PodGeoReadTime = 16,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Qty Signed For")]
        PodQtySignedFor = 17,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "URL POD Link")]
        PodUrl = 18,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "URL Signature Link")]
        SignatureUrl = 19,

        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "Arrival Time")]
        ArrivalTime = 20,

        /// <summary>
        /// ReceivedTime2 is labelled as the time-only form of the POD received time, separate from
        /// ReceivedTime at 6.
        /// </summary>
        [ConsignmentPodLevelEnum(ConsignmentPodImportObjectMap.Pod, "POD Received Time Only")]
        ReceivedTime2 = 21

    }
}
