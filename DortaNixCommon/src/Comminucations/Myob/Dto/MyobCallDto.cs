/*
 * Holds the settings for one Myob call. The constructor sets every string to empty, JsonObject to
 * a plain object and FirstAttempt to true, so a new instance has no null members. Callers fill in
 * the path, method, token and body before use.
 */
using System;
using DortaNix.Common.Accounting.Dto;

namespace DortaNix.Common.Comminucations.Myob.Dto
{
    public class MyobCallDto
    {
        public MyobCallDto(AccountingCredentials credentials)
        {
            this.FirstAttempt = true;
            this.AccessTokenQuery = string.Empty;
            this.Username = string.Empty;
            this.Password = string.Empty;
            this.MyobCompanyId = string.Empty;
            this.Path = string.Empty;
            this.Url = string.Empty;
            this.JsonObject = new object();
            this.Method = string.Empty;
            this.AccessToken = string.Empty;
        }

        public bool FirstAttempt { get; set; }

        public string AccessTokenQuery { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string MyobCompanyId { get; set; }

        public string Path { get; set; }

        public string Url { get; set; }

        public Object JsonObject { get; set; }

        public string Method { get; set; }

        public string AccessToken { get; set; }
    }
}
