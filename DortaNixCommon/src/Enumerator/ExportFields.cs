/*
 * Declares the fields and repeating sections that an export can name, as enums nested in one class
 * with no state. Each member has an ExportMapping attribute. Its first string is a source field
 * name, or in ExportXmlChildTableNames the header of a foreach loop over a collection. Its second
 * string is a readable label. Some members also set LimitTo to ExportFileTypes.XML or
 * ExportFileTypes.CSV. Values from one item row appear twice: as flattened Row1 to Row5 members
 * tagged CSV, and as per-item members tagged XML that match the loop over
 * consignment.ConsignmentRowItems.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
/// <summary>
/// Acts only as an outer scope for the enums, so each one is written as ExportFields.EnumName. It
/// declares no fields and no methods, so an instance carries no data. The attribute strings are
/// attached to the enum fields themselves and can only be read back through reflection, not from
/// the numeric values.
/// </summary>
public class ExportFields
{
/// <summary>
/// The empty body sets nothing. Without it, the compiler would still supply an implicit public
/// parameterless constructor that behaves the same way.
/// </summary>
public ExportFields() { }
/// <summary>
/// Both members are tagged XML only, and their numbers are separate from the same-named members of
/// other enums. ExportDate is 0 here but 3 in ConsignmentStatusUpdateExportFields, so casting a
/// number from one enum to another lands on an unrelated member.
/// </summary>
public enum CommonXmlExportFields
{
[ExportMapping("ExportDate", "Export Date", LimitTo = ExportFileTypes.XML)]
ExportDate = 0,
[ExportMapping("UniqueId", "Unique ID Header", LimitTo = ExportFileTypes.XML)]
UniqueId = 1
}
/// <summary>
/// Values run from 0 to 176 with no gaps, one member per consignment-level value. Casting an int
/// outside that range, such as 177, still compiles and yields a value with no name. Enum.IsDefined
/// returns false for such a value, and ToString returns the bare number.
/// </summary>
public enum ConsigmentExportFields
{
/// <summary>
/// ConsignmentNumber holds value 0, so a field or array slot of this enum type that was never
/// assigned reads as ConsignmentNumber rather than as an empty choice.
/// </summary>
[ExportMapping("ConsignmentNumber", "Consign Number")]
ConsignmentNumber = 0,
[ExportMapping("ConsignmentDate", "Consign Date")]
ConsignmentDate = 1,
[ExportMapping("SenderName", "Consign Senders Name")]
SenderName = 2,
[ExportMapping("SenderAddress", "Consign Senders Address1")]
SenderAddress = 3,
[ExportMapping("SenderAddress2", "Consign Senders Address2")]
SenderAddress2 = 4,
[ExportMapping("ConsignmentCreatedDate", "Consign Created Date")]
ConsignmentCreatedDate = 5,
/// <summary>
/// Sender, receiver and onforward places share the base strings Suburb, Postcode and State and
/// differ only by suffix. The sender uses no suffix (6 to 8), the receiver uses 1 (9 to 11) and the
/// onforward party uses 2 (127 to 129). Reusing a suffix would make two members carry the same
/// first string.
/// </summary>
[ExportMapping("Suburb", "Consign Senders Suburb")]
SenderSuburb = 6,
[ExportMapping("Postcode", "Consign Senders Postcode")]
SenderSuburbPostcode = 7,
[ExportMapping("State", "Consign Senders State")]
SenderSuburbState = 8,
[ExportMapping("Suburb1", "Consign Receiver Suburb")]
ReceiverSuburb = 9,
[ExportMapping("Postcode1", "Consign Receiver Postcode")]
ReceiverSuburbPostcode = 10,
[ExportMapping("State1", "Consign Receiver State")]
ReceiverSuburbState = 11,
[ExportMapping("ReceiverName", "Consign Receivers Name")]
ReceiverName = 12,
[ExportMapping("ReceiverAddress", "Consign Receivers Address1")]
ReceiverAddress = 13,
[ExportMapping("ReceiverAddress2", "Consign Receivers Address2")]
ReceiverAddress2 = 14,
[ExportMapping("SenderReference", "Consign Senders Reference")]
SenderReference = 15,
[ExportMapping("ReceiverReference", "Consign Receivers Reference")]
ReceiverReference = 16,
[ExportMapping("SpecialInstructions", "Consign Special Instructions")]
SpecialInstructions = 17,
[ExportMapping("CustomerName", "Consign Customer Identifier")]
CustomerName = 18,
/// <summary>
/// The headport members follow the same suffix pattern with ZoneTitle and ZoneTitle1. Their short
/// forms at 164 and 165 instead use the strings HeadportFromShort and HeadportToShort.
/// </summary>
[ExportMapping("ZoneTitle", "Consign Headport From")]
HeadportFrom = 19,
[ExportMapping("ZoneTitle1", "Consign Headport To")]
HeadportTo = 20,
/// <summary>
/// The three totals at 21 to 23 have no LimitTo, unlike the per-row members that follow them. The
/// same xManTotal strings also appear in OrderExportFields at 15 to 17.
/// </summary>
[ExportMapping("xManTotalQty", "Total Qty")]
ConsignmentTotalQty = 21,
[ExportMapping("xManTotalWeight", "Total Weight")]
ConsignmentTotalWeight = 22,
[ExportMapping("xManTotalCubic", "Total Cubic")]
ConsignmentTotalCubic = 23,
/// <summary>
/// Rows 1 to 5 each take five consecutive values in the order Qty, Weight, Cubic, Desc, Ref. A
/// field of row N is therefore 24 + 5 × (N − 1) plus its position in that order: Row3Cubic is 24 +
/// 10 + 2 = 36, and Row5Ref is 24 + 20 + 4 = 48. All twenty-five members are tagged CSV, and there
/// are no Row6 members.
/// </summary>
[ExportMapping("xManRow1Qty", "Item Row1 Qty", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow1Qty = 24,
[ExportMapping("xManRow1Weight", "Item Row1 Weight", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow1Weight = 25,
[ExportMapping("xManRow1Cubic", "Item Row1 Cubic", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow1Cubic = 26,
[ExportMapping("xManRow1Desc", "Item Row1 Desc", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow1Description = 27,
[ExportMapping("xManRow1Ref", "Item Row1 Ref", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow1Ref = 28,
[ExportMapping("xManRow2Qty", "Item Row2 Qty", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow2Qty = 29,
[ExportMapping("xManRow2Weight", "Item Row2 Weight", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow2Weight = 30,
[ExportMapping("xManRow2Cubic", "Item Row2 Cubic", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow2Cubic = 31,
[ExportMapping("xManRow2Desc", "Item Row2 Desc", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow2Description = 32,
[ExportMapping("xManRow2Ref", "Item Row2 Ref", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow2Ref = 33,
[ExportMapping("xManRow3Qty", "Item Row3 Qty", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow3Qty = 34,
[ExportMapping("xManRow3Weight", "Item Row3 Weight", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow3Weight = 35,
[ExportMapping("xManRow3Cubic", "Item Row3 Cubic", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow3Cubic = 36,
[ExportMapping("xManRow3Desc", "Item Row3 Desc", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow3Description = 37,
[ExportMapping("xManRow3Ref", "Item Row3 Ref", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow3Ref = 38,
[ExportMapping("xManRow4Qty", "Item Row4 Qty", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow4Qty = 39,
[ExportMapping("xManRow4Weight", "Item Row4 Weight", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow4Weight = 40,
[ExportMapping("xManRow4Cubic", "Item Row4 Cubic", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow4Cubic = 41,
[ExportMapping("xManRow4Desc", "Item Row4 Desc", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow4Description = 42,
[ExportMapping("xManRow4Ref", "Item Row4 Ref", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow4Ref = 43,
[ExportMapping("xManRow5Qty", "Item Row5 Qty", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow5Qty = 44,
[ExportMapping("xManRow5Weight", "Item Row5 Weight", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow5Weight = 45,
[ExportMapping("xManRow5Cubic", "Item Row5 Cubic", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow5Cubic = 46,
[ExportMapping("xManRow5Desc", "Item Row5 Desc", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow5Description = 47,
[ExportMapping("xManRow5Ref", "Item Row5 Ref", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow5Ref = 48,
/// <summary>
/// From 49 on, members are not grouped by topic. For example, the dangerous goods values sit at 50
/// and again at 79 to 81, and the contact values sit at 57 to 62. A new member needs the next free
/// number, 177. C# accepts two names with one value, but then ToString and Enum.GetName may return
/// either name.
/// </summary>
[ExportMapping("IdConsignment", "Unique ID Consignment")]
UniqueIdCon = 49,
[ExportMapping("ConsignmentDangerousGoodsNote", "Dangerous Goods Info")]
DangerousGoodsNotes = 50,
[ExportMapping("ConsignmentTrackingUrl", "URL Tracking Link")]
ConsignmentTrackingUrl = 51,
[ExportMapping("CustomerCode", "Customer Code")]
CustomerCode = 52,
[ExportMapping("ConsignmentServiceType", "Service Level")]
ConsignmentServiceType = 53,
[ExportMapping("ConsignmentServiceTypeShortName", "Service Level Short Name")]
ConsignmentServiceTypeShortName = 54,
[ExportMapping("IsPickupRequest", "Is Pickup")]
IsPickupRequest = 55,
[ExportMapping("PickupSpecialInstructions", "Pickup Instructions")]
PickupSpecialInstructions = 56,
[ExportMapping("ConsignmentReceiverEmail", "Receiver Email")]
ConsignmentReceiverEmail = 57,
[ExportMapping("ConsignmentSenderEmail", "Sender Email")]
ConsignmentSenderEmail = 58,
[ExportMapping("ConsignmentReceiverPhone", "Receiver Phone")]
ConsignmentReceiverPhone = 59,
[ExportMapping("ConsignmentSenderPhone", "Sender Phone")]
ConsignmentSenderPhone = 60,
[ExportMapping("ConsignmentReceiverContact", "Receiver Contact")]
ConsignmentReceiverContact = 61,
[ExportMapping("ConsignmentSenderContact", "Sender Contact")]
ConsignmentSenderContact = 62,
[ExportMapping("ConsignmentBookingDateTime", "Delivery Booking DateTime")]
ConsignmentBookingDateTime = 63,
[ExportMapping("ConsignmentPickupBookingTime", "Pickup Ready DateTime")]
ConsignmentPickupBookingTime = 64,
[ExportMapping("ConsignmentStatus", "Consignment Status")]
ConsignmentStatus = 65,
[ExportMapping("ConsignLatestPickupEta", "Pickup ETA (Latest)")]
ConsignmentLatestPickupEta = 66,
[ExportMapping("ConsignLatestDeliveryEta", "Delivery ETA (Latest)")]
ConsignmentLatestDeliveryEta = 67,
/// <summary>
/// The second name lines sit at 68 and 69, far from the first names at 2 and 12. Code that walks
/// the enum in value order therefore does not reach the two names of a party one after the other.
/// </summary>
[ExportMapping("SenderName2", "Consign Senders Name 2")]
SenderName2 = 68,
[ExportMapping("ReceiverName2", "Consign Receivers Name 2")]
ReceiverName2 = 69,
/// <summary>
/// The member name ends in ID while the first string ends in Id. Enum.Parse and ordinary string
/// comparison are case-sensitive by default, so the two spellings do not match each other.
/// </summary>
[ExportMapping("ConsignmentRemoteUniqueId", "Remote Unique ID")]
ConsignmentRemoteUniqueID = 70,
[ExportMapping("CurrentAgentEmployeeName", "Agent/Employee Name")]
CurrentAgentEmployeeName = 71,
[ExportMapping("CurrentAgentEmployeePhone", "Agent/Employee Phone")]
CurrentAgentEmployeePhone = 72,
[ExportMapping("CurrentAgentEmployeeEmail", "Agent/Employee Email")]
CurrentAgentEmployeeEmail = 73,
[ExportMapping("CurrentAgentEmployeeAssignmentDateTime", "Agent/Employee Date Assigned")]
CurrentAgentEmployeeAssignmentDateTime = 74,
[ExportMapping("ConsignmentPickupCloseTime", "Pickup Close Time")]
ConsignmentPickupCloseTime = 75,
[ExportMapping("ConsignmentDeliveryCloseTime", "Delivery Close Time")]
ConsignmentDeliveryCloseTime = 76,
[ExportMapping("CurrentAgentEmployeeAccountCode", "Agent/Employee AccountCode")]
CurrentAgentEmployeeAccountCode = 77,
[ExportMapping("ConsignmentOtherReferences", "Reference Other")]
ConsignmentReferenceOther = 78,
/// <summary>
/// These consignment-level dangerous goods members carry no LimitTo. Their per-row counterparts,
/// tagged CSV, start at 83, and the shipping name and sub-risk members are added later at 119 and
/// 120.
/// </summary>
[ExportMapping("DangerousGoods_Class", "Dangerous Goods Class")]
DangerousGoods_Class = 79,
[ExportMapping("DangerousGoods_PackingGroup", "Dangerous Goods Packing Group")]
DangerousGoods_PackingGroup = 80,
[ExportMapping("DangerousGoods_UnNumber", "Dangerous Goods UN Number")]
DangerousGoods_UnNumber = 81,
[ExportMapping("ConsignCustomerName", "Consign Customer Name")]
ConsignCustomerName = 82,
/// <summary>
/// The per-row dangerous goods block uses four values per row in the order Info, Class,
/// PackingGroup, UnNumber, starting at 83. Row N's Info is 83 + 4 × (N − 1): row 2 Info is 87, and
/// row 5 UnNumber is 99 + 3 = 102. Like the first row block, it is tagged CSV and ends at row 5.
/// </summary>
[ExportMapping("xManRow1DangerousGoodsInfo", "Item Row1 Dangerous Goods Info", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow1DangerousGoodsInfo = 83,
[ExportMapping("xManRow1DangerousGoods_Class", "Item Row1 Dangerous Goods Class", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow1DangerousGoods_Class = 84,
[ExportMapping("xManRow1DangerousGoods_PackingGroup", "Item Row1 Dangerous Goods Packing Group", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow1DangerousGoods_PackingGroup = 85,
[ExportMapping("xManRow1DangerousGoods_UnNumber", "Item Row1 Dangerous Goods UN Number", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow1DangerousGoods_UnNumber = 86,
[ExportMapping("xManRow2DangerousGoodsInfo", "Item Row2 Dangerous Goods Info", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow2DangerousGoodsInfo = 87,
[ExportMapping("xManRow2DangerousGoods_Class", "Item Row2 Dangerous Goods Class", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow2DangerousGoods_Class = 88,
[ExportMapping("xManRow2DangerousGoods_PackingGroup", "Item Row2 Dangerous Goods Packing Group", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow2DangerousGoods_PackingGroup = 89,
[ExportMapping("xManRow2DangerousGoods_UnNumber", "Item Row2 Dangerous Goods UN Number", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow2DangerousGoods_UnNumber = 90,
[ExportMapping("xManRow3DangerousGoodsInfo", "Item Row3 Dangerous Goods Info", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow3DangerousGoodsInfo = 91,
[ExportMapping("xManRow3DangerousGoods_Class", "Item Row3 Dangerous Goods Class", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow3DangerousGoods_Class = 92,
[ExportMapping("xManRow3DangerousGoods_PackingGroup", "Item Row3 Dangerous Goods Packing Group", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow3DangerousGoods_PackingGroup = 93,
[ExportMapping("xManRow3DangerousGoods_UnNumber", "Item Row3 Dangerous Goods UN Number", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow3DangerousGoods_UnNumber = 94,
[ExportMapping("xManRow4DangerousGoodsInfo", "Item Row4 Dangerous Goods Info", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow4DangerousGoodsInfo = 95,
[ExportMapping("xManRow4DangerousGoods_Class", "Item Row4 Dangerous Goods Class", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow4DangerousGoods_Class = 96,
[ExportMapping("xManRow4DangerousGoods_PackingGroup", "Item Row4 Dangerous Goods Packing Group", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow4DangerousGoods_PackingGroup = 97,
[ExportMapping("xManRow4DangerousGoods_UnNumber", "Item Row4 Dangerous Goods UN Number", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow4DangerousGoods_UnNumber = 98,
[ExportMapping("xManRow5DangerousGoodsInfo", "Item Row5 Dangerous Goods Info", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow5DangerousGoodsInfo = 99,
[ExportMapping("xManRow5DangerousGoods_Class", "Item Row5 Dangerous Goods Class", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow5DangerousGoods_Class = 100,
[ExportMapping("xManRow5DangerousGoods_PackingGroup", "Item Row5 Dangerous Goods Packing Group", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow5DangerousGoods_PackingGroup = 101,
[ExportMapping("xManRow5DangerousGoods_UnNumber", "Item Row5 Dangerous Goods UN Number", LimitTo = ExportFileTypes.CSV)]
ConsignmentRow5DangerousGoods_UnNumber = 102,
/// <summary>
/// Weight and cubic appear in four forms, each with its own string and number. The plain totals are
/// at 22 and 23, the customer-charge totals at 103 and 104, the Orginal totals at 105 and 106, and
/// the Cust totals at 108 and 109. Only the labels tell a reader which form is which.
/// </summary>
[ExportMapping("ConsignmentTotalCubicCustCharge", "Total Cubic Customer Charge")]
ConsignmentTotalCubicCustCharge = 103,
[ExportMapping("ConsignmentTotalWeightCustCharge", "Total Weight Customer Charge")]
ConsignmentTotalWeightCustCharge = 104,
[ExportMapping("ConsignmentTotalWeightOrginal", "Total Weight-Original")]
ConsignmentTotalWeightOrginal = 105,
[ExportMapping("ConsignmentTotalCubicOrginal", "Total Cubic-Original")]
ConsignmentTotalCubicOrginal = 106,
[ExportMapping("ConsignmentItemReferenceCombined", "Item References Combined")]
ConsignmentItemReferenceCombined = 107,
[ExportMapping("xManTotalWeightCust", "Total Weight (Cust)")]
ConsignmentTotalWeightCust = 108,
[ExportMapping("xManTotalCubicCust", "Total Cubic (Cust)")]
ConsignmentTotalCubicCust = 109,
/// <summary>
/// Unlike ConsignmentReferenceOther at 78, whose member name differs from its string
/// ConsignmentOtherReferences, this member's name matches its string exactly.
/// </summary>
[ExportMapping("ConsignmentOtherReferences2", "Reference Other 2")]
ConsignmentOtherReferences2 = 110,
[ExportMapping("SenderCountry", "Consign Sender Country")]
SenderCountry = 111,
[ExportMapping("SenderCountryCode", "Consign Sender Country Code")]
SenderCountryCode = 112,
[ExportMapping("ReceiverCountry", "Consign Receiver Country")]
ReceiverCountry = 113,
[ExportMapping("ReceiverCountryCode", "Consign Receiver Country Code")]
ReceiverCountryCode = 114,
[ExportMapping("ConsignmentDescDisplaySummary", "Description Summary")]
ConsignmentDescDisplaySummary = 115,
[ExportMapping("ConsignmentLengthUnitOfMeasure", "Dims UOM")]
ConsignmentLengthUnitOfMeasure = 116,
[ExportMapping("ConsignmentWeightUomDisplaySummary", "Weight UOM")]
ConsignmentWeightUomDisplaySummary = 117,
[ExportMapping("ConsignmentContentsDescription", "Freight Contents Summary")]
ConsignmentContentsDescription = 118,
[ExportMapping("DangerousGoods_ProperShipping", "Dangerous Goods Shipping Name")]
DangerousGoods_ProperShipping = 119,
[ExportMapping("DangerousGoods_SubRisk", "Dangerous Goods SubRisk")]
DangerousGoods_SubRisk = 120,
[ExportMapping("ConsignmentBookingReference", "Delivery Booking Notes")]
ConsignmentBookingReference = 121,
[ExportMapping("ConsignmentPickupBookingReference", "Pickup Booking Notes")]
ConsignmentPickupBookingReference = 122,
/// <summary>
/// The member name and the first string need not match: ConsignmentCreatedBy carries
/// ConsignmentCreatedIdUser. A search by the field string has to read the attribute, not the result
/// of nameof or ToString.
/// </summary>
[ExportMapping("ConsignmentCreatedIdUser", "Consign Created By")]
ConsignmentCreatedBy = 123,
[ExportMapping("OnforwardName", "Onforward Name")]
OnforwardName = 124,
[ExportMapping("OnforwardAddress1", "Onforward Address1")]
OnforwardAddress1 = 125,
[ExportMapping("OnforwardAddress2", "Onforward Address2")]
OnforwardAddress2 = 126,
[ExportMapping("Suburb2", "Onforward Suburb")]
OnforwardSuburb = 127,
[ExportMapping("Postcode2", "Onforward Postcode")]
OnforwardSuburbPostcode = 128,
[ExportMapping("State2", "Onforward State")]
OnforwardSuburbState = 129,
[ExportMapping("OnforwardContactName", "Onforward Contact Name")]
OnforwardContactName = 130,
[ExportMapping("OnforwardContactEmail", "Onforward Contact Email")]
OnforwardContactEmail = 131,
[ExportMapping("OnforwardContactPhone", "Onforward Contact Phone")]
OnforwardContactPhone = 132,
[ExportMapping("ReceiverIdAddressPoint", "Receiver ID")]
ReceiverIdAddressPoint = 133,
[ExportMapping("SenderIdAddressPoint", "Sender ID")]
SenderIdAddressPoint = 134,
/// <summary>
/// Customer totals at 135 to 140 and supplier totals at 141 to 146 use the same order: GrandTotal,
/// TaxTotal, PreTaxTotal, LevyTotal, AdditionalServiceTotal, BaseTotal. Each supplier member is its
/// customer counterpart plus 6, so CustomerLevyTotal is 138 and SupplierLevyTotal is 144. The
/// pre-import pair follows at 147 and 148 in customer-then-supplier order.
/// </summary>
[ExportMapping("ConsignmentCustomerGrandTotal", "Customer Grand Total")]
ConsignmentCustomerGrandTotal = 135,
[ExportMapping("ConsignmentCustomerTaxTotal", "Customer Tax Total")]
ConsignmentCustomerTaxTotal = 136,
[ExportMapping("ConsignmentCustomerPreTaxTotal", "Customer Pre Tax Total")]
ConsignmentCustomerPreTaxTotal = 137,
[ExportMapping("ConsignmentCustomerLevyTotal", "Customer Levy Total")]
ConsignmentCustomerLevyTotal = 138,
[ExportMapping("ConsignmentCustomerAdditionalServiceTotal", "Customer Additional Service Total")]
ConsignmentCustomerAdditionalServiceTotal = 139,
[ExportMapping("ConsignmentCustomerBaseTotal", "Customer Base Total")]
ConsignmentCustomerBaseTotal = 140,
[ExportMapping("ConsignmentSupplierGrandTotal", "Supplier Grand Total")]
ConsignmentSupplierGrandTotal = 141,
[ExportMapping("ConsignmentSupplierTaxTotal", "Supplier Tax Total")]
ConsignmentSupplierTaxTotal = 142,
[ExportMapping("ConsignmentSupplierPreTaxTotal", "Supplier Pre Tax Total")]
ConsignmentSupplierPreTaxTotal = 143,
[ExportMapping("ConsignmentSupplierLevyTotal", "Supplier Levy Total")]
ConsignmentSupplierLevyTotal = 144,
[ExportMapping("ConsignmentSupplierAdditionalServiceTotal", "Supplier Additional Service Total")]
ConsignmentSupplierAdditionalServiceTotal = 145,
[ExportMapping("ConsignmentSupplierBaseTotal", "Supplier Base Total")]
ConsignmentSupplierBaseTotal = 146,
[ExportMapping("ConsignmentCustomerPreImportPreTaxTotal", "Customer Pre Tax (Pre Invoice Import)")]
ConsignmentCustomerPreImportPreTaxTotal = 147,
[ExportMapping("ConsignmentSupplierPreImportPreTaxTotal", "Supplier Pre Tax (Pre Invoice Import)")]
ConsignmentSupplierPreImportPreTaxTotal = 148,
[ExportMapping("ConsignmentBookingDateTimeTo", "Delivery Booking Time To")]
ConsignmentBookingDateTimeTo = 149,
[ExportMapping("ConsignmentPickupBookingTimeTo", "Pickup Ready Time To")]
ConsignmentPickupBookingTimeTo = 150,
/// <summary>
/// These two are the only XML-limited members of this enum, and every other LimitTo in it is CSV.
/// Their labels describe an object rather than a single text value.
/// </summary>
[ExportMapping("SenderLocationTimeZoneInfoDto", "Sender Location TimeZoneInfo object", LimitTo = ExportFileTypes.XML)]
SenderLocationTimeZoneInfoDto = 151,
[ExportMapping("ReceiverLocationTimeZoneInfoDto", "Receiver Location TimeZoneInfo object", LimitTo = ExportFileTypes.XML)]
ReceiverLocationTimeZoneInfoDto = 152,
[ExportMapping("CustomerDataFilterTag", "Customer Data Filter Tag")]
CustomerDataFilterTag = 153,
[ExportMapping("ConsignmentUniqueItemScanCount", "Unique Count Items Scanned")]
ConsignmentUniqueItemScanCount = 154,
[ExportMapping("ConsignCustomerDataTag", "Consign Customer Data Tag")]
ConsignCustomerDataTag = 155,
[ExportMapping("ConsignExpectedDeliveryDate", "Expected Delivery Date")]
ConsignmentExpectedDeliveryDate = 156,
[ExportMapping("ConsignmentInternalPickupMemo", "Internal Memo (Pickup)")]
ConsignmentInternalPickupMemo = 157,
/// <summary>
/// The zone members come as long forms at 158 to 161 and short forms at 166 to 169, in the same
/// order: label to, label from, scan to, scan from. Each short form is its long form plus 8, so
/// ConsignmentRouteScanZone is 160 and ConsignmentRouteScanZoneShort is 168. The customer price
/// zones at 162 and 163 have no short form.
/// </summary>
[ExportMapping("ConsignmentLabelRouteZone", "Consign Label Route To Zone")]
ConsignmentLabelRouteZone = 158,
[ExportMapping("ConsignmentLabelRouteFromZone", "Consign Label Route From Zone")]
ConsignmentLabelRouteFromZone = 159,
[ExportMapping("ConsignmentRouteScanZone", "Consign Scan/Linehaul To Zone")]
ConsignmentRouteScanZone = 160,
[ExportMapping("ConsignmentRouteScanFromZone", "Consign Scan/Linehaul From Zone")]
ConsignmentRouteScanFromZone = 161,
[ExportMapping("ConsignmentCustomerPriceFromZone", "Consign CustPrice From Zone")]
ConsignmentCustomerPriceFromZone = 162,
[ExportMapping("ConsignmentCustomerPriceToZone", "Consign CustPrice To Zone")]
ConsignmentCustomerPriceToZone = 163,
[ExportMapping("HeadportFromShort", "Consign Headport From Short")]
HeadportFromShort = 164,
[ExportMapping("HeadportToShort", "Consign Headport To Short")]
HeadportToShort = 165,
[ExportMapping("ConsignmentLabelRouteZoneShort", "Consign Label Route To Zone Short")]
ConsignmentLabelRouteZoneShort = 166,
[ExportMapping("ConsignmentLabelRouteFromZoneShort", "Consign Label Route From Zone Short")]
ConsignmentLabelRouteFromZoneShort = 167,
[ExportMapping("ConsignmentRouteScanZoneShort", "Consign Scan/Linehaul To Zone Short")]
ConsignmentRouteScanZoneShort = 168,
[ExportMapping("ConsignmentRouteScanFromZoneShort", "Consign Scan/Linehaul From Zone Short")]
ConsignmentRouteScanFromZoneShort = 169,
[ExportMapping("ConsignmentDeliveryFirstCompleteDate", "Consign Delivered Date")]
ConsignmentDeliveryFirstCompleteDate = 170,
[ExportMapping("ConsignmentTransitTimeText", "Consign Transit Time Text")]
ConsignmentTransitTimeText = 171,
[ExportMapping("ConsignmentRedeliveryDate", "Consign ReDelivery Date")]
ConsignmentRedeliveryDate = 172,
[ExportMapping("ConsignmentApiImportTag", "API Import Tag")]
ConsignmentApiImportTag = 173,
[ExportMapping("ConsignmentThirdPartyChargeCode", "Third Party Charge Code")]
ConsignmentThirdPartyChargeCode = 174,
[ExportMapping("ConsignmentDriverPopupAlert", "Delivery Driver PopupAlert")]
ConsignmentDriverPopupAlert = 175,
/// <summary>
/// PickupDriverPopupAlert holds the highest value, 176, and has no trailing comma. Adding a member
/// after it needs a comma on this line first.
/// </summary>
[ExportMapping("PickupDriverPopupAlert", "Pickup Driver PopupAlert")]
PickupDriverPopupAlert = 176
}
/// <summary>
/// The two barcode members are tagged XML, while the two index members have no LimitTo. The strings
/// IndexNumber and IndexNumberStart1 also appear in ConsignmentRowItemExportFields at 9 and 21. The
/// same string can therefore carry different numbers and labels depending on its enum.
/// </summary>
public enum ConsignmentBarcodeExportFields
{
[ExportMapping("ConsignmentScanCode", "Barcode", LimitTo = ExportFileTypes.XML)]
Barcode = 0,
[ExportMapping("ConsignmentAlternateScanCode", "Alternate Barcode", LimitTo = ExportFileTypes.XML)]
ConsignmentAlternateScanCode = 1,
[ExportMapping("IndexNumber", "Barcode Index")]
IndexNumber = 2,
/// <summary>
/// Per its label, this member is the barcode index plus one, the counterpart of IndexNumber at 2.
/// </summary>
[ExportMapping("IndexNumberStart1", "Barcode Index + 1")]
IndexNumberStart1 = 3
}
/// <summary>
/// Holds one member per value of a single item row, and most members are tagged XML. The CSV-tagged
/// Row1 to Row5 members of ConsigmentExportFields flatten similar values into fixed columns. The
/// members here without LimitTo are the unique ID, both index forms, the four customer-charge
/// dimensions, ItemContentsDescription and ConsignmentRowCustomerCubicMulti.
/// </summary>
public enum ConsignmentRowItemExportFields
{
[ExportMapping("Reference", "Item Reference", LimitTo = ExportFileTypes.XML)]
ItemReference = 0,
/// <summary>
/// The plain item values at 0 to 7 use short strings such as Quantity and Weight. The same strings
/// do not appear in the consignment-level enums, which use xMan strings for their row columns.
/// </summary>
[ExportMapping("Quantity", "Item Qty", LimitTo = ExportFileTypes.XML)]
ItemQty = 1,
[ExportMapping("Description", "Item Description", LimitTo = ExportFileTypes.XML)]
ItemDescription = 2,
[ExportMapping("Weight", "Item Weight", LimitTo = ExportFileTypes.XML)]
ItemWeight = 3,
[ExportMapping("Height", "Item Height", LimitTo = ExportFileTypes.XML)]
ItemHeight = 4,
[ExportMapping("Length", "Item Length", LimitTo = ExportFileTypes.XML)]
ItemLength = 5,
[ExportMapping("Width", "Item Width", LimitTo = ExportFileTypes.XML)]
ItemWidth = 6,
[ExportMapping("CubicQty", "Item Cubic Qty", LimitTo = ExportFileTypes.XML)]
ItemCubicQty = 7,
[ExportMapping("IdConsignmentRowSummary", "Unique ID Item Row")]
UniqueIdItemRow = 8,
[ExportMapping("IndexNumber", "Item Row Index")]
IndexNumber = 9,
[ExportMapping("ConsignmentRowDangerousGoodsNotes", "Item Dangerous Goods Info", LimitTo = ExportFileTypes.XML)]
ConsignmentRowDangerousGoodsNotes = 10,
[ExportMapping("DangerousGoods_Row_Class", "Item Dangerous Goods Class", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_Class = 11,
[ExportMapping("DangerousGoods_Row_PackingGroup", "Item Dangerous Goods Packing Group", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_PackingGroup = 12,
[ExportMapping("DangerousGoods_Row_UnNumber", "Item Dangerous Goods UN Number", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_UnNumber = 13,
[ExportMapping("ItemRowFreightItem", "Freight Item", LimitTo = ExportFileTypes.XML)]
ItemRowFreightItem = 14,
[ExportMapping("ItemRowFreightItemShort", "Freight Item Short Name", LimitTo = ExportFileTypes.XML)]
ItemRowFreightItemShort = 15,
[ExportMapping("ItemRowCubic", "Item Row Cubic", LimitTo = ExportFileTypes.XML)]
ItemRowCubic = 16,
/// <summary>
/// The charge dimensions at 17 to 20 use their own ConsignmentRowCharge strings and run Length,
/// Width, Height, Weight. The plain dimensions at 3 to 6 run Weight, Height, Length, Width, so the
/// two sets cannot be paired by a fixed offset.
/// </summary>
[ExportMapping("ConsignmentRowChargeLength", "Length - Customer Charge")]
ConsignmentRowChargeLength = 17,
[ExportMapping("ConsignmentRowChargeWidth", "Width - Customer Charge")]
ConsignmentRowChargeWidth = 18,
[ExportMapping("ConsignmentRowChargeHeight", "Height - Customer Charge")]
ConsignmentRowChargeHeight = 19,
[ExportMapping("ConsignmentRowChargeWeight", "Weight - Customer Charge")]
ConsignmentRowChargeWeight = 20,
[ExportMapping("IndexNumberStart1", "Item Piece Index + 1")]
IndexNumberStart1 = 21,
[ExportMapping("ItemContentsDescription", "Freight Contents")]
ItemContentsDescription = 22,
[ExportMapping("DangerousGoods_Row_ProperShipping", "Item Dangerous Goods Shipping Name", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_ProperShipping = 23,
[ExportMapping("DangerousGoods_Row_SubRisk", "Item Dangerous Goods SubRisk", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_SubRisk = 24,
[ExportMapping("DangerousGoods_Row_ContainerType", "Item Dangerous Goods Container Type", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_ContainerType = 25,
[ExportMapping("DangerousGoods_Row_NumberOfContainers", "Item Dangerous Goods Num of Containers", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_NumberOfContainers = 26,
[ExportMapping("DangerousGoods_Row_AggregateWeight", "Item Dangerous Goods Aggregate Weight", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_AggregateWeight = 27,
/// <summary>
/// ItemWeightDec at 28 is a separate member from ItemWeight at 3, with the string WeightDecimal
/// rather than Weight.
/// </summary>
[ExportMapping("WeightDecimal", "Item Weight (Decimal)", LimitTo = ExportFileTypes.XML)]
ItemWeightDec = 28,
[ExportMapping("StockCode", "Stock Code", LimitTo = ExportFileTypes.XML)]
StockCode = 29,
[ExportMapping("ConsignmentRowSummaryExtra1", "Extra 1", LimitTo = ExportFileTypes.XML)]
ConsignmentRowSummaryExtra1 = 30,
[ExportMapping("ConsignmentRowSummaryExtra2", "Extra 2", LimitTo = ExportFileTypes.XML)]
ConsignmentRowSummaryExtra2 = 31,
/// <summary>
/// A second set of item dangerous goods members, marked by a trailing 2 in both strings, repeats
/// the nine members of the first set at 32 to 40. The order differs: the notes member comes last at
/// 40, while its first-set counterpart is at 10, ahead of Class at 11. The first set is split
/// across 10 to 13 and 23 to 27.
/// </summary>
[ExportMapping("DangerousGoods_Row_Class2", "Item Dangerous Goods Class(2)", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_Class2 = 32,
[ExportMapping("DangerousGoods_Row_PackingGroup2", "Item Dangerous Goods Packing Group(2)", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_PackingGroup2 = 33,
[ExportMapping("DangerousGoods_Row_UnNumber2", "Item Dangerous Goods UN Number(2)", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_UnNumber2 = 34,
[ExportMapping("DangerousGoods_Row_ProperShipping2", "Item Dangerous Goods Shipping Name(2)", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_ProperShipping2 = 35,
[ExportMapping("DangerousGoods_Row_SubRisk2", "Item Dangerous Goods SubRisk(2)", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_SubRisk2 = 36,
[ExportMapping("DangerousGoods_Row_ContainerType2", "Item Dangerous Goods Container Type(2)", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_ContainerType2 = 37,
[ExportMapping("DangerousGoods_Row_NumberOfContainers2", "Item Dangerous Goods Num of Containers(2)", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_NumberOfContainers2 = 38,
[ExportMapping("DangerousGoods_Row_AggregateWeight2", "Item Dangerous Goods Aggregate Weight(2)", LimitTo = ExportFileTypes.XML)]
DangerousGoodsRow_AggregateWeight2 = 39,
[ExportMapping("ConsignmentRowDangerousGoodsNotes2", "Item Dangerous Goods Info(2)", LimitTo = ExportFileTypes.XML)]
ConsignmentRowDangerousGoodsNotes2 = 40,
/// <summary>
/// ConsignmentRowCustomerCubicMulti holds the highest value, 41, and is one of the few members in
/// this enum with no LimitTo.
/// </summary>
[ExportMapping("ConsignmentRowCustomerCubicMulti", "Item Customer Cubic Multi")]
ConsignmentRowCustomerCubicMulti = 41
}
/// <summary>
/// ExportDate sits at 3 here, between the status ID and the driver notes. The string StatusConvert
/// also backs OrderStatusUpdateExportFields.OrderCurrentStatus, which has value 1 there as well.
/// </summary>
public enum ConsignmentStatusUpdateExportFields
{
[ExportMapping("ConsignmentStatusChangeDate", "Status Change Datetime")]
ConsignmentCurrentStatusDate = 0,
[ExportMapping("StatusConvert", "Status Current")]
ConsignmentCurrentStatus = 1,
[ExportMapping("IdConsignmentStatusChange", "Status Unique ID")]
UniqueIdStatus = 2,
[ExportMapping("ExportDate", "Export Date")]
ExportDate = 3,
[ExportMapping("ConsignmentStatusChangeNotes", "Status Driver Notes")]
StatusDriverNotes = 4,
[ExportMapping("UserName", "Status User Name")]
StatusUserName = 5,
/// <summary>
/// PickupRelated and ConsignmentStatusTag have no counterpart in OrderStatusUpdateExportFields. As
/// a result, AgentName is 7 here but 6 there.
/// </summary>
[ExportMapping("ConsignmentStatusChangePickupRelated", "Pickup Related")]
PickupRelated = 6,
[ExportMapping("AgentName", "Status Agent Name")]
AgentName = 7,
[ExportMapping("AgentAccountCode", "Status Agent Code")]
AgentAccountCode = 8,
[ExportMapping("ConsignmentStatusTag", "Status Tag")]
ConsignmentStatusTag = 9
}
/// <summary>
/// Most first strings begin with CST_, which is part of the string. Five members do not use it:
/// NewNoteComment, TicketUrl, RelatedNumber, LastPublicNoteComment and LastPrivateNoteComment.
/// </summary>
public enum CustomerServiceTicketExportFields
{
[ExportMapping("CST_CustomerServiceTicketNumber", "Ticket Number")]
TicketNumber = 0,
[ExportMapping("CST_CustomerServiceTicketInitialNotes", "Initial Note/Comment")]
InitialNoteComment = 1,
[ExportMapping("CST_CustomerServiceTicketContactName", "Contact Name")]
ContactName = 2,
[ExportMapping("CST_CustomerServiceTicketContactEmail", "Contact Email")]
ContactEmail = 3,
[ExportMapping("CST_CustomerServiceTicketContactPhone", "Contact Phone")]
ContactPhone = 4,
[ExportMapping("CST_CustomerServiceTicketEmailSubject", "Initial Email Subject")]
InitialSubject = 5,
[ExportMapping("CustomerServiceTicketNote", "New Note/Comment")]
NewNoteComment = 6,
[ExportMapping("TicketUrl", "URL Ticket Link")]
TicketUrl = 7,
[ExportMapping("RelatedNumber", "Related Number")]
RelatedNumber = 8,
[ExportMapping("LastPublicNoteComment", "Last Public Note/Comment")]
LastPublicNoteComment = 9,
[ExportMapping("LastPrivateNoteComment", "Last Private Note/Comment")]
LastPrivateNoteComment = 10,
[ExportMapping("CST_CustomerServiceTicketCategory", "Ticket Category")]
CustomerServiceTicketCategory = 11,
[ExportMapping("CST_ConsignmentSenderName", "Consignment Sender Name")]
ConsignmentSenderName = 12,
[ExportMapping("CST_ConsignmentReceiverName", "Consignment Receiver Name")]
ConsignmentReceiverName = 13,
[ExportMapping("CST_ConsignmentSenderSuburb", "Consignment Sender Suburb")]
ConsignmentSenderSuburb = 14,
[ExportMapping("CST_ConsignmentReceiverSuburb", "Consignment Receiver Suburb")]
ConsignmentReceiverSuburb = 15,
[ExportMapping("CST_CustomerServiceTicketAllComments", "All Comments")]
CustomerServiceTicketAllComments = 16,
/// <summary>
/// The member name keeps the same spelling as its string,
/// CustomerServiceTicketCustomerVisableComments. Any lookup by member name must use that exact
/// spelling.
/// </summary>
[ExportMapping("CST_CustomerServiceTicketCustomerVisableComments", "Customer Visible Comments")]
CustomerServiceTicketCustomerVisableComments = 17,
[ExportMapping("CST_IdCustomerServiceTicket", "Ticket Unique ID")]
UniqueIdTicket = 18
}
/// <summary>
/// All three members are tagged XML. The strings EquipmentName and EquipmentNameShort also back
/// EquipmentTransactionExportFields at 25 and 26 with no LimitTo, where the short member is named
/// EquipmentShortName. Their values are 0 and 1 here.
/// </summary>
public enum EquipmentExportFields
{
[ExportMapping("EquipmentName", "Equipment Name", LimitTo = ExportFileTypes.XML)]
EquipmentName = 0,
[ExportMapping("EquipmentNameShort", "Equipment Short Name", LimitTo = ExportFileTypes.XML)]
EquipmentNameShort = 1,
[ExportMapping("EquipmentConsignmentCount", "Count", LimitTo = ExportFileTypes.XML)]
EquipmentCount = 2
}
/// <summary>
/// None of these members set LimitTo. The location block reuses the base strings Suburb, Postcode
/// and State, which ConsigmentExportFields uses for the sender, so those three strings alone do not
/// say which enum they belong to.
/// </summary>
public enum EquipmentTransactionExportFields
{
[ExportMapping("AddressPointName", "Location Name")]
LocationName = 0,
[ExportMapping("AddressPoint", "Location Address1")]
LocationAddress1 = 1,
[ExportMapping("AddressPoint2", "Location Address2")]
LocationAddress2 = 2,
[ExportMapping("Suburb", "Location Suburb")]
LocationSuburb = 3,
[ExportMapping("Postcode", "Location Postcode")]
LocationPostcode = 4,
[ExportMapping("State", "Location State")]
LocationState = 5,
[ExportMapping("AddressPointLastContactName", "Contact Name")]
LocationContactName = 6,
[ExportMapping("AddressPointLastContactPhone", "Phone")]
LocationPhone = 7,
[ExportMapping("AddressPointLastContactEmail", "Email")]
LocationEmail = 8,
[ExportMapping("EquipmentTransactionType", "Transaction Type")]
TransactionType = 9,
[ExportMapping("EquipmentTransactionExportCheckType", "Export Check Type")]
ExportCheckType = 10,
[ExportMapping("EquipmentTransactionAssignmentType", "Assignment Type")]
AssignmentType = 11,
[ExportMapping("EquipmentTransactionExchangeDocketNumber", "Docket Number")]
ExchangeDocketNumber = 12,
[ExportMapping("IdAddressPoint", "LocationNumber")]
LocationNumber = 13,
[ExportMapping("EquipmentTransactionCreatedBy", "Created By")]
CreatedBy = 14,
[ExportMapping("EquipmentTransactionRefNumbers", "References Numbers")]
TransactionReferences = 15,
[ExportMapping("EquipmentTransactionNumber", "Transaction Number")]
TransactionNumber = 16,
[ExportMapping("EquipmentTransactionSystemNote", "System Notes")]
TransactionSystemNote = 17,
[ExportMapping("EquipmentTransactionDriverComment", "Driver Comment")]
TransactionDriverComment = 18,
[ExportMapping("EquipmentTransactionReceiverName", "Signed By")]
TransactionReceiverName = 19,
[ExportMapping("EquipmentTransactionLat", "Geo Latitude")]
TransactionLat = 20,
[ExportMapping("EquipmentTransactionLong", "Geo Longitude")]
TransactionLong = 21,
[ExportMapping("EquipmentTransactionLatLongReadTime", "Geo Read Time")]
TransactionGeoReadTime = 22,
[ExportMapping("EquipmentTransactionCreatedDate", "Transaction Time")]
TransactionDate = 23,
[ExportMapping("EquipmentTransactionClosingBalance", "Closing Balance")]
TransactionClosingBalance = 24,
[ExportMapping("EquipmentName", "Equipment Name")]
EquipmentName = 25,
[ExportMapping("EquipmentNameShort", "Equipment Short Name")]
EquipmentShortName = 26,
[ExportMapping("EquipmentTransactionCount", "Transaction Count")]
TransactionCount = 27
}
/// <summary>
/// Each first string is the header of a foreach loop with an empty body, and each second string is
/// the section label. The Barcodes, ConsignmentRowItems and Equipment loops walk collections of the
/// variable consignment, which is declared by the Consignments loop. The five price detail loops
/// use price, which is declared by the Price loop. That text only makes sense inside the matching
/// outer loop.
/// </summary>
public enum ExportXmlChildTableNames
{
[ExportMapping("@foreach(var consignment in Model.Consignments){}", "Consignments")]
Consignments = 0,
[ExportMapping("foreach(var barcodeRow in consignment.Barcodes){}", "Barcodes")]
Barcodes = 1,
[ExportMapping("foreach(var itemRow in consignment.ConsignmentRowItems){}", "Consignments Items")]
ConsignmentRowItems = 2,
/// <summary>
/// The entries from 3 to 14 each read a collection straight from Model, so unlike the consignment
/// and price entries they do not depend on another loop's variable.
/// </summary>
[ExportMapping("@foreach(var scan in Model.Scans){}", "Scan Data")]
Scans = 3,
[ExportMapping("@foreach(var pod in Model.PodData){}", "POD Data")]
PodData = 4,
[ExportMapping("@foreach(var image in Model.Image){}", "Images")]
Image = 5,
[ExportMapping("@foreach(var extracharge in Model.ExtraCharge){}", "Extra Charges")]
ExtraCharge = 6,
[ExportMapping("@foreach(var consignmentStatus in Model.ConsignmentStatusChange){}", "Consignment Status Change")]
ConsignmentStatusChange = 7,
[ExportMapping("@foreach(var unknownScan in Model.UnknownScans){}", "Unknown Scans")]
UnknownScans = 8,
[ExportMapping("@foreach(var equipmentTransaction in Model.EquipmentTransaction){}", "Equipment Transaction")]
EquipmentTransaction = 9,
[ExportMapping("@foreach(var price in Model.Price){}", "Prices")]
Price = 10,
[ExportMapping("@foreach(var customerServiceTicket in Model.CustomerServiceTickets){}", "Customer Service Tickets")]
CustomerServiceTickets = 11,
[ExportMapping("@foreach(var order in Model.Orders){}", "Orders")]
Orders = 12,
[ExportMapping("@foreach(var orderStatus in Model.OrderStatusChange){}", "Order Status Change")]
OrderStatusChange = 13,
[ExportMapping("@foreach(var invoice in Model.Invoices){}", "Invoices")]
Invoices = 14,
/// <summary>
/// All five price detail loops declare the same variable name, priceDetail, over different
/// collections of price. Text written against priceDetail therefore reads the same in each loop,
/// and only the collection and the label change.
/// </summary>
[ExportMapping("@foreach(var priceDetail in price.PriceDetail){}", "PriceDetails")]
PriceDetail = 15,
[ExportMapping("@foreach(var priceDetail in price.PriceDetailBase){}", "PriceDetailBases")]
PriceDetailBase = 16,
[ExportMapping("@foreach(var priceDetail in price.PriceDetailAdditional){}", "PriceDetailAdditionals")]
PriceDetailAdditional = 17,
[ExportMapping("@foreach(var priceDetail in price.PriceDetailLevy){}", "PriceDetailLevys")]
PriceDetailLevy = 18,
[ExportMapping("@foreach(var priceDetail in price.PriceDetailTax){}", "PriceDetailTaxs")]
PriceDetailTax = 19,
/// <summary>
/// Equipment holds the highest value, 20, yet it walks a collection of consignment like Barcodes at
/// 1 and ConsignmentRowItems at 2.
/// </summary>
[ExportMapping("@foreach(var equipment in consignment.Equipment){}", "Equipment")]
Equipment = 20
}
/// <summary>
/// UserFirstName and LoginName give two forms of the creator. UserFirstName also backs
/// PodExportFields.DriverName, ManifestExportFields.ManifestUserFirstName,
/// RunsheetExportFields.RunsheetDriverFirstName and UnknownScanExportFields.ScanedBy, each time
/// under a different label.
/// </summary>
public enum ExtraChargesExportFields
{
[ExportMapping("ConsignmentExtraChargeDriverNotes", "Extra Charge Driver Notes")]
ExtraChargeDriverNotes = 0,
[ExportMapping("ConsignmentExtraChargeTitle", "Extra Charge Name")]
ExtraChargeName = 1,
[ExportMapping("ConsignmentExtraChargeValue", "Extra Charge Amount")]
ExtraChargeValue = 2,
[ExportMapping("ConsignmentExtraChargeCreatedTime", "Extra Charge Created Time")]
ExtraChargeTime = 3,
[ExportMapping("UserFirstName", "Extra Charge Created By")]
ExtraCreatedBy = 4,
[ExportMapping("LoginName", "Extra Charge Created By (Login)")]
ExtraCreatedByLogin = 5,
[ExportMapping("IdConsignmentExtraCharge", "Extra Charge Unique ID")]
UniqueIdExtraCharge = 6,
[ExportMapping("ExportDate", "Export Date")]
ExportDate = 7,
[ExportMapping("ConsignmentExtraChargeUnits", "Extra Charge Qty")]
ExtraChargeQty = 8
}
/// <summary>
/// FileName and Base64Image carry values 6 and 7 here, and the same strings carry the same values
/// in PodExportFields. As in several other enums, AgentName and AgentAccountCode close the list.
/// </summary>
public enum ImageExportFields
{
[ExportMapping("ConsignmentImageAddVia", "Image Added Via")]
ImageAddedVia = 0,
[ExportMapping("ConsignmentImageType", "Image Type")]
ImageType = 1,
[ExportMapping("ConsignmentImageLat", "Image Geo Latitude")]
ImageLat = 2,
[ExportMapping("ConsignmentImageLong", "Image Geo Longitude")]
ImageLong = 3,
[ExportMapping("ConsignmentImageCreatedDate", "Image Time")]
ImageTime = 4,
[ExportMapping("ConsignmentImageCreatedBy", "Image By")]
ImageBy = 5,
[ExportMapping("FileName", "Image File Name")]
FileName = 6,
[ExportMapping("Base64Image", "Image Embedded Image")]
Base64Image = 7,
[ExportMapping("IdConsignmentImage", "Image Unique ID")]
UniqueIdImage = 8,
[ExportMapping("ExportDate", "Export Date")]
ExportDate = 9,
[ExportMapping("ConsignmentImageLatLongReadTime", "Image Geo Read Time")]
ImageGeoReadTime = 10,
[ExportMapping("AgentName", "Image Agent Name")]
AgentName = 11,
[ExportMapping("AgentAccountCode", "Image Agent Code")]
AgentAccountCode = 12
}
/// <summary>
/// The totals at 3 to 7 run Base, AdditionalService, Levy, Tax, Grand, the same order as
/// PriceExportFields 0 to 4. Each invoice total is therefore its price counterpart plus 3, so
/// InvoiceTaxTotal is 6 and PriceTaxTotal is 3.
/// </summary>
public enum InvoiceExportFields
{
[ExportMapping("InvoiceDate", "Invoice Date")]
InvoiceDate = 0,
[ExportMapping("InvoiceNumber", "Invoice Number")]
InvoiceNumber = 1,
[ExportMapping("ExportDate", "Export Date")]
ExportDate = 2,
[ExportMapping("InvoiceBaseTotal", "Invoice Base Total")]
InvoiceBaseTotal = 3,
[ExportMapping("InvoiceAdditionalServiceTotal", "Invoice Additional Service Total")]
InvoiceAdditionalServiceTotal = 4,
[ExportMapping("InvoiceLevyTotal", "Invoice Levy Total")]
InvoiceLevyTotal = 5,
[ExportMapping("InvoiceTaxTotal", "Invoice Tax Total")]
InvoiceTaxTotal = 6,
[ExportMapping("InvoiceGrandTotal", "Invoice Grand Total")]
InvoiceGrandTotal = 7,
[ExportMapping("InvoiceCustomerAgentName", "Invoice Customer/Agent Name")]
InvoiceCustomerAgentName = 8,
[ExportMapping("InvoiceCustomerAgentCode", "Invoice Customer/Agent Code")]
InvoiceCustomerAgentCode = 9,
/// <summary>
/// InvoiceNetTotal is placed after the customer or agent fields rather than next to the other
/// totals, so the totals are not one contiguous range.
/// </summary>
[ExportMapping("InvoiceNetTotal", "Invoice Net Total")]
InvoiceNetTotal = 10,
[ExportMapping("InvoiceDueDate", "Invoice Due Date")]
InvoiceDueDate = 11,
[ExportMapping("IdInvoice", "Unique ID Invoice")]
UniqueIdInvoice = 12
}
/// <summary>
/// The manifest totals at 9 to 15 each have their own string. Weight and cubic are followed by
/// item, pallet, skid and non-pallet counts, then the consignment count.
/// </summary>
public enum ManifestExportFields
{
[ExportMapping("ManifestCreatedDate", "Manifest Date")]
ManifestDate = 0,
[ExportMapping("ManifestNumber", "Manifest Number")]
ManifestNumber = 1,
[ExportMapping("UserFirstName", "Manifest User First Name")]
ManifestUserFirstName = 2,
[ExportMapping("UserLastName", "Manifest User Last Name")]
ManifestUserLastName = 3,
[ExportMapping("ExportDate", "Export Date")]
ExportDate = 4,
[ExportMapping("ManifestType", "Manifest Type")]
ManifestType = 5,
[ExportMapping("ManifestScanType", "Manifest Scan Type")]
ManifestScanType = 6,
[ExportMapping("ManifestTitle", "Manifest Title")]
ManifestTitle = 7,
[ExportMapping("ManifestScanEventTag", "Manifest Scan Tag")]
ManifestScanTag = 8,
[ExportMapping("ManifestTotalWeight", "Manifest Total Weight")]
ManifestTotalWeight = 9,
[ExportMapping("ManifesetTotalCubic", "Manifest Total Cubic")]
ManifesetTotalCubic = 10,
[ExportMapping("ManifestTotalQty", "Manifest Item Qty")]
ManifestTotalQty = 11,
[ExportMapping("ManifestTotalPallets", "Manifest Pallet Qty")]
ManifestTotalPallets = 12,
[ExportMapping("ManifestTotalSkids", "Manifest Skid Qty")]
ManifestTotalSkids = 13,
[ExportMapping("ManifestTotalNonPalletSkids", "Manifest NonPallet/Skid Qty")]
ManifestTotalNonPalletSkids = 14,
[ExportMapping("ManifestTotalConCount", "Manifest Consignment Count")]
ManifestTotalConCount = 15,
[ExportMapping("ManifestMemo", "Manifest Memo")]
ManifestMemo = 16,
[ExportMapping("ManifestPickupCloseTime", "Manifest Pickup Close Time")]
ManifestPickupCloseTime = 17,
[ExportMapping("ManifestPickupReadyTime", "Manifest Pickup Ready Time")]
ManifestPickupReadyTime = 18
}
/// <summary>
/// Shares much of its layout with ConsigmentExportFields, but fewer members come before the row
/// block, so OrderRow1Qty is 18 while ConsignmentRow1Qty is 24. Row N of an order is 18 + 5 × (N −
/// 1) plus its position, so OrderRow5Ref is 42. The xManRow strings are the same in both enums, so
/// a string alone does not identify the enum.
/// </summary>
public enum OrderExportFields
{
[ExportMapping("OrderNumber", "Order Number")]
OrderNumber = 0,
[ExportMapping("OrderDate", "Order Date")]
OrderDate = 1,
[ExportMapping("LocationName", "Location Name")]
LocationName = 2,
[ExportMapping("LocationAddress", "Location Address1")]
LocationAddress = 3,
[ExportMapping("LocationAddress2", "Location Address2")]
LocationAddress2 = 4,
[ExportMapping("OrderCreatedDate", "Order Created Date")]
OrderCreatedDate = 5,
[ExportMapping("Suburb", "Location Suburb")]
LocationSuburb = 6,
[ExportMapping("Postcode", "Location Postcode")]
LocationSuburbPostcode = 7,
[ExportMapping("State", "Locaiton State")]
LocaitonSuburbState = 8,
[ExportMapping("SrcReference", "Source Reference")]
SourceReference = 9,
[ExportMapping("DstReference", "Destination Reference")]
DestinationReference = 10,
[ExportMapping("SpecialInstructions", "Special Instructions")]
SpecialInstructions = 11,
/// <summary>
/// Here the member CustomerName carries the string CustomerIdClient, and CustomerIdentifier carries
/// CustomerName. In ConsigmentExportFields, the member CustomerName carries CustomerName. A lookup
/// by string and a lookup by member name therefore reach different members in the two enums.
/// </summary>
[ExportMapping("CustomerIdClient", "Order Customer Name")]
CustomerName = 12,
[ExportMapping("CustomerName", "Order Customer Identifier")]
CustomerIdentifier = 13,
[ExportMapping("ZoneTitle", "Headport Location")]
HeadportLocation = 14,
[ExportMapping("xManTotalQty", "Total Qty")]
OrderTotalQty = 15,
[ExportMapping("xManTotalWeight", "Total Weight")]
OrderTotalWeight = 16,
[ExportMapping("xManTotalCubic", "Total Cubic")]
OrderTotalCubic = 17,
[ExportMapping("xManRow1Qty", "Item Row1 Qty", LimitTo = ExportFileTypes.CSV)]
OrderRow1Qty = 18,
[ExportMapping("xManRow1Weight", "Item Row1 Weight", LimitTo = ExportFileTypes.CSV)]
OrderRow1Weight = 19,
[ExportMapping("xManRow1Cubic", "Item Row1 Cubic", LimitTo = ExportFileTypes.CSV)]
OrderRow1Cubic = 20,
[ExportMapping("xManRow1Desc", "Item Row1 Desc", LimitTo = ExportFileTypes.CSV)]
OrderRow1Description = 21,
[ExportMapping("xManRow1Ref", "Item Row1 Ref", LimitTo = ExportFileTypes.CSV)]
OrderRow1Ref = 22,
[ExportMapping("xManRow2Qty", "Item Row2 Qty", LimitTo = ExportFileTypes.CSV)]
OrderRow2Qty = 23,
[ExportMapping("xManRow2Weight", "Item Row2 Weight", LimitTo = ExportFileTypes.CSV)]
OrderRow2Weight = 24,
[ExportMapping("xManRow2Cubic", "Item Row2 Cubic", LimitTo = ExportFileTypes.CSV)]
OrderRow2Cubic = 25,
[ExportMapping("xManRow2Desc", "Item Row2 Desc", LimitTo = ExportFileTypes.CSV)]
OrderRow2Description = 26,
[ExportMapping("xManRow2Ref", "Item Row2 Ref", LimitTo = ExportFileTypes.CSV)]
OrderRow2Ref = 27,
[ExportMapping("xManRow3Qty", "Item Row3 Qty", LimitTo = ExportFileTypes.CSV)]
OrderRow3Qty = 28,
[ExportMapping("xManRow3Weight", "Item Row3 Weight", LimitTo = ExportFileTypes.CSV)]
OrderRow3Weight = 29,
[ExportMapping("xManRow3Cubic", "Item Row3 Cubic", LimitTo = ExportFileTypes.CSV)]
OrderRow3Cubic = 30,
[ExportMapping("xManRow3Desc", "Item Row3 Desc", LimitTo = ExportFileTypes.CSV)]
OrderRow3Description = 31,
[ExportMapping("xManRow3Ref", "Item Row3 Ref", LimitTo = ExportFileTypes.CSV)]
OrderRow3Ref = 32,
[ExportMapping("xManRow4Qty", "Item Row4 Qty", LimitTo = ExportFileTypes.CSV)]
OrderRow4Qty = 33,
[ExportMapping("xManRow4Weight", "Item Row4 Weight", LimitTo = ExportFileTypes.CSV)]
OrderRow4Weight = 34,
[ExportMapping("xManRow4Cubic", "Item Row4 Cubic", LimitTo = ExportFileTypes.CSV)]
OrderRow4Cubic = 35,
[ExportMapping("xManRow4Desc", "Item Row4 Desc", LimitTo = ExportFileTypes.CSV)]
OrderRow4Description = 36,
[ExportMapping("xManRow4Ref", "Item Row4 Ref", LimitTo = ExportFileTypes.CSV)]
OrderRow4Ref = 37,
[ExportMapping("xManRow5Qty", "Item Row5 Qty", LimitTo = ExportFileTypes.CSV)]
OrderRow5Qty = 38,
[ExportMapping("xManRow5Weight", "Item Row5 Weight", LimitTo = ExportFileTypes.CSV)]
OrderRow5Weight = 39,
[ExportMapping("xManRow5Cubic", "Item Row5 Cubic", LimitTo = ExportFileTypes.CSV)]
OrderRow5Cubic = 40,
[ExportMapping("xManRow5Desc", "Item Row5 Desc", LimitTo = ExportFileTypes.CSV)]
OrderRow5Description = 41,
[ExportMapping("xManRow5Ref", "Item Row5 Ref", LimitTo = ExportFileTypes.CSV)]
OrderRow5Ref = 42,
[ExportMapping("IdOrder", "Unique ID Order")]
UniqueIdOrder = 43,
[ExportMapping("OrderTrackingUrl", "URL Tracking Link")]
OrderTrackingUrl = 44,
[ExportMapping("CustomerCode", "Customer Code")]
CustomerCode = 45,
[ExportMapping("LocationContactEmail", "Location Email")]
LocationContactEmail = 46,
[ExportMapping("LocationContactPhone", "Location Phone")]
LocationContactPhone = 47,
[ExportMapping("LocationContactName", "Location Contact")]
LocationContactName = 48,
[ExportMapping("OrderBookingDateTime", "Order Booking Time")]
OrderBookingDateTime = 49,
[ExportMapping("OrderStatus", "Order Status")]
OrderStatus = 50,
/// <summary>
/// As in the consignment enum, the member ends in ID and the string ends in Id. Case-sensitive
/// matching treats the two as different.
/// </summary>
[ExportMapping("OrderRemoteUniqueId", "Remote Unique ID")]
OrderRemoteUniqueID = 51,
[ExportMapping("CurrentAgentEmployeeName", "Agent/Employee Name")]
CurrentAgentEmployeeName = 52,
[ExportMapping("CurrentAgentEmployeePhone", "Agent/Employee Phone")]
CurrentAgentEmployeePhone = 53,
[ExportMapping("CurrentAgentEmployeeEmail", "Agent/Employee Email")]
CurrentAgentEmployeeEmail = 54,
[ExportMapping("CurrentAgentEmployeeAssignmentDateTime", "Agent/Employee Date Assigned")]
CurrentAgentEmployeeAssignmentDateTime = 55,
[ExportMapping("OrderLocationCloseTime", "Location Close Time")]
OrderLocationCloseTime = 56,
[ExportMapping("OrderExpectedCompletedDate", "Delivery Close Time")]
ConsignmentDeliveryCloseTime = 57,
[ExportMapping("CurrentAgentEmployeeAccountCode", "Agent/Employee AccountCode")]
CurrentAgentEmployeeAccountCode = 58
}
/// <summary>
/// Has the same first four members and values as ConsignmentStatusUpdateExportFields, including
/// StatusConvert at 1 and ExportDate at 3. It has no pickup or tag members.
/// </summary>
public enum OrderStatusUpdateExportFields
{
[ExportMapping("OrderStatusChangeDate", "Status Change Datetime")]
OrderCurrentStatusDate = 0,
[ExportMapping("StatusConvert", "Status Current")]
OrderCurrentStatus = 1,
[ExportMapping("IdOrderStatusChange", "Status Unique ID")]
UniqueIdStatus = 2,
[ExportMapping("ExportDate", "Export Date")]
ExportDate = 3,
[ExportMapping("OrderStatusChangeNotes", "Status Notes")]
StatusNotes = 4,
[ExportMapping("UserName", "Status User Name")]
StatusUserName = 5,
[ExportMapping("AgentName", "Status Agent Name")]
AgentName = 6,
[ExportMapping("AgentAccountCode", "Status Agent Code")]
AgentAccountCode = 7
}
/// <summary>
/// Each image value comes as a pair: names without 2 carry a Signature label, and names with 2
/// carry a Consignment label. The pairs sit at 7 and 10, then Jpeg 20 and 21, Tiff 23 and 24, Png
/// 25 and 26, and Bmp 27 and 28. ArrivalTime at 22 splits the Jpeg pair from the Tiff pair.
/// </summary>
public enum PodExportFields
{
[ExportMapping("ConsignmentPodDate", "POD Received Time")]
ReceivedTime = 0,
[ExportMapping("UserFirstName", "POD Driver")]
DriverName = 1,
[ExportMapping("ConsignmentPodReceivedByFirst", "POD Received By")]
ReceivedBy = 2,
[ExportMapping("ConsignmentPodRejectedNotes", "POD Rejected Notes")]
RejectedNotes = 3,
[ExportMapping("ConsignmentPodDriverNotes", "POD Drivers Notes")]
DriverNotes = 4,
[ExportMapping("ConsignmentPodType", "POD Type")]
PodType = 5,
[ExportMapping("FileName", "POD File Name")]
FileName = 6,
[ExportMapping("Base64Image", "Signature Embedded Image")]
Base64Image = 7,
[ExportMapping("IdConsignmentPod", "POD Unique ID")]
UniqueIdPod = 8,
[ExportMapping("ExportDate", "Export Date")]
ExportDate = 9,
[ExportMapping("Base64Image2", "Consignment Embedded Image")]
Base64Image2 = 10,
[ExportMapping("SignatureFileName", "Signature File Name")]
SignatureFileName = 11,
[ExportMapping("ConsignmentPodSignatureCoords", "Signature Coords/Time")]
SignatureCoordsWithTime = 12,
[ExportMapping("ConsignmentPodSignatureCoordsNoTime", "Signature Coords")]
SignatureCoordsNoTime = 13,
[ExportMapping("ConsignmentPodLat", "POD Geo Latitude")]
PodGeoLat = 14,
[ExportMapping("ConsignmentPodLong", "POD Geo Longitude")]
PodGeoLong = 15,
[ExportMapping("ConsignmentPodLatLongReadTime", "POD Geo Read Time")]
PodGeoReadTime = 16,
[ExportMapping("ConsignmentPodQtySignedFor", "POD Qty Signed For")]
PodQtySignedFor = 17,
[ExportMapping("PodUrl", "URL POD Link")]
PodUrl = 18,
[ExportMapping("SignatureUrl", "URL Signature Link")]
SignatureUrl = 19,
[ExportMapping("Base64ImageJpeg", "Signature Embedded Image (JPEG)")]
Base64ImageJpeg = 20,
[ExportMapping("Base64Image2Jpeg", "Consignment Embedded Image (JPEG)")]
Base64Image2Jpeg = 21,
[ExportMapping("ConsignmentPodArrivalTime", "Arrival Time")]
ConsignmentPodArrivalTime = 22,
[ExportMapping("Base64ImageTiff", "Signature Embedded Image (TIFF)")]
Base64ImageTiff = 23,
[ExportMapping("Base64Image2Tiff", "Consignment Embedded Image (TIFF)")]
Base64Image2Tiff = 24,
[ExportMapping("Base64ImagePng", "Signature Embedded Image (PNG)")]
Base64ImagePng = 25,
[ExportMapping("Base64Image2Png", "Consignment Embedded Image (PNG)")]
Base64Image2Png = 26,
[ExportMapping("Base64ImageBmp", "Signature Embedded Image (BMP)")]
Base64ImageBmp = 27,
[ExportMapping("Base64Image2Bmp", "Consignment Embedded Image (BMP)")]
Base64Image2Bmp = 28,
/// <summary>
/// The byte[] forms repeat the same pairing in one run: plain at 29 and 30, then Jpeg 31 and 32,
/// Tiff 33 and 34, Png 35 and 36, and Bmp 37 and 38. Each format follows the order used by the
/// base64 forms.
/// </summary>
[ExportMapping("ByteArrayImage", "Signature Embedded Image (byte[])")]
ByteArrayImage = 29,
[ExportMapping("ByteArrayImage2", "Consignment Embedded Image (byte[])")]
ByteArrayImage2 = 30,
[ExportMapping("ByteArrayImageJpeg", "Signature Embedded Image (JPEG byte[])")]
ByteArrayImageJpeg = 31,
[ExportMapping("ByteArrayImage2Jpeg", "Consignment Embedded Image (JPEG byte[])")]
ByteArrayImage2Jpeg = 32,
[ExportMapping("ByteArrayImageTiff", "Signature Embedded Image (TIFF byte[])")]
ByteArrayImageTiff = 33,
[ExportMapping("ByteArrayImage2Tiff", "Consignment Embedded Image (TIFF byte[])")]
ByteArrayImage2Tiff = 34,
[ExportMapping("ByteArrayImagePng", "Signature Embedded Image (PNG byte[])")]
ByteArrayImagePng = 35,
[ExportMapping("ByteArrayImage2Png", "Consignment Embedded Image (PNG byte[])")]
ByteArrayImage2Png = 36,
[ExportMapping("ByteArrayImageBmp", "Signature Embedded Image (BMP byte[])")]
ByteArrayImageBmp = 37,
[ExportMapping("ByteArrayImage2Bmp", "Consignment Embedded Image (BMP byte[])")]
ByteArrayImage2Bmp = 38,
[ExportMapping("PodDriverHeadport", "POD Driver Headport")]
DriverHeadport = 39,
[ExportMapping("AgentName", "POD Agent Name")]
AgentName = 40,
[ExportMapping("AgentAccountCode", "POD Agent Code")]
AgentAccountCode = 41,
[ExportMapping("PodReportUrl", "URL POD Report")]
PodReportUrl = 42,
[ExportMapping("ConsignmentPodTag", "POD Tag")]
PodTag = 43,
[ExportMapping("PodMapGpsUrl", "URL POD Map")]
PodMapGpsUrl = 44,
/// <summary>
/// The tag location members at 45 to 52 use the same order as the scan location members of
/// ScanExportFields at 22 to 29: Name, Address1, Address2, Suburb, State, Postcode, Phone, Email.
/// Each tag location member is its scan counterpart plus 23.
/// </summary>
[ExportMapping("PodTagLocationName", "POD Tag Location Name")]
PodTagLocationName = 45,
[ExportMapping("PodTagLocationAddress1", "POD Tag Location Address1")]
PodTagLocationAddress1 = 46,
[ExportMapping("PodTagLocationAddress2", "POD Tag Location Address2")]
PodTagLocationAddress2 = 47,
[ExportMapping("PodTagLocationSuburb", "POD Tag Location Suburb")]
PodTagLocationSuburb = 48,
[ExportMapping("PodTagLocationState", "POD Tag Location State")]
PodTagLocationState = 49,
[ExportMapping("PodTagLocationPostcode", "POD Tag Location Postcode")]
PodTagLocationPostcode = 50,
[ExportMapping("PodTagLocationPhone", "POD Tag Location Phone")]
PodTagLocationPhone = 51,
[ExportMapping("PodTagLocationEmail", "POD Tag Location Email")]
PodTagLocationEmail = 52
}
/// <summary>
/// Its nine members match the priceDetail loop variable declared by the five price detail entries
/// of ExportXmlChildTableNames. None of them set LimitTo.
/// </summary>
public enum PriceDetailExportFields
{
[ExportMapping("PriceDetailValue", "Price Value")]
PriceDetailValue = 0,
[ExportMapping("PriceDetailTitle", "Price Title")]
PriceDetailTitle = 1,
[ExportMapping("PriceDetailDescriptionTitle", "Price Freight Description")]
PriceDetailDescriptionTitle = 2,
[ExportMapping("PriceDetailDescriptionWeight", "Price Freight Weight")]
PriceDetailDescriptionWeight = 3,
[ExportMapping("PriceDetailDescriptionQty", "Price Freight Qty")]
PriceDetailDescriptionQty = 4,
[ExportMapping("PriceDetailDescriptionCubic", "Price Freight Cubic")]
PriceDetailDescriptionCubic = 5,
[ExportMapping("PriceDetailType", "Price Type")]
PriceDetailType = 6,
[ExportMapping("PriceDetailStep1Title", "Price Step1 Title")]
PriceDetailStep1Title = 7,
[ExportMapping("PriceDetailStep2Title", "Price Step2 Title")]
PriceDetailStep2Title = 8
}
/// <summary>
/// The imported totals at 12 to 16 repeat the first five totals in the same order. Each imported
/// member is its plain counterpart plus 12, so PriceLevyTotal is 2 and PriceLevyTotalImported is
/// 14.
/// </summary>
public enum PriceExportFields
{
[ExportMapping("PriceBaseTotal", "Price Base")]
PriceBaseTotal = 0,
[ExportMapping("PriceAdditionalServiceTotal", "Price Additional Service")]
PriceAdditionalServiceTotal = 1,
[ExportMapping("PriceLevyTotal", "Price Levy")]
PriceLevyTotal = 2,
[ExportMapping("PriceTaxTotal", "Price Tax")]
PriceTaxTotal = 3,
[ExportMapping("PriceGrandTotal", "Price Grand Total")]
PriceGrandTotal = 4,
[ExportMapping("PriceUserNotes", "Staff Notes")]
PriceUserNotes = 5,
[ExportMapping("PriceRateNotes", "Rating System Notes")]
PriceRateNotes = 6,
[ExportMapping("PriceFromZone", "Price Rate From Zone")]
PriceFromZone = 7,
[ExportMapping("PriceToZone", "Price Rate To Zone")]
PriceToZone = 8,
[ExportMapping("IdPrice", "Price Unique ID")]
IdPrice = 9,
[ExportMapping("PriceNet", "Price Net (ex Tax)")]
PriceNet = 10,
[ExportMapping("PriceBaseAdditional", "Price Base+Additional")]
PriceBaseAdditional = 11,
[ExportMapping("PriceBaseTotalImported", "Imported Price Base")]
PriceBaseTotalImported = 12,
[ExportMapping("PriceAdditionalServiceTotalImported", "Imported Price Additional Service")]
PriceAdditionalServiceTotalImported = 13,
[ExportMapping("PriceLevyTotalImported", "Imported Price Levy")]
PriceLevyTotalImported = 14,
[ExportMapping("PriceTaxTotalImported", "Imported Price Tax")]
PriceTaxTotalImported = 15,
[ExportMapping("PriceGrandTotalImported", "Imported Price Grand Total")]
PriceGrandTotalImported = 16,
[ExportMapping("PriceImportedNotes", "Imported Notes")]
PriceImportedNotes = 17,
[ExportMapping("PriceImportStaffNotes", "Imported Staff Notes")]
PriceImportStaffNotes = 18,
[ExportMapping("PriceImportedResult", "Imported Result")]
PriceImportedResult = 19,
[ExportMapping("PriceChargedWeight", "Price Charged Weight")]
PriceChargedWeight = 20,
[ExportMapping("PriceType", "Price Type")]
PriceType = 21
}
/// <summary>
/// The smallest record enum, with six members. Its driver name members reuse UserFirstName and
/// UserLastName, the same strings as the manifest user members at 2 and 3.
/// </summary>
public enum RunsheetExportFields
{
[ExportMapping("RunsheetCreatedDate", "Runsheet Date")]
RunsheetDate = 0,
[ExportMapping("RunsheetNumber", "Runsheet Number")]
RunsheetNumber = 1,
[ExportMapping("UserFirstName", "Runsheet Driver First Name")]
RunsheetDriverFirstName = 2,
[ExportMapping("UserLastName", "Runsheet Driver Last Name")]
RunsheetDriverLastName = 3,
[ExportMapping("ExportDate", "Export Date")]
ExportDate = 4,
[ExportMapping("RunsheetMemo", "Runsheet Memo")]
RunsheetMemo = 5
}
/// <summary>
/// Runs from 0 to 29. The first members mirror UnknownScanExportFields, but ExportDate sits at 6
/// here. Because of that, every shared member from ScanDestLocation on is one higher here:
/// ScanDestLocation is 7 here and 6 there. Casting a value between the two enums would land on the
/// wrong member.
/// </summary>
public enum ScanExportFields
{
[ExportMapping("ScanDate", "Scan Time")]
ScanTime = 0,
[ExportMapping("ScanValue", "Scan Barcode")]
BarcodeValue = 1,
[ExportMapping("ScanType", "Scan Type")]
ScanType = 2,
[ExportMapping("ScanLocation", "Location Scan Base")]
ScanLocation = 3,
/// <summary>
/// The scanner is taken from ScanEventByUsername here, while UnknownScanExportFields.ScanedBy uses
/// UserFirstName. The two enums give the same member name different source strings.
/// </summary>
[ExportMapping("ScanEventByUsername", "Scan By")]
ScanedBy = 4,
[ExportMapping("IdScanEvent", "Scan Unique ID")]
UniqueIdScan = 5,
[ExportMapping("ExportDate", "Export Date")]
ExportDate = 6,
[ExportMapping("ScanEventLocation2", "Location Scan Destination")]
ScanDestLocation = 7,
[ExportMapping("VehicleName", "Vehicle Name")]
ScanVehicleName = 8,
[ExportMapping("VehicleRego", "Vehicle Rego")]
ScanVehicleRego = 9,
[ExportMapping("VehicleAka", "Vehicle Aka")]
ScanVehicleAka = 10,
[ExportMapping("ScanEventTag", "Scan Tag")]
ScanTag = 11,
[ExportMapping("ScanEventUserComment", "Scan User Comment")]
ScanComment = 12,
[ExportMapping("ScanEventLocation2Base", "Location Scan Destination (Short)")]
ScanDestLocationShort = 13,
[ExportMapping("ScanLocationBase", "Location Scan Base (Short)")]
ScanLocationShort = 14,
[ExportMapping("AgentName", "Scan Agent Name")]
AgentName = 15,
[ExportMapping("AgentAccountCode", "Scan Agent Code")]
AgentAccountCode = 16,
[ExportMapping("ScanEventWeightCheckLength", "Length Checked")]
ScanEventWeightCheckLength = 17,
[ExportMapping("ScanEventWeightCheckWidth", "Width Checked")]
ScanEventWeightCheckWidth = 18,
[ExportMapping("ScanEventWeightCheckHeight", "Height Checked")]
ScanEventWeightCheckHeight = 19,
[ExportMapping("ScanEventWeight", "Weight Checked")]
ScanEventWeight = 20,
[ExportMapping("BarcodeAlternateValue", "Alternate Barcode")]
BarcodeAlternateValue = 21,
[ExportMapping("ScanLocationName", "Scan Location Name")]
ScanLocationName = 22,
[ExportMapping("ScanLocationAddress1", "Scan Location Address1")]
ScanLocationAddress1 = 23,
[ExportMapping("ScanLocationAddress2", "Scan Location Address2")]
ScanLocationAddress2 = 24,
[ExportMapping("ScanLocationSuburb", "Scan Location Suburb")]
ScanLocationSuburb = 25,
[ExportMapping("ScanLocationState", "Scan Location State")]
ScanLocationState = 26,
[ExportMapping("ScanLocationPostcode", "Scan Location Postcode")]
ScanLocationPostcode = 27,
[ExportMapping("ScanLocationPhone", "Scan Location Phone")]
ScanLocationPhone = 28,
[ExportMapping("ScanLocationEmail", "Scan Location Email")]
ScanLocationEmail = 29
}
/// <summary>
/// Has no ExportDate, agent members, weight-check members, alternate barcode or scan location
/// members. It ends at ScanLocationShort, value 12, while the same member is 14 in
/// ScanExportFields.
/// </summary>
public enum UnknownScanExportFields
{
[ExportMapping("ScanDate", "Scan Time")]
ScanTime = 0,
[ExportMapping("ScanValue", "Scan Barcode")]
BarcodeValue = 1,
[ExportMapping("ScanType", "Scan Type")]
ScanType = 2,
[ExportMapping("ScanLocation", "Location Scan Base")]
ScanLocation = 3,
[ExportMapping("UserFirstName", "Scan By")]
ScanedBy = 4,
[ExportMapping("IdScanEvent", "Scan Unique ID")]
UniqueIdScan = 5,
[ExportMapping("ScanEventLocation2", "Location Scan Destination")]
ScanDestLocation = 6,
[ExportMapping("VehicleName", "Vehicle Name")]
ScanVehicleName = 7,
[ExportMapping("VehicleRego", "Vehicle Rego")]
ScanVehicleRego = 8,
[ExportMapping("VehicleAka", "Vehicle Aka")]
ScanVehicleAka = 9,
[ExportMapping("ScanEventTag", "Scan Tag")]
ScanTag = 10,
[ExportMapping("ScanEventLocation2Base", "Location Scan Destination (Short)")]
ScanDestLocationShort = 11,
[ExportMapping("ScanLocationBase", "Location Scan Base (Short)")]
ScanLocationShort = 12
}
}
}
