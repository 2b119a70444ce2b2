/*
 * Enumerates the levels of a consignment import as explicitly numbered members from 1 to 145.
 * Unknown and each member whose name ends in Group carry no attribute. Every other member carries
 * ConsignmentImportLevelEnum, which is given a ConsignmentImportObjectMap target (Manifest,
 * Consignment, ConsignmentRow or ConsignmentRowOrItem) and a label string. Field and Group members
 * are interleaved in the numbering, so a numeric range alone does not separate fields from groups;
 * the attribute does. Because every value is written out, reordering declarations or appending a
 * member leaves existing numbers unchanged.
 */
using System;

namespace DortaNix.Common.ImportFramework.Consignments
{
    using Attributes;

    /// <summary>
    /// No member is 0, so default(ConsignmentLevel) or an uninitialised field holds a value with no
    /// name rather than Unknown; values 1 through 145 are all used with no gaps, so casting 0 or
    /// 146 gives an undefined value for which Enum.IsDefined returns false and ToString prints the
    /// bare number.
    /// </summary>
    public enum ConsignmentLevel
    {
        /// <summary>
        /// Unknown is the lowest defined value and has no attribute, so it carries neither an
        /// object-map target nor a label.
        /// </summary>
        Unknown = 1,
        /// <summary>
        /// Members 2 to 10 have no attribute; the attributed fields start at 11 and run unbroken to
        /// 75, and further Group members reappear at 76-80, 96-97, 100 and 120-122.
        /// </summary>
        ConsignmentGroup = 2,
        SenderGroup = 3,
        ReceiverGroup = 4,
        DangerousGoodsGroup = 5,
        ManifestGroup = 6,
        ConsignmentRowGroup = 7,
        ConsignmentItemGroup = 8,
        DimensionsGroup = 9,
        WeightGroup = 10,

        /// <summary>
        /// Labels are plain strings held apart from member names, so renaming a member leaves its
        /// label unchanged and the reverse also holds; here SenderAddress2 keeps the label "Sender
        /// Address2" with no space.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Name")]
        SenderName = 11,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Address")]
        SenderAddress = 12,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Suburb")]
        SenderSuburb = 13,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Postcode")]
        SenderPostcode = 14,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender State")]
        SenderState = 15,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Address2")]
        SenderAddress2 = 16,

        /// <summary>
        /// The receiver fields 17-22 mirror the sender fields 11-16 one for one in the same order,
        /// offset by 6; for example SenderState 15 pairs with ReceiverState 21.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Name")]
        ReceiverName = 17,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Address")]
        ReceiverAddress = 18,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Suburb")]
        ReceiverSuburb = 19,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Postcode")]
        ReceiverPostcode = 20,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver State")]
        ReceiverState = 21,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Address2")]
        ReceiverAddress2 = 22,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Consignment Number")]
        ConsignmentNumber = 23,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Consignment Date")]
        ConsignmentDate = 24,

        /// <summary>
        /// Members 25-28 are the only ones whose attribute targets Manifest; every other attributed
        /// member targets Consignment, ConsignmentRow or ConsignmentRowOrItem.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Manifest, "Manifest Number")]
        ManifestNumber = 25,

