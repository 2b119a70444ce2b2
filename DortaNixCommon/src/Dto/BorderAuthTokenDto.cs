/*
 * Holds a token reply with access and refresh tokens, token type, lifetime and user name. All of
 * them, expires_in included, are strings that start empty.
 */
namespace DortaNix.Common.Dto
{
    public class BorderAuthTokenDto
    {
        public BorderAuthTokenDto()
        {
            this.access_token = string.Empty;
            this.token_type = string.Empty;
            this.expires_in = string.Empty;
            this.userName = string.Empty;
            this.refresh_token = string.Empty;
        }

        public string access_token { get; set; }
        public string token_type { get; set; }
        public string expires_in { get; set; }
        public string userName { get; set; }
        public string refresh_token { get; set; }
    }
}
