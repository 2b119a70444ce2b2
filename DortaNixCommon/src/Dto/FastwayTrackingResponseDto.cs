/*
 * Models a tracking reply from the same external API. It holds a list of results, each a label
 * with its scans and delivery details, and each scan is a set of text fields. Every member starts
 * as an empty string or empty list, so freshly constructed objects contain no nulls. All dates,
 * statuses and flags, including IsOnforward, are text, and callers parse them themselves.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Tools;

// See :
// https://au.fastway.org/wp-content/uploads/Fastway_v6_API_documenation.html
namespace DortaNix.Common.Dto
{
    public class FastwayTrackingResponseDto
    {
        public FastwayTrackingResponseDto()
        {
            // result is a list, so one reply can carry several labels; an empty list means none
            // came back.
            result = new List<FastwayTrackingResponse2Dto>();
        }
        public List<FastwayTrackingResponse2Dto> result { get; set; }
    }
    public class FastwayTrackingResponse2Dto
    {
        public FastwayTrackingResponse2Dto()
        {
            LabelNumber = string.Empty;
            // Scans starts empty, and its order is whatever order the filler adds entries in;
            // nothing here sorts it.
            Scans = new List<FastwayTrackingResponseScansDto>();
            Signature = string.Empty;
            DistributedTo = string.Empty;
            DistributedDate = string.Empty;
            Reference = string.Empty;
            // OriginalLabelNumber and IsOnforward are plain strings, and nothing ties them to
            // LabelNumber.
            OriginalLabelNumber=string.Empty;
            IsOnforward = string.Empty;
            CallingCard = string.Empty;
    }
        public string LabelNumber { get; set; }
        public List<FastwayTrackingResponseScansDto> Scans { get; set; }
        public string Signature { get; set; }
        public string DistributedTo { get; set; }
        public string DistributedDate { get; set; }
        public string Reference { get; set; }
        public string OriginalLabelNumber { get; set; }
        public string IsOnforward { get; set; }
        public string CallingCard { get; set; }
    }

    public class FastwayTrackingResponseScansDto
    {
        public FastwayTrackingResponseScansDto()
        {
            Type = string.Empty;
            Courier = string.Empty;
            Description = string.Empty;
            Date = string.Empty;
            // Date and RealDateTime are separate text fields, with no parsing or validation.
            RealDateTime = string.Empty;
            Name = string.Empty;
            Franchise = string.Empty;
            Status = string.Empty;
            StatusDescription = string.Empty;
            UploadDate = string.Empty;
            Signature = string.Empty;
            ParcelConnectAgent = string.Empty;
        }
        public string Type { get; set; }
        public string Courier { get; set; }
        public string Description { get; set; }
        public string Date { get; set; }
        public string RealDateTime { get; set; }
        public string Name { get; set; }
        public string Franchise { get; set; }
        public string Status { get; set; }
        public string StatusDescription { get; set; }
        public string UploadDate { get; set; }
        public string Signature { get; set; }
        public string ParcelConnectAgent { get; set; }
    }
}
