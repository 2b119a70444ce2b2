/*
 * Password-reset error codes 1701 to 1705, each with its message in ApiErrorDtoHelper.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ApiPasswordResetErrorCodes
    {
        [ApiErrorDtoHelper("Unknown error - report if this persists")]
        UnknownError = 1701,

        [ApiErrorDtoHelper("Missing username")]
        MissingUsername = 1702,

        [ApiErrorDtoHelper("Username does not exist")]
        UsernameDoesNotExist = 1703,

        [ApiErrorDtoHelper("Username does not have base email account to email")]
        UsernameNoBaseEmail = 1704,

        /// <summary>
        /// Both 1704 and 1705 cover a username without a base email account; 1705 adds the multi
        /// link case named in its message.
        /// </summary>
        [ApiErrorDtoHelper("Username does not have base email account to email and multi link")]
        UsernameNoBaseEmaiMultiAccounts = 1705
    }
}
