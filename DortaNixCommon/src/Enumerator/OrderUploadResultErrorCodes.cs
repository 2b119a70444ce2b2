/*
 * Error codes for order uploads, numbered 1001 to 1013, each carrying a message text through
 * ApiErrorDtoHelper.
 */
using System.Security.AccessControl;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum OrderUploadResultErrorCodes
    {
        [ApiErrorDtoHelper("Invalid DortaNix number supplied")]
        IncorrectDortanixNumber = 1001,

        /// <summary>
        /// ValidationErrors is the general validation case; its message asks the caller to report
        /// repeats.
        /// </summary>
        [ApiErrorDtoHelper("Unknown validation error - report if this persists")]
        ValidationErrors = 1002,

        [ApiErrorDtoHelper("Order already exists")]
        AlreadyExists = 1003,

        /// <summary>
        /// UnknownError, 1004, carries the general catch-all message.
        /// </summary>
        [ApiErrorDtoHelper("Unknown error - report if this persists")]
        UnknownError = 1004,
        
        /// <summary>
        /// The message tells the caller to post to the Suburb API before retrying.
        /// </summary>
        [ApiErrorDtoHelper("Location suburb does not exist, please Post to the Suburb API to continue")]
        LocationSuburbDoesNotExist = 1005,

        [ApiErrorDtoHelper("No line items have been provided")]
        NoLineItems = 1006,

        [ApiErrorDtoHelper("Order number field missing")]
        MissingOrderNumber = 1007,

        [ApiErrorDtoHelper("Date field missing")]
        MissingDate = 1008,

        [ApiErrorDtoHelper("Location name field missing")]
        MissingLocationName = 1009,

        [ApiErrorDtoHelper("Line item quantity field missing")]
        MissingQty = 1010,

        [ApiErrorDtoHelper("Line item description field missing")]
        MissingDescription = 1011,

        /// <summary>
        /// Code 1012 covers a date that is present but badly formatted, distinct from 1008, a
        /// missing date.
        /// </summary>
        [ApiErrorDtoHelper("Order date field not formated correctly")]
        InvalidFormattedDate = 1012,
        
        [ApiErrorDtoHelper("Location postcode field is missing")]
        MissingLocationPostcode = 1013
    }
}
