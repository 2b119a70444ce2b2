using DortaNix.Common.Dto;

namespace DortaNix.Common.Accounting.Dto
{
    /// <summary>
    /// Connection details of one account package, handed to the accounting worker for every call.
    /// A worker that obtains new tokens stores them here and sets AccessTokenUpdate, so the caller
    /// writes them back to the package.
    /// </summary>
    public class AccountingCredentials
    {
        public AccountingCredentials()
        {
            IdAccountPackage = 0;
            AccessToken = string.Empty;
            AccessRefreshToken = string.Empty;
            AccessTokenUpdate = false;
            Username = string.Empty;
            Password = string.Empty;
            CompanyId = string.Empty;
            Url = string.Empty;
            ExtraConfigDto = new AccountPackageExtraConfigDto();
        }

        public long IdAccountPackage { get; set; }

        public string AccessToken { get; set; }

        public string AccessRefreshToken { get; set; }

        /// <summary>
        /// True once the worker has replaced AccessToken or AccessRefreshToken.
        /// </summary>
        public bool AccessTokenUpdate { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The company file (MYOB) the calls are made against.
        /// </summary>
        public string CompanyId { get; set; }

        /// <summary>
        /// Service address overriding the package type's default, when it starts with "http".
        /// </summary>
        public string Url { get; set; }

        public AccountPackageExtraConfigDto ExtraConfigDto { get; set; }
    }
}
