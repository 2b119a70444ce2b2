/*
 * Ten labelled import kinds with explicit values 0 to 9, and ConsignmentImport is 0, so it is the
 * default. Labels can be shorter than names, for example CardFileImport labelled Address Lists and
 * ConsignmentImageImport labelled Photos, so Enum.Parse on label text finds no member.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ImportRuleType
    {
        [KeyValueListEnumHelper("Consignments")]
        ConsignmentImport =0,

        [KeyValueListEnumHelper("Barcodes")]
        BarcodeImport = 1,

        [KeyValueListEnumHelper("Proof of Delivery")]
        ConsignmentPODImport = 2,

        [KeyValueListEnumHelper("Scan Events")]
        ScanImport = 3,

        [KeyValueListEnumHelper("Address Lists")]
        CardFileImport = 4,

        [KeyValueListEnumHelper("Extra Charges")]
        ConsignmentExtraChargeImport =5,

        [KeyValueListEnumHelper("Photos") ]
        ConsignmentImageImport =6,

        [KeyValueListEnumHelper("Consignment Status Updates")]
        ConsignmentStatusUpdateImport = 7,

        [KeyValueListEnumHelper("Customer Service Tickets") ]
        CustomerServiceTicketImport = 8,

        [KeyValueListEnumHelper("Orders")]
        OrderImport = 9
    }
}
