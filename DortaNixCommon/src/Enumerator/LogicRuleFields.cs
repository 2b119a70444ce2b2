/*
 * Groups a set of nested enums inside one class; each enum lists the fields that one kind of rule,
 * export or report can test. Almost every member carries a LogicRuleLevelEnum attribute holding a
 * text and the flag true. The class has no fields or methods of its own, so everything here is
 * data that other code reads by enum type, member name, numeric value or reflection over the
 * attributes. Most enums leave their values implicit, which makes a member's number its position
 * counted from zero. The same member name often has a different number and text in different
 * enums. A nested Reports class holds a second group of enums.
 */
using DortaNix.Common.Attributes;
using System;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// When loading level of pages, should only be exposing existing enums
    /// Convert existing enums to only show the level needed for rules
    /// </summary>
    public class LogicRuleFields
    {
        /// <summary>
        /// Fifteen members, valued 0 to 14 by position, since none has an explicit value. Its first
        /// ten members match the first ten of EquipmentForceCountIfZeroLogic, ExtraChargeTypeRules
        /// and PopupAlertRules in name and order, so those four enums agree on values 0 through 9
        /// and differ from 10 onward. Inserting or moving a member here shifts every later value,
        /// which changes what any stored number or cast maps to.
        /// </summary>
        public enum BookingRules
        {
            /// <summary>
            /// Every LogicRuleLevelEnum in this file passes true as its second argument, so that
            /// flag never sets one member apart from another here. The first argument is free text
            /// that can differ from the member name, as with CustomerNameClient and Customer Name
            /// two lines down.
            /// </summary>
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
            [LogicRuleLevelEnum("Sender Name", true)] SenderName,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Delivery Special Instructions", true)] DeliverySpecialInstructions,
            [LogicRuleLevelEnum("Pickup Special Instructions", true)] PickupSpecialInstructions,
            [LogicRuleLevelEnum("Receiver Address", true)] ReceiverAddress,
            [LogicRuleLevelEnum("Sender Address", true)] SenderAddress,
            /// <summary>
            /// FreightItem is 12 here but 10 in EquipmentForceCountIfZeroLogic, because
            /// ReceiverAddress and SenderAddress come before it only in this enum. Moving a
            /// FreightItem value from one enum to the other by number, rather than by name, lands
            /// on a different field.
            /// </summary>
            [LogicRuleLevelEnum("Freight Item", true)] FreightItem,
            /// <summary>
            /// This text is two member names joined by a pipe, unlike the spaced words used for
            /// single fields, and ExtraChargeTypeRules uses the same text for a member of the same
            /// name. Any code that splits or matches these texts has to treat the pipe as part of
            /// the string. The value here is 13, and ReceiverNameReceiverSuburb below is 14.
            /// </summary>
            [LogicRuleLevelEnum("SenderName|SenderSuburb", true)] SenderNameSenderSuburb,
            [LogicRuleLevelEnum("ReceiverName|ReceiverSuburb", true)] ReceiverNameReceiverSuburb,
        }

        /// <summary>
        /// Fifty members, valued 0 to 49 by position. Two members carry ExportMapping instead of
        /// LogicRuleLevelEnum, so reflection that asks each member for a LogicRuleLevelEnum gets
        /// nothing for them. They still take positions 39 and 40, which pushes PreviouslyAssigned
        /// and every member after it up by two. PopulateLogicRuleHelper below has a member with
        /// this enum's name and value 1; that member is a constant of a different type.
        /// </summary>
        public enum ConsignmentAutoAssign
        {
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Receiver Postcode", true)] ReceiverPostcode,
            [LogicRuleLevelEnum("Receiving Assignment Zone", true)] ReceiverZone,
            [LogicRuleLevelEnum("Sending Name", true)] SenderName,
            [LogicRuleLevelEnum("Sending Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Sending State", true)] SenderState,
            [LogicRuleLevelEnum("Sending Postcode", true)] SenderPostcode,
            [LogicRuleLevelEnum("Sending Assignment Zone", true)] SenderZone,
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Total Weight", true)] TotalWeight,
            [LogicRuleLevelEnum("Total Cubic", true)] TotalCubic,
            [LogicRuleLevelEnum("Total Qty", true)] TotalQty,
            [LogicRuleLevelEnum("Sending Headport", true)] SenderHeadport,
            [LogicRuleLevelEnum("Receiving Headport", true)] ReceiverHeadport,
            /// <summary>
            /// The six Target members, 17 through 22, share the same bracketed suffix and differ
            /// only in the word before the bracket. Code that matches on text therefore has to
            /// compare the whole string. TargetZoneBulk further down repeats the pattern with a
            /// second bracket.
            /// </summary>
            [LogicRuleLevelEnum("Target Name (Sender/Receiver based on Pickup Req)", true)] TargetName,
            [LogicRuleLevelEnum("Target Suburb (Sender/Receiver based on Pickup Req)", true)] TargetSuburb,
            [LogicRuleLevelEnum("Target State (Sender/Receiver based on Pickup Req)", true)] TargetState,
            [LogicRuleLevelEnum("Target Postcode (Sender/Receiver based on Pickup Req)", true)] TargetPostcode,
            [LogicRuleLevelEnum("Target Assignment Zone (Sender/Receiver based on Pickup Req)", true)] TargetZone,
            [LogicRuleLevelEnum("Target Headport (Sender/Receiver based on Pickup Req)", true)] TargetHeadport,
            /// <summary>
            /// LinehaulHeadportFrom and LinehaulHeadportTo, at 23 and 24, carry Base and
            /// Destination in their texts where the names say From and To. Code that maps names to
            /// texts cannot derive one from the other.
            /// </summary>
            [LogicRuleLevelEnum("Linehaul Headport Base", true)] LinehaulHeadportFrom,
            [LogicRuleLevelEnum("Linehaul Headport Destination", true)] LinehaulHeadportTo,
            [LogicRuleLevelEnum("Linehaul Vehicle Name", true)] LinehaulVehicleName,
            [LogicRuleLevelEnum("Linehaul Vehicle Rego", true)] LinehaulVehicleRego,
            /// <summary>
            /// CustomerNameClient is 27 here, while most enums in this class put it at 2, right
            /// after CustomerIdentifier and ConsignmentNumber. Its number is therefore no guide to
            /// its field when moved between enums.
            /// </summary>
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Scan Headport", true)] ScanHeadport,
            [LogicRuleLevelEnum("Scan Tag", true)] ScanTag,
            [LogicRuleLevelEnum("Freight Item", true)] FreightItem,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Sender Reference", true)] SenderReference,
            [LogicRuleLevelEnum("Receiver Reference", true)] ReceiverReference,
            [LogicRuleLevelEnum("Pickup Related", true)] PickupRelated,
            [LogicRuleLevelEnum("Taxi Truck Job", true)] TaxiTruckJob,
            [LogicRuleLevelEnum("Taxi Truck Job (Parent)", true)] TaxiTruckJobParent,
            [LogicRuleLevelEnum("Taxi Truck Job (Child)", true)] TaxiTruckJobChild,
            /// <summary>
            /// This member has no LogicRuleLevelEnum. Any list built from that attribute leaves out
            /// ConsignmentReferenceOther (value 39) and ConsignmentReferenceOther2 (value 40), even
            /// though the enum still defines both. ExportConsignments and
            /// ExportConsignmentStatusUpdates have members of the same names that do carry
            /// LogicRuleLevelEnum, and their texts equal the second ExportMapping string used here.
            /// </summary>
            [ExportMapping("ConsignmentOtherReferences", "Reference Other")]
            ConsignmentReferenceOther,
            [ExportMapping("ConsignmentOtherReferences2", "Reference Other 2")]
            ConsignmentReferenceOther2,
            /// <summary>
            /// PreviouslyAssigned is 41 because the two ExportMapping members above still count as
            /// positions. Changing their attributes leaves every number as it is. Deleting them
            /// would lower this member and the eight after it by two.
            /// </summary>
            [LogicRuleLevelEnum("Previously Assigned", true)] PreviouslyAssigned,
            [LogicRuleLevelEnum("Linehaul Agent Assigned", true)] LinehaulAgentAssigned,
            /// <summary>
            /// The three Bulk members, 43 to 45, add a Bulk suffix to the names and texts of
            /// SenderZone, ReceiverZone and TargetZone. They are separate values, so a switch case
            /// for SenderZone does not match SenderZoneBulk unless it names it too.
            /// </summary>
            [LogicRuleLevelEnum("Sending Assignment Zone (Bulk)", true)] SenderZoneBulk,
            [LogicRuleLevelEnum("Receiving Assignment Zone (Bulk)", true)] ReceiverZoneBulk,
            [LogicRuleLevelEnum("Target Assignment Zone (Bulk) (Sender/Receiver based on Pickup Req)", true)] TargetZoneBulk,
            [LogicRuleLevelEnum("Largest Item Weight", true)] LargestItemWeight,
            [LogicRuleLevelEnum("Largest Item Dimension", true)] LargestItemDimension,
            [LogicRuleLevelEnum("Contains Large Item", true)] ContainsLargeItem,
            /// <summary>
            /// DayOfWeekForAssignment is last at 49. A member appended after it takes 50 and leaves
            /// every existing value in place. Inserting anywhere above it shifts the rest.
            /// </summary>
            [LogicRuleLevelEnum("Day of Week for Assignment", true)] DayOfWeekForAssignment,
        }

        /// <summary>
        /// Eleven members, 0 to 10. Values 0 to 9 match BookingRules, ExtraChargeTypeRules and
        /// PopupAlertRules member for member, so casting any of those numbers between these enums
        /// lands on the same name. Value 10 differs: it is FreightItem here, ReceiverAddress in
        /// BookingRules, PreviousStatusAny in ExtraChargeTypeRules and ExportRuleTriggered in
        /// PopupAlertRules.
        /// </summary>
        public enum EquipmentForceCountIfZeroLogic
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
            [LogicRuleLevelEnum("Sender Name", true)] SenderName,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Delivery Special Instructions", true)] DeliverySpecialInstructions,
            [LogicRuleLevelEnum("Pickup Special Instructions", true)] PickupSpecialInstructions,
            [LogicRuleLevelEnum("Freight Item", true)] FreightItem,
        }

        /// <summary>
        /// The largest enum here, with 86 members valued 0 to 85 by position. SendersName and
        /// ReceiversName are spelled differently from the SenderName and ReceiverName used in other
        /// enums, so code that matches by name across enums has to know both spellings. The
        /// positional numbering puts EquipmentType1Count through EquipmentType5Count at 76 to 80
        /// and the four Zone service members at 82 to 85.
        /// </summary>
        public enum ExportConsignments
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
            /// <summary>
            /// HeadportDestination and HeadportSending are 4 and 5 here. The same two names appear
            /// in ExportConsignmentStatusUpdates, ExportExtraCharge, ExportImage, ExportPod and
            /// ExportScan, with texts ranging from Headport Destination to Receiving Headport and
            /// Headport Consign Destination. The member name alone therefore does not fix the text.
            /// </summary>
            [LogicRuleLevelEnum("Headport Destination", true)] HeadportDestination,
            [LogicRuleLevelEnum("Headport Sending", true)] HeadportSending,
            [LogicRuleLevelEnum("Consignment SubEvent", true)] ConsignmentSubEvent,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("API Import Tag", true)] ConsignmentApiImportTag,
            [LogicRuleLevelEnum("Agent/Driver Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent/Driver Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Pickup Related", true)] PickupRelated,
            [LogicRuleLevelEnum("Agent Has Label Logo", true)] AgentHasLabelLogo,
            [LogicRuleLevelEnum("Agent Has Consignment Logo", true)] AgentHasConsignmentLogo,
            [LogicRuleLevelEnum("Customer Has Label Logo", true)] CustomerHasLabelLogo,
            [LogicRuleLevelEnum("Customer Has Consignment Logo", true)] CustomerHasConsignmentLogo,
            /// <summary>
            /// The three Created By members sit at 16 to 18, AdditionalService is 20, and the
            /// Current Assigned To members follow at 21 to 24. ExportOrders has members with the
            /// same Current names, but their texts drop the word Assigned and CurrentUserName is 14
            /// there. The two enums cannot be swapped by number.
            /// </summary>
            [LogicRuleLevelEnum("Created By Display Name", true)] CreatedByUserName,
            [LogicRuleLevelEnum("Created By Login Name", true)] CreatedByLoginName,
            [LogicRuleLevelEnum("Created By Entity", true)] CreatedByEntity,
            [LogicRuleLevelEnum("Data Change by Import Rule Name", true)] DataChangeByImportRule,
            [LogicRuleLevelEnum("Additional Service", true)] AdditionalService,
            [LogicRuleLevelEnum("Current Assigned To User Display Name", true)] CurrentUserName,
            [LogicRuleLevelEnum("Current Assigned To User By Login Name", true)] CurrentLoginName,
            [LogicRuleLevelEnum("Current Assigned To User Entity", true)] CurrentUserEntity,
            [LogicRuleLevelEnum("Current Assigned To User Headport", true)] CurrentUserHeadport,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Has Dangerous Goods", true)] HasDangerousGoods,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Sender State", true)] SenderState,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sender Postcode", true)] SenderPostcode,
            [LogicRuleLevelEnum("Receiver Postcode", true)] ReceiverPostcode,
            [LogicRuleLevelEnum("Is Subdocket", true)] IsSubdocket,
            [LogicRuleLevelEnum("Booking Currently Required", true)] BookingCurrentlyRequired,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Taxi Truck Job", true)] TaxiTruckJob,
            [LogicRuleLevelEnum("Taxi Truck Job (Parent)", true)] TaxiTruckJobParent,
            [LogicRuleLevelEnum("Taxi Truck Job (Child)", true)] TaxiTruckJobChild,
            [LogicRuleLevelEnum("Sending Name", true)] SendersName,
            [LogicRuleLevelEnum("Receiving Name", true)] ReceiversName,
            [LogicRuleLevelEnum("Reference Other", true)] ConsignmentReferenceOther,
            [LogicRuleLevelEnum("Reference Other 2", true)] ConsignmentReferenceOther2,
            [LogicRuleLevelEnum("Pickup Special Instructions", true)] PickupSpecialInstructions,
            [LogicRuleLevelEnum("Delivery Special Instructions", true)] DeliverySpecialInstructions,
            [LogicRuleLevelEnum("Total Qty", true)] TotalQty,
            [LogicRuleLevelEnum("Total Cubic", true)] TotalCubic,
            [LogicRuleLevelEnum("Total Weight", true)] TotalWeight,
            [LogicRuleLevelEnum("Label Route Zone", true)] LabelRouteZone,
            [LogicRuleLevelEnum("Scan/Linehaul Zone", true)] ScanLinehaulZone,
            [LogicRuleLevelEnum("Item Descriptions", true)] ItemDescriptions,
            [LogicRuleLevelEnum("Sender Address1", true)] SenderAddress1,
            [LogicRuleLevelEnum("Receiver Address1", true)] ReceiverAddress1,
            [LogicRuleLevelEnum("Sender Reference", true)] SenderReference,
            [LogicRuleLevelEnum("Receiver Reference", true)] ReceiverReference,
            [LogicRuleLevelEnum("Assigned By User Display Name", true)] AssignedByUserName,
            [LogicRuleLevelEnum("Assigned By User By Login Name", true)] AssignedByLoginName,
            [LogicRuleLevelEnum("Customer Account on Hold", true)] CustomerAccountOnHold,
            [LogicRuleLevelEnum("Subevent Trigger User Display Name", true)] SubeventTriggerDisplayName,
            [LogicRuleLevelEnum("Subevent Trigger User Login Name", true)] SubeventTriggerLoginName,
            [LogicRuleLevelEnum("Subevent Trigger User Entity", true)] SubeventTriggerUserEntity,
            [LogicRuleLevelEnum("Consignment Created Type", true)] ConsignmentCreatedType,
            /// <summary>
            /// ConsignmentSignatureRequired at 63 and ConsignmentVip at 64 put the words in a
            /// different order in their texts than in their names. A search by text and a search by
            /// name need different strings for the same value.
            /// </summary>
            [LogicRuleLevelEnum("Delivery Signature Required", true)] ConsignmentSignatureRequired,
            [LogicRuleLevelEnum("VIP Consignment", true)] ConsignmentVip,
            [LogicRuleLevelEnum("Sender Address2", true)] SenderAddress2,
            [LogicRuleLevelEnum("Receiver Address2", true)] ReceiverAddress2,
            [LogicRuleLevelEnum("Scan/Linehaul Zone From", true)] ScanLinehaulZoneFrom,
            [LogicRuleLevelEnum("Manifest Scan Location", true)] ManifestScanLocation,
            [LogicRuleLevelEnum("Manifest Scan Location To", true)] ManifestScanLocationTo,
            [LogicRuleLevelEnum("Pickup Booking is Public Holiday", true)] PickupBookingIsPublicHoliday,
            [LogicRuleLevelEnum("Delivery Booking is Public Holiday", true)] DeliveryBookingIsPublicHoliday,
            [LogicRuleLevelEnum("Delivery Booking Before Min Transit", true)] DeliveryBookingBeforeMinTransit,
            [LogicRuleLevelEnum("Delivery Booking Before Max Transit", true)] DeliveryBookingBeforeMaxTransit,
            [LogicRuleLevelEnum("Pickup Booking Exists", true)] PickupBookingExists,
            [LogicRuleLevelEnum("Delivery Booking Exists", true)] DeliveryBookingExists,
            /// <summary>
            /// EquipmentType1Count to EquipmentType5Count are 76 to 80 here, 45 to 49 in
            /// ExportConsignmentStatusUpdates and 63 to 67 in ExtraChargeTypeRules. Each enum
            /// numbers them by its own position, so an equipment count field cannot be carried
            /// between these enums as a number.
            /// </summary>
            [LogicRuleLevelEnum("Equipment Type1 Count", true)] EquipmentType1Count,
            [LogicRuleLevelEnum("Equipment Type2 Count", true)] EquipmentType2Count,
            [LogicRuleLevelEnum("Equipment Type3 Count", true)] EquipmentType3Count,
            [LogicRuleLevelEnum("Equipment Type4 Count", true)] EquipmentType4Count,
            [LogicRuleLevelEnum("Equipment Type5 Count", true)] EquipmentType5Count,
            [LogicRuleLevelEnum("Third Party Charge Code", true)] ConsignmentThirdPartyChargeCode,
            /// <summary>
            /// The four Zone service members close the enum at 82 to 85. Their texts put a hyphen
            /// between Zone and the service word, and the names drop it.
            /// </summary>
            [LogicRuleLevelEnum("Zone-NoService Sender", true)] ZoneNoServiceSender,
            [LogicRuleLevelEnum("Zone-NoService Receiver", true)] ZoneNoServiceReceiver,
            [LogicRuleLevelEnum("Zone-LimitedService Sender", true)] ZoneLimitedServiceSender,
            [LogicRuleLevelEnum("Zone-LimitedService Receiver", true)] ZoneLimitedServiceReceiver,
        }

        /// <summary>
        /// Fifty members, valued 0 to 49 by position. ImportRuleNameConsignment at 4 and
        /// ImportRuleNameConsignmentStatus at 11 are distinct fields whose texts differ by one
        /// word. ApiImportTagConsignmentStatus at 10 and ApiImportTagConsignment at 12 follow the
        /// same pattern. Reordering any of them swaps which field a stored number names.
        /// </summary>
        public enum ExportConsignmentStatusUpdates
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Status Name", true)] ConsignmentStatusName,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Consignment Rule Name", true)] ImportRuleNameConsignment,
            [LogicRuleLevelEnum("Headport Destination", true)] HeadportDestination,
            [LogicRuleLevelEnum("Headport Sending", true)] HeadportSending,
            [LogicRuleLevelEnum("User Login Name", true)] LoginName,
            [LogicRuleLevelEnum("Users Headport Base", true)] UsersHeadport,
            [LogicRuleLevelEnum("Pickup Related", true)] PickupRelated,
            [LogicRuleLevelEnum("API Status Import Tag", true)] ApiImportTagConsignmentStatus,
            [LogicRuleLevelEnum("Import Status Rule Name", true)] ImportRuleNameConsignmentStatus,
            [LogicRuleLevelEnum("API Consignment Import Tag", true)] ApiImportTagConsignment,
            /// <summary>
            /// PreviousStatusAny is 13 here, 13 in ExportOrderStatusUpdates and 10 in
            /// ExtraChargeTypeRules, with the text Previous Status (Any) in all three. Only its
            /// name and text stay constant across enums.
            /// </summary>
            [LogicRuleLevelEnum("Previous Status (Any)", true)] PreviousStatusAny,
            [LogicRuleLevelEnum("Additional Service", true)] AdditionalService,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Consignment Created By Entity", true)] ConsignmentCreatedByEntity,
            [LogicRuleLevelEnum("Taxi Truck Job", true)] TaxiTruckJob,
            [LogicRuleLevelEnum("Taxi Truck Job (Parent)", true)] TaxiTruckJobParent,
            [LogicRuleLevelEnum("Taxi Truck Job (Child)", true)] TaxiTruckJobChild,
            [LogicRuleLevelEnum("Reference Other", true)] ConsignmentReferenceOther,
            [LogicRuleLevelEnum("Reference Other 2", true)] ConsignmentReferenceOther2,
            [LogicRuleLevelEnum("Sender Name", true)] SenderName,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Sender State", true)] SenderState,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sender Postcode", true)] SenderPostcode,
            [LogicRuleLevelEnum("Receiver Postcode", true)] ReceiverPostcode,
            [LogicRuleLevelEnum("Status Tag", true)] StatusTag,
            [LogicRuleLevelEnum("Consignment Created Type", true)] ConsignmentCreatedType,
            [LogicRuleLevelEnum("Delivery Signature Required", true)] ConsignmentSignatureRequired,
            /// <summary>
            /// This text contains a comma, so code that joins or splits these texts on commas would
            /// cut it in two. The member's value is 37.
            /// </summary>
            [LogicRuleLevelEnum("OnDelivery, Possible Short", true)] OnDeliveryButPossibleShort,
            [LogicRuleLevelEnum("VIP Consignment", true)] ConsignmentVip,
            [LogicRuleLevelEnum("Sender Address1", true)] SenderAddress1,
            [LogicRuleLevelEnum("Receiver Address1", true)] ReceiverAddress1,
            [LogicRuleLevelEnum("Sender Address2", true)] SenderAddress2,
            [LogicRuleLevelEnum("Receiver Address2", true)] ReceiverAddress2,
            [LogicRuleLevelEnum("Pickup Booking Exists", true)] PickupBookingExists,
            [LogicRuleLevelEnum("Delivery Booking Exists", true)] DeliveryBookingExists,
            [LogicRuleLevelEnum("Equipment Type1 Count", true)] EquipmentType1Count,
            [LogicRuleLevelEnum("Equipment Type2 Count", true)] EquipmentType2Count,
            [LogicRuleLevelEnum("Equipment Type3 Count", true)] EquipmentType3Count,
            [LogicRuleLevelEnum("Equipment Type4 Count", true)] EquipmentType4Count,
            [LogicRuleLevelEnum("Equipment Type5 Count", true)] EquipmentType5Count,
        }

        /// <summary>
        /// Every member has an explicit value from 1 to 14, so reordering the source lines does not
        /// change any number. No member is named 0, though: default(ExportCustomerServiceTickets)
        /// and an unset field both hold 0, which Enum.IsDefined reports as undefined and ToString
        /// prints as the digit. A new member without a value placed after CustomerNameClient would
        /// get 15.
        /// </summary>
        public enum ExportCustomerServiceTickets
        {
            [LogicRuleLevelEnum("Contact Name", true)] ContactName = 1,
            [LogicRuleLevelEnum("Contact Phone", true)] ContactPhone = 2,
            [LogicRuleLevelEnum("Contact Email", true)] ContactEmail = 3,
            [LogicRuleLevelEnum("Ticket Category", true)] TicketCategory = 4,
            [LogicRuleLevelEnum("Comment/Notes", true)] CommentNotes = 5,
            [LogicRuleLevelEnum("Ticket Type", true)] TicketType = 6,
            [LogicRuleLevelEnum("Priority", true)] Priority = 7,
            [LogicRuleLevelEnum("Note Type", true)] NoteType = 8,
            [LogicRuleLevelEnum("Initial Comment/Notes", true)] InitialCommentNotes = 9,
            [LogicRuleLevelEnum("Ticket Status", true)] TicketStatus = 10,
            [LogicRuleLevelEnum("Related Table", true)] RelatedTable = 11,
            [LogicRuleLevelEnum("System Event", true)] SystemEvent = 12,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag = 13,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient = 14,
        }

        /// <summary>
        /// Thirty-five members, valued 0 to 34 by position. ConsignmentTotalMinutesOnSite is 17.
        /// Its Pu, Geo and PuGeo variants sit together at 32 to 34, separated from it by the
        /// Created By, suburb, state, postcode, VIP and address members.
        /// </summary>
        public enum ExportExtraCharge
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Consignment Rule Name", true)] ImportRuleNameConsignment,
            /// <summary>
            /// This enum gives HeadportDestination the text Receiving Headport and HeadportSending
            /// the text Sending Headport, at 4 and 5. ExportConsignments uses the same names with
            /// the texts Headport Destination and Headport Sending.
            /// </summary>
            [LogicRuleLevelEnum("Receiving Headport", true)] HeadportDestination,
            [LogicRuleLevelEnum("Sending Headport", true)] HeadportSending,
            [LogicRuleLevelEnum("User Login Name", true)] LoginName,
            [LogicRuleLevelEnum("Users Headport Base", true)] UsersHeadport,
            [LogicRuleLevelEnum("Extra Charge Name", true)] ExtraChargeName,
            [LogicRuleLevelEnum("API Consignment Import Tag", true)] ApiImportTagConsignment,
            [LogicRuleLevelEnum("API ExtraCharge Import Tag", true)] ApiImportTagExtraCharge,
            [LogicRuleLevelEnum("Import ExtraCharge Rule Name", true)] ImportRuleNameExtraCharge,
            [LogicRuleLevelEnum("Additional Service", true)] AdditionalService,
            /// <summary>
            /// Rejected at 13 and Approved at 14 are two separate members with their own values.
            /// </summary>
            [LogicRuleLevelEnum("Rejected", true)] Rejected,
            [LogicRuleLevelEnum("Approved", true)] Approved,
            [LogicRuleLevelEnum("Pickup Related", true)] PickupRelated,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Onsite Minutes Delivery (Driver Actions)", true)] ConsignmentTotalMinutesOnSite,
            [LogicRuleLevelEnum("Created By Display Name", true)] CreatedByUserName,
            [LogicRuleLevelEnum("Created By Login Name", true)] CreatedByLoginName,
            [LogicRuleLevelEnum("Created By Entity", true)] CreatedByEntity,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Sender State", true)] SenderState,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sender Postcode", true)] SenderPostcode,
            [LogicRuleLevelEnum("Receiver Postcode", true)] ReceiverPostcode,
            [LogicRuleLevelEnum("VIP Consignment", true)] ConsignmentVip,
            [LogicRuleLevelEnum("Sender Address1", true)] SenderAddress1,
            [LogicRuleLevelEnum("Receiver Address1", true)] ReceiverAddress1,
            [LogicRuleLevelEnum("Sender Address2", true)] SenderAddress2,
            [LogicRuleLevelEnum("Receiver Address2", true)] ReceiverAddress2,
            [LogicRuleLevelEnum("Onsite Minutes Pickup (Driver Actions)", true)] ConsignmentTotalMinutesOnSitePu,
            [LogicRuleLevelEnum("Onsite Minutes Delivery (Geofence)", true)] ConsignmentTotalMinutesOnSiteGeo,
            [LogicRuleLevelEnum("Onsite Minutes Pickup (Geofence)", true)] ConsignmentTotalMinutesOnSitePuGeo,
        }

        /// <summary>
        /// Thirty-six members, valued 0 to 35 by position. ImageType at 4 pushes
        /// HeadportDestination and HeadportSending to 5 and 6, one higher than in
        /// ExportConsignments and ExportExtraCharge. Those names therefore do not share numbers
        /// across the export enums.
        /// </summary>
        public enum ExportImage
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Consignment Rule Name", true)] ImportRuleNameConsignment,
            [LogicRuleLevelEnum("Image Type", true)] ImageType,
            [LogicRuleLevelEnum("Headport Destination", true)] HeadportDestination,
            [LogicRuleLevelEnum("Headport Sending", true)] HeadportSending,
            [LogicRuleLevelEnum("User Login Name", true)] LoginName,
            [LogicRuleLevelEnum("Users Headport Base", true)] UsersHeadport,
            [LogicRuleLevelEnum("API Consignment Import Tag", true)] ApiImportTagConsignment,
            [LogicRuleLevelEnum("API Image Import Tag", true)] ApiImportTagConsignmentImage,
            [LogicRuleLevelEnum("Import Image Rule Name", true)] ImportRuleNameConsignmentImage,
            /// <summary>
            /// PickupRelated carries Consignment Pickup Related here, at 12, which is also the text
            /// used in PointToPointRule, PopupAlertRules and PricingException. ExportConsignments,
            /// ExportPod and others give the same member the shorter Pickup Related.
            /// </summary>
            [LogicRuleLevelEnum("Consignment Pickup Related", true)] PickupRelated,
            [LogicRuleLevelEnum("Additional Service", true)] AdditionalService,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Is Subdocket", true)] IsSubdocket,
            [LogicRuleLevelEnum("Taxi Truck Job", true)] TaxiTruckJob,
            [LogicRuleLevelEnum("Taxi Truck Job (Parent)", true)] TaxiTruckJobParent,
            [LogicRuleLevelEnum("Taxi Truck Job (Child)", true)] TaxiTruckJobChild,
            [LogicRuleLevelEnum("Consignment Created Type", true)] ConsignmentCreatedType,
            [LogicRuleLevelEnum("VIP Consignment", true)] ConsignmentVip,
            [LogicRuleLevelEnum("Sender Address1", true)] SenderAddress1,
            [LogicRuleLevelEnum("Receiver Address1", true)] ReceiverAddress1,
            [LogicRuleLevelEnum("Sender Address2", true)] SenderAddress2,
            [LogicRuleLevelEnum("Receiver Address2", true)] ReceiverAddress2,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Sender State", true)] SenderState,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sender Postcode", true)] SenderPostcode,
            [LogicRuleLevelEnum("Receiver Postcode", true)] ReceiverPostcode,
            [LogicRuleLevelEnum("Pickup Booking Exists", true)] PickupBookingExists,
            [LogicRuleLevelEnum("Delivery Booking Exists", true)] DeliveryBookingExists,
        }

        /// <summary>
        /// Only two members: CustomerIdentifier at 0 and ConsignmentNumber at 1. These match the
        /// first two values of BookingRules, ExportConsignments and several other enums, so those
        /// two numbers mean the same field across them.
        /// </summary>
        public enum ExportImportedConsignments
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
        }

        /// <summary>
        /// Eighteen members, 0 to 17. CustomerIdentifier at 0 and CustomerNameClient at 3 have the
        /// same values as in ExportConsignmentStatusUpdates. OrderNumber and OrderStatusName take 1
        /// and 2, where that enum has its consignment counterparts. From 5 onward the two lists
        /// differ: OrderType here against HeadportDestination there.
        /// </summary>
        public enum ExportOrderStatusUpdates
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Order Number", true)] OrderNumber,
            [LogicRuleLevelEnum("Status Name", true)] OrderStatusName,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Order Rule Name", true)] ImportRuleNameOrder,
            [LogicRuleLevelEnum("Order Type", true)] OrderType,
            [LogicRuleLevelEnum("Headport", true)] Headport,
            [LogicRuleLevelEnum("Warehouse", true)] Warehouse,
            [LogicRuleLevelEnum("User Login Name", true)] LoginName,
            [LogicRuleLevelEnum("Users Headport Base", true)] UsersHeadport,
            [LogicRuleLevelEnum("API Status Import Tag", true)] ApiImportTagOrderStatus,
            [LogicRuleLevelEnum("Import Status Rule Name", true)] ImportRuleNameOrderStatus,
            [LogicRuleLevelEnum("API Order Import Tag", true)] ApiImportTagOrder,
            [LogicRuleLevelEnum("Previous Status (Any)", true)] PreviousStatusAny,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
        }

        /// <summary>
        /// Twenty-one members, 0 to 20. ReceiverSuburb at 18 carries the text Location Suburb, so
        /// name and text disagree for that value. ExportConsignments uses the text Receiver Suburb
        /// for its member of the same name.
        /// </summary>
        public enum ExportOrders
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Order Number", true)] OrderNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
            [LogicRuleLevelEnum("Headport Location", true)] HeadportLocation,
            [LogicRuleLevelEnum("Order SubEvent", true)] OrderSubEvent,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("API Import Tag", true)] OrderApiImportTag,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Created By Display Name", true)] CreatedByUserName,
            [LogicRuleLevelEnum("Created By Login Name", true)] CreatedByLoginName,
            [LogicRuleLevelEnum("Created By Entity", true)] CreatedByEntity,
            [LogicRuleLevelEnum("Data Change by Import Rule Name", true)] DataChangeByImportRule,
            [LogicRuleLevelEnum("Current User Display Name", true)] CurrentUserName,
            [LogicRuleLevelEnum("Current User By Login Name", true)] CurrentLoginName,
            [LogicRuleLevelEnum("Current User Entity", true)] CurrentUserEntity,
            [LogicRuleLevelEnum("Current User Headport", true)] CurrentUserHeadport,
            [LogicRuleLevelEnum("Location Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
        }

        /// <summary>
        /// Forty-six members, 0 to 45. LabelRouteZone at 24 carries Label Route Zone To, while
        /// LabelRouteZoneFrom at 32 carries Label Route Zone From, so here the To direction has no
        /// suffix in the name. RateLevyRules and RateServicePrice name the To field
        /// LabelRouteZoneTo, and ExtraChargeTypeRules uses LabelRouteZoneTo and LabelRouteFromZone.
        /// </summary>
        public enum ExportPod
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Consignment Rule Name", true)] ImportRuleNameConsignment,
            [LogicRuleLevelEnum("POD Type", true)] PodType,
            [LogicRuleLevelEnum("Headport Destination", true)] HeadportDestination,
            [LogicRuleLevelEnum("Headport Sending", true)] HeadportSending,
            [LogicRuleLevelEnum("User Login Name", true)] LoginName,
            [LogicRuleLevelEnum("Users Headport Base", true)] UsersHeadport,
            /// <summary>
            /// SignatureCoords, at 9, is listed in no other enum in this class.
            /// </summary>
            [LogicRuleLevelEnum("Signature Coords", true)] SignatureCoords,
            [LogicRuleLevelEnum("API Consignment Import Tag", true)] ApiImportTagConsignment,
            [LogicRuleLevelEnum("API POD Import Tag", true)] ApiImportTagConsignmentPod,
            [LogicRuleLevelEnum("Import POD Rule Name", true)] ImportRuleNameConsignmentPod,
            [LogicRuleLevelEnum("Sending Name", true)] SendersName,
            [LogicRuleLevelEnum("Receiving Name", true)] ReceiversName,
            [LogicRuleLevelEnum("Additional Service", true)] AdditionalService,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Taxi Truck Job", true)] TaxiTruckJob,
            [LogicRuleLevelEnum("Taxi Truck Job (Parent)", true)] TaxiTruckJobParent,
            [LogicRuleLevelEnum("Taxi Truck Job (Child)", true)] TaxiTruckJobChild,
            [LogicRuleLevelEnum("Consignment Status", true)] ConsignmentStatus,
            [LogicRuleLevelEnum("Label Route Zone To", true)] LabelRouteZone,
            [LogicRuleLevelEnum("POD Tag", true)] PodTag,
            [LogicRuleLevelEnum("Pickup Related", true)] PickupRelated,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Consignment Created Type", true)] ConsignmentCreatedType,
            [LogicRuleLevelEnum("Delivery Signature Required", true)] ConsignmentSignatureRequired,
            [LogicRuleLevelEnum("Senders Location Type", true)] ConsignmentSenderLocationType,
            [LogicRuleLevelEnum("Receiver Location Type", true)] ConsignmentReceiverLocationType,
            [LogicRuleLevelEnum("Label Route Zone From", true)] LabelRouteZoneFrom,
            [LogicRuleLevelEnum("VIP Consignment", true)] ConsignmentVip,
            [LogicRuleLevelEnum("Sender Address1", true)] SenderAddress1,
            [LogicRuleLevelEnum("Receiver Address1", true)] ReceiverAddress1,
            [LogicRuleLevelEnum("Sender Address2", true)] SenderAddress2,
            [LogicRuleLevelEnum("Receiver Address2", true)] ReceiverAddress2,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Sender State", true)] SenderState,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sender Postcode", true)] SenderPostcode,
            [LogicRuleLevelEnum("Receiver Postcode", true)] ReceiverPostcode,
            [LogicRuleLevelEnum("Pickup Booking Exists", true)] PickupBookingExists,
            [LogicRuleLevelEnum("Delivery Booking Exists", true)] DeliveryBookingExists,
        }

        /// <summary>
        /// Seven members, 0 to 6. DriverName and LoginName carry Drivers Display Name and Drivers
        /// Login Name, the same texts used for those names in FormRules,
        /// PickupAllocation3DriverList and PopupAlertRules. Their values are 0 and 1 here, against
        /// 2 and 3 in FormRules, 1 and 2 in PickupAllocation3DriverList, and 13 and 14 in
        /// PopupAlertRules.
        /// </summary>
        public enum ExportRunsheet
        {
            [LogicRuleLevelEnum("Drivers Display Name", true)] DriverName,
            [LogicRuleLevelEnum("Drivers Login Name", true)] LoginName,
            [LogicRuleLevelEnum("Drivers Headport Base", true)] DriversHeadport,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Runsheet Memo", true)] RunsheetMemo,
            [LogicRuleLevelEnum("Runsheet Created Type", true)] RunsheetCreatedType,
        }

        /// <summary>
        /// Forty-eight members, 0 to 47. LocationFrom and LocationTo, at 6 and 7, carry Location
        /// Scan Base and Location Scan Destination. ExportUnknownScans gives the same names the
        /// texts Headport Base and Headport Destination, at 2 and 3.
        /// </summary>
        public enum ExportScan
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Consignment Rule Name", true)] ImportRuleNameConsignment,
            [LogicRuleLevelEnum("Scan Type", true)] ScanType,
            [LogicRuleLevelEnum("Barcode Value", true)] BarcodeValue,
            [LogicRuleLevelEnum("Location Scan Base", true)] LocationFrom,
            [LogicRuleLevelEnum("Location Scan Destination", true)] LocationTo,
            [LogicRuleLevelEnum("Vehicle Name", true)] VehicleName,
            [LogicRuleLevelEnum("Vehicle Rego", true)] VehicleRego,
            [LogicRuleLevelEnum("Scanned By", true)] ScannedBy,
            [LogicRuleLevelEnum("Headport Consign Destination", true)] HeadportDestination,
            [LogicRuleLevelEnum("Headport Consign Sending", true)] HeadportSending,
            [LogicRuleLevelEnum("Scan Tag", true)] ScanTag,
            [LogicRuleLevelEnum("API Consignment Import Tag", true)] ApiImportTagConsignment,
            [LogicRuleLevelEnum("API Scan Import Tag", true)] ApiImportTagScan,
            [LogicRuleLevelEnum("Import Scan Rule Name", true)] ImportRuleNameScan,
            [LogicRuleLevelEnum("Additional Service", true)] AdditionalService,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Taxi Truck Job", true)] TaxiTruckJob,
            [LogicRuleLevelEnum("Taxi Truck Job (Parent)", true)] TaxiTruckJobParent,
            [LogicRuleLevelEnum("Taxi Truck Job (Child)", true)] TaxiTruckJobChild,
            /// <summary>
            /// The four check members, 25 to 28, all have names starting with ScanEventWeight. By
            /// their texts, the first three are length, width and height checks, and the fourth,
            /// ScanEventWeight, is Weight Check. Each is a separate value.
            /// </summary>
            [LogicRuleLevelEnum("Length Check", true)] ScanEventWeightCheckLength,
            [LogicRuleLevelEnum("Width Check", true)] ScanEventWeightCheckWidth,
            [LogicRuleLevelEnum("Height Check)", true)] ScanEventWeightCheckHeight,
            [LogicRuleLevelEnum("Weight Check", true)] ScanEventWeight,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Consignment Created Type", true)] ConsignmentCreatedType,
            [LogicRuleLevelEnum("Consignment Current Status", true)] ConsignmentCurrentStatus,
            [LogicRuleLevelEnum("VIP Consignment", true)] ConsignmentVip,
            [LogicRuleLevelEnum("Sender Address1", true)] SenderAddress1,
            [LogicRuleLevelEnum("Receiver Address1", true)] ReceiverAddress1,
            [LogicRuleLevelEnum("Sender Address2", true)] SenderAddress2,
            [LogicRuleLevelEnum("Receiver Address2", true)] ReceiverAddress2,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Sender State", true)] SenderState,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sender Postcode", true)] SenderPostcode,
            [LogicRuleLevelEnum("Receiver Postcode", true)] ReceiverPostcode,
            [LogicRuleLevelEnum("Pickup Booking Exists", true)] PickupBookingExists,
            [LogicRuleLevelEnum("Delivery Booking Exists", true)] DeliveryBookingExists,
            [LogicRuleLevelEnum("Pickup Special Instructions", true)] PickupSpecialInstructions,
            [LogicRuleLevelEnum("Delivery Special Instructions", true)] DeliverySpecialInstructions,
            /// <summary>
            /// The last member is named ConsignmentDriverPopupAlert but carries the text
            /// Consignment Driver Note. It is 47, so a newly appended member would take 48.
            /// </summary>
            [LogicRuleLevelEnum("Consignment Driver Note", true)] ConsignmentDriverPopupAlert,
        }

        /// <summary>
        /// Nine members, 0 to 8, covering only scan, vehicle and barcode fields, with no customer
        /// or consignment ones. BarcodeValue is 0 here and 5 in ExportScan, because that enum lists
        /// consignment fields first.
        /// </summary>
        public enum ExportUnknownScans
        {
            [LogicRuleLevelEnum("Barcode Value", true)] BarcodeValue,
            [LogicRuleLevelEnum("Scan Type", true)] ScanType,
            [LogicRuleLevelEnum("Headport Base", true)] LocationFrom,
            [LogicRuleLevelEnum("Headport Destination", true)] LocationTo,
            [LogicRuleLevelEnum("Vehicle Name", true)] VehicleName,
            [LogicRuleLevelEnum("Vehicle Rego", true)] VehicleRego,
            [LogicRuleLevelEnum("Scanned By", true)] ScannedBy,
            [LogicRuleLevelEnum("Scan Tag", true)] ScanTag,
            [LogicRuleLevelEnum("Barcode Value Length", true)] BarcodeValueLength,
        }

        /// <summary>
        /// Fifteen members, 0 to 14. Address, Suburb, State and Postcode are bare names without a
        /// Sender or Receiver prefix, so they are distinct from the SenderSuburb and ReceiverSuburb
        /// members elsewhere in the class and never collide with them by name.
        /// </summary>
        public enum ExportEquipmentTransaction
        {
            [LogicRuleLevelEnum("Transaction Type", true)] TransactionType,
            [LogicRuleLevelEnum("Export Check Type", true)] ExportCheckType,
            [LogicRuleLevelEnum("Assignment Type", true)] AssignmentType,
            [LogicRuleLevelEnum("Exchange Docket Number", true)] ExchangeDocketNumber,
            [LogicRuleLevelEnum("Location Number", true)] LocationNumber,
            [LogicRuleLevelEnum("Created By", true)] CreatedBy,
            [LogicRuleLevelEnum("Headport", true)] Headport,
            [LogicRuleLevelEnum("Location Name", true)] LocationName,
            [LogicRuleLevelEnum("Address", true)] Address,
            [LogicRuleLevelEnum("Suburb", true)] Suburb,
            [LogicRuleLevelEnum("State", true)] State,
            [LogicRuleLevelEnum("Postcode", true)] Postcode,
            [LogicRuleLevelEnum("Email", true)] Email,
            [LogicRuleLevelEnum("Equipment Name", true)] EquipmentName,
            [LogicRuleLevelEnum("Equipment Short Name", true)] EquipmentShortName,
        }

        /// <summary>
        /// Seventeen members, 0 to 16. The four Email Empty members at 10 to 13 and the three
        /// Invoice Unapproved, Created and Closed members at 14 to 16 are separate values, apart
        /// from InvoiceState at 6. InvoiceBaseTotal at 5 carries Invoice Base Total here but
        /// Invoice Base/Additional Total in RateLevyRules.
        /// </summary>
        public enum ExportInvoice
        {
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Agent/Supplier Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Invoice Group Rule", true)] InvoiceGroupRule,
            [LogicRuleLevelEnum("Invoice Number", true)] InvoiceNumber,
            [LogicRuleLevelEnum("Invoice Type", true)] InvoiceType,
            [LogicRuleLevelEnum("Invoice Base Total", true)] InvoiceBaseTotal,
            [LogicRuleLevelEnum("Invoice State", true)] InvoiceState,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Invoice Grand Total", true)] InvoiceGrandTotal,
            [LogicRuleLevelEnum("Accounts Payable Email Empty", true)] AccountsPayableEmailEmpty,
            [LogicRuleLevelEnum("Accounts Receivable Email Empty", true)] AccountsReceivableEmailEmpty,
            [LogicRuleLevelEnum("Management Email Empty", true)] ManagementEmailEmpty,
            [LogicRuleLevelEnum("General Email Empty", true)] GeneralEmailEmpty,
            [LogicRuleLevelEnum("Invoice Unapproved", true)] InvoiceUnapproved,
            [LogicRuleLevelEnum("Invoice Created", true)] InvoiceCreated,
            [LogicRuleLevelEnum("Invoice Closed", true)] InvoiceClosed,
        }

        /// <summary>
        /// Eighteen members, 0 to 17, starting with LoginName at 0. The manifest enums under
        /// Reports start with ExportRuleName at 0 and then repeat these first nine members in the
        /// same order, so each shared name is one higher there. For example, LoginName is 0 here
        /// and 1 in ReportExportManifestGeneral, and ManifestScanTag is 8 here and 9 there.
        /// </summary>
        public enum ExportManifest
        {
            [LogicRuleLevelEnum("User Login Name", true)] LoginName,
            [LogicRuleLevelEnum("Manifest Type", true)] ManifestType,
            [LogicRuleLevelEnum("Scan Type", true)] ManifestScanType,
            /// <summary>
            /// Here ManifestScanLocation and ManifestScanDestLocation carry Manifest Location Scan
            /// Base and Manifest Location Scan Dest. The Reports manifest enums give the same names
            /// Manifest Scan Location and Manifest Scan Dest Location, so the same name does not
            /// yield the same text.
            /// </summary>
            [LogicRuleLevelEnum("Manifest Location Scan Base", true)] ManifestScanLocation,
            [LogicRuleLevelEnum("Manifest Location Scan Dest", true)] ManifestScanDestLocation,
            [LogicRuleLevelEnum("Vehicle Title", true)] ManifestVehicleName,
            [LogicRuleLevelEnum("Manifest Title", true)] ManifestTitle,
            [LogicRuleLevelEnum("Users Headport Base", true)] DriversHeadport,
            [LogicRuleLevelEnum("Scan Tag", true)] ManifestScanTag,
            /// <summary>
            /// The customer and agent members run CustomerNameClient, CustomerCode, AgentCode,
            /// AgentNameClient at 9 to 12. ReportExportManifestGeneral lists the same four in a
            /// different order.
            /// </summary>
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Manifest Number", true)] ManifestNumber,
            /// <summary>
            /// CustomerPrepaidWithNegativeBalance, at 16, has a text that shortens the last word.
            /// Name and text cannot be derived from each other.
            /// </summary>
            [LogicRuleLevelEnum("Customer is Prepaid with Negative Bal", true)] CustomerPrepaidWithNegativeBalance,
            [LogicRuleLevelEnum("Manifest Memo", true)] ManifestMemo,
        }

        /// <summary>
        /// Eighty-five members, 0 to 84, the second largest enum here. Values 0 to 9 match
        /// BookingRules, and after that the list is its own: SenderNameSenderSuburb, for example,
        /// is 13 in BookingRules but 27 here. All values are positional, so inserting anything near
        /// the top moves every member down to SignatureRequired at 84.
        /// </summary>
        public enum ExtraChargeTypeRules
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
            [LogicRuleLevelEnum("Sender Name", true)] SenderName,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Delivery Special Instructions", true)] DeliverySpecialInstructions,
            [LogicRuleLevelEnum("Pickup Special Instructions", true)] PickupSpecialInstructions,
            [LogicRuleLevelEnum("Previous Status (Any)", true)] PreviousStatusAny,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sending State", true)] SenderState,
            [LogicRuleLevelEnum("Receiving Headport", true)] ReceiverHeadport,
            [LogicRuleLevelEnum("Sending Headport", true)] SenderHeadport,
            [LogicRuleLevelEnum("Contains Dangerous Goods", true)] ContainsDangerousGoods,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            /// <summary>
            /// The Freight Item text belongs to a member named FreightItemName here, not
            /// FreightItem as in BookingRules. A lookup by member name across the two enums has to
            /// map both spellings. The value is 17.
            /// </summary>
            [LogicRuleLevelEnum("Freight Item", true)] FreightItemName,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Sender Reference", true)] SenderReference,
            [LogicRuleLevelEnum("Receiver Reference", true)] ReceiverReference,
            [LogicRuleLevelEnum("Booking Currently Required", true)] BookingCurrentlyRequired,
            [LogicRuleLevelEnum("Total Qty", true)] TotalQty,
            [LogicRuleLevelEnum("Total Weight", true)] TotalWeight,
            [LogicRuleLevelEnum("Total Cubic", true)] TotalCubic,
            [LogicRuleLevelEnum("Created By Entity", true)] CreatedByEntity,
            [LogicRuleLevelEnum("Average Weight", true)] AverageWeight,
            [LogicRuleLevelEnum("SenderName|SenderSuburb", true)] SenderNameSenderSuburb,
            [LogicRuleLevelEnum("ReceiverName|ReceiverSuburb", true)] ReceiverNameReceiverSuburb,
            [LogicRuleLevelEnum("Greatest Length/Width", true)] GreatestLengthOrWidth,
            [LogicRuleLevelEnum("Greatest Height", true)] GreatestHeight,
            [LogicRuleLevelEnum("Ticket Category Exists", true)] TicketCategoryExists,
            [LogicRuleLevelEnum("Additional Serivce Also Exists", true)] AdditionalServiceAlsoExists,
            /// <summary>
            /// The six Vehicle members, 33 to 38, carry (Last POD) in their texts but not in their
            /// names. PickupAllocation3DriverList has members with the same six names, explicit
            /// values 4 to 9, and texts without that suffix.
            /// </summary>
            [LogicRuleLevelEnum("Vehicle Type (Last POD)", true)] VehicleType,
            [LogicRuleLevelEnum("Vehicle Name (Last POD)", true)] VehicleName,
            [LogicRuleLevelEnum("Vehicle Registration Number (Last POD)", true)] VehicleRego,
            [LogicRuleLevelEnum("Vehicle Make (Last POD)", true)] VehicleMake,
            [LogicRuleLevelEnum("Vehicle Model (Last POD)", true)] VehicleModel,
            [LogicRuleLevelEnum("Vehicle Asset Number (Last POD)", true)] VehicleAssestNumber,
            [LogicRuleLevelEnum("Reference Other", true)] ConsignmentReferenceOther,
            [LogicRuleLevelEnum("Reference Other 2", true)] ConsignmentReferenceOther2,
            /// <summary>
            /// ConsignmentTotalMinutesOnSite is 41 and carries Total Minutes on Site (Delivery).
            /// The pickup member, ConsignmentTotalMinutesOnSitePickup, is 62 and spells out Pickup
            /// where ExportExtraCharge uses Pu.
            /// </summary>
            [LogicRuleLevelEnum("Total Minutes on Site (Delivery)", true)] ConsignmentTotalMinutesOnSite,
            [LogicRuleLevelEnum("Senders Location Type", true)] ConsignmentSenderLocationType,
            [LogicRuleLevelEnum("Receiver Location Type", true)] ConsignmentReceiverLocationType,
            [LogicRuleLevelEnum("Sender Suburb is Warehouse", true)] SenderSuburbIsWarehouse,
            [LogicRuleLevelEnum("Receiver Suburb is Warehouse", true)] ReceiverSuburbIsWarehouse,
            [LogicRuleLevelEnum("Dangerous Goods Notes", true)] DangerousGoodsNotes,
            [LogicRuleLevelEnum("Subdocket Related", true)] SubdocketRelated,
            [LogicRuleLevelEnum("Sender is Depot", true)] SenderIsDepot,
            [LogicRuleLevelEnum("Receiver is Depot", true)] ReceiverIsDepot,
            /// <summary>
            /// PreviousScanAny and PreviousScanScanTagAny, at 50 and 51, are the only members in
            /// this class with those names. Their texts use the same (Any) suffix as
            /// PreviousStatusAny at 10.
            /// </summary>
            [LogicRuleLevelEnum("Previous Scan (Any)", true)] PreviousScanAny,
            [LogicRuleLevelEnum("Previous Scan-ScanTag (Any)", true)] PreviousScanScanTagAny,
            [LogicRuleLevelEnum("Sender Contact Phone", true)] SenderContactNumber,
            [LogicRuleLevelEnum("Receiver Contact Phone", true)] ReceiverContactNumber,
            [LogicRuleLevelEnum("ReDirected Pickup", true)] RedirectedPickup,
            [LogicRuleLevelEnum("ReDirected Delivery", true)] RedirectedDelivery,
            [LogicRuleLevelEnum("Consignment Created Type", true)] ConsignmentCreatedType,
            [LogicRuleLevelEnum("Receiver Postcode", true)] ReceiverPostcode,
            [LogicRuleLevelEnum("Sending Postcode", true)] SenderPostcode,
            [LogicRuleLevelEnum("Consignment Date Day", true)] ConsignmentDateDay,
            [LogicRuleLevelEnum("First Delivery Date Day", true)] FirstDeliveryDateDay,
            [LogicRuleLevelEnum("Dangerous Goods Class", true)] DangerousGoodsClass,
            [LogicRuleLevelEnum("Total Minutes on Site (Pickup)", true)] ConsignmentTotalMinutesOnSitePickup,
            [LogicRuleLevelEnum("Equipment Type1 Count", true)] EquipmentType1Count,
            [LogicRuleLevelEnum("Equipment Type2 Count", true)] EquipmentType2Count,
            [LogicRuleLevelEnum("Equipment Type3 Count", true)] EquipmentType3Count,
            [LogicRuleLevelEnum("Equipment Type4 Count", true)] EquipmentType4Count,
            [LogicRuleLevelEnum("Equipment Type5 Count", true)] EquipmentType5Count,
            [LogicRuleLevelEnum("Pickup Booking Date Day", true)] PickupBookingDay,
            [LogicRuleLevelEnum("Delivery Booking Date Day", true)] DeliveryBookingDay,
            /// <summary>
            /// LabelRouteZoneTo is 70 and LabelRouteFromZone is 71, with From and To in different
            /// word positions in the two names. Code that builds one name from the other by
            /// swapping a word will miss.
            /// </summary>
            [LogicRuleLevelEnum("Label Route To Zone", true)] LabelRouteZoneTo,
            [LogicRuleLevelEnum("Label Route From Zone", true)] LabelRouteFromZone,
            /// <summary>
            /// These four members, 72 to 75, and the six at 78 to 83 come in pairs that differ only
            /// by the trailing 250 or 333 in name and text. RedeliveryRequestedType and
            /// ExportRuleName, at 76 and 77, sit between the two groups.
            /// </summary>
            [LogicRuleLevelEnum("Total Weight (or Total Cubic Weight) Greater @ 250", true)] TotalWeightOrCubicWeight250,
            [LogicRuleLevelEnum("Total Weight Greater Cubic Weight @ 250", true)] TotalWeightGreaterTotalCubicWeight250,
            [LogicRuleLevelEnum("Total Weight (or Total Cubic Weight) Greater @ 333", true)] TotalWeightOrCubicWeight333,
            [LogicRuleLevelEnum("Total Weight Greater Cubic Weight @ 333", true)] TotalWeightGreaterTotalCubicWeight333,
            [LogicRuleLevelEnum("Redelivery Requested Type", true)] RedeliveryRequestedType,
            [LogicRuleLevelEnum("Export Rule Name", true)] ExportRuleName,
            [LogicRuleLevelEnum("Average Weight (or Total Cubic Weight) Greater @ 250", true)] AverageWeightOrCubicWeight250,
            [LogicRuleLevelEnum("Average Weight Greater Cubic Weight @ 250", true)] AverageWeightGreaterTotalCubicWeight250,
            [LogicRuleLevelEnum("Average Weight (or Total Cubic Weight) Greater @ 333", true)] AverageWeightOrCubicWeight333,
            [LogicRuleLevelEnum("Average Weight Greater Cubic Weight @ 333", true)] AverageWeightGreaterTotalCubicWeight333,
            [LogicRuleLevelEnum("Greatest Weight (or Total Cubic Weight) @ 250", true)] GreatestWeightOrCubicWeight250,
            [LogicRuleLevelEnum("Greatest Weight (or Total Cubic Weight) @ 333", true)] GreatestWeightOrCubicWeight333,
            /// <summary>
            /// SignatureRequired is last at 84. A member appended after it takes 85 without moving
            /// any other value.
            /// </summary>
            [LogicRuleLevelEnum("Signature Required", true)] SignatureRequired,
        }

        /// <summary>
        /// Eight members with explicit values 1 to 8. No member is named 0, so a zero value is
        /// undefined for this enum. Because the values are explicit, source order does not set the
        /// numbers. The compiler also accepts two members with the same number, and they would then
        /// compare equal, so a new member needs an unused value.
        /// </summary>
        public enum FormRules
        {
            [LogicRuleLevelEnum("Vehicle Rego", true)] VehicleRego = 1,
            [LogicRuleLevelEnum("Drivers Display Name", true)] DriverName = 2,
            [LogicRuleLevelEnum("Drivers Login Name", true)] LoginName = 3,
            [LogicRuleLevelEnum("Vehicle Type", true)] VehicleType = 4,
            [LogicRuleLevelEnum("Vehicle Name", true)] VehicleName = 5,
            /// <summary>
            /// The name begins with IgnoreInLogic, while the text is Complete Consignment Number.
            /// Filtering by name and filtering by text treat value 6 differently.
            /// </summary>
            [LogicRuleLevelEnum("Complete Consignment Number", true)] IgnoreInLogicCompletedConsignmentNumber = 6,
            [LogicRuleLevelEnum("Driver Headport", true)] DriverHeadport = 7,
            /// <summary>
            /// MaxRandomPerWeek is the highest value, 8. A member appended without a value would
            /// get 9.
            /// </summary>
            [LogicRuleLevelEnum("Max Random Per Week", true)] MaxRandomPerWeek = 8,
        }

        /// <summary>
        /// Two members with explicit values 0 and 1, the same numbers their positions would give.
        /// The explicit values only keep those numbers fixed if the lines are reordered.
        /// </summary>
        public enum ImportConsignment
        {
            [LogicRuleLevelEnum("Barcode 2D Length", true)] Barcode2DLength = 0,
            [LogicRuleLevelEnum("Barcode 2D Value", true)] Barcode2DValue = 1,
        }

        /// <summary>
        /// Seventeen members, 0 to 16, mixing consignment, charge, agent and customer fields. The
        /// customer name member here is CustomerName, not CustomerNameClient as in most other enums
        /// in this class. The service level member is ConsignmentServiceLevel, although its text is
        /// plain Service Level.
        /// </summary>
        public enum InvoiceExportExtraFields
        {
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sending State", true)] SenderState,
            [LogicRuleLevelEnum("Receiving Headport", true)] ReceiverHeadport,
            [LogicRuleLevelEnum("Sending Headport", true)] SenderHeadport,
            [LogicRuleLevelEnum("Invoice Charges", true)] InvoiceCharges,
            [LogicRuleLevelEnum("Consignment Charges", true)] ConsignmentCharges,
            [LogicRuleLevelEnum("Invoice Charges Title", true)] InvoiceChargeTitle,
            [LogicRuleLevelEnum("Price Title", true)] PriceTitle,
            [LogicRuleLevelEnum("Agent/Supplier Headport", true)] AgentSupplierHeadport,
            [LogicRuleLevelEnum("Agent/Supplier Name", true)] AgentSupplierName,
            [LogicRuleLevelEnum("Agent/Supplier Code", true)] AgentSupplierCode,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerName,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Service Level", true)] ConsignmentServiceLevel,
        }

        /// <summary>
        /// Twenty-two members. Only CustomerIdentifier is given a value, 0, so the rest follow by
        /// position from 1 to 21, and reordering them still shifts numbers. Number carries
        /// Consignment/Order Number, as in PointToPointRule, PricingException, RateLevyRules and
        /// RateTaxRules. RateSchedule and RateServicePrice give their Number the text Consignment
        /// Number.
        /// </summary>
        public enum InvoiceGroupRuleRules
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier = 0,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sending State", true)] SenderState,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Sending Name", true)] SenderName,
            [LogicRuleLevelEnum("Consignment/Order Number", true)] Number,
            /// <summary>
            /// PriceBaseTotal, at 10, appears in no other enum in this class. At this position
            /// RateLevyRules has ServiceLevel instead.
            /// </summary>
            [LogicRuleLevelEnum("Price Base Total", true)] PriceBaseTotal,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Receiving Headport", true)] ReceiverHeadport,
            [LogicRuleLevelEnum("Sending Headport", true)] SenderHeadport,
            [LogicRuleLevelEnum("Label Route Zone", true)] LabelRouteZone,
            [LogicRuleLevelEnum("Scan/Linehaul Zone", true)] ScanLinehaulZone,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Sending Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Sender Reference", true)] SenderReference,
            [LogicRuleLevelEnum("Receiver Reference", true)] ReceiverReference,
        }

        /// <summary>
        /// Seven members, 0 to 6. The first five share names, order and values with
        /// RateSchedule_AllPossibleFields, and SenderName and ReceiverName at 5 and 6 extend that
        /// list.
        /// </summary>
        public enum ItemTypeFields
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier = 0,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Sender Name", true)] SenderName,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
        }

        /// <summary>
        /// Eleven members with explicit values 1 to 11, leaving 0 undefined as in FormRules.
        /// VehicleType and VehicleName have the same values, 4 and 5, in both enums. DriverName,
        /// LoginName and VehicleRego do not: they are 1, 2 and 6 here against 2, 3 and 1 in
        /// FormRules.
        /// </summary>
        public enum PickupAllocation3DriverList
        {
            [LogicRuleLevelEnum("Drivers Display Name", true)] DriverName = 1,
            [LogicRuleLevelEnum("Drivers Login Name", true)] LoginName = 2,
            [LogicRuleLevelEnum("Drivers Headport Base", true)] DriversHeadport = 3,
            [LogicRuleLevelEnum("Vehicle Type", true)] VehicleType = 4,
            [LogicRuleLevelEnum("Vehicle Name", true)] VehicleName = 5,
            [LogicRuleLevelEnum("Vehicle Registration Number", true)] VehicleRego = 6,
            [LogicRuleLevelEnum("Vehicle Make", true)] VehicleMake = 7,
            [LogicRuleLevelEnum("Vehicle Model", true)] VehicleModel = 8,
            [LogicRuleLevelEnum("Vehicle Asset Number", true)] VehicleAssestNumber = 9,
            [LogicRuleLevelEnum("Auto Allocation Rule Name", true)] AutoAllocationRuleName = 10,
            [LogicRuleLevelEnum("User Memo", true)] UserMemo = 11,
        }

        /// <summary>
        /// Sixteen members. CustomerIdentifier is set to 0 and the rest follow by position, so
        /// PickupDateEqualDeliveryDate, the last, is 15. ReceiverName comes before SenderName, at 3
        /// and 4, and SenderName's text is Sending Name rather than Sender Name.
        /// </summary>
        public enum PointToPointRule
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier = 0,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Sending Name", true)] SenderName,
            [LogicRuleLevelEnum("Consignment/Order Number", true)] Number,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Receiving Headport", true)] ReceiverHeadport,
            [LogicRuleLevelEnum("Sending Headport", true)] SenderHeadport,
            [LogicRuleLevelEnum("Label Route Zone", true)] LabelRouteZone,
            [LogicRuleLevelEnum("Scan/Linehaul Zone", true)] ScanLinehaulZone,
            [LogicRuleLevelEnum("Contains Dangerous Goods", true)] ContainsDangerousGoods,
            [LogicRuleLevelEnum("Consignment Pickup Related", true)] PickupRelated,
            [LogicRuleLevelEnum("Is Subdocket", true)] IsSubdocket,
            [LogicRuleLevelEnum("Pickup Date Equals Delivery Date", true)] PickupDateEqualDeliveryDate,
        }

        /// <summary>
        /// One member, with value 1 and no attribute of any kind, so reflection for
        /// LogicRuleLevelEnum finds nothing on it. The default of this enum, 0, names no member.
        /// Although the member shares the name ConsignmentAutoAssign with the nested enum above,
        /// inside LogicRuleFields that bare name refers to the enum type, and this member has to be
        /// written as PopulateLogicRuleHelper.ConsignmentAutoAssign.
        /// </summary>
        public enum PopulateLogicRuleHelper
        {
            ConsignmentAutoAssign = 1,
        }

        /// <summary>
        /// Twenty-one members, 0 to 20. Values 0 to 9 match BookingRules, and ExportRuleTriggered
        /// follows at 10. The remaining members cover service level, driver, state and booking note
        /// fields, plus the two popup alert members at 19 and 20.
        /// </summary>
        public enum PopupAlertRules
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
            [LogicRuleLevelEnum("Sender Name", true)] SenderName,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Delivery Special Instructions", true)] DeliverySpecialInstructions,
            [LogicRuleLevelEnum("Pickup Special Instructions", true)] PickupSpecialInstructions,
            [LogicRuleLevelEnum("Export Rule Triggered", true)] ExportRuleTriggered,
            [LogicRuleLevelEnum("Consignment Pickup Related", true)] PickupRelated,
            /// <summary>
            /// ServiceLevel carries Consignment Service Level here instead of the plain Service
            /// Level used in most enums. Its value is 12.
            /// </summary>
            [LogicRuleLevelEnum("Consignment Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Drivers Display Name", true)] DriverName,
            [LogicRuleLevelEnum("Drivers Login Name", true)] LoginName,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sender State", true)] SenderState,
            [LogicRuleLevelEnum("Delivery Booking Notes", true)] DeliveryBookingNotes,
            [LogicRuleLevelEnum("Pickup Booking Notes", true)] PickupBookingNotes,
            [LogicRuleLevelEnum("Delivery Driver Popup Alert", true)] DeliveryPopupAlert,
            [LogicRuleLevelEnum("Pickup Driver Popup Alert", true)] PickupPopupAlert,
        }

        /// <summary>
        /// Twenty-eight members, 0 to 27. Agent fields come first, so CustomerIdentifier is 3 here
        /// rather than 0 as in most enums. Casting 3 from this enum to BookingRules gives
        /// ImportRuleName, not CustomerIdentifier, so only converting by member name keeps the
        /// field.
        /// </summary>
        public enum PricingException
        {
            [LogicRuleLevelEnum("Agent/Supplier Name", true)] AgentSupplierName,
            [LogicRuleLevelEnum("Agent/Supplier Code", true)] AgentSupplierCode,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("Consignment/Order Number", true)] Number,
            [LogicRuleLevelEnum("Contains Dangerous Goods", true)] ContainsDangerousGoods,
            [LogicRuleLevelEnum("Consignment Pickup Related", true)] PickupRelated,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Label Route Zone", true)] LabelRouteZone,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Sending Name", true)] SenderName,
            [LogicRuleLevelEnum("Receiving Headport", true)] ReceiverHeadport,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Sending Headport", true)] SenderHeadport,
            [LogicRuleLevelEnum("Scan/Linehaul Zone", true)] ScanLinehaulZone,
            [LogicRuleLevelEnum("Total Qty", true)] TotalQty,
            [LogicRuleLevelEnum("Total Weight", true)] TotalWeight,
            [LogicRuleLevelEnum("Total Cubic", true)] TotalCubic,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Receiver Postcode", true)] ReceiverPostcode,
            [LogicRuleLevelEnum("Sending Postcode", true)] SenderPostcode,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sending State", true)] SenderState,
            [LogicRuleLevelEnum("Contains Additional Services", true)] ContainsAdditionalServices,
            /// <summary>
            /// CreatedType, at 27, carries Created Type. ExportConsignments and
            /// ExtraChargeTypeRules instead use a member named ConsignmentCreatedType with the text
            /// Consignment Created Type.
            /// </summary>
            [LogicRuleLevelEnum("Created Type", true)] CreatedType,
        }

        /// <summary>
        /// Twenty-eight members, 0 to 27. The first ten match InvoiceGroupRuleRules in name and
        /// order, so values 0 to 9 agree between the two. At 10 they diverge: ServiceLevel here,
        /// PriceBaseTotal there.
        /// </summary>
        public enum RateLevyRules
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sending State", true)] SenderState,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Sending Name", true)] SenderName,
            [LogicRuleLevelEnum("Consignment/Order Number", true)] Number,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Distance", true)] Distance,
            [LogicRuleLevelEnum("Price Zone From", true)] PriceZoneFrom,
            [LogicRuleLevelEnum("Price Zone To", true)] PriceZoneTo,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            /// <summary>
            /// SenderOrReceiverSuburb, at 18, is its own member, separate from SenderSuburb and
            /// ReceiverSuburb at 16 and 17. The same three names appear in RateSchedule at 14 to 16
            /// and in RateServicePrice at 21 to 23.
            /// </summary>
            [LogicRuleLevelEnum("Sender/Receiver Suburb", true)] SenderOrReceiverSuburb,
            [LogicRuleLevelEnum("Total Qty", true)] TotalQty,
            [LogicRuleLevelEnum("Total Weight", true)] TotalWeight,
            [LogicRuleLevelEnum("Total Cubic", true)] TotalCubic,
            [LogicRuleLevelEnum("Receiving Headport", true)] ReceiverHeadport,
            [LogicRuleLevelEnum("Sending Headport", true)] SenderHeadport,
            [LogicRuleLevelEnum("Invoice Base/Additional Total", true)] InvoiceBaseTotal,
            [LogicRuleLevelEnum("Label Route Zone From", true)] LabelRouteZoneFrom,
            [LogicRuleLevelEnum("Label Route Zone To", true)] LabelRouteZoneTo,
            [LogicRuleLevelEnum("Rate Card Title", true)] RateCardTitle,
        }

        /// <summary>
        /// Twenty-five members, 0 to 24. ZoneDestination and ZoneDepart, at 2 and 3, carry Zone
        /// Receiver and Zone Sending, while RateServicePrice and RateServiceType give the same
        /// names the texts Zone Destination and Zone Depart. Number here carries Consignment
        /// Number.
        /// </summary>
        public enum RateSchedule
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Zone Receiver", true)] ZoneDestination,
            [LogicRuleLevelEnum("Zone Sending", true)] ZoneDepart,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sending State", true)] SenderState,
            [LogicRuleLevelEnum("Consignment Number", true)] Number,
            [LogicRuleLevelEnum("Total Qty", true)] TotalQty,
            [LogicRuleLevelEnum("Total Weight", true)] TotalWeight,
            [LogicRuleLevelEnum("Total Cubic", true)] TotalCubic,
            [LogicRuleLevelEnum("Point To Point", true)] PointToPoint,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Sender/Receiver Suburb", true)] SenderOrReceiverSuburb,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Average Weight (Total Combined)", true)] AverageWeightTotalCombined,
            [LogicRuleLevelEnum("Sender Name", true)] SenderName,
            [LogicRuleLevelEnum("Sender Address", true)] SenderAddress,
            [LogicRuleLevelEnum("Receiver Address", true)] ReceiverAddress,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
        }

        /// <summary>
        /// Five members, 0 to 4, sharing names, order and values with the first five of
        /// ItemTypeFields. It has fewer members than RateSchedule, and the two match in value only
        /// at CustomerIdentifier, 0: ConsignmentNumber is 1 here, while 1 in RateSchedule is
        /// CustomerNameClient.
        /// </summary>
        public enum RateSchedule_AllPossibleFields
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
        }

        /// <summary>
        /// Fifty members, 0 to 49. The first twenty-one match RateServiceType in name, text and
        /// order, so values 0 to 20 agree, ending at PointToPoint. At 21 they split: SenderSuburb
        /// here against AverageWeightTotalCombined there.
        /// </summary>
        public enum RateServicePrice
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Zone Destination", true)] ZoneDestination,
            [LogicRuleLevelEnum("Zone Depart", true)] ZoneDepart,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sending State", true)] SenderState,
            [LogicRuleLevelEnum("Consignment Number", true)] Number,
            [LogicRuleLevelEnum("Freight Item", true)] FreightItemName,
            /// <summary>
            /// QtySingleItemRow, WeightSingleItemRow and CubicSingleItemRow, at 11 to 13, have
            /// texts ending in Freight Type Combined, not Single Item Row. The weight and cubic
            /// members whose texts do say Single Item Row are WeightSingleLineItemRow at 38 and
            /// CubicLineItemRow at 32. The near-identical names are separate values, so a switch
            /// has to list each one.
            /// </summary>
            [LogicRuleLevelEnum("Qty (Freight Type Combined)", true)] QtySingleItemRow,
            [LogicRuleLevelEnum("Weight (Freight Type Combined)", true)] WeightSingleItemRow,
            [LogicRuleLevelEnum("Cubic (Freight Type Combined)", true)] CubicSingleItemRow,
            [LogicRuleLevelEnum("Total Qty", true)] TotalQty,
            [LogicRuleLevelEnum("Total Weight", true)] TotalWeight,
            [LogicRuleLevelEnum("Total Cubic", true)] TotalCubic,
            [LogicRuleLevelEnum("Length (Single Item Row)", true)] LengthSingleItemRow,
            [LogicRuleLevelEnum("Width (Single Item Row)", true)] WidthSingleItemRow,
            [LogicRuleLevelEnum("Height (Single Item Row)", true)] HeightSingleItemRow,
            [LogicRuleLevelEnum("Point To Point", true)] PointToPoint,
            [LogicRuleLevelEnum("Sender Suburb", true)] SenderSuburb,
            [LogicRuleLevelEnum("Receiver Suburb", true)] ReceiverSuburb,
            [LogicRuleLevelEnum("Sender/Receiver Suburb", true)] SenderOrReceiverSuburb,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Average Weight (Total Combined)", true)] AverageWeightTotalCombined,
            [LogicRuleLevelEnum("Average Weight (Freight Type Combined)", true)] AverageWeightFreightTypeCombined,
            [LogicRuleLevelEnum("Sender Name", true)] SenderName,
            [LogicRuleLevelEnum("Sender Address", true)] SenderAddress,
            [LogicRuleLevelEnum("Receiver Address", true)] ReceiverAddress,
            [LogicRuleLevelEnum("Receiver Name", true)] ReceiverName,
            [LogicRuleLevelEnum("Length (Single Item Row) x Width (Single Item Row)", true)] LengthSingleItemRowXWidthSingleItemRow,
            [LogicRuleLevelEnum("Cubic (Single Item Row)", true)] CubicLineItemRow,
            [LogicRuleLevelEnum("Cubic Average (Single Item Row)", true)] CubicAverageLineItemRow,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            [LogicRuleLevelEnum("Contains Freight Item", true)] ContainsFreightItemName,
            [LogicRuleLevelEnum("Description (Single Item Row)", true)] ItemRowDescription,
            [LogicRuleLevelEnum("Weight (Single Item Row)", true)] WeightSingleLineItemRow,
            [LogicRuleLevelEnum("Average Weight (Single Item Row)", true)] AverageWeightSingleItemRow,
            /// <summary>
            /// The two TaxiChild members, at 40 and 41, end in List in their names but not in their
            /// texts.
            /// </summary>
            [LogicRuleLevelEnum("Taxi Child Sender Suburb", true)] TaxiChildSenderSuburbList,
            [LogicRuleLevelEnum("Taxi Child Receiver Suburb", true)] TaxiChildReceiverSuburbList,
            [LogicRuleLevelEnum("Senders Location Type", true)] SenderLocationType,
            [LogicRuleLevelEnum("Receiver Location Type", true)] ReceiverLocationType,
            [LogicRuleLevelEnum("Label Route Zone From", true)] LabelRouteZoneFrom,
            [LogicRuleLevelEnum("Label Route Zone To", true)] LabelRouteZoneTo,
            [LogicRuleLevelEnum("Receiver Postcode", true)] ReceiverPostcode,
            [LogicRuleLevelEnum("Sending Postcode", true)] SenderPostcode,
            [LogicRuleLevelEnum("Consignment Date Day", true)] ConsignmentDateDay,
            [LogicRuleLevelEnum("First Delivery Date Day", true)] FirstDeliveryDateDay,
        }

        /// <summary>
        /// Fifty-one members, 0 to 50, sharing values 0 to 20 with RateServicePrice. After that,
        /// the same names appear at other values: SenderName is 27 in RateServicePrice but 23 here,
        /// and ReceiverSuburb is 22 there but 33 here.
        /// </summary>
        public enum RateServiceType
        {
            [LogicRuleLevelEnum("Customer Identifier",true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Customer Name",true)] CustomerNameClient,
            [LogicRuleLevelEnum("Zone Destination",true)] ZoneDestination,
            [LogicRuleLevelEnum("Zone Depart",true)] ZoneDepart,
            [LogicRuleLevelEnum("Agent Code",true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name",true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Code",true)] CustomerCode,
            [LogicRuleLevelEnum("Receiver State",true)] ReceiverState,
            [LogicRuleLevelEnum("Sending State",true)] SenderState,
            [LogicRuleLevelEnum("Consignment Number",true)] Number,
            [LogicRuleLevelEnum("Freight Item",true)] FreightItemName,
            [LogicRuleLevelEnum("Qty (Freight Type Combined)",true)] QtySingleItemRow,
            [LogicRuleLevelEnum("Weight (Freight Type Combined)",true)] WeightSingleItemRow,
            [LogicRuleLevelEnum("Cubic (Freight Type Combined)",true)] CubicSingleItemRow,
            [LogicRuleLevelEnum("Total Qty",true)] TotalQty,
            [LogicRuleLevelEnum("Total Weight",true)] TotalWeight,
            [LogicRuleLevelEnum("Total Cubic",true)] TotalCubic,
            [LogicRuleLevelEnum("Length (Single Item Row)",true)] LengthSingleItemRow,
            [LogicRuleLevelEnum("Width (Single Item Row)",true)] WidthSingleItemRow,
            [LogicRuleLevelEnum("Height (Single Item Row)",true)] HeightSingleItemRow,
            [LogicRuleLevelEnum("Point To Point",true)] PointToPoint,
            [LogicRuleLevelEnum("Average Weight (Total Combined)",true)] AverageWeightTotalCombined,
            [LogicRuleLevelEnum("Average Weight (Freight Type Combined)",true)] AverageWeightFreightTypeCombined,
            [LogicRuleLevelEnum("Sender Name",true)] SenderName,
            [LogicRuleLevelEnum("Sender Address",true)] SenderAddress,
            [LogicRuleLevelEnum("Receiver Address",true)] ReceiverAddress,
            [LogicRuleLevelEnum("Receiver Name",true)] ReceiverName,
            [LogicRuleLevelEnum("Average Cubic (Total Combined)" ,true)] AverageCubicTotalCombined ,
            [LogicRuleLevelEnum("Average Cubic (Freight Type Combined)" ,true)] AverageCubicFreightTypeCombined ,
            [LogicRuleLevelEnum("Length (Single Item Row) x Width (Single Item Row)" ,true)] LengthSingleItemRowXWidthSingleItemRow ,
            [LogicRuleLevelEnum("Weight (Single Item Row)" ,true)] WeightSingleLineItemRow ,
            [LogicRuleLevelEnum("Description (Single Item Row)" ,true)] ItemRowDescription ,
            [LogicRuleLevelEnum("Average Weight (Single Item Row)" ,true)] AverageWeightSingleItemRow ,
            [LogicRuleLevelEnum("Receiver Suburb" ,true)] ReceiverSuburb ,
            [LogicRuleLevelEnum("Sending Suburb" ,true)] SenderSuburb ,
            [LogicRuleLevelEnum("Customer Data Filter Tag" ,true)] CustomerDataFilterTag ,
            [LogicRuleLevelEnum("Senders Location Type" ,true)] SenderLocationType ,
            [LogicRuleLevelEnum("Receiver Location Type" ,true)] ReceiverLocationType ,
            [LogicRuleLevelEnum("Label Route Zone From" ,true)] LabelRouteZoneFrom ,
            [LogicRuleLevelEnum("Label Route Zone To" ,true)] LabelRouteZoneTo ,
            [LogicRuleLevelEnum("Consignment Date Day" ,true)] ConsignmentDateDay ,
            [LogicRuleLevelEnum("First Delivery Date Day", true)] FirstDeliveryDateDay,
            /// <summary>
            /// TotalWeightOrCubicWeight at 42 and TotalWeightGreaterTotalCubicWeight at 44 have
            /// ServiceLevel at 43 between them. ExtraChargeTypeRules has members whose names add
            /// 250 or 333 to these two, so a lookup by these exact names does not find those.
            /// </summary>
            [LogicRuleLevelEnum("Total Weight (or Total Cubic Weight)-Greater",true)] TotalWeightOrCubicWeight,
            [LogicRuleLevelEnum("Service Level",true)] ServiceLevel,
            [LogicRuleLevelEnum("Total Weight Greater Total Cubic Weight",true)] TotalWeightGreaterTotalCubicWeight,
            [LogicRuleLevelEnum("Delivery Special Instructions",true)] DeliverySpecialInstructions,
            [LogicRuleLevelEnum("Pickup Special Instructions",true)] PickupSpecialInstructions,
            /// <summary>
            /// The last four members, 47 to 50, pair Weight and Cubic with and without an ExclPlt
            /// suffix. Appending after the last keeps these values.
            /// </summary>
            [LogicRuleLevelEnum("Average Weight (Greatest Avg Weight Row)",true)] AverageWeightGreatestWeightRow,
            [LogicRuleLevelEnum("Average Cubic (Greatest Avg Cubic Row)",true)] AverageCubicGreatestCubicRow,
            [LogicRuleLevelEnum("Average Weight (Greatest Avg Weight Row Excl Plt)",true)] AverageWeightGreatestWeightRowExclPlt,
            [LogicRuleLevelEnum("Average Cubic (Greatest Avg Cubic Row Excl Plt)",true)] AverageCubicGreatestCubicRowExclPlt,
        }

        /// <summary>
        /// Eight members. CustomerIdentifier is set to 0 and the rest follow to 7. The first four
        /// match BookingRules, so 0 to 3 agree between them, and ServiceLevel takes 4 where
        /// BookingRules has SenderName.
        /// </summary>
        public enum RouteTableTime
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier = 0,
            [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
            [LogicRuleLevelEnum("Service Level", true)] ServiceLevel,
            [LogicRuleLevelEnum("Contains Dangerous Goods", true)] ContainsDangerousGoods,
            [LogicRuleLevelEnum("Freight Item", true)] FreightItem,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
        }

        /// <summary>
        /// Ten members, 0 to 9. Values 0 to 6 match RateLevyRules and InvoiceGroupRuleRules in name
        /// and order. At 7 this enum has Number, where those two have ReceiverName, so values from
        /// 7 differ.
        /// </summary>
        public enum RateTaxRules
        {
            [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
            [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
            [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
            [LogicRuleLevelEnum("Receiver State", true)] ReceiverState,
            [LogicRuleLevelEnum("Sending State", true)] SenderState,
            [LogicRuleLevelEnum("Consignment/Order Number", true)] Number,
            [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
            [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
        }

        /// <summary>
        /// Seven members, 0 to 6, each text starting with Yesterdays. YesterdayPalletSkidCount at 6
        /// is its own value, separate from YesterdayPalletCount at 1 and YesterdaySkidCount at 2.
        /// </summary>
        public enum RecurConsignmentCreated
        {
            [LogicRuleLevelEnum("Yesterdays Total Item Count", true)] YesterdayTotalItemCount,
            [LogicRuleLevelEnum("Yesterdays Pallet Count", true)] YesterdayPalletCount,
            [LogicRuleLevelEnum("Yesterdays Skid Count", true)] YesterdaySkidCount,
            [LogicRuleLevelEnum("Yesterdays Carton Count", true)] YesterdayCartonCount,
            [LogicRuleLevelEnum("Yesterdays Total Base Sales", true)] YesterdayTotalBaseSales,
            [LogicRuleLevelEnum("Yesterdays Grand Total Sales", true)] YesterdayGrandTotalSales,
            [LogicRuleLevelEnum("Yesterdays PalletSkid Count", true)] YesterdayPalletSkidCount,
        }

        /// <summary>
        /// A nested class holding only enums, reached as LogicRuleFields.Reports followed by the
        /// enum name. Most of these enums set ExportRuleName explicitly to 0, the same number its
        /// position gives. ReportQuote, ConsignmentLabel and ConsignmentPod have no ExportRuleName,
        /// and in ReportRunsheet it is 1.
        /// </summary>
        public class Reports
        {
            /// <summary>
            /// A single member at 0. Since 0 is also the default of any enum, an unset value of
            /// this type reads as ExportRuleName.
            /// </summary>
            public enum GeneratePodImages
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
            }

            /// <summary>
            /// Same shape as GeneratePodImages, ReportExportImage, ReportExportInvoice,
            /// ReportExportPod, ReportExportScan and ReportExtraCharges: one ExportRuleName member
            /// at 0 with the text Export Rule. They are still separate types, so a value of one
            /// needs a cast before it can be used as another.
            /// </summary>
            public enum ReportConsignment
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
            }

            /// <summary>
            /// Six members. CustomerIdentifier is set to 0 and the rest follow by position to 5.
            /// The first four match BookingRules and ItemTypeFields, and at 4 this enum has
            /// AgentCode where ItemTypeFields has AgentNameClient.
            /// </summary>
            public enum ConsignmentLabel
            {
                [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier = 0,
                [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
                [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
                [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
                [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
                [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
            }

            /// <summary>
            /// Four members, 0 to 3, the same first four as ConsignmentLabel, but with no explicit
            /// value, so the numbers come from order alone.
            /// </summary>
            public enum ConsignmentPod
            {
                [LogicRuleLevelEnum("Customer Identifier", true)] CustomerIdentifier,
                [LogicRuleLevelEnum("Consignment Number", true)] ConsignmentNumber,
                [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
                [LogicRuleLevelEnum("Import Rule Name", true)] ImportRuleName,
            }

            /// <summary>
            /// Ten members: ExportRuleName at 0, then nine manifest members at 1 to 9. These appear
            /// in the same order and with the same texts as in ReportExportManifestLinehaul,
            /// ReportExportManifestRunsheet and ReportExportManifestScans, so each value means the
            /// same field in all four.
            /// </summary>
            public enum ReportExportEquipmentTransaction
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
                [LogicRuleLevelEnum("User Login Name", true)] LoginName,
                [LogicRuleLevelEnum("Manifest Type", true)] ManifestType,
                [LogicRuleLevelEnum("Scan Type", true)] ManifestScanType,
                [LogicRuleLevelEnum("Manifest Scan Location", true)] ManifestScanLocation,
                [LogicRuleLevelEnum("Manifest Scan Dest Location", true)] ManifestScanDestLocation,
                [LogicRuleLevelEnum("Vehicle Title", true)] ManifestVehicleName,
                [LogicRuleLevelEnum("Manifest Title", true)] ManifestTitle,
                [LogicRuleLevelEnum("Users Headport Base", true)] DriversHeadport,
                [LogicRuleLevelEnum("Scan Tag", true)] ManifestScanTag,
            }

            public enum ReportExportImage
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
            }

            public enum ReportExportInvoice
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
            }

            /// <summary>
            /// Sixteen members. The first ten match the other manifest report enums. Customer and
            /// agent members follow at 10 to 15 in the order CustomerNameClient, AgentCode,
            /// AgentNameClient, CustomerCode, unlike ExportManifest, which puts CustomerCode
            /// second.
            /// </summary>
            public enum ReportExportManifestGeneral
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
                [LogicRuleLevelEnum("User Login Name", true)] LoginName,
                [LogicRuleLevelEnum("Manifest Type", true)] ManifestType,
                [LogicRuleLevelEnum("Scan Type", true)] ManifestScanType,
                [LogicRuleLevelEnum("Manifest Scan Location", true)] ManifestScanLocation,
                [LogicRuleLevelEnum("Manifest Scan Dest Location", true)] ManifestScanDestLocation,
                [LogicRuleLevelEnum("Vehicle Title", true)] ManifestVehicleName,
                [LogicRuleLevelEnum("Manifest Title", true)] ManifestTitle,
                [LogicRuleLevelEnum("Users Headport Base", true)] DriversHeadport,
                [LogicRuleLevelEnum("Scan Tag", true)] ManifestScanTag,
                [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
                [LogicRuleLevelEnum("Agent Code", true)] AgentCode,
                [LogicRuleLevelEnum("Agent Name", true)] AgentNameClient,
                [LogicRuleLevelEnum("Customer Code", true)] CustomerCode,
                [LogicRuleLevelEnum("Customer Data Filter Tag", true)] CustomerDataFilterTag,
                [LogicRuleLevelEnum("Agent Data Filter Tag", true)] AgentDataFilterTag,
            }

            /// <summary>
            /// Same ten members, texts and values as ReportExportManifestRunsheet and
            /// ReportExportManifestScans. Nothing links these enums, so a member added to one does
            /// not appear in the others unless each is edited.
            /// </summary>
            public enum ReportExportManifestLinehaul
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
                [LogicRuleLevelEnum("User Login Name", true)] LoginName,
                [LogicRuleLevelEnum("Manifest Type", true)] ManifestType,
                [LogicRuleLevelEnum("Scan Type", true)] ManifestScanType,
                [LogicRuleLevelEnum("Manifest Scan Location", true)] ManifestScanLocation,
                [LogicRuleLevelEnum("Manifest Scan Dest Location", true)] ManifestScanDestLocation,
                [LogicRuleLevelEnum("Vehicle Title", true)] ManifestVehicleName,
                [LogicRuleLevelEnum("Manifest Title", true)] ManifestTitle,
                [LogicRuleLevelEnum("Users Headport Base", true)] DriversHeadport,
                [LogicRuleLevelEnum("Scan Tag", true)] ManifestScanTag,
            }

            public enum ReportExportManifestRunsheet
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
                [LogicRuleLevelEnum("User Login Name", true)] LoginName,
                [LogicRuleLevelEnum("Manifest Type", true)] ManifestType,
                [LogicRuleLevelEnum("Scan Type", true)] ManifestScanType,
                [LogicRuleLevelEnum("Manifest Scan Location", true)] ManifestScanLocation,
                [LogicRuleLevelEnum("Manifest Scan Dest Location", true)] ManifestScanDestLocation,
                [LogicRuleLevelEnum("Vehicle Title", true)] ManifestVehicleName,
                [LogicRuleLevelEnum("Manifest Title", true)] ManifestTitle,
                [LogicRuleLevelEnum("Users Headport Base", true)] DriversHeadport,
                [LogicRuleLevelEnum("Scan Tag", true)] ManifestScanTag,
            }

            public enum ReportExportManifestScans
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
                [LogicRuleLevelEnum("User Login Name", true)] LoginName,
                [LogicRuleLevelEnum("Manifest Type", true)] ManifestType,
                [LogicRuleLevelEnum("Scan Type", true)] ManifestScanType,
                [LogicRuleLevelEnum("Manifest Scan Location", true)] ManifestScanLocation,
                [LogicRuleLevelEnum("Manifest Scan Dest Location", true)] ManifestScanDestLocation,
                [LogicRuleLevelEnum("Vehicle Title", true)] ManifestVehicleName,
                [LogicRuleLevelEnum("Manifest Title", true)] ManifestTitle,
                [LogicRuleLevelEnum("Users Headport Base", true)] DriversHeadport,
                [LogicRuleLevelEnum("Scan Tag", true)] ManifestScanTag,
            }

            public enum ReportExportPod
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
            }

            public enum ReportExportScan
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
            }

            public enum ReportExtraCharges
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
            }

            /// <summary>
            /// Two members, ExportRuleName at 0 and CustomerNameClient at 1, the same as
            /// ReportOrderPickingSlip below.
            /// </summary>
            public enum ReportOrder
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
                [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            }

            public enum ReportOrderPickingSlip
            {
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName = 0,
                [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            }

            /// <summary>
            /// One member, CustomerNameClient, at 0 by position. Here 0 means the customer name
            /// field rather than ExportRuleName as in most report enums, and it is also this enum's
            /// default value.
            /// </summary>
            public enum ReportQuote
            {
                [LogicRuleLevelEnum("Customer Name", true)] CustomerNameClient,
            }

            /// <summary>
            /// DriverName comes first, so it is 0 and ExportRuleName is 1, the reverse of the
            /// report enums that put ExportRuleName at 0. A value of 0 copied from one of those
            /// enums into this type becomes DriverName.
            /// </summary>
            public enum ReportRunsheet
            {
                [LogicRuleLevelEnum("Driver Name", true)] DriverName,
                [LogicRuleLevelEnum("Export Rule", true)] ExportRuleName,
            }
        }
    }
}
