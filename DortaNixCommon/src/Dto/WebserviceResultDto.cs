/*
 * Result of a web-service call: a success flag, the response body, error notes, a status code held
 * as a string, and a dictionary of response header values.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class WebserviceResultDto
    {
        /// <summary>
        /// Short form for results without error details: ErrorNotes and StatusCode become empty
        /// strings, and the header dictionary is stored as passed, with no null check.
        /// </summary>
        public WebserviceResultDto(bool success, string resultBody, Dictionary<string, string> responseHeaderValueRequired)
        {
            Success = success;
            ResultBody = resultBody;
            ErrorNotes = string.Empty;
            StatusCode = string.Empty;
            ResponseHeaderValueRequired = responseHeaderValueRequired;
        }

        public WebserviceResultDto(bool success, string resultBody, string errorNotes, string statusCode, Dictionary<string, string> responseHeaderValueRequired)
        {
            Success = success;
            ResultBody = resultBody;
            ErrorNotes = errorNotes;
            StatusCode = statusCode;
            ResponseHeaderValueRequired = responseHeaderValueRequired;
        }

        public bool Success { get; set; }
        public string ResultBody { get; set; }
        public string ErrorNotes { get; set; }
        public string StatusCode { get; set; }
        public Dictionary<string, string> ResponseHeaderValueRequired { get; set; }
    }
}
