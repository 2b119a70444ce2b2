/*
 * Error codes returned when a consignment upload fails, each carrying its message through
 * ApiErrorDtoHelper; codes run from 1001 to 1021 without gaps, so a new code would take 1022.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// 1001+ are Validation Errors
    /// </summary>
    public enum ConsignmentUploadResultErrorCodes
    {
        /// <summary>
        /// These numbers also appear in ConsignmentPriceEstimateResultErrorCodes, where 1001 means
        /// an invalid sender suburb, so callers must know which enum a code comes from.
        /// </summary>
        [ApiErrorDtoHelper("Invalid DortaNix number supplied")]
        IncorrectDortanixNumber = 1001,
        /// <summary>
        /// ValidationErrors and UnknownError are the generic codes; their messages ask the client
        /// to report the error if it persists.
        /// </summary>
        [ApiErrorDtoHelper("Unknown validation error - report if this persists")]
        ValidationErrors = 1002,
        [ApiErrorDtoHelper("Consignment already exists")]
        AlreadyExists = 1003,
        [ApiErrorDtoHelper("Unknown error - report if this persists")]
        UnknownError = 1004,

        /// <summary>
        /// These two messages tell the client to post the missing suburb to the Suburb API before
        /// sending the upload again.
        /// </summary>
        [ApiErrorDtoHelper("Sender suburb does not exist, please Post to the Suburb API to continue")]
        SenderSuburbDoesNotExist = 1005,
        [ApiErrorDtoHelper("Receiver suburb does not exist, please Post to the Suburb API to continue")]
        ReceiverSuburbDoesNotExist = 1006,

        [ApiErrorDtoHelper("No line items have been provided")]
        NoLineItems = 1007,
        [ApiErrorDtoHelper("Consignment number field missing")]
        MissingConsignmentNumber = 1008,
        [ApiErrorDtoHelper("Date field missing")]
        MissingDate = 1009,
        [ApiErrorDtoHelper("Sender name field missing")]
        MissingSenderName = 1010,
        [ApiErrorDtoHelper("Receiver name field missing")]
        MissingReceiverName = 1011,
        [ApiErrorDtoHelper("Line item quantity field missing")]
        MissingQty = 1012,
        [ApiErrorDtoHelper("Line item description field missing")]
        MissingDescription = 1013,
        /// <summary>
        /// MissingBarcode is for a barcode field that is present but empty; per its message,
        /// leaving the field out is the way to send no barcode.
        /// </summary>
        [ApiErrorDtoHelper("Barcode field provided but is empty. Do not provide field if not relavent")]
        MissingBarcode = 1014,
        [ApiErrorDtoHelper("Consignment date field not formated correctly")]
        InvalidFormattedDate = 1015,
        [ApiErrorDtoHelper("Sender postcode field is missing")]
        MissingSenderPostcode = 1016,
        [ApiErrorDtoHelper("Receiver postcode field missing")]
        MissingReceiverPostcode = 1017,
        /// <summary>
        /// Per its message, this code means API creation is switched off for the sender, not that
        /// the payload is wrong.
        /// </summary>
        [ApiErrorDtoHelper("Creation of consignments via the API has been disabled. If this is in error, please contact us")]
        ApiCreationDisabled = 1018,

        [ApiErrorDtoHelper("Customer Code field missing")]
        MissingCustomerCode = 1019,

        /// <summary>
        /// The last two codes reject the upload because the pickup or delivery area is not
        /// serviced.
        /// </summary>
        [ApiErrorDtoHelper("Pickup Area not serviced")]
        PickupAreaNotServiced = 1020,
        [ApiErrorDtoHelper("Delivery Area not serviced")]
        DeliveryAreaNotServiced = 1021
    }
}
