/*
 * Exposes each listed consignment column as text, for code that reads or edits values as strings.
 * Each getter reads the typed value from `entity` and returns an empty string for null, or the
 * Convert.ToString text of the value under the current culture. Each setter reverses this: null or
 * zero-length text writes null, and any other text is parsed with the Convert method for that
 * column's type. Text that cannot be parsed throws before anything is assigned. Reads and writes
 * go straight to `entity`, so a value set here is visible at once through the entity's typed
 * property.
 */
using System;

using EntitySpaces.Interfaces;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	abstract public partial class esConsignment : esEntity
	{
	
		#region Strings Property Names
		
		public sealed partial class esStrings
		{	
			#region Shadow Properties

			/// <summary>
			/// Int64 column. A stored 42 reads as "42" and null reads as "". For a numeric column
			/// an empty result can only mean null.
			/// </summary>
			public System.String SenderIdSuburb
			{
				get
				{
					// A present nullable value is boxed and formatted through
					// Convert.ToString(object), which formats the underlying long. The "null" case
					// never reaches it, because the comparison on the next line runs first.
					System.Nullable<System.Int64> data = entity.SenderIdSuburb;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Only null and "" count as empty. Whitespace such as "  " passes this test
					// and then makes Convert.ToInt64 throw FormatException. So do "1,000" and
					// "12.0". Text above 9223372036854775807 throws OverflowException. In every
					// throwing case the entity property is not assigned.
					if(value == null || value.Length == 0)
						entity.SenderIdSuburb = null;
					else
						entity.SenderIdSuburb = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// String column. The getter returns the stored text unchanged, except that null
			/// becomes "". Writing "" stores null, which then reads back as "".
			/// </summary>
			public System.String ReceiverName
			{
				get
				{
					System.String data = entity.ReceiverName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Zero-length text is turned into null, so this wrapper can never put an empty
					// string into the column. Whitespace-only text such as " " has a non-zero
					// length and is stored as given.
					if(value == null || value.Length == 0)
						entity.ReceiverName = null;
					else
						entity.ReceiverName = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Same pass-through as ReceiverName. No trimming or length check happens here, so
			/// over-long text reaches the entity as written.
			/// </summary>
			public System.String ReceiverAddress
			{
				get
				{
					System.String data = entity.ReceiverAddress;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverAddress = null;
					else
						entity.ReceiverAddress = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Set independently of ReceiverAddress. Clearing one with "" does not touch the other.
			/// </summary>
			public System.String ReceiverAddress2
			{
				get
				{
					System.String data = entity.ReceiverAddress2;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverAddress2 = null;
					else
						entity.ReceiverAddress2 = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Int64 column parsed like SenderIdSuburb. "-7" and " 7 " parse, because Int64 parsing
			/// allows a sign and surrounding spaces. "7L" throws FormatException.
			/// </summary>
			public System.String ReceiverIdSuburb
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ReceiverIdSuburb;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverIdSuburb = null;
					else
						entity.ReceiverIdSuburb = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// String column. Leading and trailing spaces in " ABC " are stored and returned
			/// exactly as written.
			/// </summary>
			public System.String SenderReference
			{
				get
				{
					System.String data = entity.SenderReference;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderReference = null;
					else
						entity.SenderReference = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column with the same empty-to-null rule. A caller that needs to tell "never
			/// set" from "set to nothing" cannot do so through this property.
			/// </summary>
			public System.String ReceiverReference
			{
				get
				{
					System.String data = entity.ReceiverReference;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverReference = null;
					else
						entity.ReceiverReference = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. Line breaks and other characters inside the text pass through
			/// untouched in both directions.
			/// </summary>
			public System.String SpecialInstructions
			{
				get
				{
					System.String data = entity.SpecialInstructions;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.SpecialInstructions = null;
					else
						entity.SpecialInstructions = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column with no validation or normalisation here. Two values that differ only
			/// in letter case or spacing are stored as different strings.
			/// </summary>
			public System.String ConsignmentNumber
			{
				get
				{
					System.String data = entity.ConsignmentNumber;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentNumber = null;
					else
						entity.ConsignmentNumber = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. The text is stored as given and is not computed or checked by this
			/// property.
			/// </summary>
			public System.String ConsignmentCrc
			{
				get
				{
					System.String data = entity.ConsignmentCrc;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCrc = null;
					else
						entity.ConsignmentCrc = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. Any non-empty text is accepted, so values outside whatever set the
			/// rest of the program expects are not rejected here.
			/// </summary>
			public System.String ConsignmentStatus
			{
				get
				{
					System.String data = entity.ConsignmentStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentStatus = null;
					else
						entity.ConsignmentStatus = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column with the same null and empty handling as ConsignmentCrc. Setting one
			/// does not update the other.
			/// </summary>
			public System.String ConsignmentHighLevelCrc
			{
				get
				{
					System.String data = entity.ConsignmentHighLevelCrc;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentHighLevelCrc = null;
					else
						entity.ConsignmentHighLevelCrc = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. Writing "" clears it to null independently of ConsignmentStatus.
			/// </summary>
			public System.String ConsignmentSubStatus
			{
				get
				{
					System.String data = entity.ConsignmentSubStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSubStatus = null;
					else
						entity.ConsignmentSubStatus = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. Values are stored exactly as received, with no trimming or case
			/// change.
			/// </summary>
			public System.String ConsignmentRemoteUniqueId
			{
				get
				{
					System.String data = entity.ConsignmentRemoteUniqueId;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentRemoteUniqueId = null;
					else
						entity.ConsignmentRemoteUniqueId = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. The getter's empty-string substitute means a bound text field shows
			/// blank for null rather than throwing or showing "null".
			/// </summary>
			public System.String CustomerName
			{
				get
				{
					System.String data = entity.CustomerName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerName = null;
					else
						entity.CustomerName = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Int32 column. "2147483648" throws OverflowException here, although the same text
			/// would fit an Int64 column such as HeadportFromIdZone.
			/// </summary>
			public System.String ConsignmentServiceStatus
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ConsignmentServiceStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentServiceStatus = null;
					else
						entity.ConsignmentServiceStatus = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Int64 column. The parse accepts only whole numbers in integer form, so "5.0" throws
			/// FormatException.
			/// </summary>
			public System.String HeadportFromIdZone
			{
				get
				{
					System.Nullable<System.Int64> data = entity.HeadportFromIdZone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.HeadportFromIdZone = null;
					else
						entity.HeadportFromIdZone = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Int64 column with the same parsing as HeadportFromIdZone. Each side is cleared or
			/// set on its own.
			/// </summary>
			public System.String HeadportToIdZone
			{
				get
				{
					System.Nullable<System.Int64> data = entity.HeadportToIdZone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.HeadportToIdZone = null;
					else
						entity.HeadportToIdZone = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Boolean column. The getter yields "True" or "False". The setter accepts those words
			/// in any letter case with surrounding whitespace, so " true " sets true. "1", "0" and
			/// "yes" throw FormatException.
			/// </summary>
			public System.String IsPickupRequest
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.IsPickupRequest;
					// Convert.ToString of a boxed bool gives "True" or "False" regardless of
					// culture, so this text can be written back through the setter.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.IsPickupRequest = null;
					else
						entity.IsPickupRequest = System.Convert.ToBoolean(value);
				}
			}
			
			/// <summary>
			/// Int64 column. Negative text such as "-1" parses and is stored; no range check beyond
			/// Int64's own limits is made.
			/// </summary>
			public System.String ConsignmentCreatedIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ConsignmentCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCreatedIdUser = null;
					else
						entity.ConsignmentCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Int64 column. An empty string clears it to null rather than to 0, so 0 must be
			/// written explicitly as "0".
			/// </summary>
			public System.String SenderIdAddressPoint
			{
				get
				{
					System.Nullable<System.Int64> data = entity.SenderIdAddressPoint;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderIdAddressPoint = null;
					else
						entity.SenderIdAddressPoint = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Int64 column with the same rules as SenderIdAddressPoint.
			/// </summary>
			public System.String ReceiverIdAddressPoint
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ReceiverIdAddressPoint;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverIdAddressPoint = null;
					else
						entity.ReceiverIdAddressPoint = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// DateTime column. The getter formats with the current culture's general date and time
			/// pattern, which has no fraction of a second. Writing the read text back therefore
			/// drops any milliseconds.
			/// </summary>
			public System.String ConsignmentBookingDateTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ConsignmentBookingDateTime;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToDateTime parses with the current culture. Text produced under a
					// day-first culture can throw or give a different date under a month-first
					// culture. On a parse failure the entity property is not assigned.
					if(value == null || value.Length == 0)
						entity.ConsignmentBookingDateTime = null;
					else
						entity.ConsignmentBookingDateTime = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// Boolean column with the same accepted words as IsPickupRequest. An empty string
			/// clears it to null rather than setting false.
			/// </summary>
			public System.String ConsignmentHasHadShortDel
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.ConsignmentHasHadShortDel;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentHasHadShortDel = null;
					else
						entity.ConsignmentHasHadShortDel = System.Convert.ToBoolean(value);
				}
			}
			
			/// <summary>
			/// Boolean column. "False" and null are distinct here: "False" stores false, while ""
			/// stores null.
			/// </summary>
			public System.String ConsignmentHasHadCardLeft
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.ConsignmentHasHadCardLeft;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentHasHadCardLeft = null;
					else
						entity.ConsignmentHasHadCardLeft = System.Convert.ToBoolean(value);
				}
			}
			
			/// <summary>
			/// Int64 column. Leading zeros in "007" are accepted, and the value reads back as "7".
			/// </summary>
			public System.String ConsignmentIdImportRule
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ConsignmentIdImportRule;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentIdImportRule = null;
					else
						entity.ConsignmentIdImportRule = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// DateTime column with the same culture-dependent format and loss of sub-second
			/// precision as ConsignmentBookingDateTime.
			/// </summary>
			public System.String ConsignmentLastMainStatusChange
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ConsignmentLastMainStatusChange;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentLastMainStatusChange = null;
					else
						entity.ConsignmentLastMainStatusChange = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// String column, stored as given. No parsing is applied even if the text looks like a
			/// number or a flag.
			/// </summary>
			public System.String ConsignmentImportForceAssignment
			{
				get
				{
					System.String data = entity.ConsignmentImportForceAssignment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentImportForceAssignment = null;
					else
						entity.ConsignmentImportForceAssignment = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. Writing "" clears the stored text to null.
			/// </summary>
			public System.String ConsignmentSenderContact
			{
				get
				{
					System.String data = entity.ConsignmentSenderContact;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSenderContact = null;
					else
						entity.ConsignmentSenderContact = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. Digits, spaces and symbols are kept exactly as typed, so no number
			/// formatting is applied.
			/// </summary>
			public System.String ConsignmentSenderPhone
			{
				get
				{
					System.String data = entity.ConsignmentSenderPhone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSenderPhone = null;
					else
						entity.ConsignmentSenderPhone = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column, independent of ConsignmentSenderContact.
			/// </summary>
			public System.String ConsignmentReceiverContact
			{
				get
				{
					System.String data = entity.ConsignmentReceiverContact;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentReceiverContact = null;
					else
						entity.ConsignmentReceiverContact = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column, handled like ConsignmentSenderPhone, with no format check.
			/// </summary>
			public System.String ConsignmentReceiverPhone
			{
				get
				{
					System.String data = entity.ConsignmentReceiverPhone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentReceiverPhone = null;
					else
						entity.ConsignmentReceiverPhone = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Int64 column. "1e3" throws FormatException, because integer parsing does not accept
			/// exponents.
			/// </summary>
			public System.String ConsignCustomerIdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ConsignCustomerIdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignCustomerIdClient = null;
					else
						entity.ConsignCustomerIdClient = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Boolean column. Reading null gives "", which is neither "True" nor "False", so
			/// callers must handle three states.
			/// </summary>
			public System.String ConsignmentIsSubconsignment
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.ConsignmentIsSubconsignment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentIsSubconsignment = null;
					else
						entity.ConsignmentIsSubconsignment = System.Convert.ToBoolean(value);
				}
			}
			
			/// <summary>
			/// String column. Text is kept verbatim, including line breaks.
			/// </summary>
			public System.String ConsignmentDangerousGoodsNote
			{
				get
				{
					System.String data = entity.ConsignmentDangerousGoodsNote;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentDangerousGoodsNote = null;
					else
						entity.ConsignmentDangerousGoodsNote = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. Any non-empty text is accepted and is not matched against a list of
			/// units here.
			/// </summary>
			public System.String ConsignmentLengthUnitOfMeasure
			{
				get
				{
					System.String data = entity.ConsignmentLengthUnitOfMeasure;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentLengthUnitOfMeasure = null;
					else
						entity.ConsignmentLengthUnitOfMeasure = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column, separate from SpecialInstructions. Setting one does not copy into the
			/// other.
			/// </summary>
			public System.String PickupSpecialInstructions
			{
				get
				{
					System.String data = entity.PickupSpecialInstructions;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PickupSpecialInstructions = null;
					else
						entity.PickupSpecialInstructions = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column with the usual empty-to-null rule.
			/// </summary>
			public System.String ConsignmentDriverPopupAlert
			{
				get
				{
					System.String data = entity.ConsignmentDriverPopupAlert;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentDriverPopupAlert = null;
					else
						entity.ConsignmentDriverPopupAlert = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column, independent of ConsignmentDriverPopupAlert.
			/// </summary>
			public System.String PickupDriverPopupAlert
			{
				get
				{
					System.String data = entity.PickupDriverPopupAlert;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PickupDriverPopupAlert = null;
					else
						entity.PickupDriverPopupAlert = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Int32 column. "+5" parses to 5 and reads back as "5". Negative values are accepted,
			/// because no range check is made here.
			/// </summary>
			public System.String ConsignmentTotalQty
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ConsignmentTotalQty;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalQty = null;
					else
						entity.ConsignmentTotalQty = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Int32 column. Fractional text such as "12.5" throws FormatException, because the
			/// column holds whole numbers only.
			/// </summary>
			public System.String ConsignmentTotalWeight
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ConsignmentTotalWeight;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalWeight = null;
					else
						entity.ConsignmentTotalWeight = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Decimal column. The stored scale is kept in the text, so 1.50m reads as "1.50"
			/// rather than "1.5".
			/// </summary>
			public System.String ConsignmentTotalCubic
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.ConsignmentTotalCubic;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToDecimal uses the current culture's decimal and group separators.
					// Text written under a culture with a different decimal mark can fail or parse
					// to another value.
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalCubic = null;
					else
						entity.ConsignmentTotalCubic = System.Convert.ToDecimal(value);
				}
			}
			
			/// <summary>
			/// DateTime column with the same culture-sensitive parse and format as
			/// ConsignmentBookingDateTime.
			/// </summary>
			public System.String ConsignExpectedFirstScanDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ConsignExpectedFirstScanDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignExpectedFirstScanDate = null;
					else
						entity.ConsignExpectedFirstScanDate = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// String column. Several references packed into one value are stored as one opaque
			/// string; no splitting happens here.
			/// </summary>
			public System.String ConsignmentOtherReferences
			{
				get
				{
					System.String data = entity.ConsignmentOtherReferences;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentOtherReferences = null;
					else
						entity.ConsignmentOtherReferences = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column, stored verbatim.
			/// </summary>
			public System.String ConsignmentBookingReference
			{
				get
				{
					System.String data = entity.ConsignmentBookingReference;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentBookingReference = null;
					else
						entity.ConsignmentBookingReference = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// DateTime column. A time-only text parses with today's date filled in by DateTime
			/// parsing, so the stored value includes a date.
			/// </summary>
			public System.String ConsignmentPickupBookingTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ConsignmentPickupBookingTime;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPickupBookingTime = null;
					else
						entity.ConsignmentPickupBookingTime = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// String column, independent of ConsignmentBookingReference.
			/// </summary>
			public System.String ConsignmentPickupBookingReference
			{
				get
				{
					System.String data = entity.ConsignmentPickupBookingReference;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPickupBookingReference = null;
					else
						entity.ConsignmentPickupBookingReference = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Int32 column, separate from ConsignmentTotalWeight. Setting one never changes the
			/// other here.
			/// </summary>
			public System.String ConsignmentTotalWeightOverride
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ConsignmentTotalWeightOverride;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalWeightOverride = null;
					else
						entity.ConsignmentTotalWeightOverride = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// String column. No address-format check is made, so any non-empty text is stored.
			/// </summary>
			public System.String ConsignmentSenderEmail
			{
				get
				{
					System.String data = entity.ConsignmentSenderEmail;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentSenderEmail = null;
					else
						entity.ConsignmentSenderEmail = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column, handled like ConsignmentSenderEmail.
			/// </summary>
			public System.String ConsignmentReceiverEmail
			{
				get
				{
					System.String data = entity.ConsignmentReceiverEmail;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentReceiverEmail = null;
					else
						entity.ConsignmentReceiverEmail = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. It is stored as given and is not rebuilt from the weight columns by
			/// this property.
			/// </summary>
			public System.String ConsignmentWeightUomDisplaySummary
			{
				get
				{
					System.String data = entity.ConsignmentWeightUomDisplaySummary;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentWeightUomDisplaySummary = null;
					else
						entity.ConsignmentWeightUomDisplaySummary = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Boolean column with the same "True"/"False" parsing as IsPickupRequest.
			/// </summary>
			public System.String ConsignmentExportCheckReq
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.ConsignmentExportCheckReq;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExportCheckReq = null;
					else
						entity.ConsignmentExportCheckReq = System.Convert.ToBoolean(value);
				}
			}
			
			/// <summary>
			/// Int64 column. It is set independently of ConsignmentBookingDateTime; changing one
			/// does not change the other.
			/// </summary>
			public System.String ConsignmentBookingDateTimeIdTimeZone
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ConsignmentBookingDateTimeIdTimeZone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentBookingDateTimeIdTimeZone = null;
					else
						entity.ConsignmentBookingDateTimeIdTimeZone = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Int64 column, independent of ConsignmentPickupBookingTime.
			/// </summary>
			public System.String ConsignmentPickupBookingTimeIdTimeZone
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ConsignmentPickupBookingTimeIdTimeZone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPickupBookingTimeIdTimeZone = null;
					else
						entity.ConsignmentPickupBookingTimeIdTimeZone = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Int32 column. Any whole number in Int32 range is accepted; no check against a fixed
			/// set of values happens here.
			/// </summary>
			public System.String ConsignmentCreatedType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ConsignmentCreatedType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentCreatedType = null;
					else
						entity.ConsignmentCreatedType = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// DateTime column with current-culture formatting. Round-tripping the text loses
			/// sub-second precision.
			/// </summary>
			public System.String ConsignmentFirstScansCompletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ConsignmentFirstScansCompletedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentFirstScansCompletedDate = null;
					else
						entity.ConsignmentFirstScansCompletedDate = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// DateTime column with the same rules as ConsignmentFirstScansCompletedDate.
			/// </summary>
			public System.String ConsignmentPickupCompleteDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ConsignmentPickupCompleteDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPickupCompleteDate = null;
					else
						entity.ConsignmentPickupCompleteDate = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// DateTime column. It is set on its own, without reference to
			/// ConsignmentDeliveryFirstCompleteType.
			/// </summary>
			public System.String ConsignmentDeliveryFirstCompleteDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ConsignmentDeliveryFirstCompleteDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentDeliveryFirstCompleteDate = null;
					else
						entity.ConsignmentDeliveryFirstCompleteDate = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// String column, stored verbatim.
			/// </summary>
			public System.String ConsignmentDeliveryFirstCompleteType
			{
				get
				{
					System.String data = entity.ConsignmentDeliveryFirstCompleteType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentDeliveryFirstCompleteType = null;
					else
						entity.ConsignmentDeliveryFirstCompleteType = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Int32 column. It can be set even while ConsignmentExportCheckReq is null or false,
			/// because no cross-check is made here.
			/// </summary>
			public System.String ConsignmentExportCheckReqReason
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ConsignmentExportCheckReqReason;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExportCheckReqReason = null;
					else
						entity.ConsignmentExportCheckReqReason = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Int32 column, separate from ConsignmentTotalQty. Both keep their own values.
			/// </summary>
			public System.String ConsignmentTotalQtyOrginal
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ConsignmentTotalQtyOrginal;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalQtyOrginal = null;
					else
						entity.ConsignmentTotalQtyOrginal = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Int32 column with the same parsing as ConsignmentTotalWeight, stored separately from
			/// it.
			/// </summary>
			public System.String ConsignmentTotalWeightOrginal
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ConsignmentTotalWeightOrginal;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalWeightOrginal = null;
					else
						entity.ConsignmentTotalWeightOrginal = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Decimal column with the same scale-preserving, culture-sensitive conversion as
			/// ConsignmentTotalCubic.
			/// </summary>
			public System.String ConsignmentTotalCubicOrginal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.ConsignmentTotalCubicOrginal;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentTotalCubicOrginal = null;
					else
						entity.ConsignmentTotalCubicOrginal = System.Convert.ToDecimal(value);
				}
			}
			
			/// <summary>
			/// String column. It is stored as given and is not derived from other columns by this
			/// property.
			/// </summary>
			public System.String ConsignmentDescDisplaySummary
			{
				get
				{
					System.String data = entity.ConsignmentDescDisplaySummary;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentDescDisplaySummary = null;
					else
						entity.ConsignmentDescDisplaySummary = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// String column. Any non-empty text is accepted.
			/// </summary>
			public System.String ConsignmentServiceType
			{
				get
				{
					System.String data = entity.ConsignmentServiceType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentServiceType = null;
					else
						entity.ConsignmentServiceType = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// DateTime column with current-culture parsing. An unparsable string throws
			/// FormatException, and the entity property is left unassigned.
			/// </summary>
			public System.String ConsignmentPickupArrivalTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ConsignmentPickupArrivalTime;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPickupArrivalTime = null;
					else
						entity.ConsignmentPickupArrivalTime = System.Convert.ToDateTime(value);
				}
			}
			

			#endregion
		}
		#endregion
		
	}
}
