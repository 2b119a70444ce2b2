/*
 * Holds a token response's expiry, response code and response message, all as strings that start
 * empty; expires_in is not converted to a number here.
 */
namespace DortaNix.Common.Dto
{
    public class HubbedAuthTokenDto
    {
        public HubbedAuthTokenDto()
        {
            this.expires_in = string.Empty;

            this.responseCode = string.Empty;

            this.responseMessage = string.Empty;
        }

        public string expires_in { get; set; }

        public string responseCode { get; set; }

        public string responseMessage { get; set; }
    }
}
