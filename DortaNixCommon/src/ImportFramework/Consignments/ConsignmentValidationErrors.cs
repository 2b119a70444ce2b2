/*
 * Lists the validation failures a consignment import can report, numbered from zero, so the
 * default value is SendingSuburbMissing.
 */
namespace DortaNix.Common.ImportFramework.Consignments
{
    public enum ConsignmentValidationErrors
    {
        SendingSuburbMissing = 0,
        ReceivingSuburbMissing = 1,
        NoLineItems = 2,
        MissingConsignmentNumber = 3,
        MissingDate = 4,
        MissingSenderName = 5,
        MissingReceiverName = 6,
        MissingQty = 7,
        MissingDescription = 8,
        MissingBarcode = 9,
        InvalidFormattedDate = 10,
        MissingSenderPostcode = 11,
        MissingReceiverPostcode = 12,
        MissingCustomerCode = 13,
    }
}
