/*
 * Holds one imported order: header fields, location details and its item rows, with every text
 * field starting empty instead of null. Properties tagged with OrderImportProperty are the targets
 * that the adapter fills by OrderLevel key. Dates travel as strings. Each string property carries
 * the serialized name, while a paired DateTime wrapper, ignored by XML and JSON, converts through
 * Culture on every read and write. Culture stays null unless set, as the CSV adapter does for each
 * record.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Common;

namespace DortaNix.Common.ImportFramework.Orders
{
	public class OrderImportDto
	{
        /// <summary>
        /// Fallback for Date when DateStringArrived gives no usable date; the constructor
        /// overwrites this UTC-based default with the local DateTime.Today.
        /// </summary>
        private DateTime date = DateTime.UtcNow.Date;

		public OrderImportDto() : this(null) { }

		/// <summary>
		/// Sets every string to empty and every id to 0, so fields absent from the input read as
		/// empty instead of null. OrderType defaults to SalesOrder and OrderCreatedType to Unknown.
		/// </summary>
		public OrderImportDto(TimeCultureDto culture)
		{
			Culture = culture;
			this.Rows = new List<OrderRowImportDto>();
			Number = string.Empty;
            Date = DateTime.Today;
			IdQuote = 0;

			UniqueId = string.Empty;

			CustomerName = string.Empty;
			CustomerIdentifier = string.Empty;
			CustomerCode = string.Empty;
			CustomerIdClient = 0;

			AutoAssignAgentEmployee = string.Empty;

			NewUniqueId = string.Empty;

			LocationName = string.Empty;
			LocationAddress = string.Empty;
			LocationAddress2 = string.Empty;
			LocationSuburb = string.Empty;
			LocationPostcode = string.Empty;
			LocationState = string.Empty;
			LocationIdSuburb = 0;
			LocationContactName = string.Empty;
			LocationContactEmail = string.Empty;
			LocationContactPhone = string.Empty;

			this.ValidationErrors = new List<OrderValidationErrors>();

			DortaNixNumber = string.Empty;

			ForceIdOrderMergeTo = 0;
			OrderExpectedCompletedDateString = string.Empty;

            OrderType = OrderType.SalesOrder;
			OrderCreatedType = OrderCreatedType.Unknown;

			SrcReference = string.Empty;
			DstReference = string.Empty;
			SpecialInstructions = string.Empty;

			OrderLocationCloseTimeString = string.Empty;

			OrderBookingDateTimeString = string.Empty;
			OrderBookingReference = string.Empty;
		}

		/// <summary>
		/// OrderImportProperty ties this property to an OrderLevel key; the adapter's SetProperty
		/// writes only to properties carrying the matching key.
		/// </summary>
		[OrderImportProperty(OrderLevel.DortaNixNumber)]
		public string DortaNixNumber { get; set; }

		/// <summary>
		/// Members marked XmlIgnore and JsonIgnore are left out of XML and JSON, so they are never
		/// filled from serialized input.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		public long ForceIdOrderMergeTo { get; set; }

		[XmlIgnore]
		[JsonIgnore]
		public DortaNix.Common.Enumerator.OrderType OrderType { get; set; }

		[XmlIgnore]
		[JsonIgnore]
		public DortaNix.Common.Enumerator.OrderCreatedType OrderCreatedType { get; set; }

		[XmlIgnore]
		[JsonIgnore]
		public List<OrderValidationErrors> ValidationErrors { get; set; }

		[XmlIgnore]
		[JsonIgnore]
		public TimeCultureDto Culture { get; set; }

		/// <summary>
		/// Attempt to 'link' this order to an existing one
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		public long IdQuote { get; set; }

		#region order properties

		[ApiRequestDtoHelper("A unique key value that your system will identify with the order. Max length: 200", false)]
		[MergePropertyName("OrderRemoteUniqueId")]
		public string UniqueId { get; set; }

		[ApiRequestDtoHelper("If you require to override your unique key (only valid for 'put' requests). Max length: 200", false)]
		public string NewUniqueId { get; set; }

		[OrderImportProperty(OrderLevel.OrderNumber)]
		[ApiRequestDtoHelper("Order number. Max length: 100", true)]
		[MergePropertyName("OrderNumber")]
		public string Number { get; set; }

		/// <summary>
		/// The value read is computed, not stored. DateStringArrived is converted with Culture,
		/// using the stored date as the fallback, and any result more than five years before today
		/// or more than one year after it becomes today. For example, a string that parses to six
		/// years ago, or to eighteen months ahead, reads back as today. The setter changes only the
		/// fallback, so a parsed DateStringArrived still wins.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
        [MergePropertyName("OrderDate")]
        public DateTime Date
		{
			get
			{
                var dt = HelperMethods.ConvertDateString(DateStringArrived, Culture, this.date);

                if (dt < DateTime.Today.AddYears(-5) || dt > DateTime.Today.AddYears(1))
                {
                    dt = DateTime.Today;
                }

                return dt;
            }

			set { this.date = value; }
		}

		/// <summary>
		/// This is to hold the un-reformatted date string received from sender or user
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		public string DateStringArrived { get; private set; }
			
		[OrderImportProperty(OrderLevel.CustomerName)]
		[ApiRequestDtoHelper("The customer name of this order (can map to your customer name). Max length: 200", false)]
		[MergePropertyName("CustomerName")]
		public string CustomerName { get; set; }

		[OrderImportProperty(OrderLevel.CustomerIdentifier)]
		[ApiRequestDtoHelper("A extra identifier for the orginal customer (can be different to your customer name). Max length: 200", false)]
		public string CustomerIdentifier { get; set; }

		/// <summary>
		/// Used to try and find/identify the customer
		/// </summary>
		[OrderImportProperty(OrderLevel.CustomerCode)]
		[ApiRequestDtoHelper("Used to attempt and link to one of your DortaNix customers. Max length: 20", false)]
		public string CustomerCode { get; set; }

		/// <summary>
		/// Numeric customer link kept out of XML and JSON; it starts at 0 and no import key maps to
		/// it.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		public long CustomerIdClient { get; set; }

		[OrderImportProperty(OrderLevel.LocationName)]
		[ApiRequestDtoHelper("The location name. Max length: 100", true)]
		[MergePropertyName("LocationName")]
		public string LocationName { get; set; }

		[OrderImportProperty(OrderLevel.LocationAddress)]
		[ApiRequestDtoHelper("The location address (line 1). Max length: 100", false)]
		[MergePropertyName("LocationAddress")]
		public string LocationAddress { get; set; }

		[OrderImportProperty(OrderLevel.LocationAddress2)]
		[ApiRequestDtoHelper("The senders address (line 2). Max length: 100", false)]
		[MergePropertyName("LocationAddress2")]
		public string LocationAddress2 { get; set; }

		[OrderImportProperty(OrderLevel.LocationSuburb)]
		[ApiRequestDtoHelper("The location suburb. Note, if suburb does not exist it will return error and the suburb will need to be created. Max length: 60", true)]
		[MergePropertyName("LocationSuburb")]
		public string LocationSuburb { get; set; }

		[OrderImportProperty(OrderLevel.LocationPostcode)]
		[ApiRequestDtoHelper("The location postcode (used with location suburb to find existing suburb). Max length: 20", true)]
		[MergePropertyName("LocationPostcode")]
		public string LocationPostcode { get; set; }

		[OrderImportProperty(OrderLevel.LocationState)]
		[ApiRequestDtoHelper("The location state/province (used with location suburb to find existing suburb). Max length: 30", true)]
		[MergePropertyName("LocationState")]
		public string LocationState { get; set; }

		/// <summary>
		/// Numeric suburb id, kept out of serialization; input arrives through the text suburb,
		/// postcode and state fields.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		[MergePropertyName("LocationIdSuburb")]
		public long LocationIdSuburb { get; set; }

		[OrderImportProperty(OrderLevel.LocationContactName)]
		[ApiRequestDtoHelper("The location contact person. Max length: 30", true)]
		[MergePropertyName("LocationContactName")]
		public string LocationContactName { get; set; }

		[OrderImportProperty(OrderLevel.LocationContactEmail)]
		[ApiRequestDtoHelper("The location contact email. Max length: 30", true)]
		[MergePropertyName("LocationContactEmail")]
		public string LocationContactEmail { get; set; }

		[OrderImportProperty(OrderLevel.LocationContactPhone)]
		[ApiRequestDtoHelper("The location contact phone. Max length: 30", true)]
		[MergePropertyName("LocationContactPhone")]
		public string LocationContactPhone { get; set; }

		/// <summary>
		/// This holds all the Order Rows of data
		/// </summary>
		[ApiRequestDtoHelper("List of the order item rows", true)]
		public List<OrderRowImportDto> Rows { get; set; }
		 
		/// <summary>
		/// DateTime view of OrderExpectedCompletedDateString. Reading parses the string as a date
		/// and time with Culture, with DateTime.MinValue as the default, and writing formats the
		/// value back into the string, so the two never hold separate values.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		[MergePropertyName("OrderExpectedCompletedDate")]
		public DateTime OrderExpectedCompletedDate
		{
			get { return HelperMethods.ConvertDateTimeString(OrderExpectedCompletedDateString, Culture, DateTime.MinValue); }
			set { OrderExpectedCompletedDateString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
		}

		/// <summary>
		/// This string is what XML and JSON carry under the name OrderExpectedCompletedDate, and
		/// what the importer fills through its OrderLevel key.
		/// </summary>
		[XmlElement("OrderExpectedCompletedDate")]
		[JsonProperty(PropertyName = "OrderExpectedCompletedDate")]
		[OrderImportProperty(OrderLevel.OrderExpectedCompletedDate)]
        [ApiRequestDtoHelper("If expected completed date is known, Format: yyyy-MM-dd HH:mm (for UTC) or yyyy-MM-ddTHH:mm+Z (for local Ex: 2016-05-10T10:30+10:00)", false, "OrderExpectedCompletedDate")]
		public string OrderExpectedCompletedDateString { get; set; }

		[OrderImportProperty(OrderLevel.AutoAssignAgentEmployee)]
		public string AutoAssignAgentEmployee { get; set; }

		[OrderImportProperty(OrderLevel.SrcReference)]
		[ApiRequestDtoHelper("Your reference number. Max length: 100", true)]
		[MergePropertyName("SrcReference")]
		public string SrcReference { get; set; }

		[OrderImportProperty(OrderLevel.DstReference)]
		[ApiRequestDtoHelper("Other parites reference number. Max length: 100", true)]
		[MergePropertyName("DstReference")]
		public string DstReference { get; set; }

		[OrderImportProperty(OrderLevel.SpecialInstructions)]
		[ApiRequestDtoHelper("The special instructions for the order. Max length: 500", true)]
		[MergePropertyName("SpecialInstructions")]
		public string SpecialInstructions { get; set; }

		[OrderImportProperty(OrderLevel.OrderBookingReference)]
		[ApiRequestDtoHelper("The booking reference details. Max length: 500", true)]
		[MergePropertyName("OrderBookingReference")]
		public string OrderBookingReference { get; set; }

		#endregion

		#region location properties

		/// <summary>
		/// Same pairing as OrderExpectedCompletedDate, except the string is parsed as a time of day
		/// only, with DateTime.MinValue as the default.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		[MergePropertyName("OrderLocationCloseTime")]
		public DateTime OrderLocationCloseTime
		{
			get { return HelperMethods.ConvertTimeString(OrderLocationCloseTimeString, Culture, DateTime.MinValue); }
			set { OrderLocationCloseTimeString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
		}

		/// <summary>
		/// Serialized as OrderLocationCloseTime, so input and output use the time text, never the
		/// DateTime wrapper.
		/// </summary>
		[XmlElement("OrderLocationCloseTime")]
		[JsonProperty(PropertyName = "OrderLocationCloseTime")]
		[OrderImportProperty(OrderLevel.OrderLocationCloseTime)]
        [ApiRequestDtoHelper("Close time of the location Format: HH:mm (for UTC) or HH:mm+Z (for local Ex: 10:30+10:00)", false, "OrderLocationCloseTime")]
        public string OrderLocationCloseTimeString { get; set; }

		/// <summary>
		/// Booking date and time, paired with OrderBookingDateTimeString the same way; an empty
		/// string goes through the converter with DateTime.MinValue as its default.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		[MergePropertyName("OrderBookingDateTime")]
		public DateTime OrderBookingDateTime
		{
			get { return HelperMethods.ConvertDateTimeString(OrderBookingDateTimeString, Culture, DateTime.MinValue); }
			set { OrderBookingDateTimeString = HelperMethods.ConvertStringFromDateTime(value, Culture); }
		}

		[XmlElement("OrderBookingDateTime")]
		[JsonProperty(PropertyName = "OrderBookingDateTime")]
		[OrderImportProperty(OrderLevel.OrderBookingDateTime)]
        [ApiRequestDtoHelper("Booking time of the order Format: yyyy-MM-dd HH:mm (for UTC) or yyyy-MM-ddTHH:mm+Z (for local Ex: 2016-05-10T10:30+10:00)", false, "OrderBookingDateTime")]
        public string OrderBookingDateTimeString { get; set; }

		#endregion
	}
}
