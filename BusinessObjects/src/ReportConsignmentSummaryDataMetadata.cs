/*
 * Describes one database table to the EntitySpaces data layer: its column layout, the SQL type of
 * each column, the table names and the stored procedure names for insert, update, delete and
 * loads. A single shared instance is built while the type's static fields are initialized.
 * RegisterDelegateesDefault creates that instance, registers a delegate under "esDefault" and
 * calls it at once, so the provider map is cached on that instance before any caller asks for it.
 * Callers reach the instance through Meta() and the provider map through GetProviderMetadata.
 * ColumnNames and PropertyNames hold the same names as string constants, so callers need not spell
 * them by hand.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Marked Serializable, so binary serialization of objects that reference this metadata can
	/// include it. Per instance it holds the base class column collection, the merge field list and
	/// the cached provider maps.
	/// </summary>
	[Serializable]
	public class ReportConsignmentSummaryDataMetadata : esMetadata, IMetadata
	{
		#region Static Constructors

		/// <summary>
		/// The one shared instance. It is null until RegisterDelegateesDefault runs during static
		/// field initialization; Meta() returns it, and the "esDefault" delegate is bound to it.
		/// </summary>
		static private ReportConsignmentSummaryDataMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds provider specific metadata. It is shared by
		/// all instances, holds only the "esDefault" entry, and is read by GetProviderMetadata.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty, and nothing in this class adds to it. The MergeFieldList property returns
		/// this same list, so a change made through either one is seen through both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Builds the column list in ordinal order 0 to 41, 42 columns in all. When a column is
		/// added or renamed, keep its name, ordinal and types in step with the entry of the same
		/// name in esDefault and with the constants in ColumnNames and PropertyNames.
		/// NumericPrecision is the digit count of the type's largest value: 19 for Int64
		/// (9,223,372,036,854,775,807) and 10 for Int32 (2,147,483,647). Decimal columns also use
		/// 19.
		/// </summary>
		public ReportConsignmentSummaryDataMetadata()
		{
			// A fresh collection for each instance, stored in the base class field that Columns
			// returns.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The only column marked as primary key and the only one marked auto increment.
			c = new esColumnMetadata("IdReportSummaryData", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdReportSummaryData";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			// An Int64 like the key, but neither key nor auto increment.
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			// Mapped to the SQL "date" type in esDefault.
			c = new esColumnMetadata("ReportSummaryDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ReportSummaryDate";
			c.CharacterMaxLength = 10;
			m_columns.Add(c);
	
			// Data type and period type are plain Int32 values; no enum or allowed range is
			// attached to them here.
			c = new esColumnMetadata("ReportSummaryDataType", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ReportSummaryDataType";
			c.NumericPrecision = 10;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPeriodType", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ReportSummaryPeriodType";
			c.NumericPrecision = 10;
			m_columns.Add(c);
	
			// A string of at most 80 characters, mapped to varchar in esDefault.
			c = new esColumnMetadata("ReportSummaryKey", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "ReportSummaryKey";
			c.CharacterMaxLength = 80;
			m_columns.Add(c);
	
			// Eight Int64 columns follow, at ordinals 6 to 13, each with precision 19 and each
			// mapped to bigint.
			c = new esColumnMetadata("ReportSummaryCustomerIdClient", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ReportSummaryCustomerIdClient";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPickupAgentIdClient", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ReportSummaryPickupAgentIdClient";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryDeliveryAgentIdClient", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ReportSummaryDeliveryAgentIdClient";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPickupIdUser", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ReportSummaryPickupIdUser";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryDeliveryIdUser", 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ReportSummaryDeliveryIdUser";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummarySrcIdZone", 11, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ReportSummarySrcIdZone";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryDstIdZone", 12, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ReportSummaryDstIdZone";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryIdItemType", 13, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ReportSummaryIdItemType";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			// Weight and quantity are Int32 with precision 10, unlike the Int64 reference columns,
			// which use 19.
			c = new esColumnMetadata("ReportSummaryConsignmentWeight", 14, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ReportSummaryConsignmentWeight";
			c.NumericPrecision = 10;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryConsignmentQty", 15, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ReportSummaryConsignmentQty";
			c.NumericPrecision = 10;
			m_columns.Add(c);
	
			// From here on, the decimal columns all use precision 19 and all map to the SQL money
			// type in esDefault. The cubic column is part of that group.
			c = new esColumnMetadata("ReportSummaryConsignmentCubic", 16, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryConsignmentCubic";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceBaseTotal", 17, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceBaseTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceAdditionalServiceTotal", 18, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceAdditionalServiceTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceLevyTotal", 19, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceLevyTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceTaxTotal", 20, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceTaxTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceGrandTotal", 21, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceGrandTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceExTaxTotal", 22, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceExTaxTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryMiscValue", 23, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryMiscValue";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryMiscValue2", 24, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryMiscValue2";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			// The pickup group repeats the six totals of the group above it: base, additional
			// service, levy, tax, grand and ex-tax.
			c = new esColumnMetadata("ReportSummaryPricePickupBaseTotal", 25, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPricePickupBaseTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPricePickupAdditionalServiceTotal", 26, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPricePickupAdditionalServiceTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPricePickupLevyTotal", 27, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPricePickupLevyTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPricePickupTaxTotal", 28, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPricePickupTaxTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPricePickupGrandTotal", 29, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPricePickupGrandTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPricePickupExTaxTotal", 30, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPricePickupExTaxTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			// The delivery group repeats the same six totals for delivery, at ordinals 31 to 36.
			c = new esColumnMetadata("ReportSummaryPriceDeliveryBaseTotal", 31, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceDeliveryBaseTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceDeliveryAdditionalServiceTotal", 32, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceDeliveryAdditionalServiceTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceDeliveryLevyTotal", 33, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceDeliveryLevyTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceDeliveryTaxTotal", 34, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceDeliveryTaxTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceDeliveryGrandTotal", 35, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceDeliveryGrandTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryPriceDeliveryExTaxTotal", 36, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryPriceDeliveryExTaxTotal";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryMiscValue3", 37, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ReportSummaryMiscValue3";
			c.NumericPrecision = 19;
			m_columns.Add(c);
	
			// The three count columns and the tag are the only columns that set IsNullable; no
			// earlier column sets it.
			c = new esColumnMetadata("ReportSummaryMiscValueCount", 38, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ReportSummaryMiscValueCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryMiscValue2Count", 39, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ReportSummaryMiscValue2Count";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
	
			c = new esColumnMetadata("ReportSummaryMiscValue3Count", 40, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ReportSummaryMiscValue3Count";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
	
			// A string of at most 100 characters, mapped to varchar in esDefault.
			c = new esColumnMetadata("ReportSummaryMiscTag", 41, typeof(System.String), esSystemType.String);
			c.PropertyName = "ReportSummaryMiscTag";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
			

		}
		
		/// <summary>
		/// Reading the static field meta runs the type's static field initializers first if they
		/// have not yet run. So this returns the instance built by RegisterDelegateesDefault, not
		/// null.
		/// </summary>
		static public ReportConsignmentSummaryDataMetadata Meta()
		{
			return meta;
		}
		
		
		/// <summary>
		/// Exposes the base class identifier m_dataID; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
	
		/// <summary>
		/// Always false. Only the single "esDefault" map is registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// The collection filled by the constructor, returned directly, so callers share the same
		/// object.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}
		
		/// <summary>
		/// A read-only reference to mergeFieldList. The list itself can still be changed through
		/// it.
		/// </summary>
		public List<string> MergeFieldList 
		{ 
			get { return mergeFieldList; } 
		}
		
	
		#endregion
		
		/// <summary>
		/// Finds the delegate registered under mapName and calls it to get the provider metadata.
		/// For "esDefault" this returns the map cached by esDefault. For a name that was never
		/// registered, the Dictionary indexer throws KeyNotFoundException before the null check is
		/// reached. Null comes back only if a null delegate was stored under that name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Called from the initializer of _esDefault. It creates the dictionary and the shared
		/// instance if they are missing, binds a delegate to that instance's esDefault method,
		/// registers it and calls it, so the map is built eagerly. Dictionary.Add throws
		/// ArgumentException on a duplicate key, so a second call would fail at the Add. It returns
		/// 0 only so that it can initialize an int field.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ReportConsignmentSummaryDataMetadata))
			{
                // Static fields without initializers are still null at this point, so on the first
                // run both checks create new objects.
                if (ReportConsignmentSummaryDataMetadata.mapDelegates == null)
                {
					ReportConsignmentSummaryDataMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

				if (ReportConsignmentSummaryDataMetadata.meta == null)
				{
					ReportConsignmentSummaryDataMetadata.meta = new ReportConsignmentSummaryDataMetadata();
				}
				
				// The delegate is bound to the shared instance. The map it builds is therefore
				// cached in that instance's m_providerMetadataMaps, whichever instance later calls
				// GetProviderMetadata.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// This call fills the cache now, and its return value is discarded.
				mapDelegate("esDefault");
			}

			return 0;
		}	
		
		/// <summary>
		/// Builds the provider map on the first call and caches it; later calls return the cached
		/// object. The check uses mapName, but storing and returning use the fixed key "esDefault".
		/// The delegate is registered only under that name, so the two agree.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// Inside this block, this local named meta hides the static field of the same
				// name.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// One entry per column, keyed by the same names as the constructor's columns. Each
				// entry pairs an SQL type name with a CLR type name.
				meta.AddTypeMap("IdReportSummaryData", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportSummaryDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("ReportSummaryDataType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ReportSummaryPeriodType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ReportSummaryKey", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReportSummaryCustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportSummaryPickupAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportSummaryDeliveryAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportSummaryPickupIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportSummaryDeliveryIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportSummarySrcIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportSummaryDstIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportSummaryIdItemType", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportSummaryConsignmentWeight", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ReportSummaryConsignmentQty", new esTypeMap("int", "System.Int32"));
				// The cubic value is typed money, the same as the price columns below it.
				meta.AddTypeMap("ReportSummaryConsignmentCubic", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceBaseTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceAdditionalServiceTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceLevyTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceGrandTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceExTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryMiscValue", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryMiscValue2", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPricePickupBaseTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPricePickupAdditionalServiceTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPricePickupLevyTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPricePickupTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPricePickupGrandTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPricePickupExTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceDeliveryBaseTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceDeliveryAdditionalServiceTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceDeliveryLevyTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceDeliveryTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceDeliveryGrandTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryPriceDeliveryExTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ReportSummaryMiscValue3", new esTypeMap("money", "System.Decimal"));
				// These int count columns are the ones the constructor marks as nullable.
				meta.AddTypeMap("ReportSummaryMiscValueCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ReportSummaryMiscValue2Count", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ReportSummaryMiscValue3Count", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ReportSummaryMiscTag", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source names the table read from and Destination the table written to. Here both
				// are the same table.
				meta.Source = "ReportConsignmentSummaryData";
				meta.Destination = "ReportConsignmentSummaryData";
				
				// Stored procedure names for insert, update, delete, load all and load by primary
				// key, kept on the provider map alongside the type maps.
				meta.spInsert = "proc_ReportConsignmentSummaryDataInsert";				
				meta.spUpdate = "proc_ReportConsignmentSummaryDataUpdate";		
				meta.spDelete = "proc_ReportConsignmentSummaryDataDelete";
				meta.spLoadAll = "proc_ReportConsignmentSummaryDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_ReportConsignmentSummaryDataLoadByPrimaryKey";
				
				// Stored under the fixed key "esDefault", which is also the key read on the next
				// line.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Returns the cached map, whether it was just built or built on an earlier call.
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Its initializer runs RegisterDelegateesDefault. Static field initializers run in textual
		/// order, and meta and mapDelegates above have none, so they are still null when it runs
		/// and it creates them. Its value is always 0, and nothing in this class reads it.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		 /// <summary>
		 /// Database column names as constants. Each string equals the first argument of the
		 /// matching esColumnMetadata in the constructor and the key used in esDefault.
		 /// </summary>
		 public class ColumnNames
		{
			public const string IdReportSummaryData = "IdReportSummaryData";
			public const string IdClient = "IdClient";
			public const string ReportSummaryDate = "ReportSummaryDate";
			public const string ReportSummaryDataType = "ReportSummaryDataType";
			public const string ReportSummaryPeriodType = "ReportSummaryPeriodType";
			public const string ReportSummaryKey = "ReportSummaryKey";
			public const string ReportSummaryCustomerIdClient = "ReportSummaryCustomerIdClient";
			public const string ReportSummaryPickupAgentIdClient = "ReportSummaryPickupAgentIdClient";
			public const string ReportSummaryDeliveryAgentIdClient = "ReportSummaryDeliveryAgentIdClient";
			public const string ReportSummaryPickupIdUser = "ReportSummaryPickupIdUser";
			public const string ReportSummaryDeliveryIdUser = "ReportSummaryDeliveryIdUser";
			public const string ReportSummarySrcIdZone = "ReportSummarySrcIdZone";
			public const string ReportSummaryDstIdZone = "ReportSummaryDstIdZone";
			public const string ReportSummaryIdItemType = "ReportSummaryIdItemType";
			public const string ReportSummaryConsignmentWeight = "ReportSummaryConsignmentWeight";
			public const string ReportSummaryConsignmentQty = "ReportSummaryConsignmentQty";
			public const string ReportSummaryConsignmentCubic = "ReportSummaryConsignmentCubic";
			public const string ReportSummaryPriceBaseTotal = "ReportSummaryPriceBaseTotal";
			public const string ReportSummaryPriceAdditionalServiceTotal = "ReportSummaryPriceAdditionalServiceTotal";
			public const string ReportSummaryPriceLevyTotal = "ReportSummaryPriceLevyTotal";
			public const string ReportSummaryPriceTaxTotal = "ReportSummaryPriceTaxTotal";
			public const string ReportSummaryPriceGrandTotal = "ReportSummaryPriceGrandTotal";
			public const string ReportSummaryPriceExTaxTotal = "ReportSummaryPriceExTaxTotal";
			public const string ReportSummaryMiscValue = "ReportSummaryMiscValue";
			public const string ReportSummaryMiscValue2 = "ReportSummaryMiscValue2";
			public const string ReportSummaryPricePickupBaseTotal = "ReportSummaryPricePickupBaseTotal";
			public const string ReportSummaryPricePickupAdditionalServiceTotal = "ReportSummaryPricePickupAdditionalServiceTotal";
			public const string ReportSummaryPricePickupLevyTotal = "ReportSummaryPricePickupLevyTotal";
			public const string ReportSummaryPricePickupTaxTotal = "ReportSummaryPricePickupTaxTotal";
			public const string ReportSummaryPricePickupGrandTotal = "ReportSummaryPricePickupGrandTotal";
			public const string ReportSummaryPricePickupExTaxTotal = "ReportSummaryPricePickupExTaxTotal";
			public const string ReportSummaryPriceDeliveryBaseTotal = "ReportSummaryPriceDeliveryBaseTotal";
			public const string ReportSummaryPriceDeliveryAdditionalServiceTotal = "ReportSummaryPriceDeliveryAdditionalServiceTotal";
			public const string ReportSummaryPriceDeliveryLevyTotal = "ReportSummaryPriceDeliveryLevyTotal";
			public const string ReportSummaryPriceDeliveryTaxTotal = "ReportSummaryPriceDeliveryTaxTotal";
			public const string ReportSummaryPriceDeliveryGrandTotal = "ReportSummaryPriceDeliveryGrandTotal";
			public const string ReportSummaryPriceDeliveryExTaxTotal = "ReportSummaryPriceDeliveryExTaxTotal";
			public const string ReportSummaryMiscValue3 = "ReportSummaryMiscValue3";
			public const string ReportSummaryMiscValueCount = "ReportSummaryMiscValueCount";
			public const string ReportSummaryMiscValue2Count = "ReportSummaryMiscValue2Count";
			public const string ReportSummaryMiscValue3Count = "ReportSummaryMiscValue3Count";
			public const string ReportSummaryMiscTag = "ReportSummaryMiscTag";
		}
		
		 /// <summary>
		 /// Property names as constants. Each equals the PropertyName set in the constructor, which
		 /// here matches the column name, so this class and ColumnNames hold identical strings.
		 /// Renaming a column in only one place would make them differ.
		 /// </summary>
		 public class PropertyNames
		{
			public const string IdReportSummaryData = "IdReportSummaryData";
			public const string IdClient = "IdClient";
			public const string ReportSummaryDate = "ReportSummaryDate";
			public const string ReportSummaryDataType = "ReportSummaryDataType";
			public const string ReportSummaryPeriodType = "ReportSummaryPeriodType";
			public const string ReportSummaryKey = "ReportSummaryKey";
			public const string ReportSummaryCustomerIdClient = "ReportSummaryCustomerIdClient";
			public const string ReportSummaryPickupAgentIdClient = "ReportSummaryPickupAgentIdClient";
			public const string ReportSummaryDeliveryAgentIdClient = "ReportSummaryDeliveryAgentIdClient";
			public const string ReportSummaryPickupIdUser = "ReportSummaryPickupIdUser";
			public const string ReportSummaryDeliveryIdUser = "ReportSummaryDeliveryIdUser";
			public const string ReportSummarySrcIdZone = "ReportSummarySrcIdZone";
			public const string ReportSummaryDstIdZone = "ReportSummaryDstIdZone";
			public const string ReportSummaryIdItemType = "ReportSummaryIdItemType";
			public const string ReportSummaryConsignmentWeight = "ReportSummaryConsignmentWeight";
			public const string ReportSummaryConsignmentQty = "ReportSummaryConsignmentQty";
			public const string ReportSummaryConsignmentCubic = "ReportSummaryConsignmentCubic";
			public const string ReportSummaryPriceBaseTotal = "ReportSummaryPriceBaseTotal";
			public const string ReportSummaryPriceAdditionalServiceTotal = "ReportSummaryPriceAdditionalServiceTotal";
			public const string ReportSummaryPriceLevyTotal = "ReportSummaryPriceLevyTotal";
			public const string ReportSummaryPriceTaxTotal = "ReportSummaryPriceTaxTotal";
			public const string ReportSummaryPriceGrandTotal = "ReportSummaryPriceGrandTotal";
			public const string ReportSummaryPriceExTaxTotal = "ReportSummaryPriceExTaxTotal";
			public const string ReportSummaryMiscValue = "ReportSummaryMiscValue";
			public const string ReportSummaryMiscValue2 = "ReportSummaryMiscValue2";
			public const string ReportSummaryPricePickupBaseTotal = "ReportSummaryPricePickupBaseTotal";
			public const string ReportSummaryPricePickupAdditionalServiceTotal = "ReportSummaryPricePickupAdditionalServiceTotal";
			public const string ReportSummaryPricePickupLevyTotal = "ReportSummaryPricePickupLevyTotal";
			public const string ReportSummaryPricePickupTaxTotal = "ReportSummaryPricePickupTaxTotal";
			public const string ReportSummaryPricePickupGrandTotal = "ReportSummaryPricePickupGrandTotal";
			public const string ReportSummaryPricePickupExTaxTotal = "ReportSummaryPricePickupExTaxTotal";
			public const string ReportSummaryPriceDeliveryBaseTotal = "ReportSummaryPriceDeliveryBaseTotal";
			public const string ReportSummaryPriceDeliveryAdditionalServiceTotal = "ReportSummaryPriceDeliveryAdditionalServiceTotal";
			public const string ReportSummaryPriceDeliveryLevyTotal = "ReportSummaryPriceDeliveryLevyTotal";
			public const string ReportSummaryPriceDeliveryTaxTotal = "ReportSummaryPriceDeliveryTaxTotal";
			public const string ReportSummaryPriceDeliveryGrandTotal = "ReportSummaryPriceDeliveryGrandTotal";
			public const string ReportSummaryPriceDeliveryExTaxTotal = "ReportSummaryPriceDeliveryExTaxTotal";
			public const string ReportSummaryMiscValue3 = "ReportSummaryMiscValue3";
			public const string ReportSummaryMiscValueCount = "ReportSummaryMiscValueCount";
			public const string ReportSummaryMiscValue2Count = "ReportSummaryMiscValue2Count";
			public const string ReportSummaryMiscValue3Count = "ReportSummaryMiscValue3Count";
			public const string ReportSummaryMiscTag = "ReportSummaryMiscTag";
		}
	}
}
