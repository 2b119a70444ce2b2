/*
 * Holds the fields of a Google reCAPTCHA verification response, starting as not successful with
 * score zero and empty strings; challenge_ts stays a string and is not parsed into a date here.
 */
namespace DortaNix.Common.Dto
{
    public class GoogleReCaptchaResultDto
    {
        public GoogleReCaptchaResultDto()
        {
            this.success = false;

            this.challenge_ts = string.Empty;

            this.hostname = string.Empty;

            this.score = decimal.Zero;

            this.action = string.Empty;
        }

        public bool success { get; set; }

        public string challenge_ts { get; set; }

        public string hostname { get; set; }

        public decimal score { get; set; }

        public string action { get; set; }
    }
}
