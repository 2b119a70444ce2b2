/*
 * Error codes returned from a consignment price estimate, numbered 1001 to 1011, each carrying its
 * message text through ApiErrorDtoHelper. The range overlaps ConsignmentUploadResultErrorCodes,
 * which also starts at 1001, so a bare number does not say which enum it came from.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentPriceEstimateResultErrorCodes
    {
        [ApiErrorDtoHelper("Invalid Sender Suburb supplied")]
        InvalidSenderSuburb = 1001,
        [ApiErrorDtoHelper("Invalid Receiver Suburb supplied")]
        InvalidReceiverSuburb = 1002,
        [ApiErrorDtoHelper("Invalid Customer Account details (Name or Code)")]
        InvalidCustomerAccount = 1003,
        [ApiErrorDtoHelper("Invalid dimensions unit of measure supplied")]
        InvalidDimensionsUom = 1004,
        [ApiErrorDtoHelper("Invalid weight unit of measure supplied")]
        InvalidWeightUom = 1005,
        /// <summary>
        /// By their messages, weight (1006), dimensions (1007) and quantity (1009) must each be
        /// greater than zero, so zero falls under these codes too.
        /// </summary>
        [ApiErrorDtoHelper("Invalid weight supplied, must be greater then zero")]
        InvalidWeight = 1006,
        [ApiErrorDtoHelper("Invalid dimensions supplied, must be greater then zero")]
        InvalidDimensions = 1007,
        [ApiErrorDtoHelper("Invalid description supplied, required to assist with pricing")]
        InvalidDescriptions = 1008,
        [ApiErrorDtoHelper("Invalid quantity supplied, must be greater then zero")]
        InvalidQty = 1009,
        [ApiErrorDtoHelper("Invalid additional service, contact office for full list")]
        InvalidAdditionalService = 1010,
        /// <summary>
        /// Unlike the codes above, 1011 names no bad input: the message says no price was found.
        /// </summary>
        [ApiErrorDtoHelper("No price found, contact office to request price")]
        PriceOnApplication = 1011
    }
}
