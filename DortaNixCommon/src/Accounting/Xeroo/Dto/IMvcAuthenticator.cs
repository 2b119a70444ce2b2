using Xero.Api.Infrastructure.Interfaces;

namespace DortaNix.Common.Accounting.Xeroo.Dto
{
    /// <summary>
    /// Authenticator for the interactive token flow: first build the authorize URL for a user, then
    /// exchange the returned token key and verifier for an access token.
    /// </summary>
    public interface IMvcAuthenticator
    {
        /// <summary>
        /// Gets the request token authorize URL.
        /// </summary>
        string GetRequestTokenAuthorizeUrl(string userId);

        /// <summary>
        /// Exchanges the request token and verifier for an access token and stores it against the
        /// user and organisation short code.
        /// </summary>
        IToken RetrieveAndStoreAccessToken(string userId, string tokenKey, string verfier, string organisationShortCode);
    }
}
