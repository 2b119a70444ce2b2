/*
 * Describes one consignment as a row of a report grid. Each property holds one value and carries a
 * JqGridColumn attribute that names the database field it maps to. The attribute also gives a
 * column title and flags such as Sortable, Sort and OnDemand, or Hidden, IsId and JsonIgnore for
 * the id. Besides the id, eight columns carry a Sort value from 1 to 6 and no OnDemand flag, and
 * every other column but one sets OnDemand = true and has no Sort. The class has no behaviour
 * beyond a constructor that seeds a few values, so its attributes are its whole contract with
 * whatever reads them.
 */
using Newtonsoft.Json;
using DortaNix.Common.Attributes;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance.Report.Dto
{
    /// <summary>
    /// Every value except Id is a string, including dates, quantities, weights, yes/no flags and
    /// times, so the class parses and formats nothing and holds exactly the text it is given.
    /// </summary>
    public class ConsignmentRowDto
    {


        /// <summary>
        /// Seeds Id and four of the strings, leaving every other string property at its default of
        /// null, so code reading a fresh row has to allow null everywhere except Number, Date,
        /// CreatedDate and ReDeliveryDate.
        /// </summary>
        public ConsignmentRowDto()
        {
            // Zero is already the default for a long, so this line only makes the starting id
            // explicit.
            Id = 0;
            Number = string.Empty;
            Date = string.Empty;
            CreatedDate = string.Empty;
            ReDeliveryDate=string.Empty;
        }
        /// <summary>
        /// id
        /// </summary>
        [JqGridColumn(Hidden = true, IsId = true, JsonIgnore = true, DatabaseFieldName = "IdConsignment")]
        public long Id { get; set; }
        /// <summary>
        ///  CNumber
        /// </summary>
        [JqGridColumn(Title = "Consign Number", Sort = 1, DatabaseFieldName = "ConsignmentNumber", Sortable = true)]
        public string Number { get; set; }
        /// <summary>
        ///  CDate
        /// </summary>
        [JqGridColumn(Title = "Date", Sort = 2, DatabaseFieldName = "ConsignmentDate", Sortable = true)]
        public string Date { get; set; }

        /// <summary>
        /// Sits between Date (Sort 2) and SenderName (Sort 3) in the class, yet it has no Sort
        /// value and sets OnDemand like the later optional columns, so its place in the source does
        /// not rank it among the sorted columns.
        /// </summary>
        [JqGridColumn(Title = "ReDelivery Date", OnDemand = true, DatabaseFieldName = "ConsignmentRedeliveryDate", Sortable = true)]
        public string ReDeliveryDate { get; set; }
        /// <summary>
        ///  SName
        /// </summary>
        [JqGridColumn(Title = "Sender Name", Sort = 3, DatabaseFieldName = "SenderName", Sortable = true)]
        public string SenderName { get; set; }
        /// <summary>
        ///  RName
        /// </summary>
        [JqGridColumn(Title = "Receiver Name", Sort = 4, DatabaseFieldName = "ReceiverName", Sortable = true)]
        public string ReceiverName { get; set; }
        /// <summary>
        /// Sort 5 places it between ReceiverName (4) and Status (6), and like the other sorted
        /// columns it sets no OnDemand flag.
        /// </summary>
        [JqGridColumn(Title = "Receiver Suburb", Sort = 5, DatabaseFieldName = "ReceiverSuburb", Sortable = true)]
        public string ReceiverSuburb { get; set; }

        /// <summary>
        ///  Status
        /// </summary>
        [JqGridColumn(Title = "Status", Sort = 6, DatabaseFieldName = "ConsignmentStatus", Sortable = true)]
        public string Status { get; set; }

        /// <summary>
        ///  Qty
        /// </summary>
        [JqGridColumn(Title = "Qty", Sort = 6, DatabaseFieldName = "ConsignmentTotalQty", Sortable = true)]
        public string Qty { get; set; }

        /// <summary>
        ///  Weight
        /// </summary>
        [JqGridColumn(Title = "Weight", Sort = 6, DatabaseFieldName = "ConsignmentTotalWeight", Sortable = true)]
        public string Weight { get; set; }

        /// <summary>
        ///  Sender Address
        /// </summary>
        [JqGridColumn(Title = "Sender Address", DatabaseFieldName = "SenderAddress", Sortable = true, OnDemand = true)]
        public string SenderAddress { get; set; }
        /// <summary>
        /// From here to the end every column sets OnDemand = true and carries no Sort value, apart
        /// from the delivery rating distance column, which omits OnDemand.
        /// </summary>
        [JqGridColumn(Title = "Receiver Address", DatabaseFieldName = "ReceiverAddress", Sortable = true, OnDemand = true)]
        public string ReceiverAddress { get; set; }

        /// <summary>
        /// The receiver's suburb is a sorted column (Sort 5), but the sender's suburb is only
        /// available as an OnDemand one.
        /// </summary>
        [JqGridColumn(Title = "Sender Suburb", DatabaseFieldName = "SenderSuburb", Sortable = true, OnDemand = true)]
        public string SenderSuburb { get; set; }

        /// <summary>
        /// Starts as an empty string from the constructor rather than null, unlike the other
        /// OnDemand columns.
        /// </summary>
        [JqGridColumn(Title = "Created Date", DatabaseFieldName = "ConsignmentCreatedDate", Sortable = true, OnDemand = true)]
        public string CreatedDate { get; set; }
        [JqGridColumn(Title = "Created By", DatabaseFieldName = "CreatedBy", Sortable = true, OnDemand = true)]
        public string CreatedBy { get; set; }
        [JqGridColumn(Title = "Sender Postcode", DatabaseFieldName = "SenderPostcode", Sortable = true, OnDemand = true)]
        public string SenderPostcode { get; set; }
        [JqGridColumn(Title = "Sender State", DatabaseFieldName = "SenderState", Sortable = true, OnDemand = true)]
        public string SenderState { get; set; }
        [JqGridColumn(Title = "Receiver Postcode", DatabaseFieldName = "ReceiverPostcode", Sortable = true, OnDemand = true)]
        public string ReceiverPostcode { get; set; }
        [JqGridColumn(Title = "Receiver State", DatabaseFieldName = "ReceiverState", Sortable = true, OnDemand = true)]
        public string ReceiverState { get; set; }
        /// <summary>
        /// The property is named SenderRef while the attribute maps it to the SenderReference
        /// field; the field name is a plain string, so renaming the property does not change the
        /// mapping.
        /// </summary>
        [JqGridColumn(Title = "Reference Sender", DatabaseFieldName = "SenderReference", Sortable = true, OnDemand = true)]
        public string SenderRef { get; set; }
        [JqGridColumn(Title = "Reference Receiver", DatabaseFieldName = "ReceiverReference", Sortable = true, OnDemand = true)]
        public string ReceiverRef { get; set; }

        [JqGridColumn(Title = "Special Instr", DatabaseFieldName = "SpecialInstructions", Sortable = true, OnDemand = true)]
        public string SpecialInstructions { get; set; }

        /// <summary>
        /// The names cross over here: this CustomerIdentifier property reads the CustomerName
        /// field, while the column titled Customer Name is the next property, mapped to
        /// CustomerClientName.
        /// </summary>
        [JqGridColumn(Title = "Customer Identifier", DatabaseFieldName = "CustomerName", Sortable = true, OnDemand = true)]
        public string CustomerIdentifier { get; set; }
        [JqGridColumn(Title = "Customer Name", DatabaseFieldName = "CustomerClientName", Sortable = true, OnDemand = true)]
        public string CustomerClientName { get; set; }
        [JqGridColumn(Title = "Sending Headport", DatabaseFieldName = "SendingHeadport", Sortable = true, OnDemand = true)]
        public string SendingHeadport { get; set; }
        /// <summary>
        /// Each headport column is paired with a TZ column for the same headport, held as a
        /// separate string.
        /// </summary>
        [JqGridColumn(Title = "Sending Headport TZ", DatabaseFieldName = "SendingHeadportTZ", Sortable = true, OnDemand = true)]
        public string SendingHeadportTZ { get; set; }
        [JqGridColumn(Title = "Receiving Headport", DatabaseFieldName = "ReceivingHeadport", Sortable = true, OnDemand = true)]
        public string ReceivingHeadport { get; set; }
        [JqGridColumn(Title = "Receiving Headport TZ", DatabaseFieldName = "ReceivingHeadportTZ", Sortable = true, OnDemand = true)]
        public string ReceivingHeadportTZ { get; set; }
        /// <summary>
        /// Property and field put the words in different order: SpecialInstructionsPickup maps to
        /// the PickupSpecialInstructions field.
        /// </summary>
        [JqGridColumn(Title = "Special Instr (Pickup)", DatabaseFieldName = "PickupSpecialInstructions", Sortable = true, OnDemand = true)]
        public string SpecialInstructionsPickup { get; set; }
        /// <summary>
        /// OverrideTotalWeight reads the ConsignmentTotalWeightOverride field, which is separate
        /// from the Weight column (ConsignmentTotalWeight) and the original weight column.
        /// </summary>
        [JqGridColumn(Title = "Total Weight Override", DatabaseFieldName = "ConsignmentTotalWeightOverride", Sortable = true, OnDemand = true)]
        public string OverrideTotalWeight { get; set; }
        /// <summary>
        /// DangeriousGoodsNote maps to the ConsignmentDangerousGoodsNote field and is shown under
        /// the title Dangerous Goods.
        /// </summary>
        [JqGridColumn(Title = "Dangerous Goods", DatabaseFieldName = "ConsignmentDangerousGoodsNote", Sortable = true, OnDemand = true)]
        public string DangeriousGoodsNote { get; set; }
        /// <summary>
        /// Both expected-date fields use the Consign prefix rather than Consignment, so a lookup by
        /// field name must match that exact spelling.
        /// </summary>
        [JqGridColumn(Title = "Expected First Scan", DatabaseFieldName = "ConsignExpectedFirstScanDate", Sortable = true, OnDemand = true)]
        public string FirstScanExpected { get; set; }
        [JqGridColumn(Title = "Expected Delivery", DatabaseFieldName = "ConsignExpectedDeliveryDate", Sortable = true, OnDemand = true)]
        public string ConsignExpectedDeliveryDate { get; set; }
        [JqGridColumn(Title = "Booking Time", DatabaseFieldName = "ConsignmentBookingDateTime", Sortable = true, OnDemand = true)]
        public string ConsignmentBookingDateTime { get; set; }
        /// <summary>
        /// The title Pickup Ready Time belongs to the ConsignmentPickupBookingTime field, not to a
        /// field named for readiness.
        /// </summary>
        [JqGridColumn(Title = "Pickup Ready Time", DatabaseFieldName = "ConsignmentPickupBookingTime", Sortable = true, OnDemand = true)]
        public string ConsignmentPickupBookingTime { get; set; }
        /// <summary>
        /// Both Booking Notes columns read fields named BookingReference, so title and field name
        /// differ in wording.
        /// </summary>
        [JqGridColumn(Title = "Booking Notes", DatabaseFieldName = "ConsignmentBookingReference", Sortable = true, OnDemand = true)]
        public string ConsignmentBookingReference { get; set; }
        [JqGridColumn(Title = "Booking Notes (Pickup)", DatabaseFieldName = "ConsignmentPickupBookingReference", Sortable = true, OnDemand = true)]
        public string ConsignmentPickupBookingReference { get; set; }
        [JqGridColumn(Title = "Reference Other", DatabaseFieldName = "ConsignmentOtherReferences", Sortable = true, OnDemand = true)]
        public string ConsignmentOtherReferences { get; set; }
        [JqGridColumn(Title = "Contact Sender Name", DatabaseFieldName = "ConsignmentSenderContact", Sortable = true, OnDemand = true)]
        public string ConsignmentSenderContact { get; set; }
        /// <summary>
        /// The property adds Contact to the name, but the field is ConsignmentSenderPhone; the
        /// receiver phone column follows the same pattern.
        /// </summary>
        [JqGridColumn(Title = "Contact Sender Phone", DatabaseFieldName = "ConsignmentSenderPhone", Sortable = true, OnDemand = true)]
        public string ConsignmentSenderContactPhone { get; set; }
        [JqGridColumn(Title = "Contact Receiver Name", DatabaseFieldName = "ConsignmentReceiverContact", Sortable = true, OnDemand = true)]
        public string ConsignmentReceiverContact { get; set; }
        [JqGridColumn(Title = "Contact Receiver Phone", DatabaseFieldName = "ConsignmentReceiverPhone", Sortable = true, OnDemand = true)]
        public string ConsignmentReceiverContactPhone { get; set; }
        /// <summary>
        /// PickupAssignedTo and DeliveryAssignedTo read the PickupAssigned and DeliveryAssigned
        /// fields, and each has a matching assigned-date column.
        /// </summary>
        [JqGridColumn(Title = "Pickup Assigned", DatabaseFieldName = "PickupAssigned", Sortable = true, OnDemand = true)]
        public string PickupAssignedTo { get; set; }
        [JqGridColumn(Title = "Pickup Assigned Date", DatabaseFieldName = "PickupAssignedDate", Sortable = true, OnDemand = true)]
        public string PickupAssignedDate { get; set; }
        [JqGridColumn(Title = "Delivery Assigned", DatabaseFieldName = "DeliveryAssigned", Sortable = true, OnDemand = true)]
        public string DeliveryAssignedTo { get; set; }
        [JqGridColumn(Title = "Delivery Assigned Date", DatabaseFieldName = "DeliveryAssignedDate", Sortable = true, OnDemand = true)]
        public string DeliveryAssignedDate { get; set; }
        [JqGridColumn(Title = "Import Rule", DatabaseFieldName = "ImportRuleName", Sortable = true, OnDemand = true)]
        public string ConsignmentImportRuleName { get; set; }
        /// <summary>
        /// Titled Pickup Required, it reads the IsPickupRequest field, and the flag arrives here as
        /// text rather than as a bool.
        /// </summary>
        [JqGridColumn(Title = "Pickup Required", DatabaseFieldName = "IsPickupRequest", Sortable = true, OnDemand = true)]
        public string ConsignmentIsPickupRequest { get; set; }
        [JqGridColumn(Title = "Pickup Complete", DatabaseFieldName = "ConsignmentPickupCompleteDate", Sortable = true, OnDemand = true)]
        public string ConsignmentPickupCompleteDate { get; set; }
        [JqGridColumn(Title = "Delivery First Complete", DatabaseFieldName = "ConsignmentDeliveryFirstCompleteDate", Sortable = true, OnDemand = true)]
        public string ConsignmentDeliveryFirstCompleteDate { get; set; }
        [JqGridColumn(Title = "Delivery First Complete Type", DatabaseFieldName = "ConsignmentDeliveryFirstCompleteType", Sortable = true, OnDemand = true)]
        public string ConsignmentDeliveryFirstCompleteType { get; set; }
        /// <summary>
        /// The title Scanned All First Complete goes with the ConsignmentFirstScansCompletedDate
        /// field.
        /// </summary>
        [JqGridColumn(Title = "Scanned All First Complete", DatabaseFieldName = "ConsignmentFirstScansCompletedDate", Sortable = true, OnDemand = true)]
        public string ConsignmentFirstScansCompletedDate { get; set; }
        [JqGridColumn(Title = "Description Summary", DatabaseFieldName = "ConsignmentDescDisplaySummary", Sortable = true, OnDemand = true)]
        public string ConsignmentDescDisplaySummary { get; set; }
        /// <summary>
        /// The three original columns keep the Orginal spelling of their field names, so the
        /// property names and field strings must match it exactly.
        /// </summary>
        [JqGridColumn(Title = "Original Qty", DatabaseFieldName = "ConsignmentTotalQtyOrginal", Sortable = true, OnDemand = true)]
        public string ConsignmentTotalQtyOrginal { get; set; }
        [JqGridColumn(Title = "Original Weight", DatabaseFieldName = "ConsignmentTotalWeightOrginal", Sortable = true, OnDemand = true)]
        public string ConsignmentTotalWeightOrginal { get; set; }
        [JqGridColumn(Title = "Original Cubic", DatabaseFieldName = "ConsignmentTotalCubicOrginal", Sortable = true, OnDemand = true)]
        public string ConsignmentTotalCubicOrginal { get; set; }
        /// <summary>
        /// Current cubic is OnDemand only, whereas current Qty and Weight are fixed columns with
        /// Sort 6.
        /// </summary>
        [JqGridColumn(Title = "Cubic", DatabaseFieldName = "ConsignmentTotalCubic", Sortable = true, OnDemand = true)]
        public string ConsignmentTotalCubic { get; set; }
        [JqGridColumn(Title = "Point to Point", DatabaseFieldName = "ConsignmentIsPointToPoint", Sortable = true, OnDemand = true)]
        public string ConsignmentIsPointToPoint { get; set; }
        /// <summary>
        /// GeneralNote is the short property name for the ConsignmentGeneralNote field.
        /// </summary>
        [JqGridColumn(Title = "General Note", DatabaseFieldName = "ConsignmentGeneralNote", Sortable = true, OnDemand = true)]
        public string GeneralNote { get; set; }
        [JqGridColumn(Title = "Quote Number", DatabaseFieldName = "QuoteNumber", Sortable = true, OnDemand = true)]
        public string QuoteNumber { get; set; }

        /// <summary>
        /// The six rating columns come in distance and time pairs for three cases: customer rating,
        /// agent pickup and agent delivery.
        /// </summary>
        [JqGridColumn(Title = "Distance (Cust Rating)", DatabaseFieldName = "ConsignmentDistanceForRating", Sortable = true, OnDemand = true)]
        public string ConsignmentDistanceForRating { get; set; }
        [JqGridColumn(Title = "Time (Cust Rating)", DatabaseFieldName = "ConsignmentTimeForRating", Sortable = true, OnDemand = true)]
        public string ConsignmentTimeForRating { get; set; }
        [JqGridColumn(Title = "Distance (Pickup Rating)", DatabaseFieldName = "ConsignmentAgentPickupDistanceForRating", Sortable = true, OnDemand = true)]
        public string ConsignmentAgentPickupDistanceForRating { get; set; }
        [JqGridColumn(Title = "Time (Pickup Rating)", DatabaseFieldName = "ConsignmentAgentPickupTimeForRating", Sortable = true, OnDemand = true)]
        public string ConsignmentAgentPickupTimeForRating { get; set; }
        /// <summary>
        /// Unlike the five rating columns around it, this one sets no OnDemand flag.
        /// </summary>
        [JqGridColumn(Title = "Distance (Delivery Rating)", DatabaseFieldName = "ConsignmentAgentDeliveryDistanceForRating", Sortable = true)]
        public string ConsignmentAgentDeliveryDistanceForRating { get; set; }
        [JqGridColumn(Title = "Time (Delivery Rating)", DatabaseFieldName = "ConsignmentAgentDeliveryTimeForRating", Sortable = true, OnDemand = true)]
        public string ConsignmentAgentDeliveryTimeForRating { get; set; }



    }
}
