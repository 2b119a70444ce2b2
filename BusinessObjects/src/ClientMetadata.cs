/*
 * Describes the Client table to the EntitySpaces framework: each column's name, ordinal, CLR type,
 * precision or length, nullability and key role, plus the SQL type map, table name and stored
 * procedure names for the "esDefault" provider map. Loading the type runs the _esDefault field
 * initializer. That initializer creates one shared ClientMetadata, registers that instance's
 * esDefault method as the delegate for "esDefault", and calls it once so the provider metadata is
 * built and cached up front. Callers reach the shared instance through Meta(), read columns
 * through Columns, and fetch provider details through GetProviderMetadata, which dispatches by map
 * name to the registered delegate. The nested ColumnNames and PropertyNames classes give string
 * constants for naming columns and properties without literals.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Client' table
	/// </summary>

	[Serializable]
	public class ClientMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Fills m_columns with one esColumnMetadata per table column, 59 in all. IdClient is the
		/// only primary-key and auto-increment column, and IdClient, ClientDefaultCubicConverter
		/// and ClientName are the only columns not flagged nullable. The constructor does not touch
		/// the static delegate map, so an instance made with new gets its own columns but still
		/// depends on the shared static registration for provider metadata.
		/// </summary>
		public ClientMetadata()
		{
	
			#region Columns
			
			// Each instance gets a fresh collection. The single variable c is reused for every
			// column: it is configured in full and then added before being reassigned.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The constructor arguments are the database column name, the zero-based ordinal, the
			// CLR type and the EntitySpaces system type. Ordinals run from 0 to 58 in the order
			// columns are added. The same name string is the key used for this column in
			// esDefault's AddTypeMap calls, so a renamed column must change in both places.
			c = new esColumnMetadata("IdClient", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.IsInPrimaryKey = true;
			// IdClient carries both the primary-key and the auto-increment flag. esDefault maps it
			// to bigint, matching the Int64 type given here.
			c.IsAutoIncrement = true;
			// A precision of 19 is the digit count of the largest Int64
			// (9,223,372,036,854,775,807), and every Int64 column below uses it. The Int32 columns
			// use 10 for the same reason, since 2,147,483,647 has ten digits.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientDefaultCubicConverter", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ClientDefaultCubicConverter";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			// ClientName is one of the three columns left without IsNullable set. Its length of
			// 100 is recorded against a varchar mapping in esDefault.
			c = new esColumnMetadata("ClientName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientName";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientUniqueDortaNixNumber", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientUniqueDortaNixNumber";
			c.CharacterMaxLength = 20;
			// From this column to the end of the constructor, every column is flagged nullable.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientUniqueGuid", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientUniqueGuid";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientCrc", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientCrc";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientShortName", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientShortName";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientCreatedIdUser", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ClientCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientCreatedDate", 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ClientCreatedDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientSystemStatus", 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ClientSystemStatus";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientUniquePrefix", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientUniquePrefix";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientTimeZone", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientTimeZone";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientCulture", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientCulture";
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientEmailAddress", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientEmailAddress";
			c.CharacterMaxLength = 150;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdCountry", 14, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdCountry";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientDortanixLastInvoiceDate", 15, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ClientDortanixLastInvoiceDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientDortanixSuspendDayCount", 16, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ClientDortanixSuspendDayCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// This DateTime column maps to date in esDefault, whereas ClientCreatedDate and the
			// other DateTime columns map to datetime.
			c = new esColumnMetadata("ClientDortanixTrialDateTo", 17, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ClientDortanixTrialDateTo";
			// A character length of 10 is set on this DateTime column. ClientCustomerNextUprate is
			// the only other DateTime column that carries a length.
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientSetupSettings", 18, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientSetupSettings";
			// 2147483647 is Int32.MaxValue, so the recorded length puts no practical cap on this
			// varchar column. The other string columns range from 10 (ClientCulture) to 750
			// (ClientNameAka).
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientNameAka", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientNameAka";
			c.CharacterMaxLength = 750;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientCustomerCode", 20, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientCustomerCode";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientAutoCloseCustomerManifests", 21, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ClientAutoCloseCustomerManifests";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientAutoCloseCustomerManifestLast", 22, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ClientAutoCloseCustomerManifestLast";
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientSignupType", 23, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ClientSignupType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientTrialUserCount", 24, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ClientTrialUserCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientDortanixInvoiceComment", 25, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientDortanixInvoiceComment";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientLogoConIdFileLocation", 26, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ClientLogoConIdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientLogoLabelIdFileLocation", 27, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ClientLogoLabelIdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientLogoInvoiceIdFileLocation", 28, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ClientLogoInvoiceIdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientTaxNumber", 29, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientTaxNumber";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdAccountPackage", 30, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdAccountPackage";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("AccountPackageAccountId", 31, typeof(System.String), esSystemType.String);
			c.PropertyName = "AccountPackageAccountId";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("AccountPackageAccountTitle", 32, typeof(System.String), esSystemType.String);
			c.PropertyName = "AccountPackageAccountTitle";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientAllowSubdocketWhenForced", 33, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ClientAllowSubdocketWhenForced";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientAgentHeadportIdZone", 34, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ClientAgentHeadportIdZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientDeliveryScanSignAllowed", 35, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ClientDeliveryScanSignAllowed";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("AccountsManagerIdUser", 36, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "AccountsManagerIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerServiceManagerIdUser", 37, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "CustomerServiceManagerIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SalesManagerIdUser", 38, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "SalesManagerIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientToggleId", 39, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ClientToggleId";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientAdhocDataFilterTag", 40, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientAdhocDataFilterTag";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientAutoCloseFreightReportManifest", 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ClientAutoCloseFreightReportManifest";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientAutoCloseFreightReportManifestLast", 42, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ClientAutoCloseFreightReportManifestLast";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerIsPrePaid", 43, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "CustomerIsPrePaid";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientPurchaseOrderNumber", 44, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientPurchaseOrderNumber";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientBiCrc", 45, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientBiCrc";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientUse3rdPartyConIfAvailable", 46, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ClientUse3rdPartyConIfAvailable";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientUse3rdPartyLabelIfAvailable", 47, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ClientUse3rdPartyLabelIfAvailable";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientDortaNixCharge3rdPartyIdClient", 48, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ClientDortaNixCharge3rdPartyIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientBelongsToDatabaseGroup", 49, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ClientBelongsToDatabaseGroup";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// This is the only Decimal column. esDefault pairs it with SQL Server money, whose
			// precision is 19 with four decimal places, which matches the NumericPrecision set
			// next.
			c = new esColumnMetadata("ClientExpectedMontlyTrade", 50, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ClientExpectedMontlyTrade";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientIndustryType", 51, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientIndustryType";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Like ClientDortanixTrialDateTo, this maps to the SQL date type, so only the
			// calendar date is stored.
			c = new esColumnMetadata("ClientCustomerNextUprate", 52, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ClientCustomerNextUprate";
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerAutoTopup", 53, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "CustomerAutoTopup";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerChargeCcInvoiceDue", 54, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "CustomerChargeCcInvoiceDue";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientHeaderIdFileLocation", 55, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ClientHeaderIdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientMemo", 56, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientMemo";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientVip", 57, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ClientVip";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ClientPaymentIdentifier", 58, typeof(System.String), esSystemType.String);
			c.PropertyName = "ClientPaymentIdentifier";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			#endregion
		}

		/// <summary>
		/// Returns the shared instance built during type initialization. Reading the static field
		/// makes the runtime run the static initializers first, so by the time this returns, the
		/// instance exists and its esDefault map has already been built and cached.
		/// </summary>
		static public ClientMetadata Meta()
		{
			return meta;
		}	

		/// <summary>
		/// Passes through the identifier held in the esMetadata base class; nothing in this class
		/// assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Reported as a constant false to IMetadata callers, whichever instance is asked.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the same collection instance the constructor filled, with columns in ordinal
		/// order 0 to 58. Changes made through it are seen by every later reader of this instance.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

    /// <summary>
    /// Starts empty. The public field and the MergeFieldList property expose the same list object,
    /// so additions through either are visible through both. On the instance returned by Meta(),
    /// that sharing covers every caller in the process.
    /// </summary>
    public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();

    public System.Collections.Generic.List<string> MergeFieldList
    {
      get { return mergeFieldList; }
    }

		#region ColumnNames
		/// <summary>
		/// Holds the database column names, that is, the first argument given to each
		/// esColumnMetadata in the constructor. Every PropertyName here equals its column name, so
		/// these values currently match PropertyNames one for one. A column renamed only in the
		/// database would change here and in the constructor's first argument, but not in
		/// PropertyNames.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdClient = "IdClient";
			 public const string ClientDefaultCubicConverter = "ClientDefaultCubicConverter";
			 public const string ClientName = "ClientName";
			 public const string ClientUniqueDortaNixNumber = "ClientUniqueDortaNixNumber";
			 public const string ClientUniqueGuid = "ClientUniqueGuid";
			 public const string ClientCrc = "ClientCrc";
			 public const string ClientShortName = "ClientShortName";
			 public const string ClientCreatedIdUser = "ClientCreatedIdUser";
			 public const string ClientCreatedDate = "ClientCreatedDate";
			 public const string ClientSystemStatus = "ClientSystemStatus";
			 public const string ClientUniquePrefix = "ClientUniquePrefix";
			 public const string ClientTimeZone = "ClientTimeZone";
			 public const string ClientCulture = "ClientCulture";
			 public const string ClientEmailAddress = "ClientEmailAddress";
			 public const string IdCountry = "IdCountry";
			 public const string ClientDortanixLastInvoiceDate = "ClientDortanixLastInvoiceDate";
			 public const string ClientDortanixSuspendDayCount = "ClientDortanixSuspendDayCount";
			 public const string ClientDortanixTrialDateTo = "ClientDortanixTrialDateTo";
			 public const string ClientSetupSettings = "ClientSetupSettings";
			 public const string ClientNameAka = "ClientNameAka";
			 public const string ClientCustomerCode = "ClientCustomerCode";
			 public const string ClientAutoCloseCustomerManifests = "ClientAutoCloseCustomerManifests";
			 public const string ClientAutoCloseCustomerManifestLast = "ClientAutoCloseCustomerManifestLast";
			 public const string ClientSignupType = "ClientSignupType";
			 public const string ClientTrialUserCount = "ClientTrialUserCount";
			 public const string ClientDortanixInvoiceComment = "ClientDortanixInvoiceComment";
			 public const string ClientLogoConIdFileLocation = "ClientLogoConIdFileLocation";
			 public const string ClientLogoLabelIdFileLocation = "ClientLogoLabelIdFileLocation";
			 public const string ClientLogoInvoiceIdFileLocation = "ClientLogoInvoiceIdFileLocation";
			 public const string ClientTaxNumber = "ClientTaxNumber";
			 public const string IdAccountPackage = "IdAccountPackage";
			 public const string AccountPackageAccountId = "AccountPackageAccountId";
			 public const string AccountPackageAccountTitle = "AccountPackageAccountTitle";
			 public const string ClientAllowSubdocketWhenForced = "ClientAllowSubdocketWhenForced";
			 public const string ClientAgentHeadportIdZone = "ClientAgentHeadportIdZone";
			 public const string ClientDeliveryScanSignAllowed = "ClientDeliveryScanSignAllowed";
			 public const string AccountsManagerIdUser = "AccountsManagerIdUser";
			 public const string CustomerServiceManagerIdUser = "CustomerServiceManagerIdUser";
			 public const string SalesManagerIdUser = "SalesManagerIdUser";
			 public const string ClientToggleId = "ClientToggleId";
			 public const string ClientAdhocDataFilterTag = "ClientAdhocDataFilterTag";
			 public const string ClientAutoCloseFreightReportManifest = "ClientAutoCloseFreightReportManifest";
			 public const string ClientAutoCloseFreightReportManifestLast = "ClientAutoCloseFreightReportManifestLast";
			 public const string CustomerIsPrePaid = "CustomerIsPrePaid";
			 public const string ClientPurchaseOrderNumber = "ClientPurchaseOrderNumber";
			 public const string ClientBiCrc = "ClientBiCrc";
			 public const string ClientUse3rdPartyConIfAvailable = "ClientUse3rdPartyConIfAvailable";
			 public const string ClientUse3rdPartyLabelIfAvailable = "ClientUse3rdPartyLabelIfAvailable";
			 public const string ClientDortaNixCharge3rdPartyIdClient = "ClientDortaNixCharge3rdPartyIdClient";
			 public const string ClientBelongsToDatabaseGroup = "ClientBelongsToDatabaseGroup";
			 public const string ClientExpectedMontlyTrade = "ClientExpectedMontlyTrade";
			 public const string ClientIndustryType = "ClientIndustryType";
			 public const string ClientCustomerNextUprate = "ClientCustomerNextUprate";
			 public const string CustomerAutoTopup = "CustomerAutoTopup";
			 public const string CustomerChargeCcInvoiceDue = "CustomerChargeCcInvoiceDue";
			 public const string ClientHeaderIdFileLocation = "ClientHeaderIdFileLocation";
			 public const string ClientMemo = "ClientMemo";
			 public const string ClientVip = "ClientVip";
			 public const string ClientPaymentIdentifier = "ClientPaymentIdentifier";
		}
		#endregion
	
		#region PropertyNames
		/// <summary>
		/// Holds the values assigned to each column's PropertyName in the constructor. They are
		/// kept separate from ColumnNames so property references stay stable if a database column
		/// name changes.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdClient = "IdClient";
			 public const string ClientDefaultCubicConverter = "ClientDefaultCubicConverter";
			 public const string ClientName = "ClientName";
			 public const string ClientUniqueDortaNixNumber = "ClientUniqueDortaNixNumber";
			 public const string ClientUniqueGuid = "ClientUniqueGuid";
			 public const string ClientCrc = "ClientCrc";
			 public const string ClientShortName = "ClientShortName";
			 public const string ClientCreatedIdUser = "ClientCreatedIdUser";
			 public const string ClientCreatedDate = "ClientCreatedDate";
			 public const string ClientSystemStatus = "ClientSystemStatus";
			 public const string ClientUniquePrefix = "ClientUniquePrefix";
			 public const string ClientTimeZone = "ClientTimeZone";
			 public const string ClientCulture = "ClientCulture";
			 public const string ClientEmailAddress = "ClientEmailAddress";
			 public const string IdCountry = "IdCountry";
			 public const string ClientDortanixLastInvoiceDate = "ClientDortanixLastInvoiceDate";
			 public const string ClientDortanixSuspendDayCount = "ClientDortanixSuspendDayCount";
			 public const string ClientDortanixTrialDateTo = "ClientDortanixTrialDateTo";
			 public const string ClientSetupSettings = "ClientSetupSettings";
			 public const string ClientNameAka = "ClientNameAka";
			 public const string ClientCustomerCode = "ClientCustomerCode";
			 public const string ClientAutoCloseCustomerManifests = "ClientAutoCloseCustomerManifests";
			 public const string ClientAutoCloseCustomerManifestLast = "ClientAutoCloseCustomerManifestLast";
			 public const string ClientSignupType = "ClientSignupType";
			 public const string ClientTrialUserCount = "ClientTrialUserCount";
			 public const string ClientDortanixInvoiceComment = "ClientDortanixInvoiceComment";
			 public const string ClientLogoConIdFileLocation = "ClientLogoConIdFileLocation";
			 public const string ClientLogoLabelIdFileLocation = "ClientLogoLabelIdFileLocation";
			 public const string ClientLogoInvoiceIdFileLocation = "ClientLogoInvoiceIdFileLocation";
			 public const string ClientTaxNumber = "ClientTaxNumber";
			 public const string IdAccountPackage = "IdAccountPackage";
			 public const string AccountPackageAccountId = "AccountPackageAccountId";
			 public const string AccountPackageAccountTitle = "AccountPackageAccountTitle";
			 public const string ClientAllowSubdocketWhenForced = "ClientAllowSubdocketWhenForced";
			 public const string ClientAgentHeadportIdZone = "ClientAgentHeadportIdZone";
			 public const string ClientDeliveryScanSignAllowed = "ClientDeliveryScanSignAllowed";
			 public const string AccountsManagerIdUser = "AccountsManagerIdUser";
			 public const string CustomerServiceManagerIdUser = "CustomerServiceManagerIdUser";
			 public const string SalesManagerIdUser = "SalesManagerIdUser";
			 public const string ClientToggleId = "ClientToggleId";
			 public const string ClientAdhocDataFilterTag = "ClientAdhocDataFilterTag";
			 public const string ClientAutoCloseFreightReportManifest = "ClientAutoCloseFreightReportManifest";
			 public const string ClientAutoCloseFreightReportManifestLast = "ClientAutoCloseFreightReportManifestLast";
			 public const string CustomerIsPrePaid = "CustomerIsPrePaid";
			 public const string ClientPurchaseOrderNumber = "ClientPurchaseOrderNumber";
			 public const string ClientBiCrc = "ClientBiCrc";
			 public const string ClientUse3rdPartyConIfAvailable = "ClientUse3rdPartyConIfAvailable";
			 public const string ClientUse3rdPartyLabelIfAvailable = "ClientUse3rdPartyLabelIfAvailable";
			 public const string ClientDortaNixCharge3rdPartyIdClient = "ClientDortaNixCharge3rdPartyIdClient";
			 public const string ClientBelongsToDatabaseGroup = "ClientBelongsToDatabaseGroup";
			 public const string ClientExpectedMontlyTrade = "ClientExpectedMontlyTrade";
			 public const string ClientIndustryType = "ClientIndustryType";
			 public const string ClientCustomerNextUprate = "ClientCustomerNextUprate";
			 public const string CustomerAutoTopup = "CustomerAutoTopup";
			 public const string CustomerChargeCcInvoiceDue = "CustomerChargeCcInvoiceDue";
			 public const string ClientHeaderIdFileLocation = "ClientHeaderIdFileLocation";
			 public const string ClientMemo = "ClientMemo";
			 public const string ClientVip = "ClientVip";
			 public const string ClientPaymentIdentifier = "ClientPaymentIdentifier";
		}
		#endregion
		
		/// <summary>
		/// Looks up the delegate registered under mapName in the static map and invokes it. The map
		/// is shared by all instances, and the only entry added here is bound to the Meta()
		/// instance. Calling this on any ClientMetadata therefore builds and reads provider
		/// metadata in the shared instance's cache, not in the caller's own.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Dictionary's indexer throws KeyNotFoundException for a name that was never
			// registered. Only "esDefault" is added to this map here.
			MapToMeta mapMethod = mapDelegates[mapName];

			// The else branch returns null only when a null delegate has been stored under the
			// name; a missing name has already thrown at the lookup above.
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs under the _esDefault field initializer. It creates the delegate dictionary and the
		/// shared instance if they are still null, registers esDefault, and builds its metadata
		/// eagerly. The int return type exists so the call can sit in a static field initializer.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
            lock (typeof(ClientMetadata))
            {
                // meta and mapDelegates have no initializers of their own, so they are still null
                // here. These checks create them exactly once.
                if(ClientMetadata.mapDelegates == null)
                {
                    ClientMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
                if (ClientMetadata.meta == null)
                {
                    // Constructing the instance inside the type's own static initialization is
                    // allowed. It runs the constructor, which fills this instance's columns before
                    // the delegate is bound to it.
                    ClientMetadata.meta = new ClientMetadata();
                }

		    // The delegate is bound to the shared meta instance rather than to any caller. This
		    // binding is why GetProviderMetadata always works against the singleton's cache.
		    MapToMeta mapMethod = new MapToMeta(meta.esDefault);
            // Dictionary.Add throws ArgumentException on a duplicate key. A second call to this
            // method would fail here rather than replace the entry, so it must run only once, as
            // it does from the single static field initializer.
            mapDelegates.Add("esDefault", mapMethod);
			// Calling the delegate once builds the esDefault provider metadata during type
			// initialization. Later GetProviderMetadata("esDefault") calls then find it already
			// cached.
			mapMethod("esDefault");
		}

			// The returned value is stored in _esDefault only to give the registration a field to
			// initialize. Nothing reads it.
			return 0;
		}	
		
		/// <summary>
		/// Builds the provider metadata for this table and caches it in the instance's
		/// m_providerMetadataMaps. With mapName "esDefault", the first call creates and stores the
		/// object and every later call returns that same cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The cache check uses mapName, but the result is always stored and read back under
			// the fixed key "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Each entry pairs a column name from the constructor with its SQL Server type and
				// CLR type. The pairs are bigint to Int64, int to Int32, varchar to String,
				// datetime or date to DateTime, bit to Boolean and money to Decimal. There are 59
				// entries, one per column, in the same order as the ordinals.
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientDefaultCubicConverter", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientUniqueDortaNixNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientUniqueGuid", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientShortName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ClientSystemStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientUniquePrefix", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientTimeZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientCulture", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientEmailAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdCountry", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientDortanixLastInvoiceDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ClientDortanixSuspendDayCount", new esTypeMap("int", "System.Int32"));
				// This entry and the ClientCustomerNextUprate entry are the only two mapped to
				// date; the other DateTime columns use datetime.
				meta.AddTypeMap("ClientDortanixTrialDateTo", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("ClientSetupSettings", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientNameAka", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientCustomerCode", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientAutoCloseCustomerManifests", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ClientAutoCloseCustomerManifestLast", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ClientSignupType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientTrialUserCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientDortanixInvoiceComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientLogoConIdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientLogoLabelIdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientLogoInvoiceIdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientTaxNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdAccountPackage", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AccountPackageAccountId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AccountPackageAccountTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientAllowSubdocketWhenForced", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ClientAgentHeadportIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientDeliveryScanSignAllowed", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AccountsManagerIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerServiceManagerIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SalesManagerIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientToggleId", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ClientAdhocDataFilterTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientAutoCloseFreightReportManifest", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ClientAutoCloseFreightReportManifestLast", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CustomerIsPrePaid", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ClientPurchaseOrderNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientBiCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientUse3rdPartyConIfAvailable", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ClientUse3rdPartyLabelIfAvailable", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ClientDortaNixCharge3rdPartyIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientBelongsToDatabaseGroup", new esTypeMap("int", "System.Int32"));
				// money is the only SQL type here with a fixed scale. Values read back into
				// Decimal carry four decimal places.
				meta.AddTypeMap("ClientExpectedMontlyTrade", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ClientIndustryType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientCustomerNextUprate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("CustomerAutoTopup", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CustomerChargeCcInvoiceDue", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ClientHeaderIdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ClientMemo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ClientVip", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ClientPaymentIdentifier", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Reads and writes go against the same Client table.
				meta.Source = "Client";
				meta.Destination = "Client";
				
				// Names the stored procedures for insert, update, delete, load-all and
				// load-by-primary-key under this map. A renamed procedure in the database must be
				// matched here.
				meta.spInsert = "proc_ClientInsert";				
				meta.spUpdate = "proc_ClientUpdate";		
				meta.spDelete = "proc_ClientDelete";
				meta.spLoadAll = "proc_ClientLoadAll";
				meta.spLoadByPrimaryKey = "proc_ClientLoadByPrimaryKey";
				
							

				// The finished object is stored under "esDefault", which is the key read by both
				// the check above and the return below.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Returns the cached object, so repeated calls hand back the same
			// esProviderSpecificMetadata instance rather than a copy built fresh.
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		/// <summary>
		/// The process-wide instance returned by Meta(). It is assigned inside
		/// RegisterDelegateesDefault, not by an initializer on this line.
		/// </summary>
		static private ClientMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata. It is static and
		/// protected, so all instances share it, and it too is assigned only inside
		/// RegisterDelegateesDefault.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static field initializers run in textual order, so this one runs after the two fields
		/// above it have taken their default null. If either of those fields were given an
		/// initializer placed after this line, that initializer would overwrite the instance or
		/// dictionary created here.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
	}
}
