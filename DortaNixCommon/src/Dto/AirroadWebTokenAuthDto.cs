/*
 * Four small classes hold token replies from separate web services, and every property starts as
 * an empty string rather than null. Three carry only access_token. The Zoho variant also keeps
 * refresh_token, token_type and scope. The snake_case property names match the field names under
 * default JSON name mapping.
 */
namespace DortaNix.Common.Dto
{
    public class AirroadWebTokenAuthDto
    {
        public AirroadWebTokenAuthDto()
        {
            this.access_token = string.Empty;
        }

        public string access_token { get; set; }
    }

    /// <summary>
    /// This is the only class here that keeps a refresh token and scope beside the access token.
    /// </summary>
    public class ZohoWebTokenAuthDto
    {
        public ZohoWebTokenAuthDto()
        {
            this.access_token = string.Empty;
            this.refresh_token = string.Empty;
            this.token_type = string.Empty;
            this.scope = string.Empty;
        }

        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public string token_type { get; set; }
        public string scope { get; set; }
    }
    public class TranzworksWebTokenAuthDto
    {
        public TranzworksWebTokenAuthDto()
        {
            this.access_token = string.Empty;
        }

        public string access_token { get; set; }
    }
    public class HereWebTokenAuthDto
    {
        public HereWebTokenAuthDto()
        {
            this.access_token = string.Empty;
        }

        public string access_token { get; set; }
    }
}
