/*
 * Describes the Price table to the EntitySpaces framework. The constructor lists its 51 columns
 * with their .NET types, nullability, key and size facts. esDefault supplies the matching database
 * type names, the table name and the stored procedure names. The static field _esDefault runs
 * RegisterDelegateesDefault during type initialization, which creates the shared PriceMetadata
 * returned by Meta(), registers that instance's esDefault method under "esDefault" in
 * mapDelegates, and calls it once so the provider map is built up front. GetProviderMetadata later
 * looks the delegate up by name and returns that cached map. ColumnNames and PropertyNames repeat
 * the same 51 names as constants, so adding or renaming a column means editing the constructor,
 * both constant classes and the type map together.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Column and provider state lives in fields inherited from esMetadata (m_columns, m_dataID,
	/// m_providerMetadataMaps); this class fills those fields and exposes them through its public
	/// members.
	/// </summary>
	[Serializable]
	public class PriceMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). It is null until RegisterDelegateesDefault runs
		/// during type initialization; after that, the registered provider delegate is bound to
		/// this instance rather than to whichever object calls it.
		/// </summary>
		static private PriceMetadata meta;
		/// <summary>
		/// Static table from map name to the method that builds provider metadata, shared by every
		/// PriceMetadata instance. It holds only the "esDefault" entry, added once by
		/// RegisterDelegateesDefault.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Per-instance list, also exposed through MergeFieldList. It starts empty and nothing in
		/// this class adds to it, so each instance, the shared one included, begins with zero
		/// entries.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		/// <summary>
		/// Builds the column list in ordinal order; the second constructor argument is the column's
		/// position, running 0 to 50 in the same order as the constants in ColumnNames. Every Int64
		/// and Decimal column gets precision 19 and every Int32 column gets 10. String columns
		/// carry CharacterMaxLength instead, and DateTime and Boolean columns set neither.
		/// </summary>
		public PriceMetadata()
		{
			#region m_columns Collection
			// A new collection for each instance. The shared instance made in
			// RegisterDelegateesDefault is one of these, and any other new PriceMetadata builds
			// its own copy of the same 51 entries.
			m_columns = new esColumnMetadataCollection();
			// One variable is reused for every column. Each block must finish its settings before
			// c is reassigned, since later statements only reach the newest column object.
			esColumnMetadata c;
			
												// IdPrice is the only primary-key column and the
												// only auto-increment one, so its value is produced
												// by the database on insert. It is not marked
												// nullable.
												c = new esColumnMetadata("IdPrice", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdPrice";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			
												// Not marked nullable, like the other columns before
												// ordinal 15 except PriceCreatedByIdUser,
												// PriceForeignID, CustomerAgentIdClient and
												// IdClient. Every column from ordinal 15 onward is
												// marked nullable.
												c = new esColumnMetadata("PriceType", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PriceType";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "PriceCreatedDate";
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceCreatedByIdUser", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "PriceCreatedByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceStatus", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PriceStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceForeignID", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "PriceForeignID";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("CustomerAgentIdClient", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "CustomerAgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("CustomerAgentLimit", 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "CustomerAgentLimit";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("IdClient", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												// First of five required money totals (levy, tax,
												// base, additional service, grand). Their nullable
												// Imported counterparts are separate columns at
												// ordinals 32 to 36.
												c = new esColumnMetadata("PriceLevyTotal", 9, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceLevyTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceTaxTotal", 10, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceTaxTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceBaseTotal", 11, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceBaseTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceAdditionalServiceTotal", 12, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceAdditionalServiceTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceGrandTotal", 13, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceGrandTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceDataTable", 14, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PriceDataTable";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			
												// String lengths in this list range from 50
												// (PriceBiCrc) to 5000
												// (PriceReviewRequiredSystemComment); each string
												// column is nullable.
												c = new esColumnMetadata("PriceRateNotes", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceRateNotes";
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("IdInvoice", 16, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdInvoice";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("InvoiceProcessType", 17, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "InvoiceProcessType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("InvoiceProcessTypeSetFrom", 18, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "InvoiceProcessTypeSetFrom";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("IdClientCard", 19, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClientCard";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("IdInvoiceGroupRule", 20, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdInvoiceGroupRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceUserNotes", 21, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceUserNotes";
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												// Boolean columns set no precision, and every one of
												// them is nullable; each maps to bit in esDefault.
												c = new esColumnMetadata("PriceInvoiceCheckRequired", 22, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PriceInvoiceCheckRequired";
			// The only column in the list given a Description; the value is passed through as
			// written.
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceReviewRequired", 23, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PriceReviewRequired";
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceReviewRequiredSystemComment", 24, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceReviewRequiredSystemComment";
			c.CharacterMaxLength = 5000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceReviewRequiredCompletedIdUser", 25, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "PriceReviewRequiredCompletedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceIsLocked", 26, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PriceIsLocked";
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceRatingFromIdZone", 27, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "PriceRatingFromIdZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceRatingToIdZone", 28, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "PriceRatingToIdZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceCubicWeightUsed", 29, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceCubicWeightUsed";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceIgnoreCubicConversion", 30, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PriceIgnoreCubicConversion";
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceHoldOffInvoice", 31, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PriceHoldOffInvoice";
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												// Start of the Imported totals, which line up one to
												// one with the required totals at ordinals 9 to 13,
												// in a different order, and are nullable.
												c = new esColumnMetadata("PriceBaseTotalImported", 32, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceBaseTotalImported";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceAdditionalServiceTotalImported", 33, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceAdditionalServiceTotalImported";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceLevyTotalImported", 34, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceLevyTotalImported";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceTaxTotalImported", 35, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceTaxTotalImported";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceGrandTotalImported", 36, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceGrandTotalImported";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceImportedResult", 37, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PriceImportedResult";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceImportedNotes", 38, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceImportedNotes";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceImportedAckResultCompletedIdUser", 39, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "PriceImportedAckResultCompletedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceImportedAckPriceDiffCompletedIdUser", 40, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "PriceImportedAckPriceDiffCompletedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceImportAckResultIssue", 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PriceImportAckResultIssue";
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceImportAckPriceDiff", 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PriceImportAckPriceDiff";
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceImportAdditionalServiceNote", 43, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceImportAdditionalServiceNote";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceImportStaffNotes", 44, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceImportStaffNotes";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceIdRateScheduleUsed", 45, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "PriceIdRateScheduleUsed";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PriceBiCrc", 46, typeof(System.String), esSystemType.String);
			c.PropertyName = "PriceBiCrc";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("InvoiceGroupStr", 47, typeof(System.String), esSystemType.String);
			c.PropertyName = "InvoiceGroupStr";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												c = new esColumnMetadata("PricePreImportPreTaxTotal", 48, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PricePreImportPreTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												// Declared as Int64 rather than DateTime, and mapped
												// to bigint in esDefault.
												c = new esColumnMetadata("PriceLastPriceCheck", 49, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "PriceLastPriceCheck";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
												// Highest ordinal, 50, giving 51 columns in all; a
												// column appended after it continues at 51.
												c = new esColumnMetadata("PriceChargedWeight", 50, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PriceChargedWeight";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
			#endregion
		}

			/// <summary>
			/// Returns the shared instance. Reading the static field meta forces type
			/// initialization first, which runs RegisterDelegateesDefault through _esDefault, so a
			/// normal first call gets a built instance rather than null.
			/// </summary>
			static public PriceMetadata Meta()
			{
				return meta;
			}	
		
			/// <summary>
			/// Exposes the identifier held by the base class; nothing in this class assigns it.
			/// </summary>
			public Guid DataID
			{
				get { return base.m_dataID; }
			}	

			/// <summary>
			/// Always false; the class registers the single provider map "esDefault".
			/// </summary>
			public bool MultiProviderMode
			{
				get { return false; }
			}		
 			
			/// <summary>
			/// Returns the base field that the constructor filled with the 51 column descriptions.
			/// </summary>
			public esColumnMetadataCollection Columns
			{
				get	{ return base.m_columns; }
			}
		
		
		
			/// <summary>
			/// Returns the same List object as the public mergeFieldList field, so a change made
			/// through either is seen through both.
			/// </summary>
			public List<string>  MergeFieldList
		    {
		        get { return mergeFieldList; }
		    
		    }	

		
			#region Fields Strings
			/// <summary>
			/// Database column names as constants, declared in the same order as the constructor's
			/// ordinals, for use in place of literal strings.
			/// </summary>
			public class ColumnNames
			{
				public const string IdPrice = "IdPrice";
				public const string PriceType = "PriceType";
				public const string PriceCreatedDate = "PriceCreatedDate";
				public const string PriceCreatedByIdUser = "PriceCreatedByIdUser";
				public const string PriceStatus = "PriceStatus";
				public const string PriceForeignID = "PriceForeignID";
				public const string CustomerAgentIdClient = "CustomerAgentIdClient";
				public const string CustomerAgentLimit = "CustomerAgentLimit";
				public const string IdClient = "IdClient";
				public const string PriceLevyTotal = "PriceLevyTotal";
				public const string PriceTaxTotal = "PriceTaxTotal";
				public const string PriceBaseTotal = "PriceBaseTotal";
				public const string PriceAdditionalServiceTotal = "PriceAdditionalServiceTotal";
				public const string PriceGrandTotal = "PriceGrandTotal";
				public const string PriceDataTable = "PriceDataTable";
				public const string PriceRateNotes = "PriceRateNotes";
				public const string IdInvoice = "IdInvoice";
				public const string InvoiceProcessType = "InvoiceProcessType";
				public const string InvoiceProcessTypeSetFrom = "InvoiceProcessTypeSetFrom";
				public const string IdClientCard = "IdClientCard";
				public const string IdInvoiceGroupRule = "IdInvoiceGroupRule";
				public const string PriceUserNotes = "PriceUserNotes";
				public const string PriceInvoiceCheckRequired = "PriceInvoiceCheckRequired";
				public const string PriceReviewRequired = "PriceReviewRequired";
				public const string PriceReviewRequiredSystemComment = "PriceReviewRequiredSystemComment";
				public const string PriceReviewRequiredCompletedIdUser = "PriceReviewRequiredCompletedIdUser";
				public const string PriceIsLocked = "PriceIsLocked";
				public const string PriceRatingFromIdZone = "PriceRatingFromIdZone";
				public const string PriceRatingToIdZone = "PriceRatingToIdZone";
				public const string PriceCubicWeightUsed = "PriceCubicWeightUsed";
				public const string PriceIgnoreCubicConversion = "PriceIgnoreCubicConversion";
				public const string PriceHoldOffInvoice = "PriceHoldOffInvoice";
				public const string PriceBaseTotalImported = "PriceBaseTotalImported";
				public const string PriceAdditionalServiceTotalImported = "PriceAdditionalServiceTotalImported";
				public const string PriceLevyTotalImported = "PriceLevyTotalImported";
				public const string PriceTaxTotalImported = "PriceTaxTotalImported";
				public const string PriceGrandTotalImported = "PriceGrandTotalImported";
				public const string PriceImportedResult = "PriceImportedResult";
				public const string PriceImportedNotes = "PriceImportedNotes";
				public const string PriceImportedAckResultCompletedIdUser = "PriceImportedAckResultCompletedIdUser";
				public const string PriceImportedAckPriceDiffCompletedIdUser = "PriceImportedAckPriceDiffCompletedIdUser";
				public const string PriceImportAckResultIssue = "PriceImportAckResultIssue";
				public const string PriceImportAckPriceDiff = "PriceImportAckPriceDiff";
				public const string PriceImportAdditionalServiceNote = "PriceImportAdditionalServiceNote";
				public const string PriceImportStaffNotes = "PriceImportStaffNotes";
				public const string PriceIdRateScheduleUsed = "PriceIdRateScheduleUsed";
				public const string PriceBiCrc = "PriceBiCrc";
				public const string InvoiceGroupStr = "InvoiceGroupStr";
				public const string PricePreImportPreTaxTotal = "PricePreImportPreTaxTotal";
				public const string PriceLastPriceCheck = "PriceLastPriceCheck";
				public const string PriceChargedWeight = "PriceChargedWeight";
			}
		
			/// <summary>
			/// Entity property names. Each one equals its ColumnNames entry because the constructor
			/// sets PropertyName to the column name for every column; the two classes diverge only
			/// if one of those assignments changes.
			/// </summary>
			public class PropertyNames
			{
				public const string IdPrice = "IdPrice";
				public const string PriceType = "PriceType";
				public const string PriceCreatedDate = "PriceCreatedDate";
				public const string PriceCreatedByIdUser = "PriceCreatedByIdUser";
				public const string PriceStatus = "PriceStatus";
				public const string PriceForeignID = "PriceForeignID";
				public const string CustomerAgentIdClient = "CustomerAgentIdClient";
				public const string CustomerAgentLimit = "CustomerAgentLimit";
				public const string IdClient = "IdClient";
				public const string PriceLevyTotal = "PriceLevyTotal";
				public const string PriceTaxTotal = "PriceTaxTotal";
				public const string PriceBaseTotal = "PriceBaseTotal";
				public const string PriceAdditionalServiceTotal = "PriceAdditionalServiceTotal";
				public const string PriceGrandTotal = "PriceGrandTotal";
				public const string PriceDataTable = "PriceDataTable";
				public const string PriceRateNotes = "PriceRateNotes";
				public const string IdInvoice = "IdInvoice";
				public const string InvoiceProcessType = "InvoiceProcessType";
				public const string InvoiceProcessTypeSetFrom = "InvoiceProcessTypeSetFrom";
				public const string IdClientCard = "IdClientCard";
				public const string IdInvoiceGroupRule = "IdInvoiceGroupRule";
				public const string PriceUserNotes = "PriceUserNotes";
				public const string PriceInvoiceCheckRequired = "PriceInvoiceCheckRequired";
				public const string PriceReviewRequired = "PriceReviewRequired";
				public const string PriceReviewRequiredSystemComment = "PriceReviewRequiredSystemComment";
				public const string PriceReviewRequiredCompletedIdUser = "PriceReviewRequiredCompletedIdUser";
				public const string PriceIsLocked = "PriceIsLocked";
				public const string PriceRatingFromIdZone = "PriceRatingFromIdZone";
				public const string PriceRatingToIdZone = "PriceRatingToIdZone";
				public const string PriceCubicWeightUsed = "PriceCubicWeightUsed";
				public const string PriceIgnoreCubicConversion = "PriceIgnoreCubicConversion";
				public const string PriceHoldOffInvoice = "PriceHoldOffInvoice";
				public const string PriceBaseTotalImported = "PriceBaseTotalImported";
				public const string PriceAdditionalServiceTotalImported = "PriceAdditionalServiceTotalImported";
				public const string PriceLevyTotalImported = "PriceLevyTotalImported";
				public const string PriceTaxTotalImported = "PriceTaxTotalImported";
				public const string PriceGrandTotalImported = "PriceGrandTotalImported";
				public const string PriceImportedResult = "PriceImportedResult";
				public const string PriceImportedNotes = "PriceImportedNotes";
				public const string PriceImportedAckResultCompletedIdUser = "PriceImportedAckResultCompletedIdUser";
				public const string PriceImportedAckPriceDiffCompletedIdUser = "PriceImportedAckPriceDiffCompletedIdUser";
				public const string PriceImportAckResultIssue = "PriceImportAckResultIssue";
				public const string PriceImportAckPriceDiff = "PriceImportAckPriceDiff";
				public const string PriceImportAdditionalServiceNote = "PriceImportAdditionalServiceNote";
				public const string PriceImportStaffNotes = "PriceImportStaffNotes";
				public const string PriceIdRateScheduleUsed = "PriceIdRateScheduleUsed";
				public const string PriceBiCrc = "PriceBiCrc";
				public const string InvoiceGroupStr = "InvoiceGroupStr";
				public const string PricePreImportPreTaxTotal = "PricePreImportPreTaxTotal";
				public const string PriceLastPriceCheck = "PriceLastPriceCheck";
				public const string PriceChargedWeight = "PriceChargedWeight";
			}
			#endregion	
	
			/// <summary>
			/// Finds the delegate registered for mapName and runs it. Only "esDefault" is
			/// registered, and the Dictionary indexer throws KeyNotFoundException for any other
			/// name. Because the delegate is bound to the shared instance, the map returned is the
			/// shared instance's even when this method is called on another PriceMetadata.
			/// </summary>
			public esProviderSpecificMetadata GetProviderMetadata(string mapName)
			{
				// mapDelegates is static, so reading it also triggers type initialization if that
				// has not run yet.
				MapToMeta mapMethod = mapDelegates[mapName];

				if (mapMethod != null)
					return mapMethod(mapName);
				else
					return null;
			}
	
			#region esPrice_Delegates	

		    /// <summary>
		    /// Called from the initializer of _esDefault and returns 0 only so it can serve as that
		    /// initializer. The dictionary and the shared instance must exist before the delegate
		    /// is created from meta.esDefault. The immediate call then caches the provider map. A
		    /// repeated call would stop at Add, which throws ArgumentException for the existing
		    /// "esDefault" key.
		    /// </summary>
		    private static int RegisterDelegateesDefault()
			{
				// This is only executed once per the life of the application
				lock (typeof(PriceMetadata))
				{
			        // Each object is created only if absent, and the lock lets just one thread
			        // create it.
			        if(PriceMetadata.mapDelegates == null)
			        {
			            PriceMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			        }

			        if (PriceMetadata.meta == null)
			        {
			            PriceMetadata.meta = new PriceMetadata();
			        }
			        
					// Bound to the shared instance meta, since this method is static and has no
					// this. Every later lookup runs esDefault on that instance and reads its
					// m_providerMetadataMaps.
					MapToMeta mapMethod = new MapToMeta(meta.esDefault);
					mapDelegates.Add("esDefault", mapMethod);
					// Builds the map now, so the first GetProviderMetadata call finds it already
					// cached; the returned value is discarded here.
					mapMethod("esDefault");					
				}				
				// The value only initializes _esDefault and is not read elsewhere.
				return 0;
			}	
		
		/// <summary>
		/// Builds the provider map on first use and caches it in the base dictionary; later calls
		/// skip the block and return the cached object. The presence check uses mapName, while the
		/// store and the return use the literal "esDefault". These agree because "esDefault" is the
		/// only name that reaches this method.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta shadows the static PriceMetadata field of the same name; inside
				// this block, meta is the provider map being built.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				// One type map per column, pairing a database type name with the .NET type used in
				// the constructor: bigint for Int64, int for Int32, money for Decimal, bit for
				// Boolean, varchar for String and datetime for DateTime. A column left out here
				// has no entry in this map even though it is in m_columns.
				meta.AddTypeMap("IdPrice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PriceCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("PriceCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PriceForeignID", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerAgentLimit", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceLevyTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceBaseTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceAdditionalServiceTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceGrandTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceDataTable", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PriceRateNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdInvoice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InvoiceProcessType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceProcessTypeSetFrom", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdClientCard", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdInvoiceGroupRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceUserNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PriceInvoiceCheckRequired", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PriceReviewRequired", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PriceReviewRequiredSystemComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PriceReviewRequiredCompletedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceIsLocked", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PriceRatingFromIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceRatingToIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceCubicWeightUsed", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceIgnoreCubicConversion", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PriceHoldOffInvoice", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PriceBaseTotalImported", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceAdditionalServiceTotalImported", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceLevyTotalImported", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceTaxTotalImported", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceGrandTotalImported", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceImportedResult", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PriceImportedNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PriceImportedAckResultCompletedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceImportedAckPriceDiffCompletedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceImportAckResultIssue", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PriceImportAckPriceDiff", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PriceImportAdditionalServiceNote", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PriceImportStaffNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PriceIdRateScheduleUsed", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceBiCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("InvoiceGroupStr", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PricePreImportPreTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceLastPriceCheck", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceChargedWeight", new esTypeMap("money", "System.Decimal"));			
				
				
				
				// The table both read from and written to.
				meta.Source = "Price";
				meta.Destination = "Price";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key, all named from the same proc_Price prefix.
				meta.spInsert = "proc_PriceInsert";				
				meta.spUpdate = "proc_PriceUpdate";		
				meta.spDelete = "proc_PriceDelete";
				meta.spLoadAll = "proc_PriceLoadAll";
				meta.spLoadByPrimaryKey = "proc_PriceLoadByPrimaryKey";
				
				// Stored under the fixed key, so the ContainsKey check above finds it on every
				// later call with "esDefault".
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Reads the cached entry, which is either the map built just above or the one built on
			// an earlier call.
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static initializer that performs the one-time registration; the 0 it receives has no
		/// other use. It is declared after meta and mapDelegates, which have no initializers, so
		/// RegisterDelegateesDefault finds them null and fills them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		#endregion

}
}
