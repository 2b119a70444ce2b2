/*
 * Holds the request and the two reply shapes of a courier quote call. A request names origin and
 * destination by suburb and postcode and lists items with whole-number dimensions and a decimal
 * weight. A successful reply carries a list of rate options with every charge as a string. A
 * failed reply carries the same responseCode and msg, but its data is an object holding a list of
 * field errors. Since data is a list in one and an object in the other, one JSON body fits only
 * one of the two types.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class CouriersPleaseQuoteRequestDto
    {
        public CouriersPleaseQuoteRequestDto()
        {
            fromSuburb = string.Empty;
            fromPostcode = string.Empty;
            toSuburb = string.Empty;
            toPostcode = string.Empty;
            // Items start as an empty list, so a request built without adding any serializes with
            // an empty items array.
            items = new List<CouriersPleaseQuoteRequest2Dto>();
        }
        public string fromSuburb { get; set; }
        public string fromPostcode { get; set; }
        public string toSuburb { get; set; }
        public string toPostcode { get; set; }
        public List<CouriersPleaseQuoteRequest2Dto> items { get; set; }
    }

    public class CouriersPleaseQuoteRequest2Dto 
    {
        public CouriersPleaseQuoteRequest2Dto()
        {
            // Dimensions are int, so fractional measurements must be cast before assignment; a
            // decimal length of 12.7 cast to int becomes 12. Weight keeps its decimals.
            quantity = 0;
            length = 0;
            width = 0;
            height = 0;
            physicalWeight = 0m;
        }
        public int quantity { get; set; }
        public int length { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public decimal physicalWeight { get; set; }
    }
    
    public class CouriersPleaseQuoteResponseDto
    {
        public CouriersPleaseQuoteResponseDto()
        {
            responseCode = string.Empty;
            msg = string.Empty;
            data = new List<CouriersPleaseQuoteResponse2Dto>();
        }

        public string responseCode { get; set; }
        public string msg { get; set; }
        public List<CouriersPleaseQuoteResponse2Dto> data { get; set; }
    }

    public class CouriersPleaseQuoteResponse2Dto 
    {
        public CouriersPleaseQuoteResponse2Dto()
        {
            // Charges, weight and insurance are strings, so a freight charge must be parsed before
            // any arithmetic; an empty string remains when the key is missing.
            CalculatedFreightCharge = string.Empty;
            CalculatedFuelCharge = string.Empty;
            ETA = string.Empty;
            PickupCutOffTime = string.Empty;
            RateCardCode = string.Empty;
            RateCardDescription = string.Empty;
            Weight = string.Empty;
            InsuranceCategory = string.Empty;
            InsuranceAmt = string.Empty;
        }

        public string CalculatedFreightCharge { get; set; }
        public string CalculatedFuelCharge { get; set; }
        public string ETA { get; set; }
        public string PickupCutOffTime { get; set; }
        public string RateCardCode { get; set; }
        public string RateCardDescription { get; set; }
        public string Weight { get; set; }
        public string InsuranceCategory { get; set; }
        public string InsuranceAmt { get; set; }
    }
    
    public class CouriersPleaseQuoteResponseErrorsDto
    {
        public CouriersPleaseQuoteResponseErrorsDto()
        {
            responseCode = string.Empty;
            msg = string.Empty;
            // Here data is an object, unlike the success type's list. Newtonsoft cannot read a
            // JSON object into that list, so an error body needs this type.
            data = new CouriersPleaseQuoteResponseErrors2Dto();
        }

        public string responseCode { get; set; }
        public string msg { get; set; }
        public CouriersPleaseQuoteResponseErrors2Dto data { get; set; }
    }

    public class CouriersPleaseQuoteResponseErrors2Dto
    {
        public CouriersPleaseQuoteResponseErrors2Dto()
        {
            errors = new List<CouriersPleaseQuoteResponseErrors3Dto>();
        }
        public List<CouriersPleaseQuoteResponseErrors3Dto> errors { get; set; }
    }
    public class CouriersPleaseQuoteResponseErrors3Dto
    {

        public CouriersPleaseQuoteResponseErrors3Dto()
        {
            type = string.Empty;
            field = string.Empty;
            description = string.Empty;
        }
        /// <summary>
        /// Each error gives its type, the field involved and a description, all as strings.
        /// </summary>
        public string type { get; set; }
        public string field { get; set; }
        public string description { get; set; }
    }

}
