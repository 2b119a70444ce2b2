/*
 * Describes the Consignment record for the EntitySpaces data layer: 209 columns with their CLR
 * types, ordinals, lengths, precisions, nullability and tagged descriptions, plus the SQL type map
 * and stored procedure names for the single "esDefault" provider map. A static field initializer
 * calls RegisterDelegateesDefault once. That call builds the shared instance returned by Meta(),
 * registers that instance's esDefault method under "esDefault" and runs it at once, so the map is
 * cached before first use. GetProviderMetadata looks a map name up in that dictionary and calls
 * the stored delegate. The constructor, ColumnNames, PropertyNames and the esDefault type map each
 * list all 209 columns in the same order, so adding or renaming a column means changing all four.
 */
using System;
using System.Collections.Generic;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Implements IMetadata on top of esMetadata. The [Serializable] attribute makes instances
	/// serializable with the standard .NET formatters. The static singleton and the static delegate
	/// dictionary are not instance state, so serialization does not carry them along.
	/// </summary>
	[Serializable]
	public class ConsignmentMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance created by RegisterDelegateesDefault during static initialization and
		/// handed out by Meta(). The esDefault delegate stored in mapDelegates is bound to this
		/// instance, so the provider maps cached in this object are the ones every caller of
		/// GetProviderMetadata receives, whichever instance they call it on.
		/// </summary>
		private static ConsignmentMetadata meta;

		/// <summary>
		/// Lookup from map name to builder delegate, read by GetProviderMetadata. After
		/// registration it holds exactly one key, "esDefault". It is static, so every instance
		/// shares it, including instances built with new outside the singleton.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Starts as an empty list and is exposed as the same List instance through MergeFieldList.
		/// Anything one caller adds is seen by every later reader of this object, and by all users
		/// of the singleton. Nothing in this class adds entries to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Fills the base class's column collection with one esColumnMetadata per database column,
		/// in ordinal order 0 to 208. It reads and writes no static state, so
		/// RegisterDelegateesDefault can run it before mapDelegates holds any delegate and before
		/// any provider map exists.
		/// </summary>
		public ConsignmentMetadata()
		{
			
			// A new collection for each instance: the singleton and any separately constructed
			// instance each hold their own 209 column objects, so changing one instance's columns
			// leaves the other's untouched.
			m_columns = new esColumnMetadataCollection();

			// One variable is reused for every column. Each block assigns a new object to c, sets
			// its attributes and then adds it. An attribute line must therefore stay between its
			// own block's constructor call and Add call, or it will change the wrong column.
			esColumnMetadata c;

			// IdConsignment
			c = new esColumnMetadata("IdConsignment", 0, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 0. The ordinals passed to the constructor run from 0 to 208 in the same
			// order as the Add calls. A new column appended at the end would take 209 and needs
			// matching entries in ColumnNames, PropertyNames and the esDefault type map.
			c.PropertyName = "IdConsignment";
			// The only column in the class with IsInPrimaryKey set. The procedure name
			// proc_ConsignmentLoadByPrimaryKey in esDefault pairs with this single-column key.
			c.IsInPrimaryKey = true;
			// Marks the value as generated on insert. It is the only auto-increment column here,
			// and one of five columns that leave IsNullable unset.
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of Int64.MaxValue, 9,223,372,036,854,775,807. Every
			// Int64 column in this class uses 19. Every Int32 column uses 10, the digit count of
			// Int32.MaxValue, 2,147,483,647.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			// IdClient
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 1, an Int64 that esDefault maps to bigint. Unlike IdConsignment, it is
			// explicitly nullable. ConsignCustomerIdClient at ordinal 41 is a second client id of
			// the same type.
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			// The description strings in this constructor are built from tokens such as -name-,
			// -fk-, -enum-, -extra- and -nl-, sometimes followed by free text. They are stored
			// exactly as written, and nothing in this class reads them back.
			c.Description = "-name-Account";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignExpectedDeliveryDate
			c = new esColumnMetadata("ConsignExpectedDeliveryDate", 2, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 2, a DateTime mapped to datetime. Two later columns sit beside it by name:
			// ConsignExpectedDeliveryDateSetViaImport, a nullable bit at ordinal 78, and
			// ConsignExpectedDeliveryDateMin, a nullable datetime at ordinal 177.
			c.PropertyName = "ConsignExpectedDeliveryDate";
			c.Description = "-name-ExpectedDeliveryDate";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDate
			c = new esColumnMetadata("ConsignmentDate", 3, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 3 and one of the five columns that leave IsNullable unset. It is the only
			// DateTime column given a CharacterMaxLength (10), and the only one esDefault maps to
			// the SQL date type instead of datetime.
			c.PropertyName = "ConsignmentDate";
			c.CharacterMaxLength = 10;
			// The only description in the class that carries an -extra- token.
			c.Description = "-name-Date -extra-[date]";
			m_columns.Add(c);

			// ConsignmentCreatedDate
			c = new esColumnMetadata("ConsignmentCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 4, another column with IsNullable unset. Like every DateTime column here, it
			// sets neither a length nor a NumericPrecision.
			c.PropertyName = "ConsignmentCreatedDate";
			c.Description = "-name-CreatedDate";
			m_columns.Add(c);

			// ConsignmentCreatedBy
			c = new esColumnMetadata("ConsignmentCreatedBy", 5, typeof(System.String), esSystemType.String);

			// Ordinal 5, text of up to 100 characters with IsNullable unset. Its token
			// -name-CreatedBy also appears on ConsignmentCreatedIdUser at ordinal 28, which stores
			// an Int64 user id rather than text, so two columns share that token.
			c.PropertyName = "ConsignmentCreatedBy";
			c.CharacterMaxLength = 100;
			c.Description = "-name-CreatedBy";
			m_columns.Add(c);

			// SenderName
			c = new esColumnMetadata("SenderName", 6, typeof(System.String), esSystemType.String);

			// Ordinal 6. This sender block (name, two address lines, suburb id at ordinals 6 to 9)
			// has the same shape as the receiver block at 10 to 13 and the onforward block at 165
			// to 171. All of their name and address text parts allow 100 characters.
			c.PropertyName = "SenderName";
			c.CharacterMaxLength = 100;
			c.Description = "-name-SenderName";
			c.IsNullable = true;
			m_columns.Add(c);

			// SenderAddress
			c = new esColumnMetadata("SenderAddress", 7, typeof(System.String), esSystemType.String);

			// Ordinal 7. The property keeps the plain name SenderAddress, while its token is
			// -name-SenderAddress1, which pairs it with SenderAddress2 at ordinal 8.
			c.PropertyName = "SenderAddress";
			c.CharacterMaxLength = 100;
			c.Description = "-name-SenderAddress1";
			c.IsNullable = true;
			m_columns.Add(c);

			// SenderAddress2
			c = new esColumnMetadata("SenderAddress2", 8, typeof(System.String), esSystemType.String);

			// Ordinal 8, with the same 100-character limit and nullability as the first address
			// line.
			c.PropertyName = "SenderAddress2";
			c.CharacterMaxLength = 100;
			c.Description = "-name-SenderAddress2";
			c.IsNullable = true;
			m_columns.Add(c);

			// SenderIdSuburb
			c = new esColumnMetadata("SenderIdSuburb", 9, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 9, an Int64 id whose -fk- token names the table and column Suburbs.Suburb.
			// ReceiverIdSuburb at ordinal 13 names the same target. OnforwardIdSuburb at ordinal
			// 171 has the same type but records no -fk- token at all.
			c.PropertyName = "SenderIdSuburb";
			c.NumericPrecision = 19;
			c.Description = "-fk-Suburbs.Suburb -name-SenderSuburb";
			c.IsNullable = true;
			m_columns.Add(c);

			// ReceiverName
			c = new esColumnMetadata("ReceiverName", 10, typeof(System.String), esSystemType.String);

			// Ordinal 10, opening the receiver block, which repeats the sender layout column for
			// column.
			c.PropertyName = "ReceiverName";
			c.CharacterMaxLength = 100;
			c.Description = "-name-ReceiverName";
			c.IsNullable = true;
			m_columns.Add(c);

			// ReceiverAddress
			c = new esColumnMetadata("ReceiverAddress", 11, typeof(System.String), esSystemType.String);

			// Ordinal 11. It follows the same naming as SenderAddress: the property has no "1"
			// suffix, but the token reads -name-ReceiverAddress1.
			c.PropertyName = "ReceiverAddress";
			c.CharacterMaxLength = 100;
			c.Description = "-name-ReceiverAddress1";
			c.IsNullable = true;
			m_columns.Add(c);

			// ReceiverAddress2
			c = new esColumnMetadata("ReceiverAddress2", 12, typeof(System.String), esSystemType.String);

			// Ordinal 12, the second receiver address line, also 100 characters.
			c.PropertyName = "ReceiverAddress2";
			c.CharacterMaxLength = 100;
			c.Description = "-name-ReceiverAddress2";
			c.IsNullable = true;
			m_columns.Add(c);

			// ReceiverIdSuburb
			c = new esColumnMetadata("ReceiverIdSuburb", 13, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 13, the receiver counterpart of SenderIdSuburb, with the identical
			// -fk-Suburbs.Suburb target.
			c.PropertyName = "ReceiverIdSuburb";
			c.NumericPrecision = 19;
			c.Description = "-fk-Suburbs.Suburb -name-ReceiverSuburb";
			c.IsNullable = true;
			m_columns.Add(c);

			// SenderReference
			c = new esColumnMetadata("SenderReference", 14, typeof(System.String), esSystemType.String);

			// Ordinal 14. The sender and receiver reference columns each allow 100 characters.
			// ConsignmentOtherReferences (ordinal 52) and ConsignmentOtherReferences2 (ordinal
			// 120) allow 500 each.
			c.PropertyName = "SenderReference";
			c.CharacterMaxLength = 100;
			c.Description = "-name-SenderRef";
			c.IsNullable = true;
			m_columns.Add(c);

			// ReceiverReference
			c = new esColumnMetadata("ReceiverReference", 15, typeof(System.String), esSystemType.String);

			// Ordinal 15, the receiver's reference, with the same limit as the sender's.
			c.PropertyName = "ReceiverReference";
			c.CharacterMaxLength = 100;
			c.Description = "-name-ReceiverRef";
			c.IsNullable = true;
			m_columns.Add(c);

			// SpecialInstructions
			c = new esColumnMetadata("SpecialInstructions", 16, typeof(System.String), esSystemType.String);

			// Ordinal 16, up to 500 characters. Its token -name-SpecInstrDelivery pairs it with
			// PickupSpecialInstructions at ordinal 45, which has the same limit and carries
			// -name-SpecInstrPickup.
			c.PropertyName = "SpecialInstructions";
			c.CharacterMaxLength = 500;
			c.Description = "-name-SpecInstrDelivery";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentNumber
			c = new esColumnMetadata("ConsignmentNumber", 17, typeof(System.String), esSystemType.String);

			// Ordinal 17, the last of the five columns with IsNullable unset. It is stored as text
			// of up to 100 characters, not as a number type, so comparisons and sorting on it
			// follow string rules.
			c.PropertyName = "ConsignmentNumber";
			c.CharacterMaxLength = 100;
			c.Description = "-name-Number";
			m_columns.Add(c);

			// ConsignmentCrc
			c = new esColumnMetadata("ConsignmentCrc", 18, typeof(System.String), esSystemType.String);

			// Ordinal 18, a 50-character string whose description is only -nl-.
			// ConsignmentHighLevelCrc (ordinal 20) and ConsignmentBiCrc (ordinal 129) share the
			// same type and length.
			c.PropertyName = "ConsignmentCrc";
			c.CharacterMaxLength = 50;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatus
			c = new esColumnMetadata("ConsignmentStatus", 19, typeof(System.String), esSystemType.String);

			// Ordinal 19. It is stored as text of up to 50 characters (varchar in esDefault), even
			// though its description carries an -enum- token. ConsignmentServiceStatus at ordinal
			// 24 also carries -enum- but is an Int32, so code moving values in and out of these
			// two columns must convert them differently.
			c.PropertyName = "ConsignmentStatus";
			c.CharacterMaxLength = 50;
			c.Description = "-name-Status -enum-ConsignmentStatus";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentHighLevelCrc
			c = new esColumnMetadata("ConsignmentHighLevelCrc", 20, typeof(System.String), esSystemType.String);

			// Ordinal 20, the second of the three CRC-named strings.
			c.PropertyName = "ConsignmentHighLevelCrc";
			c.CharacterMaxLength = 50;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSubStatus
			c = new esColumnMetadata("ConsignmentSubStatus", 21, typeof(System.String), esSystemType.String);

			// Ordinal 21, stored the same way as ConsignmentStatus: a 50-character string with an
			// -enum- token.
			c.PropertyName = "ConsignmentSubStatus";
			c.CharacterMaxLength = 50;
			c.Description = "-name-SubStatus -enum-ConsignmentSubStatus";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentRemoteUniqueId
			c = new esColumnMetadata("ConsignmentRemoteUniqueId", 22, typeof(System.String), esSystemType.String);

			// Ordinal 22, up to 200 characters, twice the 100-character limit used by the name and
			// address columns.
			c.PropertyName = "ConsignmentRemoteUniqueId";
			c.CharacterMaxLength = 200;
			c.Description = "-name-RemoteUniqueId";
			c.IsNullable = true;
			m_columns.Add(c);

			// CustomerName
			c = new esColumnMetadata("CustomerName", 23, typeof(System.String), esSystemType.String);

			// Ordinal 23, up to 200 characters, with the token -name-CustomerIdentifier. The
			// customer link by id is the separate Int64 ConsignCustomerIdClient at ordinal 41.
			c.PropertyName = "CustomerName";
			c.CharacterMaxLength = 200;
			c.Description = "-name-CustomerIdentifier";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentServiceStatus
			c = new esColumnMetadata("ConsignmentServiceStatus", 24, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 24, the first Int32 column, mapped to int in esDefault with precision 10.
			c.PropertyName = "ConsignmentServiceStatus";
			c.NumericPrecision = 10;
			c.Description = "-name-ServiceStatus -enum-ConsignmentServiceStatus";
			c.IsNullable = true;
			m_columns.Add(c);

			// HeadportFromIdZone
			c = new esColumnMetadata("HeadportFromIdZone", 25, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 25. Both headport columns (25 and 26) are nullable Int64 ids whose -fk-
			// token names Zone.ZoneTitle. The zone columns at 114 to 116 and 130 to 134 hold zone
			// names as text instead.
			c.PropertyName = "HeadportFromIdZone";
			c.NumericPrecision = 19;
			c.Description = "-name-SendingHeadport -fk-Zone.ZoneTitle";
			c.IsNullable = true;
			m_columns.Add(c);

			// HeadportToIdZone
			c = new esColumnMetadata("HeadportToIdZone", 26, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 26, the receiving counterpart, with the same -fk- target.
			c.PropertyName = "HeadportToIdZone";
			c.NumericPrecision = 19;
			c.Description = "-name-ReceivingHeadport -fk-Zone.ZoneTitle";
			c.IsNullable = true;
			m_columns.Add(c);

			// IsPickupRequest
			c = new esColumnMetadata("IsPickupRequest", 27, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 27, the first Boolean column, mapped to bit in esDefault. Because it is
			// nullable, it can hold null as a third state beside true and false, and every later
			// Boolean column here is nullable too.
			c.PropertyName = "IsPickupRequest";
			c.Description = "-name-IsPickup";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCreatedIdUser
			c = new esColumnMetadata("ConsignmentCreatedIdUser", 28, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 28, an Int64 user id whose -fk- token points at User.UserFirstName.
			c.PropertyName = "ConsignmentCreatedIdUser";
			c.NumericPrecision = 19;
			c.Description = "-name-CreatedBy -fk-User.UserFirstName";
			c.IsNullable = true;
			m_columns.Add(c);

			// SenderIdAddressPoint
			c = new esColumnMetadata("SenderIdAddressPoint", 29, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 29. Its description has the same shape as ReceiverIdAddressPoint's at
			// ordinal 30, including the two spaces before -fk- and the -AddressPoint suffix after
			// the target, so any code splitting these strings meets that exact text.
			c.PropertyName = "SenderIdAddressPoint";
			c.NumericPrecision = 19;
			c.Description = "-name-SenderAddressPoint  -fk-AddressPoint.AddressPointName-AddressPoint";
			c.IsNullable = true;
			m_columns.Add(c);

			// ReceiverIdAddressPoint
			c = new esColumnMetadata("ReceiverIdAddressPoint", 30, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 30, the receiver counterpart of SenderIdAddressPoint.
			c.PropertyName = "ReceiverIdAddressPoint";
			c.NumericPrecision = 19;
			c.Description = "-name-ReceiverAddressPoint  -fk-AddressPoint.AddressPointName-AddressPoint";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentBookingDateTime
			c = new esColumnMetadata("ConsignmentBookingDateTime", 31, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 31. By name it belongs with ConsignmentBookingDateTimeIdTimeZone at 61 and
			// ConsignmentBookingDateTimeTo at 186, so one delivery booking window spans three
			// columns at far-apart ordinals.
			c.PropertyName = "ConsignmentBookingDateTime";
			c.Description = "-name-DeliveryBookingDate";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentHasHadShortDel
			c = new esColumnMetadata("ConsignmentHasHadShortDel", 32, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 32, a nullable bit.
			c.PropertyName = "ConsignmentHasHadShortDel";
			c.Description = "-name-BeenShortDel";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentHasHadCardLeft
			c = new esColumnMetadata("ConsignmentHasHadCardLeft", 33, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 33, a nullable bit like the one before it.
			c.PropertyName = "ConsignmentHasHadCardLeft";
			c.Description = "-name-CardBeenLeft";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentIdImportRule
			c = new esColumnMetadata("ConsignmentIdImportRule", 34, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 34, an Int64 whose -fk- token names ImportRule.ImportRuleName.
			c.PropertyName = "ConsignmentIdImportRule";
			c.NumericPrecision = 19;
			c.Description = "-name-ImportRule -fk-ImportRule.ImportRuleName";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentLastMainStatusChange
			c = new esColumnMetadata("ConsignmentLastMainStatusChange", 35, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 35, a DateTime whose description is only -nl-, as with the CRC strings, the
			// ETA dates at 80 and 81 and several other columns.
			c.PropertyName = "ConsignmentLastMainStatusChange";
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentImportForceAssignment
			c = new esColumnMetadata("ConsignmentImportForceAssignment", 36, typeof(System.String), esSystemType.String);

			// Ordinal 36, stored as a string of up to 100 characters.
			c.PropertyName = "ConsignmentImportForceAssignment";
			c.CharacterMaxLength = 100;
			c.Description = "-name-ForceAssignmentOnImport";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSenderContact
			c = new esColumnMetadata("ConsignmentSenderContact", 37, typeof(System.String), esSystemType.String);

			// Ordinal 37. Contact names allow 100 characters and phone numbers 50.
			// OnforwardContactName and OnforwardContactPhone at 168 and 169 repeat that split.
			c.PropertyName = "ConsignmentSenderContact";
			c.CharacterMaxLength = 100;
			c.Description = "-name-SenderContactName";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSenderPhone
			c = new esColumnMetadata("ConsignmentSenderPhone", 38, typeof(System.String), esSystemType.String);

			// Ordinal 38, a 50-character phone field.
			c.PropertyName = "ConsignmentSenderPhone";
			c.CharacterMaxLength = 50;
			c.Description = "-name-SenderPhone";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentReceiverContact
			c = new esColumnMetadata("ConsignmentReceiverContact", 39, typeof(System.String), esSystemType.String);

			// Ordinal 39, the receiver contact name, 100 characters.
			c.PropertyName = "ConsignmentReceiverContact";
			c.CharacterMaxLength = 100;
			c.Description = "-name-ReceiverContactName";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentReceiverPhone
			c = new esColumnMetadata("ConsignmentReceiverPhone", 40, typeof(System.String), esSystemType.String);

			// Ordinal 40, the receiver phone, 50 characters.
			c.PropertyName = "ConsignmentReceiverPhone";
			c.CharacterMaxLength = 50;
			c.Description = "-name-ReceiverPhone";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignCustomerIdClient
			c = new esColumnMetadata("ConsignCustomerIdClient", 41, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 41, a second client id beside IdClient at ordinal 1. Its -fk- token names
			// Client.ClientName.
			c.PropertyName = "ConsignCustomerIdClient";
			c.NumericPrecision = 19;
			c.Description = "-name-Customer -fk-Client.ClientName";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentIsSubconsignment
			c = new esColumnMetadata("ConsignmentIsSubconsignment", 42, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 42, a nullable bit. Its description is joined from two string literals with
			// +. The compiler folds them into one constant, so the stored text contains no line
			// break.
			c.PropertyName = "ConsignmentIsSubconsignment";
			c.Description = "-name-IsSubConsignment This is used when mobile device creates a basic consignment" +
    " and it is required to be verified and trasnferred into valid consignment";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDangerousGoodsNote
			c = new esColumnMetadata("ConsignmentDangerousGoodsNote", 43, typeof(System.String), esSystemType.String);

			// Ordinal 43, free text of up to 200 characters. The id forms of dangerous goods are
			// ConsignmentIdDangerousGoods (Int64, ordinal 102) and
			// ConsignmentIdDangerousGoodsMulti (a 200-character string, ordinal 103).
			c.PropertyName = "ConsignmentDangerousGoodsNote";
			c.CharacterMaxLength = 200;
			c.Description = "-name-DangerousGoods";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentLengthUnitOfMeasure
			c = new esColumnMetadata("ConsignmentLengthUnitOfMeasure", 44, typeof(System.String), esSystemType.String);

			// Ordinal 44, limited to 10 characters. The weight unit at ordinal 59 allows 50.
			c.PropertyName = "ConsignmentLengthUnitOfMeasure";
			c.CharacterMaxLength = 10;
			c.Description = "-name-LengthUOM";
			c.IsNullable = true;
			m_columns.Add(c);

			// PickupSpecialInstructions
			c = new esColumnMetadata("PickupSpecialInstructions", 45, typeof(System.String), esSystemType.String);

			// Ordinal 45, the pickup counterpart of SpecialInstructions, 500 characters.
			c.PropertyName = "PickupSpecialInstructions";
			c.CharacterMaxLength = 500;
			c.Description = "-name-SpecInstrPickup";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDriverPopupAlert
			c = new esColumnMetadata("ConsignmentDriverPopupAlert", 46, typeof(System.String), esSystemType.String);

			// Ordinal 46. This column and PickupDriverPopupAlert at 47 are the only columns in the
			// class limited to 255 characters.
			c.PropertyName = "ConsignmentDriverPopupAlert";
			c.CharacterMaxLength = 255;
			c.Description = "-name-DeliveryMobilePopupAlert";
			c.IsNullable = true;
			m_columns.Add(c);

			// PickupDriverPopupAlert
			c = new esColumnMetadata("PickupDriverPopupAlert", 47, typeof(System.String), esSystemType.String);

			// Ordinal 47, the pickup popup alert.
			c.PropertyName = "PickupDriverPopupAlert";
			c.CharacterMaxLength = 255;
			c.Description = "-name-PickupMobilePopupAlert";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalQty
			c = new esColumnMetadata("ConsignmentTotalQty", 48, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 48, an Int32 count. A decimal quantity is kept separately in
			// ConsignmentTotalQtyDecimal at ordinal 110, so a fractional quantity such as 2.5 fits
			// only there. Copying it into this column needs an explicit conversion that drops the
			// fraction.
			c.PropertyName = "ConsignmentTotalQty";
			c.NumericPrecision = 10;
			c.Description = "-name-TotalQty";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalWeight
			c = new esColumnMetadata("ConsignmentTotalWeight", 49, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 49, a whole-number Int32. ConsignmentTotalWeightOverride (56),
			// ConsignmentTotalWeightOrginal (70) and ConsignmentTotalWeightCustCharge (109) are
			// Int32 too, while ConsignmentTotalWeightPreCheckWeightCube (137) is Decimal.
			c.PropertyName = "ConsignmentTotalWeight";
			c.NumericPrecision = 10;
			c.Description = "-name-TotalWeight";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalCubic
			c = new esColumnMetadata("ConsignmentTotalCubic", 50, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 50, a Decimal mapped to money in esDefault with precision 19. Every Decimal
			// column in the class uses that same precision and that same SQL type.
			c.PropertyName = "ConsignmentTotalCubic";
			c.NumericPrecision = 19;
			c.Description = "-name-TotalCubic";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignExpectedFirstScanDate
			c = new esColumnMetadata("ConsignExpectedFirstScanDate", 51, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 51. Its import flag by name is ConsignExpectedFirstScanDateSetViaImport at
			// ordinal 79, and ConsignmentFirstScansCompletedDate at 64 is a separate datetime.
			c.PropertyName = "ConsignExpectedFirstScanDate";
			c.Description = "-name-Expected1stScanDate";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentOtherReferences
			c = new esColumnMetadata("ConsignmentOtherReferences", 52, typeof(System.String), esSystemType.String);

			// Ordinal 52, 500 characters.
			c.PropertyName = "ConsignmentOtherReferences";
			c.CharacterMaxLength = 500;
			c.Description = "-name-OtherReferences";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentBookingReference
			c = new esColumnMetadata("ConsignmentBookingReference", 53, typeof(System.String), esSystemType.String);

			// Ordinal 53. The delivery booking reference here and the pickup booking reference at
			// 55 both allow 500 characters.
			c.PropertyName = "ConsignmentBookingReference";
			c.CharacterMaxLength = 500;
			c.Description = "-name-DeliveryBookingRef";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPickupBookingTime
			c = new esColumnMetadata("ConsignmentPickupBookingTime", 54, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 54, the pickup counterpart of ConsignmentBookingDateTime. By name,
			// ConsignmentPickupBookingTimeIdTimeZone (62) and ConsignmentPickupBookingTimeTo (185)
			// complete its window.
			c.PropertyName = "ConsignmentPickupBookingTime";
			c.Description = "-name-PickupBookingDate";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPickupBookingReference
			c = new esColumnMetadata("ConsignmentPickupBookingReference", 55, typeof(System.String), esSystemType.String);

			// Ordinal 55, the pickup booking reference.
			c.PropertyName = "ConsignmentPickupBookingReference";
			c.CharacterMaxLength = 500;
			c.Description = "-name-PickupBookingRef";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalWeightOverride
			c = new esColumnMetadata("ConsignmentTotalWeightOverride", 56, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 56, an Int32 like the weight it is named after, so an override cannot hold a
			// fractional weight either.
			c.PropertyName = "ConsignmentTotalWeightOverride";
			c.NumericPrecision = 10;
			c.Description = "-name-TotalWeightOverride";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSenderEmail
			c = new esColumnMetadata("ConsignmentSenderEmail", 57, typeof(System.String), esSystemType.String);

			// Ordinal 57. Sender and receiver emails allow 500 characters, OnforwardContactEmail
			// (170) allows 100 and ConsignmentOverrideCustomerEmail (205) allows 200.
			c.PropertyName = "ConsignmentSenderEmail";
			c.CharacterMaxLength = 500;
			c.Description = "-name-SenderEmail";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentReceiverEmail
			c = new esColumnMetadata("ConsignmentReceiverEmail", 58, typeof(System.String), esSystemType.String);

			// Ordinal 58, the receiver email, 500 characters.
			c.PropertyName = "ConsignmentReceiverEmail";
			c.CharacterMaxLength = 500;
			c.Description = "-name-ReceiverEmail";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentWeightUomDisplaySummary
			c = new esColumnMetadata("ConsignmentWeightUomDisplaySummary", 59, typeof(System.String), esSystemType.String);

			// Ordinal 59, a 50-character string.
			c.PropertyName = "ConsignmentWeightUomDisplaySummary";
			c.CharacterMaxLength = 50;
			c.Description = "-name-WeightUOM";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentExportCheckReq
			c = new esColumnMetadata("ConsignmentExportCheckReq", 60, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 60, a nullable bit. Columns tied to it by name are spread across the layout:
			// Int32 reasons at 68, 163 and 164, a datetime at 75, a trigger string at 105 and
			// Int64 user ids at 187 to 189.
			c.PropertyName = "ConsignmentExportCheckReq";
			c.Description = "-name-ExportCheckReq -nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentBookingDateTimeIdTimeZone
			c = new esColumnMetadata("ConsignmentBookingDateTimeIdTimeZone", 61, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 61. Both time-zone ids (61 and 62) are Int64 values whose -fk- token names
			// TimeZone.TimeZone.
			c.PropertyName = "ConsignmentBookingDateTimeIdTimeZone";
			c.NumericPrecision = 19;
			c.Description = "-name-DeliveryBookingDateTimeZone -fk-TimeZone.TimeZone";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPickupBookingTimeIdTimeZone
			c = new esColumnMetadata("ConsignmentPickupBookingTimeIdTimeZone", 62, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 62, the pickup booking's time-zone id.
			c.PropertyName = "ConsignmentPickupBookingTimeIdTimeZone";
			c.NumericPrecision = 19;
			c.Description = "-name-PickupBookingDateTimeZone -fk-TimeZone.TimeZone";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCreatedType
			c = new esColumnMetadata("ConsignmentCreatedType", 63, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 63, an Int32 with an -enum- token. It is stored as a number like
			// ConsignmentServiceStatus, not as text like ConsignmentStatus.
			c.PropertyName = "ConsignmentCreatedType";
			c.NumericPrecision = 10;
			c.Description = "-name-CreatedType -enum-ConsignmentCreatedType";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentFirstScansCompletedDate
			c = new esColumnMetadata("ConsignmentFirstScansCompletedDate", 64, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 64. Its description, like those at 65 to 67, appends free text after the
			// -name- token. The literal here is split across two lines with +, and the compiler
			// joins it into one string.
			c.PropertyName = "ConsignmentFirstScansCompletedDate";
			c.Description = "-name-FirstScanDate The time all items have a scan of any type against the" +
    "m - ie, all items received in network";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPickupCompleteDate
			c = new esColumnMetadata("ConsignmentPickupCompleteDate", 65, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 65, a nullable datetime.
			c.PropertyName = "ConsignmentPickupCompleteDate";
			c.Description = "-name-PickupCompleteDate The time the pickup was completed";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDeliveryFirstCompleteDate
			c = new esColumnMetadata("ConsignmentDeliveryFirstCompleteDate", 66, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 66, a nullable datetime with a -name- token that starts with a digit.
			c.PropertyName = "ConsignmentDeliveryFirstCompleteDate";
			c.Description = "-name-1stDeliveryDate The time the consignment was first completed as POD";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDeliveryFirstCompleteType
			c = new esColumnMetadata("ConsignmentDeliveryFirstCompleteType", 67, typeof(System.String), esSystemType.String);

			// Ordinal 67, a string of up to 50 characters rather than an Int32 code, even though
			// it sits among numeric and date columns.
			c.PropertyName = "ConsignmentDeliveryFirstCompleteType";
			c.CharacterMaxLength = 50;
			c.Description = "-name-Delivery1stDeliveryType The type of th efirst delivery - complete, s" +
    "hort etc";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentExportCheckReqReason
			c = new esColumnMetadata("ConsignmentExportCheckReqReason", 68, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 68, an Int32 whose description carries both -enum- and -nl-. The later
			// reason columns at 163 and 164 have the same type but no description.
			c.PropertyName = "ConsignmentExportCheckReqReason";
			c.NumericPrecision = 10;
			c.Description = "-name-ExportCheckReason -enum-ConsignmentExportCheckReqReason -nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalQtyOrginal
			c = new esColumnMetadata("ConsignmentTotalQtyOrginal", 69, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 69. The three -Orginal totals at 69 to 71 mirror the types of the totals at
			// 48 to 50: Int32, Int32 and Decimal.
			c.PropertyName = "ConsignmentTotalQtyOrginal";
			c.NumericPrecision = 10;
			c.Description = "-name-OrginalTotalQty";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalWeightOrginal
			c = new esColumnMetadata("ConsignmentTotalWeightOrginal", 70, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 70, an Int32 matching ConsignmentTotalWeight.
			c.PropertyName = "ConsignmentTotalWeightOrginal";
			c.NumericPrecision = 10;
			c.Description = "-name-OrginalTotalWeight";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalCubicOrginal
			c = new esColumnMetadata("ConsignmentTotalCubicOrginal", 71, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 71, a Decimal matching ConsignmentTotalCubic.
			c.PropertyName = "ConsignmentTotalCubicOrginal";
			c.NumericPrecision = 19;
			c.Description = "-name-OrginalTotalCubic";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDescDisplaySummary
			c = new esColumnMetadata("ConsignmentDescDisplaySummary", 72, typeof(System.String), esSystemType.String);

			// Ordinal 72 and the first column with no Description set. From here to the end, most
			// columns set none; the exceptions carry only -nl-, as at 75, 80, 81, 84, 102, 103 and
			// 105.
			c.PropertyName = "ConsignmentDescDisplaySummary";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentServiceType
			c = new esColumnMetadata("ConsignmentServiceType", 73, typeof(System.String), esSystemType.String);

			// Ordinal 73. ConsignmentServiceTypeSub at 199 has the same 100-character limit.
			c.PropertyName = "ConsignmentServiceType";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPickupArrivalTime
			c = new esColumnMetadata("ConsignmentPickupArrivalTime", 74, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 74, a nullable datetime with no description.
			c.PropertyName = "ConsignmentPickupArrivalTime";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentExportCheckReqDateTime
			c = new esColumnMetadata("ConsignmentExportCheckReqDateTime", 75, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 75, a datetime carrying only -nl-.
			c.PropertyName = "ConsignmentExportCheckReqDateTime";
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentApiImportTag
			c = new esColumnMetadata("ConsignmentApiImportTag", 76, typeof(System.String), esSystemType.String);

			// Ordinal 76, 50 characters.
			c.PropertyName = "ConsignmentApiImportTag";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// LinkedIdManifest
			c = new esColumnMetadata("LinkedIdManifest", 77, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 77, an Int64 id with no description, so no -fk- token is recorded for it.
			c.PropertyName = "LinkedIdManifest";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignExpectedDeliveryDateSetViaImport
			c = new esColumnMetadata("ConsignExpectedDeliveryDateSetViaImport", 78, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 78, a nullable bit tied by name to ConsignExpectedDeliveryDate at ordinal 2.
			c.PropertyName = "ConsignExpectedDeliveryDateSetViaImport";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignExpectedFirstScanDateSetViaImport
			c = new esColumnMetadata("ConsignExpectedFirstScanDateSetViaImport", 79, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 79, the matching bit for ConsignExpectedFirstScanDate at 51.
			c.PropertyName = "ConsignExpectedFirstScanDateSetViaImport";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignLatestPickupEta
			c = new esColumnMetadata("ConsignLatestPickupEta", 80, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 80. Both latest ETA columns (80 and 81) are nullable datetimes carrying only
			// -nl-. ConsignmentEtaBasedOffScans at 178 is another datetime, with no description.
			c.PropertyName = "ConsignLatestPickupEta";
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignLatestDeliveryEta
			c = new esColumnMetadata("ConsignLatestDeliveryEta", 81, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 81, the delivery ETA.
			c.PropertyName = "ConsignLatestDeliveryEta";
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPickupCloseTime
			c = new esColumnMetadata("ConsignmentPickupCloseTime", 82, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 82. The pickup and delivery close times (82 and 83) are nullable datetimes
			// with no description.
			c.PropertyName = "ConsignmentPickupCloseTime";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDeliveryCloseTime
			c = new esColumnMetadata("ConsignmentDeliveryCloseTime", 83, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 83, the delivery close time.
			c.PropertyName = "ConsignmentDeliveryCloseTime";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPriceCheck
			c = new esColumnMetadata("ConsignmentPriceCheck", 84, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 84, a nullable bit carrying -nl-. ConsignmentPriceCheckUrgent at 179 is a
			// second nullable bit with no description.
			c.PropertyName = "ConsignmentPriceCheck";
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerBaseTotal
			c = new esColumnMetadata("ConsignmentCustomerBaseTotal", 85, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 85, first of five customer totals (base, additional service, levy, tax,
			// grand) at 85 to 89. Five supplier totals at 90 to 94 mirror them. Each is stored on
			// its own, and nothing in this class derives the grand total from the other four.
			c.PropertyName = "ConsignmentCustomerBaseTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerAdditionalServiceTotal
			c = new esColumnMetadata("ConsignmentCustomerAdditionalServiceTotal", 86, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 86, the customer additional-service total.
			c.PropertyName = "ConsignmentCustomerAdditionalServiceTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerLevyTotal
			c = new esColumnMetadata("ConsignmentCustomerLevyTotal", 87, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 87, the customer levy total.
			c.PropertyName = "ConsignmentCustomerLevyTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerTaxTotal
			c = new esColumnMetadata("ConsignmentCustomerTaxTotal", 88, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 88, the customer tax total. Separate pre-tax totals sit at 147 and 148.
			c.PropertyName = "ConsignmentCustomerTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerGrandTotal
			c = new esColumnMetadata("ConsignmentCustomerGrandTotal", 89, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 89, the customer grand total, closing the customer set.
			c.PropertyName = "ConsignmentCustomerGrandTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSupplierBaseTotal
			c = new esColumnMetadata("ConsignmentSupplierBaseTotal", 90, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 90, first of the supplier set, which repeats the customer layout with the
			// same Decimal type and precision.
			c.PropertyName = "ConsignmentSupplierBaseTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSupplierAdditionalServiceTotal
			c = new esColumnMetadata("ConsignmentSupplierAdditionalServiceTotal", 91, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 91, the supplier additional-service total.
			c.PropertyName = "ConsignmentSupplierAdditionalServiceTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSupplierLevyTotal
			c = new esColumnMetadata("ConsignmentSupplierLevyTotal", 92, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 92, the supplier levy total.
			c.PropertyName = "ConsignmentSupplierLevyTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSupplierTaxTotal
			c = new esColumnMetadata("ConsignmentSupplierTaxTotal", 93, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 93, the supplier tax total.
			c.PropertyName = "ConsignmentSupplierTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSupplierGrandTotal
			c = new esColumnMetadata("ConsignmentSupplierGrandTotal", 94, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 94, the supplier grand total.
			c.PropertyName = "ConsignmentSupplierGrandTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentIsPointToPoint
			c = new esColumnMetadata("ConsignmentIsPointToPoint", 95, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 95, a nullable bit.
			c.PropertyName = "ConsignmentIsPointToPoint";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDistanceForRating
			c = new esColumnMetadata("ConsignmentDistanceForRating", 96, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 96. Distance and time for rating are both Decimal, and the agent pickup and
			// delivery pairs at 98 to 101 follow the same distance-then-time pattern.
			c.PropertyName = "ConsignmentDistanceForRating";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTimeForRating
			c = new esColumnMetadata("ConsignmentTimeForRating", 97, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 97, a Decimal amount. ConsignmentTimeStartForRating and
			// ConsignmentTimeEndForRating at 203 and 204 are DateTime points instead, so the three
			// time-for-rating columns cannot be copied into one another without conversion.
			c.PropertyName = "ConsignmentTimeForRating";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentAgentPickupDistanceForRating
			c = new esColumnMetadata("ConsignmentAgentPickupDistanceForRating", 98, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 98, the agent pickup distance.
			c.PropertyName = "ConsignmentAgentPickupDistanceForRating";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentAgentPickupTimeForRating
			c = new esColumnMetadata("ConsignmentAgentPickupTimeForRating", 99, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 99, the agent pickup time, a Decimal.
			c.PropertyName = "ConsignmentAgentPickupTimeForRating";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentAgentDeliveryDistanceForRating
			c = new esColumnMetadata("ConsignmentAgentDeliveryDistanceForRating", 100, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 100, the agent delivery distance.
			c.PropertyName = "ConsignmentAgentDeliveryDistanceForRating";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentAgentDeliveryTimeForRating
			c = new esColumnMetadata("ConsignmentAgentDeliveryTimeForRating", 101, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 101, the agent delivery time.
			c.PropertyName = "ConsignmentAgentDeliveryTimeForRating";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentIdDangerousGoods
			c = new esColumnMetadata("ConsignmentIdDangerousGoods", 102, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 102, a single Int64 id. ConsignmentIdDangerousGoodsMulti at 103 keeps up to
			// 200 characters of text instead. Both carry only -nl-.
			c.PropertyName = "ConsignmentIdDangerousGoods";
			c.NumericPrecision = 19;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentIdDangerousGoodsMulti
			c = new esColumnMetadata("ConsignmentIdDangerousGoodsMulti", 103, typeof(System.String), esSystemType.String);

			// Ordinal 103, a string, not an Int64, although its name is built like the id column
			// before it.
			c.PropertyName = "ConsignmentIdDangerousGoodsMulti";
			c.CharacterMaxLength = 200;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// IdQuote
			c = new esColumnMetadata("IdQuote", 104, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 104, an Int64 with no description.
			c.PropertyName = "IdQuote";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentExportCheckTriggerFromImportRule
			c = new esColumnMetadata("ConsignmentExportCheckTriggerFromImportRule", 105, typeof(System.String), esSystemType.String);

			// Ordinal 105, a 50-character string carrying -nl-.
			c.PropertyName = "ConsignmentExportCheckTriggerFromImportRule";
			c.CharacterMaxLength = 50;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentGeneralNote
			c = new esColumnMetadata("ConsignmentGeneralNote", 106, typeof(System.String), esSystemType.String);

			// Ordinal 106. This column and ConsignmentOrderSummary at 107 are the only columns
			// limited to 512 characters.
			c.PropertyName = "ConsignmentGeneralNote";
			c.CharacterMaxLength = 512;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentOrderSummary
			c = new esColumnMetadata("ConsignmentOrderSummary", 107, typeof(System.String), esSystemType.String);

			// Ordinal 107, the second 512-character column.
			c.PropertyName = "ConsignmentOrderSummary";
			c.CharacterMaxLength = 512;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalCubicCustCharge
			c = new esColumnMetadata("ConsignmentTotalCubicCustCharge", 108, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 108. The customer-charge cubic is Decimal while the customer-charge weight
			// at 109 is Int32, following ConsignmentTotalCubic and ConsignmentTotalWeight.
			c.PropertyName = "ConsignmentTotalCubicCustCharge";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalWeightCustCharge
			c = new esColumnMetadata("ConsignmentTotalWeightCustCharge", 109, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 109, an Int32.
			c.PropertyName = "ConsignmentTotalWeightCustCharge";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalQtyDecimal
			c = new esColumnMetadata("ConsignmentTotalQtyDecimal", 110, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 110, the Decimal counterpart of the Int32 ConsignmentTotalQty at 48.
			c.PropertyName = "ConsignmentTotalQtyDecimal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentUniqueItemScanCount
			c = new esColumnMetadata("ConsignmentUniqueItemScanCount", 111, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 111, an Int32 count.
			c.PropertyName = "ConsignmentUniqueItemScanCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPrintReq
			c = new esColumnMetadata("ConsignmentPrintReq", 112, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 112, a nullable bit. By name it pairs with the datetime
			// ConsignmentFirstPrint at 113.
			c.PropertyName = "ConsignmentPrintReq";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentFirstPrint
			c = new esColumnMetadata("ConsignmentFirstPrint", 113, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 113, a nullable datetime.
			c.PropertyName = "ConsignmentFirstPrint";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentLabelRouteZone
			c = new esColumnMetadata("ConsignmentLabelRouteZone", 114, typeof(System.String), esSystemType.String);

			// Ordinal 114. The three to-zone strings at 114 to 116 have from-zone counterparts at
			// 130 to 132, and the customer price zones at 133 and 134 share their 100-character
			// limit. They hold zone names as text, not Int64 ids like HeadportFromIdZone.
			c.PropertyName = "ConsignmentLabelRouteZone";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentRouteScanZone
			c = new esColumnMetadata("ConsignmentRouteScanZone", 115, typeof(System.String), esSystemType.String);

			// Ordinal 115, a 100-character zone string.
			c.PropertyName = "ConsignmentRouteScanZone";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentAutoAllocateZone
			c = new esColumnMetadata("ConsignmentAutoAllocateZone", 116, typeof(System.String), esSystemType.String);

			// Ordinal 116, a 100-character zone string.
			c.PropertyName = "ConsignmentAutoAllocateZone";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPrePaid
			c = new esColumnMetadata("ConsignmentPrePaid", 117, typeof(System.String), esSystemType.String);

			// Ordinal 117, stored as a string of up to 50 characters rather than as a bit.
			c.PropertyName = "ConsignmentPrePaid";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentParentIdConsignment
			c = new esColumnMetadata("ConsignmentParentIdConsignment", 118, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 118, an Int64 of the same type as IdConsignment, so it can hold another
			// row's key. No -fk- token is recorded for it.
			c.PropertyName = "ConsignmentParentIdConsignment";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTaxiStopCount
			c = new esColumnMetadata("ConsignmentTaxiStopCount", 119, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 119, an Int32. The taxi columns continue at 121 to 128 with six Decimal
			// distance and time values and two bits.
			c.PropertyName = "ConsignmentTaxiStopCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentOtherReferences2
			c = new esColumnMetadata("ConsignmentOtherReferences2", 120, typeof(System.String), esSystemType.String);

			// Ordinal 120, 500 characters, the same limit as ConsignmentOtherReferences at 52.
			c.PropertyName = "ConsignmentOtherReferences2";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTaxiPreStartDistance
			c = new esColumnMetadata("ConsignmentTaxiPreStartDistance", 121, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 121. The pre-start, post-end and first-to-last values (121 to 126) alternate
			// distance and time, all Decimal.
			c.PropertyName = "ConsignmentTaxiPreStartDistance";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTaxiPreStartTime
			c = new esColumnMetadata("ConsignmentTaxiPreStartTime", 122, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 122, the pre-start time.
			c.PropertyName = "ConsignmentTaxiPreStartTime";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTaxiPostEndDistance
			c = new esColumnMetadata("ConsignmentTaxiPostEndDistance", 123, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 123, the post-end distance.
			c.PropertyName = "ConsignmentTaxiPostEndDistance";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTaxiPostEndTime
			c = new esColumnMetadata("ConsignmentTaxiPostEndTime", 124, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 124, the post-end time.
			c.PropertyName = "ConsignmentTaxiPostEndTime";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTaxiFirstToLastDistance
			c = new esColumnMetadata("ConsignmentTaxiFirstToLastDistance", 125, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 125, the first-to-last distance.
			c.PropertyName = "ConsignmentTaxiFirstToLastDistance";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTaxiFirstToLastTime
			c = new esColumnMetadata("ConsignmentTaxiFirstToLastTime", 126, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 126, the first-to-last time.
			c.PropertyName = "ConsignmentTaxiFirstToLastTime";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTaxiIncPreStart
			c = new esColumnMetadata("ConsignmentTaxiIncPreStart", 127, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 127. By name this bit goes with the pre-start distance and time at 121 and
			// 122, as the post-end bit at 128 goes with 123 and 124.
			c.PropertyName = "ConsignmentTaxiIncPreStart";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTaxiIncPostEnd
			c = new esColumnMetadata("ConsignmentTaxiIncPostEnd", 128, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 128, the post-end bit.
			c.PropertyName = "ConsignmentTaxiIncPostEnd";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentBiCrc
			c = new esColumnMetadata("ConsignmentBiCrc", 129, typeof(System.String), esSystemType.String);

			// Ordinal 129, the third CRC-named string, with the same 50-character limit as
			// ordinals 18 and 20 but no description.
			c.PropertyName = "ConsignmentBiCrc";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentLabelRouteFromZone
			c = new esColumnMetadata("ConsignmentLabelRouteFromZone", 130, typeof(System.String), esSystemType.String);

			// Ordinal 130, the from-zone counterpart of ConsignmentLabelRouteZone at 114.
			c.PropertyName = "ConsignmentLabelRouteFromZone";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentRouteScanFromZone
			c = new esColumnMetadata("ConsignmentRouteScanFromZone", 131, typeof(System.String), esSystemType.String);

			// Ordinal 131, counterpart of 115.
			c.PropertyName = "ConsignmentRouteScanFromZone";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentAutoAllocateFromZone
			c = new esColumnMetadata("ConsignmentAutoAllocateFromZone", 132, typeof(System.String), esSystemType.String);

			// Ordinal 132, counterpart of 116.
			c.PropertyName = "ConsignmentAutoAllocateFromZone";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerPriceFromZone
			c = new esColumnMetadata("ConsignmentCustomerPriceFromZone", 133, typeof(System.String), esSystemType.String);

			// Ordinal 133. The customer price from-zone and to-zone (133 and 134) are
			// 100-character strings.
			c.PropertyName = "ConsignmentCustomerPriceFromZone";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerPriceToZone
			c = new esColumnMetadata("ConsignmentCustomerPriceToZone", 134, typeof(System.String), esSystemType.String);

			// Ordinal 134, the customer price to-zone.
			c.PropertyName = "ConsignmentCustomerPriceToZone";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentBookingRequiredReportableOnly
			c = new esColumnMetadata("ConsignmentBookingRequiredReportableOnly", 135, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 135, a nullable bit.
			c.PropertyName = "ConsignmentBookingRequiredReportableOnly";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusSummary
			c = new esColumnMetadata("ConsignmentStatusSummary", 136, typeof(System.String), esSystemType.String);

			// Ordinal 136, up to 200 characters, four times the 50 allowed for ConsignmentStatus.
			c.PropertyName = "ConsignmentStatusSummary";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalWeightPreCheckWeightCube
			c = new esColumnMetadata("ConsignmentTotalWeightPreCheckWeightCube", 137, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 137, a Decimal even though ConsignmentTotalWeight is Int32. Moving a value
			// such as 12.75 from here to there needs an explicit conversion and keeps only the
			// whole part.
			c.PropertyName = "ConsignmentTotalWeightPreCheckWeightCube";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalCubicPreCheckWeightCube
			c = new esColumnMetadata("ConsignmentTotalCubicPreCheckWeightCube", 138, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 138, a Decimal snapshot matching the Decimal ConsignmentTotalCubic.
			c.PropertyName = "ConsignmentTotalCubicPreCheckWeightCube";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerBaseTotalPreCheckWeightCube
			c = new esColumnMetadata("ConsignmentCustomerBaseTotalPreCheckWeightCube", 139, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 139, a Decimal snapshot of the customer base total at 85.
			c.PropertyName = "ConsignmentCustomerBaseTotalPreCheckWeightCube";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCheckWeightCubePerformed
			c = new esColumnMetadata("ConsignmentCheckWeightCubePerformed", 140, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 140, a nullable bit beside the three pre-check snapshots at 137 to 139.
			c.PropertyName = "ConsignmentCheckWeightCubePerformed";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDeliveredInFullOnTime
			c = new esColumnMetadata("ConsignmentDeliveredInFullOnTime", 141, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 141. The Difot columns at 142 to 144 follow it: an Int32 exception code, a
			// 200-character comment and a review bit.
			c.PropertyName = "ConsignmentDeliveredInFullOnTime";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDifotException
			c = new esColumnMetadata("ConsignmentDifotException", 142, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 142, an Int32 code with no -enum- token recorded.
			c.PropertyName = "ConsignmentDifotException";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDifotComment
			c = new esColumnMetadata("ConsignmentDifotComment", 143, typeof(System.String), esSystemType.String);

			// Ordinal 143, 200 characters.
			c.PropertyName = "ConsignmentDifotComment";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDifotReviewComplete
			c = new esColumnMetadata("ConsignmentDifotReviewComplete", 144, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 144, a nullable bit.
			c.PropertyName = "ConsignmentDifotReviewComplete";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentInternalPickupMemo
			c = new esColumnMetadata("ConsignmentInternalPickupMemo", 145, typeof(System.String), esSystemType.String);

			// Ordinal 145, the only column in the class limited to 250 characters.
			c.PropertyName = "ConsignmentInternalPickupMemo";
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentReportableCostPreTaxTotal
			c = new esColumnMetadata("ConsignmentReportableCostPreTaxTotal", 146, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 146. The operational, runsheet and linehaul splits at 151 to 153 are
			// separate Decimal columns, and no code in this class adds them together.
			c.PropertyName = "ConsignmentReportableCostPreTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerPreTaxTotal
			c = new esColumnMetadata("ConsignmentCustomerPreTaxTotal", 147, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 147, the customer pre-tax total. The supplier pre-tax total follows at 148.
			c.PropertyName = "ConsignmentCustomerPreTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSupplierPreTaxTotal
			c = new esColumnMetadata("ConsignmentSupplierPreTaxTotal", 148, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 148.
			c.PropertyName = "ConsignmentSupplierPreTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSupplierAndReportableTotal
			c = new esColumnMetadata("ConsignmentSupplierAndReportableTotal", 149, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 149, a Decimal stored independently of the supplier and reportable totals
			// its name refers to.
			c.PropertyName = "ConsignmentSupplierAndReportableTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentMarginPercentage
			c = new esColumnMetadata("ConsignmentMarginPercentage", 150, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 150, a percentage stored with the same Decimal type, precision 19 and money
			// mapping as the currency totals around it.
			c.PropertyName = "ConsignmentMarginPercentage";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentReportableCostPreTaxTotalOperational
			c = new esColumnMetadata("ConsignmentReportableCostPreTaxTotalOperational", 151, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 151, the first of three Decimal splits of the reportable cost.
			c.PropertyName = "ConsignmentReportableCostPreTaxTotalOperational";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentReportableCostPreTaxTotalRunsheet
			c = new esColumnMetadata("ConsignmentReportableCostPreTaxTotalRunsheet", 152, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 152.
			c.PropertyName = "ConsignmentReportableCostPreTaxTotalRunsheet";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentReportableCostPreTaxTotalLinehaul
			c = new esColumnMetadata("ConsignmentReportableCostPreTaxTotalLinehaul", 153, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 153.
			c.PropertyName = "ConsignmentReportableCostPreTaxTotalLinehaul";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerAutoPriceInvoice
			c = new esColumnMetadata("ConsignmentCustomerAutoPriceInvoice", 154, typeof(System.String), esSystemType.String);

			// Ordinal 154. The three auto-price invoice columns (154 to 156) allow 20 characters,
			// and the two manual ones (157 and 158) allow 50.
			c.PropertyName = "ConsignmentCustomerAutoPriceInvoice";
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPickupAutoPriceInvoice
			c = new esColumnMetadata("ConsignmentPickupAutoPriceInvoice", 155, typeof(System.String), esSystemType.String);

			// Ordinal 155.
			c.PropertyName = "ConsignmentPickupAutoPriceInvoice";
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentDeliveryAutoPriceInvoice
			c = new esColumnMetadata("ConsignmentDeliveryAutoPriceInvoice", 156, typeof(System.String), esSystemType.String);

			// Ordinal 156.
			c.PropertyName = "ConsignmentDeliveryAutoPriceInvoice";
			c.CharacterMaxLength = 20;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerManualPriceInvoice
			c = new esColumnMetadata("ConsignmentCustomerManualPriceInvoice", 157, typeof(System.String), esSystemType.String);

			// Ordinal 157, 50 characters.
			c.PropertyName = "ConsignmentCustomerManualPriceInvoice";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSupplierManualPriceInvoice
			c = new esColumnMetadata("ConsignmentSupplierManualPriceInvoice", 158, typeof(System.String), esSystemType.String);

			// Ordinal 158, 50 characters.
			c.PropertyName = "ConsignmentSupplierManualPriceInvoice";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPerformBackgroudTask
			c = new esColumnMetadata("ConsignmentPerformBackgroudTask", 159, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 159, an Int32 rather than a bit, so it can hold more than two values.
			c.PropertyName = "ConsignmentPerformBackgroudTask";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSenderLocationType
			c = new esColumnMetadata("ConsignmentSenderLocationType", 160, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 160, an Int32 code. The receiver's code at 161 has the same type.
			c.PropertyName = "ConsignmentSenderLocationType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentReceiverLocationType
			c = new esColumnMetadata("ConsignmentReceiverLocationType", 161, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 161.
			c.PropertyName = "ConsignmentReceiverLocationType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalPodMinutesOnSite
			c = new esColumnMetadata("ConsignmentTotalPodMinutesOnSite", 162, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 162, a Decimal. The pickup variant (200) and the two geofence totals (207
			// and 208) share its type and precision.
			c.PropertyName = "ConsignmentTotalPodMinutesOnSite";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentExportCheckReqReason2
			c = new esColumnMetadata("ConsignmentExportCheckReqReason2", 163, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 163. With 164, it extends ConsignmentExportCheckReqReason at 68; all three
			// are nullable Int32 values.
			c.PropertyName = "ConsignmentExportCheckReqReason2";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentExportCheckReqReason3
			c = new esColumnMetadata("ConsignmentExportCheckReqReason3", 164, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 164.
			c.PropertyName = "ConsignmentExportCheckReqReason3";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// OnforwardName
			c = new esColumnMetadata("OnforwardName", 165, typeof(System.String), esSystemType.String);

			// Ordinal 165, start of the onforward block, which runs to 171 and adds contact name,
			// phone and email to the sender-style layout.
			c.PropertyName = "OnforwardName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// OnforwardAddress1
			c = new esColumnMetadata("OnforwardAddress1", 166, typeof(System.String), esSystemType.String);

			// Ordinal 166. The property name ends in 1, unlike SenderAddress and ReceiverAddress.
			c.PropertyName = "OnforwardAddress1";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// OnforwardAddress2
			c = new esColumnMetadata("OnforwardAddress2", 167, typeof(System.String), esSystemType.String);

			// Ordinal 167.
			c.PropertyName = "OnforwardAddress2";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// OnforwardContactName
			c = new esColumnMetadata("OnforwardContactName", 168, typeof(System.String), esSystemType.String);

			// Ordinal 168, 100 characters.
			c.PropertyName = "OnforwardContactName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// OnforwardContactPhone
			c = new esColumnMetadata("OnforwardContactPhone", 169, typeof(System.String), esSystemType.String);

			// Ordinal 169, 50 characters, like the other phone columns.
			c.PropertyName = "OnforwardContactPhone";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// OnforwardContactEmail
			c = new esColumnMetadata("OnforwardContactEmail", 170, typeof(System.String), esSystemType.String);

			// Ordinal 170, 100 characters, a fifth of the 500 allowed for the sender and receiver
			// emails.
			c.PropertyName = "OnforwardContactEmail";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// OnforwardIdSuburb
			c = new esColumnMetadata("OnforwardIdSuburb", 171, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 171, an Int64 like SenderIdSuburb but with no -fk- token recorded.
			c.PropertyName = "OnforwardIdSuburb";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCheapestCostExTaxOnCreation
			c = new esColumnMetadata("ConsignmentCheapestCostExTaxOnCreation", 172, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 172, a Decimal.
			c.PropertyName = "ConsignmentCheapestCostExTaxOnCreation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentNextActionDate
			c = new esColumnMetadata("ConsignmentNextActionDate", 173, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 173. By name it pairs with the 50-character ConsignmentNextActionType at
			// 174.
			c.PropertyName = "ConsignmentNextActionDate";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentNextActionType
			c = new esColumnMetadata("ConsignmentNextActionType", 174, typeof(System.String), esSystemType.String);

			// Ordinal 174.
			c.PropertyName = "ConsignmentNextActionType";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPriceOfferedOnCreationDto
			c = new esColumnMetadata("ConsignmentPriceOfferedOnCreationDto", 175, typeof(System.String), esSystemType.String);

			// Ordinal 175, the largest text limit in the class at 2000 characters; the next
			// largest is 512.
			c.PropertyName = "ConsignmentPriceOfferedOnCreationDto";
			c.CharacterMaxLength = 2000;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTransitTimeText
			c = new esColumnMetadata("ConsignmentTransitTimeText", 176, typeof(System.String), esSystemType.String);

			// Ordinal 176, 50 characters of text rather than a numeric duration.
			c.PropertyName = "ConsignmentTransitTimeText";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignExpectedDeliveryDateMin
			c = new esColumnMetadata("ConsignExpectedDeliveryDateMin", 177, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 177, a second nullable datetime beside ConsignExpectedDeliveryDate at 2.
			c.PropertyName = "ConsignExpectedDeliveryDateMin";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentEtaBasedOffScans
			c = new esColumnMetadata("ConsignmentEtaBasedOffScans", 178, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 178, a nullable datetime.
			c.PropertyName = "ConsignmentEtaBasedOffScans";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPriceCheckUrgent
			c = new esColumnMetadata("ConsignmentPriceCheckUrgent", 179, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 179, a nullable bit.
			c.PropertyName = "ConsignmentPriceCheckUrgent";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSupplierPreImportPreTaxTotal
			c = new esColumnMetadata("ConsignmentSupplierPreImportPreTaxTotal", 180, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 180. This pair lists supplier before customer, the reverse of the pre-tax
			// pair at 147 and 148, which lists customer first.
			c.PropertyName = "ConsignmentSupplierPreImportPreTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCustomerPreImportPreTaxTotal
			c = new esColumnMetadata("ConsignmentCustomerPreImportPreTaxTotal", 181, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 181.
			c.PropertyName = "ConsignmentCustomerPreImportPreTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCurrentAssignedIdUser
			c = new esColumnMetadata("ConsignmentCurrentAssignedIdUser", 182, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 182. Current assignment is split between this user id and an agent client id
			// at 183. The expected assignment at 190 to 192 repeats that split and adds a rule
			// name.
			c.PropertyName = "ConsignmentCurrentAssignedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentCurrentAssignedAgentIdClient
			c = new esColumnMetadata("ConsignmentCurrentAssignedAgentIdClient", 183, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 183, an Int64.
			c.PropertyName = "ConsignmentCurrentAssignedAgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentRedeliveryDate
			c = new esColumnMetadata("ConsignmentRedeliveryDate", 184, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 184. How it was set is recorded by the Int32 ConsignmentRedeliveryDateSetVia
			// at 201.
			c.PropertyName = "ConsignmentRedeliveryDate";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentPickupBookingTimeTo
			c = new esColumnMetadata("ConsignmentPickupBookingTimeTo", 185, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 185, closing the pickup booking window that ConsignmentPickupBookingTime at
			// 54 opens.
			c.PropertyName = "ConsignmentPickupBookingTimeTo";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentBookingDateTimeTo
			c = new esColumnMetadata("ConsignmentBookingDateTimeTo", 186, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 186, closing the delivery booking window that ConsignmentBookingDateTime at
			// 31 opens.
			c.PropertyName = "ConsignmentBookingDateTimeTo";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentExportCheckReqIdUser
			c = new esColumnMetadata("ConsignmentExportCheckReqIdUser", 187, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 187. The three Int64 user ids at 187 to 189 line up by name with the three
			// reason columns at 68, 163 and 164.
			c.PropertyName = "ConsignmentExportCheckReqIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentExportCheckReqIdUser2
			c = new esColumnMetadata("ConsignmentExportCheckReqIdUser2", 188, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 188.
			c.PropertyName = "ConsignmentExportCheckReqIdUser2";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentExportCheckReqIdUser3
			c = new esColumnMetadata("ConsignmentExportCheckReqIdUser3", 189, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 189.
			c.PropertyName = "ConsignmentExportCheckReqIdUser3";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ExpectedAssignmentIdUser
			c = new esColumnMetadata("ExpectedAssignmentIdUser", 190, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 190, an Int64.
			c.PropertyName = "ExpectedAssignmentIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ExpectedAssignmentIdAgent
			c = new esColumnMetadata("ExpectedAssignmentIdAgent", 191, typeof(System.Int64), esSystemType.Int64);

			// Ordinal 191, an Int64.
			c.PropertyName = "ExpectedAssignmentIdAgent";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ExpectedAssignmentRuleName
			c = new esColumnMetadata("ExpectedAssignmentRuleName", 192, typeof(System.String), esSystemType.String);

			// Ordinal 192, 100 characters.
			c.PropertyName = "ExpectedAssignmentRuleName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentVip
			c = new esColumnMetadata("ConsignmentVip", 193, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 193, a nullable bit.
			c.PropertyName = "ConsignmentVip";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentItemRefSummary
			c = new esColumnMetadata("ConsignmentItemRefSummary", 194, typeof(System.String), esSystemType.String);

			// Ordinal 194, 500 characters.
			c.PropertyName = "ConsignmentItemRefSummary";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentOriginalReceiverAddress
			c = new esColumnMetadata("ConsignmentOriginalReceiverAddress", 195, typeof(System.String), esSystemType.String);

			// Ordinal 195, a single 200-character field, whereas the current receiver address
			// spans two 100-character columns at 11 and 12 plus a suburb id.
			c.PropertyName = "ConsignmentOriginalReceiverAddress";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentOriginalSenderAddress
			c = new esColumnMetadata("ConsignmentOriginalSenderAddress", 196, typeof(System.String), esSystemType.String);

			// Ordinal 196, the sender counterpart, also one 200-character field.
			c.PropertyName = "ConsignmentOriginalSenderAddress";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentSignatureRequired
			c = new esColumnMetadata("ConsignmentSignatureRequired", 197, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 197, a nullable bit.
			c.PropertyName = "ConsignmentSignatureRequired";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentContainsLarge
			c = new esColumnMetadata("ConsignmentContainsLarge", 198, typeof(System.Boolean), esSystemType.Boolean);

			// Ordinal 198, a nullable bit.
			c.PropertyName = "ConsignmentContainsLarge";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentServiceTypeSub
			c = new esColumnMetadata("ConsignmentServiceTypeSub", 199, typeof(System.String), esSystemType.String);

			// Ordinal 199, 100 characters like ConsignmentServiceType.
			c.PropertyName = "ConsignmentServiceTypeSub";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalPodMinutesOnSitePickup
			c = new esColumnMetadata("ConsignmentTotalPodMinutesOnSitePickup", 200, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 200, a Decimal.
			c.PropertyName = "ConsignmentTotalPodMinutesOnSitePickup";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentRedeliveryDateSetVia
			c = new esColumnMetadata("ConsignmentRedeliveryDateSetVia", 201, typeof(System.Int32), esSystemType.Int32);

			// Ordinal 201, an Int32 code.
			c.PropertyName = "ConsignmentRedeliveryDateSetVia";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentOnHold
			c = new esColumnMetadata("ConsignmentOnHold", 202, typeof(System.String), esSystemType.String);

			// Ordinal 202, a 200-character string rather than a bit.
			c.PropertyName = "ConsignmentOnHold";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTimeStartForRating
			c = new esColumnMetadata("ConsignmentTimeStartForRating", 203, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 203. With 204, it bounds a period as DateTime values, separate from the
			// Decimal ConsignmentTimeForRating at 97.
			c.PropertyName = "ConsignmentTimeStartForRating";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTimeEndForRating
			c = new esColumnMetadata("ConsignmentTimeEndForRating", 204, typeof(System.DateTime), esSystemType.DateTime);

			// Ordinal 204.
			c.PropertyName = "ConsignmentTimeEndForRating";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentOverrideCustomerEmail
			c = new esColumnMetadata("ConsignmentOverrideCustomerEmail", 205, typeof(System.String), esSystemType.String);

			// Ordinal 205, 200 characters.
			c.PropertyName = "ConsignmentOverrideCustomerEmail";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentThirdPartyChargeCode
			c = new esColumnMetadata("ConsignmentThirdPartyChargeCode", 206, typeof(System.String), esSystemType.String);

			// Ordinal 206, 50 characters.
			c.PropertyName = "ConsignmentThirdPartyChargeCode";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalPodMinutesOnSitePuGeofence
			c = new esColumnMetadata("ConsignmentTotalPodMinutesOnSitePuGeofence", 207, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 207, a Decimal.
			c.PropertyName = "ConsignmentTotalPodMinutesOnSitePuGeofence";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentTotalPodMinutesOnSiteDelGeofence
			c = new esColumnMetadata("ConsignmentTotalPodMinutesOnSiteDelGeofence", 208, typeof(System.Decimal), esSystemType.Decimal);

			// Ordinal 208, the last column added.
			c.PropertyName = "ConsignmentTotalPodMinutesOnSiteDelGeofence";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the instance built by RegisterDelegateesDefault. Reading the static field first
		/// runs the class's static field initializers, so callers get that instance rather than
		/// null. The instance is shared, so changes to its Columns or MergeFieldList are seen by
		/// every user.
		/// </summary>
		public static ConsignmentMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Passes the base class's m_dataID through unchanged; this class never assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false. The only provider map this class registers is "esDefault".
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the collection the constructor filled, not a copy, so a caller that adds or
		/// removes columns changes this instance's list.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Returns the public mergeFieldList field itself, so the property and the field are two
		/// routes to the same list.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names as constants, 209 entries in the same order as the constructor.
		/// Because they are const, their values are compiled into calling code, so a changed value
		/// reaches other assemblies only after they are rebuilt.
		/// </summary>
		public class ColumnNames
		{ 
            /// <summary>
            /// The primary key column, ordinal 0.
            /// </summary>
            public const string IdConsignment = "IdConsignment";
            public const string IdClient = "IdClient";
            public const string ConsignExpectedDeliveryDate = "ConsignExpectedDeliveryDate";
            public const string ConsignmentDate = "ConsignmentDate";
            public const string ConsignmentCreatedDate = "ConsignmentCreatedDate";
            public const string ConsignmentCreatedBy = "ConsignmentCreatedBy";
            public const string SenderName = "SenderName";
            public const string SenderAddress = "SenderAddress";
            public const string SenderAddress2 = "SenderAddress2";
            public const string SenderIdSuburb = "SenderIdSuburb";
            public const string ReceiverName = "ReceiverName";
            public const string ReceiverAddress = "ReceiverAddress";
            public const string ReceiverAddress2 = "ReceiverAddress2";
            public const string ReceiverIdSuburb = "ReceiverIdSuburb";
            public const string SenderReference = "SenderReference";
            public const string ReceiverReference = "ReceiverReference";
            public const string SpecialInstructions = "SpecialInstructions";
            public const string ConsignmentNumber = "ConsignmentNumber";
            public const string ConsignmentCrc = "ConsignmentCrc";
            public const string ConsignmentStatus = "ConsignmentStatus";
            public const string ConsignmentHighLevelCrc = "ConsignmentHighLevelCrc";
            public const string ConsignmentSubStatus = "ConsignmentSubStatus";
            public const string ConsignmentRemoteUniqueId = "ConsignmentRemoteUniqueId";
            public const string CustomerName = "CustomerName";
            public const string ConsignmentServiceStatus = "ConsignmentServiceStatus";
            public const string HeadportFromIdZone = "HeadportFromIdZone";
            public const string HeadportToIdZone = "HeadportToIdZone";
            public const string IsPickupRequest = "IsPickupRequest";
            public const string ConsignmentCreatedIdUser = "ConsignmentCreatedIdUser";
            public const string SenderIdAddressPoint = "SenderIdAddressPoint";
            public const string ReceiverIdAddressPoint = "ReceiverIdAddressPoint";
            public const string ConsignmentBookingDateTime = "ConsignmentBookingDateTime";
            public const string ConsignmentHasHadShortDel = "ConsignmentHasHadShortDel";
            public const string ConsignmentHasHadCardLeft = "ConsignmentHasHadCardLeft";
            public const string ConsignmentIdImportRule = "ConsignmentIdImportRule";
            public const string ConsignmentLastMainStatusChange = "ConsignmentLastMainStatusChange";
            public const string ConsignmentImportForceAssignment = "ConsignmentImportForceAssignment";
            public const string ConsignmentSenderContact = "ConsignmentSenderContact";
            public const string ConsignmentSenderPhone = "ConsignmentSenderPhone";
            public const string ConsignmentReceiverContact = "ConsignmentReceiverContact";
            public const string ConsignmentReceiverPhone = "ConsignmentReceiverPhone";
            public const string ConsignCustomerIdClient = "ConsignCustomerIdClient";
            public const string ConsignmentIsSubconsignment = "ConsignmentIsSubconsignment";
            public const string ConsignmentDangerousGoodsNote = "ConsignmentDangerousGoodsNote";
            public const string ConsignmentLengthUnitOfMeasure = "ConsignmentLengthUnitOfMeasure";
            public const string PickupSpecialInstructions = "PickupSpecialInstructions";
            public const string ConsignmentDriverPopupAlert = "ConsignmentDriverPopupAlert";
            public const string PickupDriverPopupAlert = "PickupDriverPopupAlert";
            public const string ConsignmentTotalQty = "ConsignmentTotalQty";
            public const string ConsignmentTotalWeight = "ConsignmentTotalWeight";
            public const string ConsignmentTotalCubic = "ConsignmentTotalCubic";
            public const string ConsignExpectedFirstScanDate = "ConsignExpectedFirstScanDate";
            public const string ConsignmentOtherReferences = "ConsignmentOtherReferences";
            public const string ConsignmentBookingReference = "ConsignmentBookingReference";
            public const string ConsignmentPickupBookingTime = "ConsignmentPickupBookingTime";
            public const string ConsignmentPickupBookingReference = "ConsignmentPickupBookingReference";
            public const string ConsignmentTotalWeightOverride = "ConsignmentTotalWeightOverride";
            public const string ConsignmentSenderEmail = "ConsignmentSenderEmail";
            public const string ConsignmentReceiverEmail = "ConsignmentReceiverEmail";
            public const string ConsignmentWeightUomDisplaySummary = "ConsignmentWeightUomDisplaySummary";
            public const string ConsignmentExportCheckReq = "ConsignmentExportCheckReq";
            public const string ConsignmentBookingDateTimeIdTimeZone = "ConsignmentBookingDateTimeIdTimeZone";
            public const string ConsignmentPickupBookingTimeIdTimeZone = "ConsignmentPickupBookingTimeIdTimeZone";
            public const string ConsignmentCreatedType = "ConsignmentCreatedType";
            public const string ConsignmentFirstScansCompletedDate = "ConsignmentFirstScansCompletedDate";
            public const string ConsignmentPickupCompleteDate = "ConsignmentPickupCompleteDate";
            public const string ConsignmentDeliveryFirstCompleteDate = "ConsignmentDeliveryFirstCompleteDate";
            public const string ConsignmentDeliveryFirstCompleteType = "ConsignmentDeliveryFirstCompleteType";
            public const string ConsignmentExportCheckReqReason = "ConsignmentExportCheckReqReason";
            public const string ConsignmentTotalQtyOrginal = "ConsignmentTotalQtyOrginal";
            public const string ConsignmentTotalWeightOrginal = "ConsignmentTotalWeightOrginal";
            public const string ConsignmentTotalCubicOrginal = "ConsignmentTotalCubicOrginal";
            public const string ConsignmentDescDisplaySummary = "ConsignmentDescDisplaySummary";
            public const string ConsignmentServiceType = "ConsignmentServiceType";
            public const string ConsignmentPickupArrivalTime = "ConsignmentPickupArrivalTime";
            public const string ConsignmentExportCheckReqDateTime = "ConsignmentExportCheckReqDateTime";
            public const string ConsignmentApiImportTag = "ConsignmentApiImportTag";
            public const string LinkedIdManifest = "LinkedIdManifest";
            public const string ConsignExpectedDeliveryDateSetViaImport = "ConsignExpectedDeliveryDateSetViaImport";
            public const string ConsignExpectedFirstScanDateSetViaImport = "ConsignExpectedFirstScanDateSetViaImport";
            public const string ConsignLatestPickupEta = "ConsignLatestPickupEta";
            public const string ConsignLatestDeliveryEta = "ConsignLatestDeliveryEta";
            public const string ConsignmentPickupCloseTime = "ConsignmentPickupCloseTime";
            public const string ConsignmentDeliveryCloseTime = "ConsignmentDeliveryCloseTime";
            public const string ConsignmentPriceCheck = "ConsignmentPriceCheck";
            public const string ConsignmentCustomerBaseTotal = "ConsignmentCustomerBaseTotal";
            public const string ConsignmentCustomerAdditionalServiceTotal = "ConsignmentCustomerAdditionalServiceTotal";
            public const string ConsignmentCustomerLevyTotal = "ConsignmentCustomerLevyTotal";
            public const string ConsignmentCustomerTaxTotal = "ConsignmentCustomerTaxTotal";
            public const string ConsignmentCustomerGrandTotal = "ConsignmentCustomerGrandTotal";
            public const string ConsignmentSupplierBaseTotal = "ConsignmentSupplierBaseTotal";
            public const string ConsignmentSupplierAdditionalServiceTotal = "ConsignmentSupplierAdditionalServiceTotal";
            public const string ConsignmentSupplierLevyTotal = "ConsignmentSupplierLevyTotal";
            public const string ConsignmentSupplierTaxTotal = "ConsignmentSupplierTaxTotal";
            public const string ConsignmentSupplierGrandTotal = "ConsignmentSupplierGrandTotal";
            public const string ConsignmentIsPointToPoint = "ConsignmentIsPointToPoint";
            public const string ConsignmentDistanceForRating = "ConsignmentDistanceForRating";
            public const string ConsignmentTimeForRating = "ConsignmentTimeForRating";
            public const string ConsignmentAgentPickupDistanceForRating = "ConsignmentAgentPickupDistanceForRating";
            public const string ConsignmentAgentPickupTimeForRating = "ConsignmentAgentPickupTimeForRating";
            public const string ConsignmentAgentDeliveryDistanceForRating = "ConsignmentAgentDeliveryDistanceForRating";
            public const string ConsignmentAgentDeliveryTimeForRating = "ConsignmentAgentDeliveryTimeForRating";
            public const string ConsignmentIdDangerousGoods = "ConsignmentIdDangerousGoods";
            public const string ConsignmentIdDangerousGoodsMulti = "ConsignmentIdDangerousGoodsMulti";
            public const string IdQuote = "IdQuote";
            public const string ConsignmentExportCheckTriggerFromImportRule = "ConsignmentExportCheckTriggerFromImportRule";
            public const string ConsignmentGeneralNote = "ConsignmentGeneralNote";
            public const string ConsignmentOrderSummary = "ConsignmentOrderSummary";
            public const string ConsignmentTotalCubicCustCharge = "ConsignmentTotalCubicCustCharge";
            public const string ConsignmentTotalWeightCustCharge = "ConsignmentTotalWeightCustCharge";
            public const string ConsignmentTotalQtyDecimal = "ConsignmentTotalQtyDecimal";
            public const string ConsignmentUniqueItemScanCount = "ConsignmentUniqueItemScanCount";
            public const string ConsignmentPrintReq = "ConsignmentPrintReq";
            public const string ConsignmentFirstPrint = "ConsignmentFirstPrint";
            public const string ConsignmentLabelRouteZone = "ConsignmentLabelRouteZone";
            public const string ConsignmentRouteScanZone = "ConsignmentRouteScanZone";
            public const string ConsignmentAutoAllocateZone = "ConsignmentAutoAllocateZone";
            public const string ConsignmentPrePaid = "ConsignmentPrePaid";
            public const string ConsignmentParentIdConsignment = "ConsignmentParentIdConsignment";
            public const string ConsignmentTaxiStopCount = "ConsignmentTaxiStopCount";
            public const string ConsignmentOtherReferences2 = "ConsignmentOtherReferences2";
            public const string ConsignmentTaxiPreStartDistance = "ConsignmentTaxiPreStartDistance";
            public const string ConsignmentTaxiPreStartTime = "ConsignmentTaxiPreStartTime";
            public const string ConsignmentTaxiPostEndDistance = "ConsignmentTaxiPostEndDistance";
            public const string ConsignmentTaxiPostEndTime = "ConsignmentTaxiPostEndTime";
            public const string ConsignmentTaxiFirstToLastDistance = "ConsignmentTaxiFirstToLastDistance";
            public const string ConsignmentTaxiFirstToLastTime = "ConsignmentTaxiFirstToLastTime";
            public const string ConsignmentTaxiIncPreStart = "ConsignmentTaxiIncPreStart";
            public const string ConsignmentTaxiIncPostEnd = "ConsignmentTaxiIncPostEnd";
            public const string ConsignmentBiCrc = "ConsignmentBiCrc";
            public const string ConsignmentLabelRouteFromZone = "ConsignmentLabelRouteFromZone";
            public const string ConsignmentRouteScanFromZone = "ConsignmentRouteScanFromZone";
            public const string ConsignmentAutoAllocateFromZone = "ConsignmentAutoAllocateFromZone";
            public const string ConsignmentCustomerPriceFromZone = "ConsignmentCustomerPriceFromZone";
            public const string ConsignmentCustomerPriceToZone = "ConsignmentCustomerPriceToZone";
            public const string ConsignmentBookingRequiredReportableOnly = "ConsignmentBookingRequiredReportableOnly";
            public const string ConsignmentStatusSummary = "ConsignmentStatusSummary";
            public const string ConsignmentTotalWeightPreCheckWeightCube = "ConsignmentTotalWeightPreCheckWeightCube";
            public const string ConsignmentTotalCubicPreCheckWeightCube = "ConsignmentTotalCubicPreCheckWeightCube";
            public const string ConsignmentCustomerBaseTotalPreCheckWeightCube = "ConsignmentCustomerBaseTotalPreCheckWeightCube";
            public const string ConsignmentCheckWeightCubePerformed = "ConsignmentCheckWeightCubePerformed";
            public const string ConsignmentDeliveredInFullOnTime = "ConsignmentDeliveredInFullOnTime";
            public const string ConsignmentDifotException = "ConsignmentDifotException";
            public const string ConsignmentDifotComment = "ConsignmentDifotComment";
            public const string ConsignmentDifotReviewComplete = "ConsignmentDifotReviewComplete";
            public const string ConsignmentInternalPickupMemo = "ConsignmentInternalPickupMemo";
            public const string ConsignmentReportableCostPreTaxTotal = "ConsignmentReportableCostPreTaxTotal";
            public const string ConsignmentCustomerPreTaxTotal = "ConsignmentCustomerPreTaxTotal";
            public const string ConsignmentSupplierPreTaxTotal = "ConsignmentSupplierPreTaxTotal";
            public const string ConsignmentSupplierAndReportableTotal = "ConsignmentSupplierAndReportableTotal";
            public const string ConsignmentMarginPercentage = "ConsignmentMarginPercentage";
            public const string ConsignmentReportableCostPreTaxTotalOperational = "ConsignmentReportableCostPreTaxTotalOperational";
            public const string ConsignmentReportableCostPreTaxTotalRunsheet = "ConsignmentReportableCostPreTaxTotalRunsheet";
            public const string ConsignmentReportableCostPreTaxTotalLinehaul = "ConsignmentReportableCostPreTaxTotalLinehaul";
            public const string ConsignmentCustomerAutoPriceInvoice = "ConsignmentCustomerAutoPriceInvoice";
            public const string ConsignmentPickupAutoPriceInvoice = "ConsignmentPickupAutoPriceInvoice";
            public const string ConsignmentDeliveryAutoPriceInvoice = "ConsignmentDeliveryAutoPriceInvoice";
            public const string ConsignmentCustomerManualPriceInvoice = "ConsignmentCustomerManualPriceInvoice";
            public const string ConsignmentSupplierManualPriceInvoice = "ConsignmentSupplierManualPriceInvoice";
            public const string ConsignmentPerformBackgroudTask = "ConsignmentPerformBackgroudTask";
            public const string ConsignmentSenderLocationType = "ConsignmentSenderLocationType";
            public const string ConsignmentReceiverLocationType = "ConsignmentReceiverLocationType";
            public const string ConsignmentTotalPodMinutesOnSite = "ConsignmentTotalPodMinutesOnSite";
            public const string ConsignmentExportCheckReqReason2 = "ConsignmentExportCheckReqReason2";
            public const string ConsignmentExportCheckReqReason3 = "ConsignmentExportCheckReqReason3";
            public const string OnforwardName = "OnforwardName";
            public const string OnforwardAddress1 = "OnforwardAddress1";
            public const string OnforwardAddress2 = "OnforwardAddress2";
            public const string OnforwardContactName = "OnforwardContactName";
            public const string OnforwardContactPhone = "OnforwardContactPhone";
            public const string OnforwardContactEmail = "OnforwardContactEmail";
            public const string OnforwardIdSuburb = "OnforwardIdSuburb";
            public const string ConsignmentCheapestCostExTaxOnCreation = "ConsignmentCheapestCostExTaxOnCreation";
            public const string ConsignmentNextActionDate = "ConsignmentNextActionDate";
            public const string ConsignmentNextActionType = "ConsignmentNextActionType";
            public const string ConsignmentPriceOfferedOnCreationDto = "ConsignmentPriceOfferedOnCreationDto";
            public const string ConsignmentTransitTimeText = "ConsignmentTransitTimeText";
            public const string ConsignExpectedDeliveryDateMin = "ConsignExpectedDeliveryDateMin";
            public const string ConsignmentEtaBasedOffScans = "ConsignmentEtaBasedOffScans";
            public const string ConsignmentPriceCheckUrgent = "ConsignmentPriceCheckUrgent";
            public const string ConsignmentSupplierPreImportPreTaxTotal = "ConsignmentSupplierPreImportPreTaxTotal";
            public const string ConsignmentCustomerPreImportPreTaxTotal = "ConsignmentCustomerPreImportPreTaxTotal";
            public const string ConsignmentCurrentAssignedIdUser = "ConsignmentCurrentAssignedIdUser";
            public const string ConsignmentCurrentAssignedAgentIdClient = "ConsignmentCurrentAssignedAgentIdClient";
            public const string ConsignmentRedeliveryDate = "ConsignmentRedeliveryDate";
            public const string ConsignmentPickupBookingTimeTo = "ConsignmentPickupBookingTimeTo";
            public const string ConsignmentBookingDateTimeTo = "ConsignmentBookingDateTimeTo";
            public const string ConsignmentExportCheckReqIdUser = "ConsignmentExportCheckReqIdUser";
            public const string ConsignmentExportCheckReqIdUser2 = "ConsignmentExportCheckReqIdUser2";
            public const string ConsignmentExportCheckReqIdUser3 = "ConsignmentExportCheckReqIdUser3";
            public const string ExpectedAssignmentIdUser = "ExpectedAssignmentIdUser";
            public const string ExpectedAssignmentIdAgent = "ExpectedAssignmentIdAgent";
            public const string ExpectedAssignmentRuleName = "ExpectedAssignmentRuleName";
            public const string ConsignmentVip = "ConsignmentVip";
            public const string ConsignmentItemRefSummary = "ConsignmentItemRefSummary";
            public const string ConsignmentOriginalReceiverAddress = "ConsignmentOriginalReceiverAddress";
            public const string ConsignmentOriginalSenderAddress = "ConsignmentOriginalSenderAddress";
            public const string ConsignmentSignatureRequired = "ConsignmentSignatureRequired";
            public const string ConsignmentContainsLarge = "ConsignmentContainsLarge";
            public const string ConsignmentServiceTypeSub = "ConsignmentServiceTypeSub";
            public const string ConsignmentTotalPodMinutesOnSitePickup = "ConsignmentTotalPodMinutesOnSitePickup";
            public const string ConsignmentRedeliveryDateSetVia = "ConsignmentRedeliveryDateSetVia";
            public const string ConsignmentOnHold = "ConsignmentOnHold";
            public const string ConsignmentTimeStartForRating = "ConsignmentTimeStartForRating";
            public const string ConsignmentTimeEndForRating = "ConsignmentTimeEndForRating";
            public const string ConsignmentOverrideCustomerEmail = "ConsignmentOverrideCustomerEmail";
            public const string ConsignmentThirdPartyChargeCode = "ConsignmentThirdPartyChargeCode";
            public const string ConsignmentTotalPodMinutesOnSitePuGeofence = "ConsignmentTotalPodMinutesOnSitePuGeofence";
            /// <summary>
            /// Last constant, matching ordinal 208.
            /// </summary>
            public const string ConsignmentTotalPodMinutesOnSiteDelGeofence = "ConsignmentTotalPodMinutesOnSiteDelGeofence";
		}
		#endregion

		#region PropertyNames
		/// <summary>
		/// Object property names. Each equals the matching ColumnNames value because every column's
		/// PropertyName is set to its own column name in the constructor. If a PropertyName were
		/// changed there, this class is where the matching constant would change.
		/// </summary>
		public class PropertyNames
		{ 
            /// <summary>
            /// Same string as ColumnNames.IdConsignment, since the primary key's property and
            /// column names are identical.
            /// </summary>
            public const string IdConsignment = "IdConsignment";
            public const string IdClient = "IdClient";
            public const string ConsignExpectedDeliveryDate = "ConsignExpectedDeliveryDate";
            public const string ConsignmentDate = "ConsignmentDate";
            public const string ConsignmentCreatedDate = "ConsignmentCreatedDate";
            public const string ConsignmentCreatedBy = "ConsignmentCreatedBy";
            public const string SenderName = "SenderName";
            public const string SenderAddress = "SenderAddress";
            public const string SenderAddress2 = "SenderAddress2";
            public const string SenderIdSuburb = "SenderIdSuburb";
            public const string ReceiverName = "ReceiverName";
            public const string ReceiverAddress = "ReceiverAddress";
            public const string ReceiverAddress2 = "ReceiverAddress2";
            public const string ReceiverIdSuburb = "ReceiverIdSuburb";
            public const string SenderReference = "SenderReference";
            public const string ReceiverReference = "ReceiverReference";
            public const string SpecialInstructions = "SpecialInstructions";
            public const string ConsignmentNumber = "ConsignmentNumber";
            public const string ConsignmentCrc = "ConsignmentCrc";
            public const string ConsignmentStatus = "ConsignmentStatus";
            public const string ConsignmentHighLevelCrc = "ConsignmentHighLevelCrc";
            public const string ConsignmentSubStatus = "ConsignmentSubStatus";
            public const string ConsignmentRemoteUniqueId = "ConsignmentRemoteUniqueId";
            public const string CustomerName = "CustomerName";
            public const string ConsignmentServiceStatus = "ConsignmentServiceStatus";
            public const string HeadportFromIdZone = "HeadportFromIdZone";
            public const string HeadportToIdZone = "HeadportToIdZone";
            public const string IsPickupRequest = "IsPickupRequest";
            public const string ConsignmentCreatedIdUser = "ConsignmentCreatedIdUser";
            public const string SenderIdAddressPoint = "SenderIdAddressPoint";
            public const string ReceiverIdAddressPoint = "ReceiverIdAddressPoint";
            public const string ConsignmentBookingDateTime = "ConsignmentBookingDateTime";
            public const string ConsignmentHasHadShortDel = "ConsignmentHasHadShortDel";
            public const string ConsignmentHasHadCardLeft = "ConsignmentHasHadCardLeft";
            public const string ConsignmentIdImportRule = "ConsignmentIdImportRule";
            public const string ConsignmentLastMainStatusChange = "ConsignmentLastMainStatusChange";
            public const string ConsignmentImportForceAssignment = "ConsignmentImportForceAssignment";
            public const string ConsignmentSenderContact = "ConsignmentSenderContact";
            public const string ConsignmentSenderPhone = "ConsignmentSenderPhone";
            public const string ConsignmentReceiverContact = "ConsignmentReceiverContact";
            public const string ConsignmentReceiverPhone = "ConsignmentReceiverPhone";
            public const string ConsignCustomerIdClient = "ConsignCustomerIdClient";
            public const string ConsignmentIsSubconsignment = "ConsignmentIsSubconsignment";
            public const string ConsignmentDangerousGoodsNote = "ConsignmentDangerousGoodsNote";
            public const string ConsignmentLengthUnitOfMeasure = "ConsignmentLengthUnitOfMeasure";
            public const string PickupSpecialInstructions = "PickupSpecialInstructions";
            public const string ConsignmentDriverPopupAlert = "ConsignmentDriverPopupAlert";
            public const string PickupDriverPopupAlert = "PickupDriverPopupAlert";
            public const string ConsignmentTotalQty = "ConsignmentTotalQty";
            public const string ConsignmentTotalWeight = "ConsignmentTotalWeight";
            public const string ConsignmentTotalCubic = "ConsignmentTotalCubic";
            public const string ConsignExpectedFirstScanDate = "ConsignExpectedFirstScanDate";
            public const string ConsignmentOtherReferences = "ConsignmentOtherReferences";
            public const string ConsignmentBookingReference = "ConsignmentBookingReference";
            public const string ConsignmentPickupBookingTime = "ConsignmentPickupBookingTime";
            public const string ConsignmentPickupBookingReference = "ConsignmentPickupBookingReference";
            public const string ConsignmentTotalWeightOverride = "ConsignmentTotalWeightOverride";
            public const string ConsignmentSenderEmail = "ConsignmentSenderEmail";
            public const string ConsignmentReceiverEmail = "ConsignmentReceiverEmail";
            public const string ConsignmentWeightUomDisplaySummary = "ConsignmentWeightUomDisplaySummary";
            public const string ConsignmentExportCheckReq = "ConsignmentExportCheckReq";
            public const string ConsignmentBookingDateTimeIdTimeZone = "ConsignmentBookingDateTimeIdTimeZone";
            public const string ConsignmentPickupBookingTimeIdTimeZone = "ConsignmentPickupBookingTimeIdTimeZone";
            public const string ConsignmentCreatedType = "ConsignmentCreatedType";
            public const string ConsignmentFirstScansCompletedDate = "ConsignmentFirstScansCompletedDate";
            public const string ConsignmentPickupCompleteDate = "ConsignmentPickupCompleteDate";
            public const string ConsignmentDeliveryFirstCompleteDate = "ConsignmentDeliveryFirstCompleteDate";
            public const string ConsignmentDeliveryFirstCompleteType = "ConsignmentDeliveryFirstCompleteType";
            public const string ConsignmentExportCheckReqReason = "ConsignmentExportCheckReqReason";
            public const string ConsignmentTotalQtyOrginal = "ConsignmentTotalQtyOrginal";
            public const string ConsignmentTotalWeightOrginal = "ConsignmentTotalWeightOrginal";
            public const string ConsignmentTotalCubicOrginal = "ConsignmentTotalCubicOrginal";
            public const string ConsignmentDescDisplaySummary = "ConsignmentDescDisplaySummary";
            public const string ConsignmentServiceType = "ConsignmentServiceType";
            public const string ConsignmentPickupArrivalTime = "ConsignmentPickupArrivalTime";
            public const string ConsignmentExportCheckReqDateTime = "ConsignmentExportCheckReqDateTime";
            public const string ConsignmentApiImportTag = "ConsignmentApiImportTag";
            public const string LinkedIdManifest = "LinkedIdManifest";
            public const string ConsignExpectedDeliveryDateSetViaImport = "ConsignExpectedDeliveryDateSetViaImport";
            public const string ConsignExpectedFirstScanDateSetViaImport = "ConsignExpectedFirstScanDateSetViaImport";
            public const string ConsignLatestPickupEta = "ConsignLatestPickupEta";
            public const string ConsignLatestDeliveryEta = "ConsignLatestDeliveryEta";
            public const string ConsignmentPickupCloseTime = "ConsignmentPickupCloseTime";
            public const string ConsignmentDeliveryCloseTime = "ConsignmentDeliveryCloseTime";
            public const string ConsignmentPriceCheck = "ConsignmentPriceCheck";
            public const string ConsignmentCustomerBaseTotal = "ConsignmentCustomerBaseTotal";
            public const string ConsignmentCustomerAdditionalServiceTotal = "ConsignmentCustomerAdditionalServiceTotal";
            public const string ConsignmentCustomerLevyTotal = "ConsignmentCustomerLevyTotal";
            public const string ConsignmentCustomerTaxTotal = "ConsignmentCustomerTaxTotal";
            public const string ConsignmentCustomerGrandTotal = "ConsignmentCustomerGrandTotal";
            public const string ConsignmentSupplierBaseTotal = "ConsignmentSupplierBaseTotal";
            public const string ConsignmentSupplierAdditionalServiceTotal = "ConsignmentSupplierAdditionalServiceTotal";
            public const string ConsignmentSupplierLevyTotal = "ConsignmentSupplierLevyTotal";
            public const string ConsignmentSupplierTaxTotal = "ConsignmentSupplierTaxTotal";
            public const string ConsignmentSupplierGrandTotal = "ConsignmentSupplierGrandTotal";
            public const string ConsignmentIsPointToPoint = "ConsignmentIsPointToPoint";
            public const string ConsignmentDistanceForRating = "ConsignmentDistanceForRating";
            public const string ConsignmentTimeForRating = "ConsignmentTimeForRating";
            public const string ConsignmentAgentPickupDistanceForRating = "ConsignmentAgentPickupDistanceForRating";
            public const string ConsignmentAgentPickupTimeForRating = "ConsignmentAgentPickupTimeForRating";
            public const string ConsignmentAgentDeliveryDistanceForRating = "ConsignmentAgentDeliveryDistanceForRating";
            public const string ConsignmentAgentDeliveryTimeForRating = "ConsignmentAgentDeliveryTimeForRating";
            public const string ConsignmentIdDangerousGoods = "ConsignmentIdDangerousGoods";
            public const string ConsignmentIdDangerousGoodsMulti = "ConsignmentIdDangerousGoodsMulti";
            public const string IdQuote = "IdQuote";
            public const string ConsignmentExportCheckTriggerFromImportRule = "ConsignmentExportCheckTriggerFromImportRule";
            public const string ConsignmentGeneralNote = "ConsignmentGeneralNote";
            public const string ConsignmentOrderSummary = "ConsignmentOrderSummary";
            public const string ConsignmentTotalCubicCustCharge = "ConsignmentTotalCubicCustCharge";
            public const string ConsignmentTotalWeightCustCharge = "ConsignmentTotalWeightCustCharge";
            public const string ConsignmentTotalQtyDecimal = "ConsignmentTotalQtyDecimal";
            public const string ConsignmentUniqueItemScanCount = "ConsignmentUniqueItemScanCount";
            public const string ConsignmentPrintReq = "ConsignmentPrintReq";
            public const string ConsignmentFirstPrint = "ConsignmentFirstPrint";
            public const string ConsignmentLabelRouteZone = "ConsignmentLabelRouteZone";
            public const string ConsignmentRouteScanZone = "ConsignmentRouteScanZone";
            public const string ConsignmentAutoAllocateZone = "ConsignmentAutoAllocateZone";
            public const string ConsignmentPrePaid = "ConsignmentPrePaid";
            public const string ConsignmentParentIdConsignment = "ConsignmentParentIdConsignment";
            public const string ConsignmentTaxiStopCount = "ConsignmentTaxiStopCount";
            public const string ConsignmentOtherReferences2 = "ConsignmentOtherReferences2";
            public const string ConsignmentTaxiPreStartDistance = "ConsignmentTaxiPreStartDistance";
            public const string ConsignmentTaxiPreStartTime = "ConsignmentTaxiPreStartTime";
            public const string ConsignmentTaxiPostEndDistance = "ConsignmentTaxiPostEndDistance";
            public const string ConsignmentTaxiPostEndTime = "ConsignmentTaxiPostEndTime";
            public const string ConsignmentTaxiFirstToLastDistance = "ConsignmentTaxiFirstToLastDistance";
            public const string ConsignmentTaxiFirstToLastTime = "ConsignmentTaxiFirstToLastTime";
            public const string ConsignmentTaxiIncPreStart = "ConsignmentTaxiIncPreStart";
            public const string ConsignmentTaxiIncPostEnd = "ConsignmentTaxiIncPostEnd";
            public const string ConsignmentBiCrc = "ConsignmentBiCrc";
            public const string ConsignmentLabelRouteFromZone = "ConsignmentLabelRouteFromZone";
            public const string ConsignmentRouteScanFromZone = "ConsignmentRouteScanFromZone";
            public const string ConsignmentAutoAllocateFromZone = "ConsignmentAutoAllocateFromZone";
            public const string ConsignmentCustomerPriceFromZone = "ConsignmentCustomerPriceFromZone";
            public const string ConsignmentCustomerPriceToZone = "ConsignmentCustomerPriceToZone";
            public const string ConsignmentBookingRequiredReportableOnly = "ConsignmentBookingRequiredReportableOnly";
            public const string ConsignmentStatusSummary = "ConsignmentStatusSummary";
            public const string ConsignmentTotalWeightPreCheckWeightCube = "ConsignmentTotalWeightPreCheckWeightCube";
            public const string ConsignmentTotalCubicPreCheckWeightCube = "ConsignmentTotalCubicPreCheckWeightCube";
            public const string ConsignmentCustomerBaseTotalPreCheckWeightCube = "ConsignmentCustomerBaseTotalPreCheckWeightCube";
            public const string ConsignmentCheckWeightCubePerformed = "ConsignmentCheckWeightCubePerformed";
            public const string ConsignmentDeliveredInFullOnTime = "ConsignmentDeliveredInFullOnTime";
            public const string ConsignmentDifotException = "ConsignmentDifotException";
            public const string ConsignmentDifotComment = "ConsignmentDifotComment";
            public const string ConsignmentDifotReviewComplete = "ConsignmentDifotReviewComplete";
            public const string ConsignmentInternalPickupMemo = "ConsignmentInternalPickupMemo";
            public const string ConsignmentReportableCostPreTaxTotal = "ConsignmentReportableCostPreTaxTotal";
            public const string ConsignmentCustomerPreTaxTotal = "ConsignmentCustomerPreTaxTotal";
            public const string ConsignmentSupplierPreTaxTotal = "ConsignmentSupplierPreTaxTotal";
            public const string ConsignmentSupplierAndReportableTotal = "ConsignmentSupplierAndReportableTotal";
            public const string ConsignmentMarginPercentage = "ConsignmentMarginPercentage";
            public const string ConsignmentReportableCostPreTaxTotalOperational = "ConsignmentReportableCostPreTaxTotalOperational";
            public const string ConsignmentReportableCostPreTaxTotalRunsheet = "ConsignmentReportableCostPreTaxTotalRunsheet";
            public const string ConsignmentReportableCostPreTaxTotalLinehaul = "ConsignmentReportableCostPreTaxTotalLinehaul";
            public const string ConsignmentCustomerAutoPriceInvoice = "ConsignmentCustomerAutoPriceInvoice";
            public const string ConsignmentPickupAutoPriceInvoice = "ConsignmentPickupAutoPriceInvoice";
            public const string ConsignmentDeliveryAutoPriceInvoice = "ConsignmentDeliveryAutoPriceInvoice";
            public const string ConsignmentCustomerManualPriceInvoice = "ConsignmentCustomerManualPriceInvoice";
            public const string ConsignmentSupplierManualPriceInvoice = "ConsignmentSupplierManualPriceInvoice";
            public const string ConsignmentPerformBackgroudTask = "ConsignmentPerformBackgroudTask";
            public const string ConsignmentSenderLocationType = "ConsignmentSenderLocationType";
            public const string ConsignmentReceiverLocationType = "ConsignmentReceiverLocationType";
            public const string ConsignmentTotalPodMinutesOnSite = "ConsignmentTotalPodMinutesOnSite";
            public const string ConsignmentExportCheckReqReason2 = "ConsignmentExportCheckReqReason2";
            public const string ConsignmentExportCheckReqReason3 = "ConsignmentExportCheckReqReason3";
            public const string OnforwardName = "OnforwardName";
            public const string OnforwardAddress1 = "OnforwardAddress1";
            public const string OnforwardAddress2 = "OnforwardAddress2";
            public const string OnforwardContactName = "OnforwardContactName";
            public const string OnforwardContactPhone = "OnforwardContactPhone";
            public const string OnforwardContactEmail = "OnforwardContactEmail";
            public const string OnforwardIdSuburb = "OnforwardIdSuburb";
            public const string ConsignmentCheapestCostExTaxOnCreation = "ConsignmentCheapestCostExTaxOnCreation";
            public const string ConsignmentNextActionDate = "ConsignmentNextActionDate";
            public const string ConsignmentNextActionType = "ConsignmentNextActionType";
            public const string ConsignmentPriceOfferedOnCreationDto = "ConsignmentPriceOfferedOnCreationDto";
            public const string ConsignmentTransitTimeText = "ConsignmentTransitTimeText";
            public const string ConsignExpectedDeliveryDateMin = "ConsignExpectedDeliveryDateMin";
            public const string ConsignmentEtaBasedOffScans = "ConsignmentEtaBasedOffScans";
            public const string ConsignmentPriceCheckUrgent = "ConsignmentPriceCheckUrgent";
            public const string ConsignmentSupplierPreImportPreTaxTotal = "ConsignmentSupplierPreImportPreTaxTotal";
            public const string ConsignmentCustomerPreImportPreTaxTotal = "ConsignmentCustomerPreImportPreTaxTotal";
            public const string ConsignmentCurrentAssignedIdUser = "ConsignmentCurrentAssignedIdUser";
            public const string ConsignmentCurrentAssignedAgentIdClient = "ConsignmentCurrentAssignedAgentIdClient";
            public const string ConsignmentRedeliveryDate = "ConsignmentRedeliveryDate";
            public const string ConsignmentPickupBookingTimeTo = "ConsignmentPickupBookingTimeTo";
            public const string ConsignmentBookingDateTimeTo = "ConsignmentBookingDateTimeTo";
            public const string ConsignmentExportCheckReqIdUser = "ConsignmentExportCheckReqIdUser";
            public const string ConsignmentExportCheckReqIdUser2 = "ConsignmentExportCheckReqIdUser2";
            public const string ConsignmentExportCheckReqIdUser3 = "ConsignmentExportCheckReqIdUser3";
            public const string ExpectedAssignmentIdUser = "ExpectedAssignmentIdUser";
            public const string ExpectedAssignmentIdAgent = "ExpectedAssignmentIdAgent";
            public const string ExpectedAssignmentRuleName = "ExpectedAssignmentRuleName";
            public const string ConsignmentVip = "ConsignmentVip";
            public const string ConsignmentItemRefSummary = "ConsignmentItemRefSummary";
            public const string ConsignmentOriginalReceiverAddress = "ConsignmentOriginalReceiverAddress";
            public const string ConsignmentOriginalSenderAddress = "ConsignmentOriginalSenderAddress";
            public const string ConsignmentSignatureRequired = "ConsignmentSignatureRequired";
            public const string ConsignmentContainsLarge = "ConsignmentContainsLarge";
            public const string ConsignmentServiceTypeSub = "ConsignmentServiceTypeSub";
            public const string ConsignmentTotalPodMinutesOnSitePickup = "ConsignmentTotalPodMinutesOnSitePickup";
            public const string ConsignmentRedeliveryDateSetVia = "ConsignmentRedeliveryDateSetVia";
            public const string ConsignmentOnHold = "ConsignmentOnHold";
            public const string ConsignmentTimeStartForRating = "ConsignmentTimeStartForRating";
            public const string ConsignmentTimeEndForRating = "ConsignmentTimeEndForRating";
            public const string ConsignmentOverrideCustomerEmail = "ConsignmentOverrideCustomerEmail";
            public const string ConsignmentThirdPartyChargeCode = "ConsignmentThirdPartyChargeCode";
            public const string ConsignmentTotalPodMinutesOnSitePuGeofence = "ConsignmentTotalPodMinutesOnSitePuGeofence";
            /// <summary>
            /// Last constant, matching ordinal 208.
            /// </summary>
            public const string ConsignmentTotalPodMinutesOnSiteDelGeofence = "ConsignmentTotalPodMinutesOnSiteDelGeofence";
		}
		#endregion
		
		/// <summary>
		/// Looks mapName up in the static mapDelegates and invokes the delegate with that same
		/// name. The Dictionary indexer throws KeyNotFoundException for a name that was never
		/// registered, so the null branch is reached only when a key is stored with a null
		/// delegate. Example: GetProviderMetadata("esDefault") calls the singleton's esDefault,
		/// which returns the map cached during registration.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Maps to Consignment
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConsignmentMetadata))
			{
                // Null on entry because the field has no initializer. This check creates the
                // dictionary before the Add below needs it.
                if (ConsignmentMetadata.mapDelegates == null)
                {
                    ConsignmentMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                // Builds the shared instance. Its constructor fills the 209 columns but creates no
                // provider map; the call at the end of this block adds that map.
                if (ConsignmentMetadata.meta == null)
                {
                    ConsignmentMetadata.meta = new ConsignmentMetadata();
                }
				
				// The delegate is bound to the singleton meta. Whichever instance later calls
				// GetProviderMetadata, the map comes from, and is cached in, the singleton.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this registration
				// can succeed only once per type load. The single static field initializer is the
				// only caller shown.
				mapDelegates.Add("esDefault", mapMethod);
				// Runs the map builder at once, so the esDefault map is cached in the singleton
				// before any caller asks for it. The returned map is not used here.
				mapMethod("esDefault");
			}
			// The value only gives _esDefault something to hold; this class never reads it.
			return 0;
		}

		/// <summary>
		/// Builds the provider-specific metadata on the first call and caches it in the base
		/// class's m_providerMetadataMaps; later calls return the cached object. Trace:
		/// registration calls it with "esDefault", the key is absent, so the map is built and
		/// stored. GetProviderMetadata("esDefault") then finds the key and skips the build.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            
            // The presence check uses mapName, while the store and the return below use the fixed
            // key "esDefault". They agree because "esDefault" is the only name this method is
            // registered under and invoked with.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
				// This local named meta hides the static field of the same name. Inside this
				// block, meta is the new provider map, not the ConsignmentMetadata singleton.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column name with its SQL type and the CLR type name as a
				// string. The column names match those in the constructor, and the CLR names match
				// the typeof types there: Int64 with bigint, Int32 with int, Boolean with bit,
				// Decimal with money, String with varchar and DateTime with datetime or date.
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignExpectedDeliveryDate", new esTypeMap("datetime", "System.DateTime"));
				// ConsignmentDate is the one column mapped to date. Every other DateTime column
				// maps to datetime.
				meta.AddTypeMap("ConsignmentDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("ConsignmentCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				// String columns all map to varchar here. Their lengths live only in the
				// constructor's CharacterMaxLength values.
				meta.AddTypeMap("ConsignmentCreatedBy", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SenderName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SenderAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SenderAddress2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SenderIdSuburb", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReceiverName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverAddress2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverIdSuburb", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SenderReference", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverReference", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SpecialInstructions", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentStatus", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentHighLevelCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentSubStatus", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentRemoteUniqueId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerName", new esTypeMap("varchar", "System.String"));
				// Int32 columns map to int.
				meta.AddTypeMap("ConsignmentServiceStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("HeadportFromIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("HeadportToIdZone", new esTypeMap("bigint", "System.Int64"));
				// Boolean columns map to bit.
				meta.AddTypeMap("IsPickupRequest", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SenderIdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReceiverIdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentBookingDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentHasHadShortDel", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentHasHadCardLeft", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentIdImportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentLastMainStatusChange", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentImportForceAssignment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentSenderContact", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentSenderPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentReceiverContact", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentReceiverPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignCustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentIsSubconsignment", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentDangerousGoodsNote", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentLengthUnitOfMeasure", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PickupSpecialInstructions", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentDriverPopupAlert", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PickupDriverPopupAlert", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentTotalQty", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentTotalWeight", new esTypeMap("int", "System.Int32"));
				// Decimal columns all map to money, whatever they hold: quantities, minutes,
				// distances, percentages or currency.
				meta.AddTypeMap("ConsignmentTotalCubic", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignExpectedFirstScanDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentOtherReferences", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentBookingReference", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentPickupBookingTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentPickupBookingReference", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentTotalWeightOverride", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentSenderEmail", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentReceiverEmail", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentWeightUomDisplaySummary", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentExportCheckReq", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentBookingDateTimeIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentPickupBookingTimeIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentCreatedType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentFirstScansCompletedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentPickupCompleteDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentDeliveryFirstCompleteDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentDeliveryFirstCompleteType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentExportCheckReqReason", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentTotalQtyOrginal", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentTotalWeightOrginal", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentTotalCubicOrginal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentDescDisplaySummary", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentServiceType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentPickupArrivalTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentExportCheckReqDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentApiImportTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("LinkedIdManifest", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignExpectedDeliveryDateSetViaImport", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignExpectedFirstScanDateSetViaImport", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignLatestPickupEta", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignLatestDeliveryEta", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentPickupCloseTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentDeliveryCloseTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentPriceCheck", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentCustomerBaseTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentCustomerAdditionalServiceTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentCustomerLevyTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentCustomerTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentCustomerGrandTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentSupplierBaseTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentSupplierAdditionalServiceTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentSupplierLevyTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentSupplierTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentSupplierGrandTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentIsPointToPoint", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentDistanceForRating", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentTimeForRating", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentAgentPickupDistanceForRating", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentAgentPickupTimeForRating", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentAgentDeliveryDistanceForRating", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentAgentDeliveryTimeForRating", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentIdDangerousGoods", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentIdDangerousGoodsMulti", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdQuote", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentExportCheckTriggerFromImportRule", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentGeneralNote", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentOrderSummary", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentTotalCubicCustCharge", new esTypeMap("money", "System.Decimal"));
				// Int32 here, matching the constructor, while the cubic charge above it maps to
				// money.
				meta.AddTypeMap("ConsignmentTotalWeightCustCharge", new esTypeMap("int", "System.Int32"));
				// A decimal quantity mapped to money, unlike ConsignmentTotalQty, which maps to
				// int.
				meta.AddTypeMap("ConsignmentTotalQtyDecimal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentUniqueItemScanCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentPrintReq", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentFirstPrint", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentLabelRouteZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentRouteScanZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentAutoAllocateZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentPrePaid", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentParentIdConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentTaxiStopCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentOtherReferences2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentTaxiPreStartDistance", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentTaxiPreStartTime", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentTaxiPostEndDistance", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentTaxiPostEndTime", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentTaxiFirstToLastDistance", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentTaxiFirstToLastTime", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentTaxiIncPreStart", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentTaxiIncPostEnd", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentBiCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentLabelRouteFromZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentRouteScanFromZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentAutoAllocateFromZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentCustomerPriceFromZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentCustomerPriceToZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentBookingRequiredReportableOnly", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentStatusSummary", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentTotalWeightPreCheckWeightCube", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentTotalCubicPreCheckWeightCube", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentCustomerBaseTotalPreCheckWeightCube", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentCheckWeightCubePerformed", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentDeliveredInFullOnTime", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentDifotException", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentDifotComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentDifotReviewComplete", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentInternalPickupMemo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentReportableCostPreTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentCustomerPreTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentSupplierPreTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentSupplierAndReportableTotal", new esTypeMap("money", "System.Decimal"));
				// A percentage stored with the same money mapping as the currency totals around
				// it.
				meta.AddTypeMap("ConsignmentMarginPercentage", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentReportableCostPreTaxTotalOperational", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentReportableCostPreTaxTotalRunsheet", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentReportableCostPreTaxTotalLinehaul", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentCustomerAutoPriceInvoice", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentPickupAutoPriceInvoice", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentDeliveryAutoPriceInvoice", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentCustomerManualPriceInvoice", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentSupplierManualPriceInvoice", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentPerformBackgroudTask", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentSenderLocationType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentReceiverLocationType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentTotalPodMinutesOnSite", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentExportCheckReqReason2", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentExportCheckReqReason3", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OnforwardName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OnforwardAddress1", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OnforwardAddress2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OnforwardContactName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OnforwardContactPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OnforwardContactEmail", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OnforwardIdSuburb", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentCheapestCostExTaxOnCreation", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentNextActionDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentNextActionType", new esTypeMap("varchar", "System.String"));
				// Mapped to varchar like the other strings; its constructor limit is 2000
				// characters.
				meta.AddTypeMap("ConsignmentPriceOfferedOnCreationDto", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentTransitTimeText", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignExpectedDeliveryDateMin", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentEtaBasedOffScans", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentPriceCheckUrgent", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentSupplierPreImportPreTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentCustomerPreImportPreTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentCurrentAssignedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentCurrentAssignedAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentRedeliveryDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentPickupBookingTimeTo", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentBookingDateTimeTo", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentExportCheckReqIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentExportCheckReqIdUser2", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentExportCheckReqIdUser3", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExpectedAssignmentIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExpectedAssignmentIdAgent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExpectedAssignmentRuleName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentVip", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentItemRefSummary", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentOriginalReceiverAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentOriginalSenderAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentSignatureRequired", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentContainsLarge", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentServiceTypeSub", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentTotalPodMinutesOnSitePickup", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ConsignmentRedeliveryDateSetVia", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentOnHold", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentTimeStartForRating", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentTimeEndForRating", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentOverrideCustomerEmail", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentThirdPartyChargeCode", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentTotalPodMinutesOnSitePuGeofence", new esTypeMap("money", "System.Decimal"));
				// Last of the 209 type maps, matching ordinal 208.
				meta.AddTypeMap("ConsignmentTotalPodMinutesOnSiteDelGeofence", new esTypeMap("money", "System.Decimal"));			
				
				
				// Source and Destination both use the name Consignment, the same name the stored
				// procedure names below are built from.
				meta.Source = "Consignment";
				meta.Destination = "Consignment";
				
				// Each procedure name is proc_Consignment followed by the operation: Insert,
				// Update, Delete, LoadAll and LoadByPrimaryKey. The last pairs with IdConsignment,
				// the only column marked IsInPrimaryKey.
				meta.spInsert = "proc_ConsignmentInsert";				
				meta.spUpdate = "proc_ConsignmentUpdate";		
				meta.spDelete = "proc_ConsignmentDelete";
				meta.spLoadAll = "proc_ConsignmentLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentLoadByPrimaryKey";
				
				// Stored in the singleton's map dictionary, because this method is reached through
				// a delegate bound to that instance.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Returns the cached entry on every call, whether it was just built or built earlier.
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static field initializer that runs the registration once when the type initializes.
		/// Static initializers run in textual order, so an initializer added below this line that
		/// assigned meta or mapDelegates would replace what the registration built.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		#endregion
	}
}
