/*
 * Login error codes 1601 to 1604, messages attached through ApiErrorDtoHelper;
 * InvalidUsernamePassword gives one message for either bad field.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ApiLoginErrorCodes
    {
        [ApiErrorDtoHelper("Unknown error - report if this persists")]
        UnknownError = 1601,

        [ApiErrorDtoHelper("Missing username")]
        MissingUsername = 1602,

        [ApiErrorDtoHelper("Missing password")]
        MissingPassword = 1603,

        [ApiErrorDtoHelper("Invalid Username or Password")]
        InvalidUsernamePassword = 1604,
    }
}
