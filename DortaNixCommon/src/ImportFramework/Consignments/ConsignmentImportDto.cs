/*
 * Holds one consignment while it passes between import sources and the code that checks and saves
 * it. Every text field except DateStringArrived starts as an empty string rather than null.
 * Properties fall into two groups. The imported columns carry ConsignmentImportProperty and
 * sometimes MergePropertyName. The working values carry XmlIgnore and JsonIgnore, so XmlSerializer
 * and Json.NET never read or write them. Each date or time is stored as text, serialised under the
 * plain name, and has a DateTime twin that parses the text through HelperMethods with Culture on
 * every read. Yes/no columns stay as raw text; only IsQuoteOnly has a parsed form here.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.ImportFramework.Consignments
{
    /// <summary>
    /// One consignment as booked or imported (CSV, XML, API, copies and manifests). Each column the
    /// import rules can fill carries ConsignmentImportProperty with its ConsignmentLevel member; the
    /// freight lines are in Rows. Dates and times travel as text (the *String properties) and are
    /// read through the DateTime properties with this consignment's Culture.
    /// </summary>
    public class ConsignmentImportDto
    {
        /// <summary>
        /// This is the fallback the Date getter passes when parsing. It starts as the day the
        /// object is made and afterwards holds the value last assigned to Date. Assigning
        /// DateString never changes it.
        /// </summary>
        private DateTime date = DateTime.Today;
        /// <summary>
        /// Backing text of DateString, which the Date getter parses on every read.
        /// </summary>
        private string dateString;

        /// <summary>
        /// Chains to the main constructor with a null culture. XmlSerializer needs this
        /// parameterless form, so objects built by it read date text with Culture null until it is
        /// set.
        /// </summary>
        public ConsignmentImportDto() : this(null) { }

        public ConsignmentImportDto(TimeCultureDto culture)
        {
            // Culture may be null; date strings are then read in the ISO and day-first forms only.
            Culture = culture;
            // The three lists start empty so callers can add rows, errors and address point ids
            // without creating the lists first.
            Rows = new List<ConsignmentRowImportDto>();
            ValidationErrors = new List<ConsignmentValidationErrors>();
            ConsignmentTaxiStopIdAddressPoint = new List<long>();
            // Every new object counts as an import; any other way of creating a consignment must
            // overwrite this.
            ConsignmentCreatedType = ConsignmentCreatedType.Import;

            // Set on the field, not through DateString, so DateStringArrived stays null until a
            // date text is actually assigned.
            dateString = string.Empty;
            Number = string.Empty;
            UniqueId = string.Empty;
            NewUniqueId = string.Empty;
            Id = string.Empty;
            DortaNixNumber = string.Empty;
            MivorixImportRuleCode = string.Empty;
            CustomerName = string.Empty;
            CustomerIdentifier = string.Empty;
            CustomerCode = string.Empty;
            AutoAssignAgentEmployee = string.Empty;
            PickupRequest = string.Empty;

            SenderName = string.Empty;
            SenderName2 = string.Empty;
            SenderAddress = string.Empty;
            SenderAddress2 = string.Empty;
            SenderSuburb = string.Empty;
            SenderPostcode = string.Empty;
            SenderState = string.Empty;
            SenderEmail = string.Empty;
            SenderReference = string.Empty;
            ConsignmentSenderContact = string.Empty;
            ConsignmentSenderPhone = string.Empty;
            SenderAutoCompleteAddress = string.Empty;
            SenderAutoCompleteAddressUpdateOnly = string.Empty;
            ConsignmentSenderIsResidential = string.Empty;

            ReceiverName = string.Empty;
            ReceiverName2 = string.Empty;
            ReceiverAddress = string.Empty;
            ReceiverAddress2 = string.Empty;
            ReceiverSuburb = string.Empty;
            ReceiverPostcode = string.Empty;
            ReceiverState = string.Empty;
            ReceiverEmail = string.Empty;
            ReceiverReference = string.Empty;
            ConsignmentReceiverContact = string.Empty;
            ConsignmentReceiverPhone = string.Empty;
            ReceiverAutoCompleteAddress = string.Empty;
            ReceiverAutoCompleteAddressUpdateOnly = string.Empty;
            ConsignmentReceiverIsResidential = string.Empty;

            OnforwardName = string.Empty;
            OnforwardAddress1 = string.Empty;
            OnforwardAddress2 = string.Empty;
            OnforwardSuburb = string.Empty;
            OnforwardPostcode = string.Empty;
            OnforwardState = string.Empty;
            OnforwardContactName = string.Empty;
            OnforwardContactPhone = string.Empty;
            OnforwardContactEmail = string.Empty;

            SpecialInstructions = string.Empty;
            ConsignmentPickupSpecialInstructions = string.Empty;
            ConsignmentAuthToLeaveNote = string.Empty;
            ConsignmentLengthUom = string.Empty;
            ConsignmentServiceType = string.Empty;
            ConsignmentOtherReferences = string.Empty;
            ConsignmentOtherReferences2 = string.Empty;
            ConsignmentApiImportTag = string.Empty;
            ConsignmentBookingReference = string.Empty;
            ConsignmentPickupBookingReference = string.Empty;
            ConsignmentOverrideCustomerEmail = string.Empty;
            ConsignmentThirdPartyChargeCode = string.Empty;
            ConsolidationManifestNumber = string.Empty;
            VipConsignment = string.Empty;
            IsPointToPoint = string.Empty;
            IsQuoteOnly = string.Empty;
            SignatureRequired = string.Empty;
            AdditionalServiceList = string.Empty;
            AdditionalServicesRequired = string.Empty;
            PriceOfferedDtoString = string.Empty;

            DangerousGoodsNotes = string.Empty;
            DangerousGoodsUNNumber = string.Empty;
            DangerousGoodsClass = string.Empty;
            DangerousGoodsPackagingGroup = string.Empty;
            DangerousGoodsSubRisk = string.Empty;
            IdDangerousGoodsList = string.Empty;

            // Equipment counts are kept as text and start empty, not zero, so an empty value stays
            // distinct from a sent "0".
            EquipmentType1Count = string.Empty;
            EquipmentType2Count = string.Empty;
            EquipmentType3Count = string.Empty;
            EquipmentType4Count = string.Empty;
            EquipmentType5Count = string.Empty;

            // Every time text starts empty, so a new object's DateTime twins return whatever
            // HelperMethods gives for empty text with the DateTime.MinValue fallback.
            ConsignmentPickupBookingTimeString = string.Empty;
            ConsignmentPickupBookingTimeToString = string.Empty;
            ConsignmentBookingDateTimeString = string.Empty;
            ConsignmentBookingDateTimeToString = string.Empty;
            ConsignmentPickupCloseTimeString = string.Empty;
            ConsignmentDeliveryCloseTimeString = string.Empty;
            ConsignExpectedFirstScanDateString = string.Empty;
            ConsignExpectedDeliveryDateString = string.Empty;
        }

        #region working values (not imported)

        /// <summary>
        /// The DateTime properties read Culture on every access, so changing it later changes how
        /// text that is already stored is parsed.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public TimeCultureDto Culture { get; set; }

        /// <summary>
        /// Filled while the consignment is checked; like the whole of this region, it is left out
        /// of any XML or JSON form of the object.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public List<ConsignmentValidationErrors> ValidationErrors { get; set; }

        /// <summary>
        /// Defaults to 0 when no saved consignment is known.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public long IdConsignment { get; set; }

        /// <summary>
        /// Merge the import into this existing consignment instead of creating one (0 = none).
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public long ForceIdConsignmentMergeTo { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public ConsignmentCreatedType ConsignmentCreatedType { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        [MergePropertyName("ConsignCustomerIdClient")]
        public long CustomerIdClient { get; set; }

        /// <summary>
        /// The three suburb ids default to 0; nothing in this class sets them from the suburb,
        /// postcode or state text.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public long SenderIdSuburb { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public long ReceiverIdSuburb { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public long OnforwardIdSuburb { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        [MergePropertyName("ConsignmentIdDangerousGoods")]
        public long IdDangerousGoods { get; set; }

        /// <summary>
        /// Comma separated dangerous goods ids found for the rows.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        [MergePropertyName("ConsignmentIdDangerousGoodsMulti")]
        public string IdDangerousGoodsList { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public long IdQuote { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        [MergePropertyName("ConsignmentParentIdConsignment")]
        public long TaxiParentIdConsignment { get; set; }

        /// <summary>
        /// A separate count, not tied to ConsignmentTaxiStopIdAddressPoint; nothing in this class
        /// keeps it equal to that list's length.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public int ConsignmentTaxiStopCount { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public List<long> ConsignmentTaxiStopIdAddressPoint { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        [MergePropertyName("ConsignmentIsSubconsignment")]
        public bool ConsignmentIsSubConsignment { get; set; }

        /// <summary>
        /// Held as text rather than as an object, and starts empty like the imported strings.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        [MergePropertyName("ConsignmentPriceOfferedOnCreationDto")]
        public string PriceOfferedDtoString { get; set; }

        /// <summary>
        /// The import rule code sent by Mivorix, used to find the rule when none is given.
        /// </summary>
        public string MivorixImportRuleCode { get; set; }

        #endregion

        #region consignment

        /// <summary>
        /// The id of an existing consignment (text, as sent).
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Unlike Id and NewUniqueId, this key carries a ConsignmentImportProperty, so it is the
        /// one of the three that an import column can fill.
        /// </summary>
        [MergePropertyName("ConsignmentRemoteUniqueId")]
        [ConsignmentImportProperty(ConsignmentLevel.UniqueId)]
        public string UniqueId { get; set; }

        /// <summary>
        /// Replaces UniqueId on the saved consignment when given.
        /// </summary>
        public string NewUniqueId { get; set; }

        [MergePropertyName("ConsignmentNumber")]
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentNumber)]
        public string Number { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.DortaNixNumber)]
        public string DortaNixNumber { get; set; }

        /// <summary>
        /// The consignment date. Reading parses DateString with Culture and falls back to the last
        /// date set; setting it also rewrites DateString as yyyy-MM-dd.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        [MergePropertyName("ConsignmentDate")]
        public DateTime Date
        {
            // Parses dateString with the current Culture on every read and passes this.date as the
            // fallback. Nothing is cached, so two reads can differ if DateString or Culture
            // changed between them.
            get { return HelperMethods.ConvertDateString(dateString, Culture, this.date); }
            set
            {
                this.date = value;
                // Writes the field directly with a fixed yyyy-MM-dd pattern that does not use
                // Culture. It bypasses DateString, so DateStringArrived keeps the text last
                // assigned through DateString.
                this.dateString = value.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// The consignment date as text; setting it also keeps it as DateStringArrived.
        /// </summary>
        [XmlElement("Date")]
        [JsonProperty(PropertyName = "Date")]
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentDate)]
        public string DateString
        {
            get { return dateString; }
            set
            {
                dateString = value;
                // Every assignment overwrites DateStringArrived, so it holds the text of the most
                // recent DateString set, not necessarily the first one.
                DateStringArrived = value;
            }
        }

        /// <summary>
        /// The date text as it was received from the sender or user, before any reformatting.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string DateStringArrived { get; private set; }

        [ConsignmentImportProperty(ConsignmentLevel.CustomerName)]
        public string CustomerName { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.CustomerIdentifier)]
        public string CustomerIdentifier { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.CustomerCode)]
        public string CustomerCode { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.AutoAssignAgentEmployee)]
        public string AutoAssignAgentEmployee { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.PickupRequest)]
        public string PickupRequest { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.SpecialInstructions)]
        public string SpecialInstructions { get; set; }

        [MergePropertyName("PickupSpecialInstructions")]
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentPickupSpecialInstructions)]
        public string ConsignmentPickupSpecialInstructions { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentAuthToLeaveNote)]
        public string ConsignmentAuthToLeaveNote { get; set; }

        [MergePropertyName("ConsignmentLengthUnitOfMeasure")]
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentLengthUom)]
        public string ConsignmentLengthUom { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentServiceType)]
        public string ConsignmentServiceType { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentOtherReferences)]
        public string ConsignmentOtherReferences { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentOtherReferences2)]
        public string ConsignmentOtherReferences2 { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentApiImportTag)]
        public string ConsignmentApiImportTag { get; set; }

        /// <summary>
        /// The import levels differ from the property names here: this reference is filled from
        /// DeliveryBookingNote and the next one from PickupBookingNote.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.DeliveryBookingNote)]
        public string ConsignmentBookingReference { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.PickupBookingNote)]
        public string ConsignmentPickupBookingReference { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentOverrideCustomerEmail)]
        public string ConsignmentOverrideCustomerEmail { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentThirdPartyChargeCode)]
        public string ConsignmentThirdPartyChargeCode { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ManifestNumberConsolidation)]
        public string ConsolidationManifestNumber { get; set; }

        /// <summary>
        /// The decimal overrides default to 0, and nothing here records whether 0 was sent or
        /// simply never set.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentTotalWeightOverride)]
        public decimal ConsignmentTotalWeightOverride { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentBaseCustomerPriceOverride)]
        public decimal ConsignmentBaseCustomerPriceOverride { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.AdditionalServiceHandlingQty)]
        public decimal AdditionalServiceHandlingQty { get; set; }

        /// <summary>
        /// Additional service names, separated by | , ; ~ or new lines.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.AdditionalServiceList)]
        public string AdditionalServiceList { get; set; }

        /// <summary>
        /// Additional service codes, separated by |.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.AdditionalServicesRequired)]
        public string AdditionalServicesRequired { get; set; }

        /// <summary>
        /// "y"/"true" style text; any value starting with y or t sets the flag.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentVip)]
        public string VipConsignment { get; set; }

        /// <summary>
        /// IsPointToPoint, SignatureRequired and the two residential flags stay raw text, like
        /// VipConsignment; only IsQuoteOnly has a parsed twin in this class.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.IsPointToPoint)]
        public string IsPointToPoint { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentSignatureRequired)]
        public string SignatureRequired { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.IsQuoteOnly)]
        public string IsQuoteOnly { get; set; }

        /// <summary>
        /// True when IsQuoteOnly starts with y or t (any case), as the other yes/no columns are read.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsQuoteOnlyValue
        {
            get
            {
                // Null and empty text both give false. "Yes", "TRUE" and "t" give true, while "1",
                // "no" and "false" give false. ToLower follows the current culture.
                return IsQuoteOnly != null && (IsQuoteOnly.ToLower().StartsWith("y") || IsQuoteOnly.ToLower().StartsWith("t"));
            }
        }

        /// <summary>
        /// Counts for the five equipment types are text; a reader must parse them and decide how to
        /// treat empty or non-numeric values.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.EquipmentType1Count)]
        public string EquipmentType1Count { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.EquipmentType2Count)]
        public string EquipmentType2Count { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.EquipmentType3Count)]
        public string EquipmentType3Count { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.EquipmentType4Count)]
        public string EquipmentType4Count { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.EquipmentType5Count)]
        public string EquipmentType5Count { get; set; }

        /// <summary>
        /// The freight lines of this consignment.
        /// </summary>
        public List<ConsignmentRowImportDto> Rows { get; set; }

        #endregion

        #region dates and times

        [XmlIgnore]
        [JsonIgnore]
        public DateTime ConsignmentPickupBookingTime
        {
            // Each read parses the text with Culture and falls back to DateTime.MinValue. Each
            // write formats the value with Culture, so set Culture before writing if the stored
            // text must follow a given locale.
            get { return HelperMethods.ConvertDateTimeString(ConsignmentPickupBookingTimeString, Culture, DateTime.MinValue); }
            set { ConsignmentPickupBookingTimeString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        /// <summary>
        /// XmlElement and JsonProperty publish this text under the name without "String", so
        /// serialised data carries the raw text while the DateTime twin stays hidden.
        /// </summary>
        [XmlElement("ConsignmentPickupBookingTime")]
        [JsonProperty(PropertyName = "ConsignmentPickupBookingTime")]
        [ConsignmentImportProperty(ConsignmentLevel.PickupBookingTime)]
        public string ConsignmentPickupBookingTimeString { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public DateTime ConsignmentPickupBookingTimeTo
        {
            get { return HelperMethods.ConvertDateTimeString(ConsignmentPickupBookingTimeToString, Culture, DateTime.MinValue); }
            set { ConsignmentPickupBookingTimeToString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        /// <summary>
        /// The To value is filled from the ConsignmentPickupBookingTimeCutoff level.
        /// </summary>
        [XmlElement("ConsignmentPickupBookingTimeTo")]
        [JsonProperty(PropertyName = "ConsignmentPickupBookingTimeTo")]
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentPickupBookingTimeCutoff)]
        public string ConsignmentPickupBookingTimeToString { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public DateTime ConsignmentBookingDateTime
        {
            get { return HelperMethods.ConvertDateTimeString(ConsignmentBookingDateTimeString, Culture, DateTime.MinValue); }
            set { ConsignmentBookingDateTimeString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        /// <summary>
        /// This booking time is filled from the DeliveryBookingTime level, and its To twin from
        /// DeliveryBookingTimeCutoff.
        /// </summary>
        [XmlElement("ConsignmentBookingDateTime")]
        [JsonProperty(PropertyName = "ConsignmentBookingDateTime")]
        [ConsignmentImportProperty(ConsignmentLevel.DeliveryBookingTime)]
        public string ConsignmentBookingDateTimeString { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public DateTime ConsignmentBookingDateTimeTo
        {
            get { return HelperMethods.ConvertDateTimeString(ConsignmentBookingDateTimeToString, Culture, DateTime.MinValue); }
            set { ConsignmentBookingDateTimeToString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        [XmlElement("ConsignmentBookingDateTimeTo")]
        [JsonProperty(PropertyName = "ConsignmentBookingDateTimeTo")]
        [ConsignmentImportProperty(ConsignmentLevel.DeliveryBookingTimeCutoff)]
        public string ConsignmentBookingDateTimeToString { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public DateTime ConsignmentPickupCloseTime
        {
            // The two close times parse through ConvertTimeString rather than
            // ConvertDateTimeString. Their setters still format through the same
            // ConvertStringFromDateTime as the others.
            get { return HelperMethods.ConvertTimeString(ConsignmentPickupCloseTimeString, Culture, DateTime.MinValue); }
            set { ConsignmentPickupCloseTimeString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        [XmlElement("ConsignmentPickupCloseTime")]
        [JsonProperty(PropertyName = "ConsignmentPickupCloseTime")]
        [ConsignmentImportProperty(ConsignmentLevel.PickupCloseTime)]
        public string ConsignmentPickupCloseTimeString { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public DateTime ConsignmentDeliveryCloseTime
        {
            get { return HelperMethods.ConvertTimeString(ConsignmentDeliveryCloseTimeString, Culture, DateTime.MinValue); }
            set { ConsignmentDeliveryCloseTimeString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        [XmlElement("ConsignmentDeliveryCloseTime")]
        [JsonProperty(PropertyName = "ConsignmentDeliveryCloseTime")]
        [ConsignmentImportProperty(ConsignmentLevel.DeliveryCloseTime)]
        public string ConsignmentDeliveryCloseTimeString { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public DateTime ConsignExpectedFirstScanDate
        {
            // The expected first scan and delivery dates parse through ConvertDateTimeString, like
            // the booking times.
            get { return HelperMethods.ConvertDateTimeString(ConsignExpectedFirstScanDateString, Culture, DateTime.MinValue); }
            set { ConsignExpectedFirstScanDateString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        [XmlElement("ConsignExpectedFirstScanDate")]
        [JsonProperty(PropertyName = "ConsignExpectedFirstScanDate")]
        [ConsignmentImportProperty(ConsignmentLevel.ConsignExpectedFirstScanDate)]
        public string ConsignExpectedFirstScanDateString { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public DateTime ConsignExpectedDeliveryDate
        {
            get { return HelperMethods.ConvertDateTimeString(ConsignExpectedDeliveryDateString, Culture, DateTime.MinValue); }
            set { ConsignExpectedDeliveryDateString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        [XmlElement("ConsignExpectedDeliveryDate")]
        [JsonProperty(PropertyName = "ConsignExpectedDeliveryDate")]
        [ConsignmentImportProperty(ConsignmentLevel.ConsignExpectedDeliveryDate)]
        public string ConsignExpectedDeliveryDateString { get; set; }

        #endregion

        #region sender

        /// <summary>
        /// Sender text columns. SenderIdSuburb in the working region is the matching id field, and
        /// nothing here derives it from these strings.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.SenderName)]
        public string SenderName { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.SenderName2)]
        public string SenderName2 { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.SenderAddress)]
        public string SenderAddress { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.SenderAddress2)]
        public string SenderAddress2 { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.SenderSuburb)]
        public string SenderSuburb { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.SenderPostcode)]
        public string SenderPostcode { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.SenderState)]
        public string SenderState { get; set; }

        /// <summary>
        /// Among the sender, receiver and onforward columns, only the two email columns carry a
        /// MergePropertyName.
        /// </summary>
        [MergePropertyName("ConsignmentSenderEmail")]
        [ConsignmentImportProperty(ConsignmentLevel.SenderEmail)]
        public string SenderEmail { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.SenderReference)]
        public string SenderReference { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.SenderContact)]
        public string ConsignmentSenderContact { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.SenderPhone)]
        public string ConsignmentSenderPhone { get; set; }

        /// <summary>
        /// SenderAutoCompleteAddressUpdateOnly below has no ConsignmentImportProperty, unlike this
        /// column.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.SenderAutoCompleteAddress)]
        public string SenderAutoCompleteAddress { get; set; }

        /// <summary>
        /// Address detail code whose address point is only updated, not used for the sender.
        /// </summary>
        public string SenderAutoCompleteAddressUpdateOnly { get; set; }

        /// <summary>
        /// Raw yes/no text, left for callers to interpret.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentSenderIsResidential)]
        public string ConsignmentSenderIsResidential { get; set; }

        #endregion

        #region receiver

        /// <summary>
        /// Receiver columns mirror the sender ones one for one, including the update-only
        /// auto-complete field that has no import attribute.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ReceiverName)]
        public string ReceiverName { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ReceiverName2)]
        public string ReceiverName2 { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ReceiverAddress)]
        public string ReceiverAddress { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ReceiverAddress2)]
        public string ReceiverAddress2 { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ReceiverSuburb)]
        public string ReceiverSuburb { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ReceiverPostcode)]
        public string ReceiverPostcode { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ReceiverState)]
        public string ReceiverState { get; set; }

        [MergePropertyName("ConsignmentReceiverEmail")]
        [ConsignmentImportProperty(ConsignmentLevel.ReceiverEmail)]
        public string ReceiverEmail { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ReceiverReference)]
        public string ReceiverReference { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ReceiverContact)]
        public string ConsignmentReceiverContact { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ReceiverPhone)]
        public string ConsignmentReceiverPhone { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ReceiverAutoCompleteAddress)]
        public string ReceiverAutoCompleteAddress { get; set; }

        /// <summary>
        /// Address detail code whose address point is only updated, not used for the receiver.
        /// </summary>
        public string ReceiverAutoCompleteAddressUpdateOnly { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentReceiverIsResidential)]
        public string ConsignmentReceiverIsResidential { get; set; }

        #endregion

        #region onforward

        /// <summary>
        /// Onforward address lines are named Address1 and Address2, where sender and receiver use
        /// Address and Address2. There is no auto-complete column, and OnforwardIdSuburb in the
        /// working region is the matching id field.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.OnforwardName)]
        public string OnforwardName { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.OnforwardAddress1)]
        public string OnforwardAddress1 { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.OnforwardAddress2)]
        public string OnforwardAddress2 { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.OnforwardSuburb)]
        public string OnforwardSuburb { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.OnforwardPostcode)]
        public string OnforwardPostcode { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.OnforwardState)]
        public string OnforwardState { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.OnforwardContactName)]
        public string OnforwardContactName { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.OnforwardContactPhone)]
        public string OnforwardContactPhone { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.OnforwardContactEmail)]
        public string OnforwardContactEmail { get; set; }

        #endregion

        #region dangerous goods

        /// <summary>
        /// Only the notes column carries a MergePropertyName; the UN number, class, packaging group
        /// and sub risk are plain text.
        /// </summary>
        [MergePropertyName("ConsignmentDangerousGoodsNote")]
        [ConsignmentImportProperty(ConsignmentLevel.DangerousGoodsNotes)]
        public string DangerousGoodsNotes { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.DangerousGoodsUNNumber)]
        public string DangerousGoodsUNNumber { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.DangerousGoodsClass)]
        public string DangerousGoodsClass { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.DangerousGoodsPackagingGroup)]
        public string DangerousGoodsPackagingGroup { get; set; }

        /// <summary>
        /// Sub risk is free text like the rest of this group; no value in it is checked by this
        /// class.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.DangerousGoodsSubRisk)]
        public string DangerousGoodsSubRisk { get; set; }

        #endregion
    }
}
