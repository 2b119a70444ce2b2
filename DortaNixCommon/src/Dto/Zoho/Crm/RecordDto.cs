/*
 * Request and response shapes for posting records to the Zoho CRM API. RecordPostDto wraps a list
 * of records together with trigger and duplicate-check settings, and the response types hold a
 * per-record result with code, status, message and creator details. Property names use underscores
 * and lowercase so that a default JSON serializer emits them unchanged as field names.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Zoho.Crm
{
    [Serializable]
    public class RecordPostDto
    {
        public RecordPostDto()
        {
            data = new List<RecordPostDataDto>();
            trigger = new List<string>();
            duplicate_check_fields = new List<string>();

            // Every new post asks for a duplicate check on Email and adds the workflow trigger; a
            // caller that wants neither must clear these lists.
            duplicate_check_fields.Add("Email");
            trigger.Add("workflow");
        }

        public List<RecordPostDataDto> data { get; set; }
        public List<string> trigger { get; set; }
        public List<string> duplicate_check_fields { get; set; }
    }

    [Serializable]
    public class RecordPostDataDto
    {
        /// <summary>
        /// Only the four fields listed as mandatory and Mobile are initialised; every other string
        /// on this class starts as null.
        /// </summary>
        public RecordPostDataDto()
        {
            //...mandatory fields
            Company = string.Empty;
            Last_Name = string.Empty;
            First_Name = string.Empty;
            Email = string.Empty;

            Mobile = string.Empty;
        }

        //...mandatory fields
        public string Company { get; set; }
        public string Last_Name { get; set; }
        public string First_Name { get; set; }
        public string Email { get; set; }

        //...booking link request
        public string Mobile { get; set; }
        public string Industry { get; set; }
        public string Estimate_Connote_Volume { get; set; }
        public string Phone { get; set; }
        public string Lead_Source { get; set; }
        public string Website { get; set; }
        public string Referral_Source { get; set; }
        public string Lead_Status { get; set; }
        public string Interest { get; set; }
        public string Tag { get; set; }
        public string Current_tech_or_method { get; set; }
        public string Created_By { get; set; }
        public string Estimated_Weekly_Value { get; set; }
        public string Email_Opt_Out { get; set; }
        public string No_of_Employees { get; set; }
        public string Annual_Revenue { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip_Code { get; set; }
        public string Country { get; set; }
        public string Description { get; set; }
        public string Referrer { get; set; }
        public string Average_Time_Spent_Minutes { get; set; }
        public string First_Visited_URL { get; set; }
    }

    /// <summary>
    /// The data list starts empty, so it is not null before anything is read into it.
    /// </summary>
    public class RecordResponseDto
    {
        public RecordResponseDto()
        {
            data = new List<RecordResponseDataDto>();
        }

        public List<RecordResponseDataDto> data { get; set; }
    }

    /// <summary>
    /// Per-record result: every string starts empty and details starts as an empty object, so they
    /// can be read without null checks unless deserialization sets them to null.
    /// </summary>
    public class RecordResponseDataDto
    {
        public RecordResponseDataDto()
        {
            details = new RecordResponseDataDetailsDto();

            code = string.Empty;
            message = string.Empty;
            status = string.Empty;
            duplicate_field = string.Empty;
            action = string.Empty;
        }

        public RecordResponseDataDetailsDto details { get; set; }
        public string code { get; set; }
        public string duplicate_field { get; set; }
        public string action { get; set; }
        public string message { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// The creator and modifier objects and the two time strings start non-null, but id is left
    /// null.
    /// </summary>
    public class RecordResponseDataDetailsDto
    {
        public RecordResponseDataDetailsDto()
        {
            Modified_By = new RecordResponseDataUserDto();
            Created_By = new RecordResponseDataUserDto();

            Created_Time = string.Empty;
            Modified_Time = string.Empty;
        }

        public RecordResponseDataUserDto Modified_By { get; set; }
        public RecordResponseDataUserDto Created_By { get; set; }
        public string Created_Time { get; set; }
        public string Modified_Time { get; set; }
        public string id { get; set; }
    }

    /// <summary>
    /// Name and id of a user referenced in record details, both empty by default.
    /// </summary>
    public class RecordResponseDataUserDto
    {
        public RecordResponseDataUserDto()
        {
            name = string.Empty;
            id = string.Empty;
        }

        public string name { get; set; }
        public string id { get; set; }
    }
}
