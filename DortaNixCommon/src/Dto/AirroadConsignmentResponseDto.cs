/*
 * Models an error reply as a message plus a list of name and error pairs. Both constructors
 * replace nulls with empty strings and an empty list, so callers can loop over errors without a
 * null check.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class AirroadConsignmentResponseDto
    {
        public AirroadConsignmentResponseDto()
        {
            this.message = string.Empty;
            this.errors = new List<AirroadConsignmentResponse2Dto>();
        }

        public string message { get; set; }
        public List<AirroadConsignmentResponse2Dto> errors { get; set; }
    }

    /// <summary>
    /// One entry in the errors list, pairing a name with its error text.
    /// </summary>
    public class AirroadConsignmentResponse2Dto
    {
        public AirroadConsignmentResponse2Dto()
        {
            this.name = string.Empty;
            this.error = string.Empty;
        }

        public string name { get; set; }
        public string error { get; set; }
    }
}
