namespace DortaNix.Common.Comminucations.Myob
{
    // OAuth 2 token exchange with MYOB; the property names are the form and JSON field names.

    /// <summary>
    /// Exchanges the authorization code returned to redirect_uri for tokens.
    /// </summary>
    public class MyobRequestAccessTokenDto
    {
        public MyobRequestAccessTokenDto()
        {
            client_id = string.Empty;
            client_secret = string.Empty;
            scope = string.Empty;
            code = string.Empty;
            redirect_uri = string.Empty;
            grant_type = string.Empty;
        }

        public string client_id { get; set; }

        public string client_secret { get; set; }

        public string scope { get; set; }

        public string code { get; set; }

        public string redirect_uri { get; set; }

        public string grant_type { get; set; }
    }

    public class MyobRequestRefreshTokenDto
    {
        public MyobRequestRefreshTokenDto()
        {
            client_id = string.Empty;
            client_secret = string.Empty;
            refresh_token = string.Empty;
            grant_type = string.Empty;
        }

        public string client_id { get; set; }

        public string client_secret { get; set; }

        public string refresh_token { get; set; }

        public string grant_type { get; set; }
    }

    /// <summary>
    /// The tokens MYOB answers with.
    /// </summary>
    public class MyobAccessTokenDto
    {
        public string access_token { get; set; }

        public string refresh_token { get; set; }
    }
}
