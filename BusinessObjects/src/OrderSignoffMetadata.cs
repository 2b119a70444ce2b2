/*
 * Describes the OrderSignoff table for the EntitySpaces data layer: its 24 columns with their .NET
 * types, the matching database types, and the stored procedures used to read and write rows.
 * Loading the type runs the static initializer of _esDefault, which builds the single shared
 * instance and registers its esDefault mapping method under the key "esDefault". Callers reach
 * that instance through Meta() and ask GetProviderMetadata for a map name. The map name selects
 * the delegate, which builds the provider metadata on first use and afterwards returns the cached
 * copy from the inherited map dictionary.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	public class OrderSignoffMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it is created only inside RegisterDelegateesDefault,
		/// under the type lock.
		/// </summary>
		private static OrderSignoffMetadata meta;
		/// <summary>
		/// Map name to builder delegate; it is filled only by RegisterDelegateesDefault, so its one
		/// key in the shown code is "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty; MergeFieldList returns this same list instance, so anything added through
		/// either is seen through both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Each column gets a name, a zero-based ordinal that follows the order of the Add calls (0
		/// through 23), a .NET type and an esSystemType. The name is also the key that esDefault
		/// uses for its type maps, so a rename must change both places and the ColumnNames
		/// constant.
		/// </summary>
		public OrderSignoffMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			// Primary key, assigned by the database as an auto-increment value; no IsNullable is
			// set here, unlike the foreign-key style columns below.
			c = new esColumnMetadata("IdOrderSignoff", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName ="IdOrderSignoff";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 digits is the width of a 64-bit integer, the precision given to every Int64
			// column here.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdOrder", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName ="IdOrder";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdOrderImage", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName ="IdOrderImage";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffMergedImageIdFileLocation", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName ="OrderSignoffMergedImageIdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The date, driver, received-by, both notes, type and status columns leave IsNullable
			// unset, while most other columns set it to true.
			c = new esColumnMetadata("OrderSignoffDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName ="OrderSignoffDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffDriver", 5, typeof(System.String), esSystemType.String);
			c.PropertyName ="OrderSignoffDriver";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdUser", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName ="IdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffReceivedBy", 7, typeof(System.String), esSystemType.String);
			c.PropertyName ="OrderSignoffReceivedBy";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffRejectedNotes", 8, typeof(System.String), esSystemType.String);
			c.PropertyName ="OrderSignoffRejectedNotes";
			c.CharacterMaxLength = 1024;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffDriverNotes", 9, typeof(System.String), esSystemType.String);
			c.PropertyName ="OrderSignoffDriverNotes";
			c.CharacterMaxLength = 1024;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffType", 10, typeof(System.String), esSystemType.String);
			c.PropertyName ="OrderSignoffType";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffStatus", 11, typeof(System.String), esSystemType.String);
			c.PropertyName ="OrderSignoffStatus";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			// The one Int32 column; its precision of 10 matches the digit count of a 32-bit
			// integer.
			c = new esColumnMetadata("OrderSignoffReplicateStatus", 12, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName ="OrderSignoffReplicateStatus";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Decimal with precision 19, which esDefault maps to the money database type.
			c = new esColumnMetadata("OrderSignoffQtySignedFor", 13, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName ="OrderSignoffQtySignedFor";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffSignatureCoords", 14, typeof(System.String), esSystemType.String);
			c.PropertyName ="OrderSignoffSignatureCoords";
			// 2147483647 is Int32.MaxValue, so this string column has no practical length cap,
			// unlike the 50, 100 and 1024 limits on the other strings.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdDevice", 15, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName ="IdDevice";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffLat", 16, typeof(System.String), esSystemType.String);
			c.PropertyName ="OrderSignoffLat";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffLong", 17, typeof(System.String), esSystemType.String);
			c.PropertyName ="OrderSignoffLong";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffLatLongReadTime", 18, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName ="OrderSignoffLatLongReadTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffDateIdTimeZone", 19, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName ="OrderSignoffDateIdTimeZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The one Boolean column, mapped to bit in esDefault.
			c = new esColumnMetadata("OrderSignoffInternalImport", 20, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName ="OrderSignoffInternalImport";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffArrivalTime", 21, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName ="OrderSignoffArrivalTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffIdImportRule", 22, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName ="OrderSignoffIdImportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderSignoffAgentIdClient", 23, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName ="OrderSignoffAgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}

		/// <summary>
		/// Reading meta makes the runtime run the static initializers first, and _esDefault's
		/// initializer assigns meta, so this does not return null once type initialization has
		/// finished.
		/// </summary>
		static public OrderSignoffMetadata Meta()
		{
			return meta;
		}

	    /// <summary>
	    /// Identifier kept in the esMetadata base class and exposed for IMetadata.
	    /// </summary>
	    public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, so one metadata map serves every provider rather than one map per
		/// provider.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

        /// <summary>
        /// The collection filled by the constructor, in ordinal order.
        /// </summary>
        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

		#region ColumnNames
		/// <summary>
		/// Database column names, the same strings passed to esColumnMetadata and AddTypeMap.
		/// </summary>
		public class ColumnNames
		{ 
			  
			public const string IdOrderSignoff = "IdOrderSignoff";
			public const string IdOrder = "IdOrder";
			public const string IdOrderImage = "IdOrderImage";
			public const string OrderSignoffMergedImageIdFileLocation = "OrderSignoffMergedImageIdFileLocation";
			public const string OrderSignoffDate = "OrderSignoffDate";
			public const string OrderSignoffDriver = "OrderSignoffDriver";
			public const string IdUser = "IdUser";
			public const string OrderSignoffReceivedBy = "OrderSignoffReceivedBy";
			public const string OrderSignoffRejectedNotes = "OrderSignoffRejectedNotes";
			public const string OrderSignoffDriverNotes = "OrderSignoffDriverNotes";
			public const string OrderSignoffType = "OrderSignoffType";
			public const string OrderSignoffStatus = "OrderSignoffStatus";
			public const string OrderSignoffReplicateStatus = "OrderSignoffReplicateStatus";
			public const string OrderSignoffQtySignedFor = "OrderSignoffQtySignedFor";
			public const string OrderSignoffSignatureCoords = "OrderSignoffSignatureCoords";
			public const string IdDevice = "IdDevice";
			public const string OrderSignoffLat = "OrderSignoffLat";
			public const string OrderSignoffLong = "OrderSignoffLong";
			public const string OrderSignoffLatLongReadTime = "OrderSignoffLatLongReadTime";
			public const string OrderSignoffDateIdTimeZone = "OrderSignoffDateIdTimeZone";
			public const string OrderSignoffInternalImport = "OrderSignoffInternalImport";
			public const string OrderSignoffArrivalTime = "OrderSignoffArrivalTime";
			public const string OrderSignoffIdImportRule = "OrderSignoffIdImportRule";
			public const string OrderSignoffAgentIdClient = "OrderSignoffAgentIdClient";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, the same strings assigned to PropertyName; in this table they
		/// equal the column names one for one.
		/// </summary>
		public class PropertyNames
		{ 
			  
			public const string IdOrderSignoff = "IdOrderSignoff";
			public const string IdOrder = "IdOrder";
			public const string IdOrderImage = "IdOrderImage";
			public const string OrderSignoffMergedImageIdFileLocation = "OrderSignoffMergedImageIdFileLocation";
			public const string OrderSignoffDate = "OrderSignoffDate";
			public const string OrderSignoffDriver = "OrderSignoffDriver";
			public const string IdUser = "IdUser";
			public const string OrderSignoffReceivedBy = "OrderSignoffReceivedBy";
			public const string OrderSignoffRejectedNotes = "OrderSignoffRejectedNotes";
			public const string OrderSignoffDriverNotes = "OrderSignoffDriverNotes";
			public const string OrderSignoffType = "OrderSignoffType";
			public const string OrderSignoffStatus = "OrderSignoffStatus";
			public const string OrderSignoffReplicateStatus = "OrderSignoffReplicateStatus";
			public const string OrderSignoffQtySignedFor = "OrderSignoffQtySignedFor";
			public const string OrderSignoffSignatureCoords = "OrderSignoffSignatureCoords";
			public const string IdDevice = "IdDevice";
			public const string OrderSignoffLat = "OrderSignoffLat";
			public const string OrderSignoffLong = "OrderSignoffLong";
			public const string OrderSignoffLatLongReadTime = "OrderSignoffLatLongReadTime";
			public const string OrderSignoffDateIdTimeZone = "OrderSignoffDateIdTimeZone";
			public const string OrderSignoffInternalImport = "OrderSignoffInternalImport";
			public const string OrderSignoffArrivalTime = "OrderSignoffArrivalTime";
			public const string OrderSignoffIdImportRule = "OrderSignoffIdImportRule";
			public const string OrderSignoffAgentIdClient = "OrderSignoffAgentIdClient";
		}
		#endregion	
		
		/// <summary>
		/// Looks up the builder delegate by map name and invokes it. The dictionary indexer throws
		/// KeyNotFoundException for a name that was never registered, so for those names the null
		/// branch is never reached. With "esDefault" the result is the cached metadata from
		/// esDefault.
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
		/// Runs from the static initializer of _esDefault, and returns 0 only so that it can
		/// initialize that field. Adding "esDefault" a second time would make Dictionary.Add throw
		/// ArgumentException, so this must not be called again once it has run.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(OrderSignoffMetadata))
			{
                // The checks let a dictionary or instance that already exists be reused instead of
                // replaced.
                if (OrderSignoffMetadata.mapDelegates == null)
				{
					OrderSignoffMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (OrderSignoffMetadata.meta == null)
				{
					OrderSignoffMetadata.meta = new OrderSignoffMetadata();
				}
				
				// The delegate is bound to the shared instance, so every later GetProviderMetadata
				// call fills and reads that one instance's cache, whatever instance it is called
				// on.
				MapToMeta mapMethod = new MapToMeta(OrderSignoffMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calls the mapping once right away, so the "esDefault" provider metadata is built
				// during type initialization and not on the first query.
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the provider metadata once and caches it in the inherited m_providerMetadataMaps.
		/// The check uses mapName but the store and the return use the literal "esDefault". Through
		/// GetProviderMetadata the mapName is always "esDefault", so after the first call the block
		/// is skipped and the cached object is returned.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a column name with its database type and its .NET type name,
				// and these must agree with the esSystemType given in the constructor (bigint with
				// Int64, varchar with String, and so on).
				meta.AddTypeMap("IdOrderSignoff", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdOrder", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdOrderImage", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderSignoffMergedImageIdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderSignoffDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderSignoffDriver", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderSignoffReceivedBy", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderSignoffRejectedNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderSignoffDriverNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderSignoffType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderSignoffStatus", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderSignoffReplicateStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderSignoffQtySignedFor", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderSignoffSignatureCoords", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderSignoffLat", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderSignoffLong", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderSignoffLatLongReadTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderSignoffDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderSignoffInternalImport", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("OrderSignoffArrivalTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderSignoffIdImportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderSignoffAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				
				
				
				// The same table name is used for reading (Source) and for writing (Destination).
				meta.Source = "OrderSignoff";
				meta.Destination = "OrderSignoff";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-primary-key on this table.
				meta.spInsert = "proc_OrderSignoffInsert";				
				meta.spUpdate = "proc_OrderSignoffUpdate";		
				meta.spDelete = "proc_OrderSignoffDelete";
				meta.spLoadAll = "proc_OrderSignoffLoadAll";
				meta.spLoadByPrimaryKey = "proc_OrderSignoffLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
        /// <summary>
        /// Its initializer runs when the type is initialized, which runs RegisterDelegateesDefault
        /// once; the stored 0 itself is never read in this class.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
	}
}
