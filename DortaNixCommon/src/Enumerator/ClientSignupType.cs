/*
 * Where a client sign-up came from, numbered 1 to 5; Unknown takes the last value, 5, not zero.
 */
namespace DortaNix.Common.Enumerator
{
    #region public enum ClientSignupType -------------------------------------

    public enum ClientSignupType
    {
        Mobile = 1,
        Website = 2,
        WebsiteLinkRequest = 3,
        WebsiteApi = 4,
        Unknown = 5,
    }

    #endregion
}