        /// <summary>
        /// The label "Manifest Batch Identifier" is not the member name ManifestIdentifier; the
        /// attribute carries the label.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Manifest, "Manifest Batch Identifier")]
        ManifestIdentifier = 26,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Manifest, "Manifest Date")]
        ManifestDate = 27,

        /// <summary>
        /// Manifest-level counterpart of AutoAssignAgentEmployee (34), which has the same label
        /// without the "Manifest" prefix and targets Consignment instead.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Manifest, "Manifest Force Assign Employee/Agent")]
        ManifestAutoAssignAgentEmployee = 28,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Reference")]
        SenderReference = 29,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Reference")]
        ReceiverReference = 30,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Special Instructions")]
        SpecialInstructions = 31,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "DortaNix Number")]
        DortaNixNumber = 32,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Customer Name")]
        CustomerName = 33,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Force Assign Employee/Agent")]
        AutoAssignAgentEmployee = 34,
        /// <summary>
        /// The row fields run from 35 to 48 and target ConsignmentRow, except Barcode at 43.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Qty")]
        ItemRowQty = 35,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Description")]
        ItemRowDescription = 36,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Weight")]
        ItemRowWeight = 37,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Length")]
        ItemRowLength = 38,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Width")]
        ItemRowWidth = 39,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Height")]
        ItemRowHeight = 40,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Cubic Qty")]
        ItemRowCubicQty = 41,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Reference")]
        ItemRowReference = 42,
        /// <summary>
        /// Barcode and AlternateBarcode (94) are the only two members targeting
        /// ConsignmentRowOrItem.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRowOrItem, "Barcode")]
        Barcode = 43,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "StockCode")]
        ItemRowStockCode = 44,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Weight Uom")]
        ItemRowUom = 45,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "PalletQty")]
        ItemRowPalletQty = 46,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Extra1")]
        ItemRowExtra1 = 47,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Extra2")]
        ItemRowExtra2 = 48,
        /// <summary>
        /// The contact and phone fields 49-52 come after the row fields, so the sender and receiver
        /// fields do not form one contiguous numeric block.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Contact")]
        SenderContact = 49,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Phone")]
        SenderPhone = 50,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Contact")]
        ReceiverContact = 51,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Phone")]
        ReceiverPhone = 52,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Dangerous Goods Notes")]
        DangerousGoodsNotes = 53,
        /// <summary>
        /// This unit-of-measure field targets Consignment, whereas the row-level ItemRowUom (45)
        /// targets ConsignmentRow.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Length UOM")]
        ConsignmentLengthUom = 54,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Pickup Special Instructions")]
        ConsignmentPickupSpecialInstructions = 55,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Pickup Requested")]
        PickupRequest = 56,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Pickup Booking Time")]
        PickupBookingTime = 57,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Pickup Booking Notes")]
        PickupBookingNote = 58,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Delivery Booking Time")]
        DeliveryBookingTime = 59,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Delivery Booking Notes")]
        DeliveryBookingNote = 60,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Reference Other")]
        ConsignmentOtherReferences = 61,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Total Weight Override")]
        ConsignmentTotalWeightOverride = 62,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Email")]
        ReceiverEmail = 63,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Email")]
        SenderEmail = 64,
        /// <summary>
        /// The member name and label both mention Manifest, yet this member targets Consignment,
        /// not Manifest.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Manifest (General) Number")]
        ManifestNumberConsolidation = 65,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Service Level")]
        ConsignmentServiceType = 66,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Customer Identifier")]
        CustomerIdentifier = 67,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Customer Code")]
        CustomerCode = 68,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "API Import Tag")]
        ConsignmentApiImportTag = 69,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Expected First Scan Date")]
        ConsignExpectedFirstScanDate = 70,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Expected Delivery Date")]
        ConsignExpectedDeliveryDate = 71,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Name 2")]
        ReceiverName2 = 72,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Name 2")]
        SenderName2 = 73,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Pickup Close Time")]
        PickupCloseTime = 74,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Delivery Close Time")]
        DeliveryCloseTime = 75,
        /// <summary>
        /// Values 76-80 return to Group members with no attribute after the field run 11-75, so a
        /// test such as value &gt;= 11 does not identify a field.
        /// </summary>
        SenderAddressGroup = 76,
        ReceiverAddressGroup = 77,
        HeaderGroup = 78,
        ConsignmentItemDGGroup = 79,
        ConsignmentDGGroup = 80,
        /// <summary>
        /// The item dangerous goods fields 81-85 target ConsignmentRow. Their consignment-level
        /// counterparts at 86-89 target Consignment and use the same order: UN number, class,
        /// packaging group, subrisk.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Note")]
        ItemDangerousGoodsNote = 81,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods UN Number")]
        ItemDangerousGoodsUNNumber = 82,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Class")]
        ItemDangerousGoodsClass = 83,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Packaging Group")]
        ItemDangerousGoodsPackagingGroup = 84,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods SubRisk")]
        ItemDangerousGoodsSubRisk = 85,
        /// <summary>
        /// The consignment-level notes field for this group is DangerousGoodsNotes at 53, which is
        /// not next to 86-89.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Dangerous Goods UN Number")]
        DangerousGoodsUNNumber = 86,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Dangerous Goods Class")]
        DangerousGoodsClass = 87,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Dangerous Goods Packaging Group")]
        DangerousGoodsPackagingGroup = 88,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Dangerous Goods SubRisk")]
        DangerousGoodsSubRisk = 89,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Base Customer Price to Charge")]
        ConsignmentBaseCustomerPriceOverride = 90,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Is Quote Only")]
        IsQuoteOnly = 91,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Remote Unique ID")]
        UniqueId = 92,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Customer Charge Qty")]
        ItemRowChargeQty = 93,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRowOrItem, "Barcode Alternate")]
        AlternateBarcode = 94,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Is Point to Point")]
        IsPointToPoint = 95,

        /// <summary>
        /// AdHoc1Group and AdHoc2Group are Group members with no attribute; a field follows at 98,
        /// and AdHoc3Group to AdHoc5Group continue only at 120-122.
        /// </summary>
        AdHoc1Group = 96,
        AdHoc2Group = 97,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Reference Other 2")]
        ConsignmentOtherReferences2 = 98,
        /// <summary>
        /// ItemRowCubicTotal (99) is a row field, and CubicTotalGroup at 100 directly after it has
        /// no attribute.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Cubic Total")]
        ItemRowCubicTotal = 99,
        CubicTotalGroup = 100,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Freight Contents")]
        ItemContentsDescription = 101,
        /// <summary>
        /// The equipment counts at 102-106 are five consecutive Consignment fields, with Type n at
        /// 101 + n; for example Type3 is 104.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Equipment Type1 Count")]
        EquipmentType1Count = 102,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Equipment Type2 Count")]
        EquipmentType2Count = 103,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Equipment Type3 Count")]
        EquipmentType3Count = 104,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Equipment Type4 Count")]
        EquipmentType4Count = 105,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Equipment Type5 Count")]
        EquipmentType5Count = 106,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Description2")]
        ItemRowDescription2 = 107,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender is Residential")]
        ConsignmentSenderIsResidential = 108,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver is Residential")]
        ConsignmentReceiverIsResidential = 109,

        /// <summary>
        /// The onforward fields 110-118 target Consignment in the order name, address, suburb,
        /// postcode, state, address2, followed by contact name, phone and email.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Onforward Company Name")]
        OnforwardName = 110,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Onforward Address")]
        OnforwardAddress1 = 111,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Onforward Suburb")]
        OnforwardSuburb = 112,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Onforward Postcode")]
        OnforwardPostcode = 113,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Onforward State")]
        OnforwardState = 114,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Onforward Address2")]
        OnforwardAddress2 = 115,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Onforward Contact Name")]
        OnforwardContactName = 116,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Onforward Contact Phone")]
        OnforwardContactPhone = 117,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Onforward Contact Email")]
        OnforwardContactEmail = 118,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Additional Service Qty - Handling")]
        AdditionalServiceHandlingQty = 119,

        AdHoc3Group = 120,
        AdHoc4Group = 121,
        AdHoc5Group = 122,

        /// <summary>
        /// In the booking-time pair at 57 and 59, pickup comes first. This cutoff pair (delivery
        /// 123, pickup 124) and the time-only pair at 130-131 put delivery first instead.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Delivery Booking Time Cutoff")]
        DeliveryBookingTimeCutoff = 123,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Pickup Booking Time Cutoff")]
        ConsignmentPickupBookingTimeCutoff = 124,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Authority To Leave Note")]
        ConsignmentAuthToLeaveNote = 125,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "VIP Consignment")]
        ConsignmentVip = 126,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Additional Service List")]
        AdditionalServiceList = 127,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Signature Required")]
        ConsignmentSignatureRequired = 128,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Additional Service codes Required")]
        AdditionalServicesRequired = 129,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Delivery Booking Time Only")]
        ConsignmentDeliveryBookingTimeOnly = 130,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Pickup Booking Time Only")]
        ConsignmentPickupBookingTimeOnly = 131,

        /// <summary>
        /// The labels say "Address Detail Code" while the members say AutoCompleteAddress. Sender
        /// (132) and receiver (133) sit apart from the address blocks 11-16 and 17-22.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Sender Address Detail Code")]
        SenderAutoCompleteAddress = 132,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Receiver Address Detail Code")]
        ReceiverAutoCompleteAddress = 133,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Override Accounts Email")]
        ConsignmentOverrideCustomerEmail = 134,

        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.Consignment, "Third Party Charge Code")]
        ConsignmentThirdPartyChargeCode = 135,

        /// <summary>
        /// The second dangerous goods set on a row: 136-139 repeat 82-85 in the same order, each
        /// exactly 54 higher; for example ItemDangerousGoodsClass 83 pairs with
        /// ItemDangerousGoodsClass2 137.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods UN Number (2)")]
        ItemDangerousGoodsUNNumber2 = 136,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Class (2)")]
        ItemDangerousGoodsClass2 = 137,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Packaging Group (2)")]
        ItemDangerousGoodsPackagingGroup2 = 138,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods SubRisk (2)")]
        ItemDangerousGoodsSubRisk2 = 139,
        /// <summary>
        /// Container type, number of containers and aggregate weight at 140-142 have second copies
        /// at 143-145, each 3 higher; for example 142 pairs with 145.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Container Type")]
        ItemDangerousGoodsContainerType = 140,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Number of Containers")]
        ItemDangerousGoodsNumberOfContainer = 141,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Aggregate Weight")]
        ItemDangerousGoodsAggregateWeight = 142,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Container Type (2)")]
        ItemDangerousGoodsContainerType2 = 143,
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Number of Containers (2)")]
        ItemDangerousGoodsNumberOfContainer2 = 144,
        /// <summary>
        /// 145 is the highest defined value, and 1 through 145 are all taken. A new member needs
        /// 146 or more; C# accepts a repeated number, but the new name would then share its value
        /// with an existing member.
        /// </summary>
        [ConsignmentImportLevelEnum(ConsignmentImportObjectMap.ConsignmentRow, "Item Dangerous Goods Aggregate Weight (2)")]
        ItemDangerousGoodsAggregateWeight2 = 145,


    }
}
