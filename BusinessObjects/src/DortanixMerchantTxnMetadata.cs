/*
 * Describes the DortanixMerchantTxn table to EntitySpaces: the constructor lists its thirteen
 * columns with ordinal, CLR type, key flags, nullability and size, and esDefault adds the SQL type
 * names, table name and stored procedure names. The static _esDefault initializer calls
 * RegisterDelegateesDefault during type initialization, which creates the shared instance,
 * registers esDefault under the map name "esDefault" and builds that map at once. Meta() and
 * GetProviderMetadata both rely on that registration having run. ColumnNames and PropertyNames
 * expose the same thirteen names as constants.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Column and provider metadata for DortanixMerchantTxn. A single shared instance is created by
	/// the static registration further down.
	/// </summary>
	[Serializable]
	public class DortanixMerchantTxnMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it is set only inside RegisterDelegateesDefault and
		/// is null until type initialization has run.
		/// </summary>
		private static DortanixMerchantTxnMetadata meta;

		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata; after registration it
		/// holds only "esDefault", and because Add throws on a duplicate key, registration must not
		/// run twice.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty and is returned as it stands by MergeFieldList, so every caller gets this
		/// same list object.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Constructor

		/// <summary>
		/// Ordinals 0 to 12 give the column order. Int64 columns carry precision 19, Int32 columns
		/// 10 and the amount 19, while string columns carry CharacterMaxLength instead. The columns
		/// not marked IsNullable are the key, created date, status, amount, currency and
		/// communication status.
		/// </summary>
		public DortanixMerchantTxnMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata m;

			// The only primary key column, and it is marked as generated by the database.
			m = new esColumnMetadata("IdDortanixMerchantTxn", 0, typeof(Int64), esSystemType.Int64);
			m.PropertyName = "IdDortanixMerchantTxn";
			m.IsInPrimaryKey = true;
			m.IsAutoIncrement = true;
			m.NumericPrecision = 19;
			m_columns.Add(m);

			m = new esColumnMetadata("IdClient", 1, typeof(Int64), esSystemType.Int64);
			m.PropertyName = "IdClient";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);

			m = new esColumnMetadata("DortanixMerchantTxnIdUser", 2, typeof(Int64), esSystemType.Int64);
			m.PropertyName = "DortanixMerchantTxnIdUser";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);

			m = new esColumnMetadata("DortanixMerchantTxnCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = "DortanixMerchantTxnCreatedDate";
			m_columns.Add(m);

			m = new esColumnMetadata("DortanixMerchantStatus", 4, typeof(Int32), esSystemType.Int32);
			m.PropertyName = "DortanixMerchantStatus";
			m.NumericPrecision = 10;
			m_columns.Add(m);

			// Declared as decimal here and mapped to the SQL money type in esDefault.
			m = new esColumnMetadata("DortanixMerchantAmount", 5, typeof(decimal), esSystemType.Decimal);
			m.PropertyName = "DortanixMerchantAmount";
			m.NumericPrecision = 19;
			m_columns.Add(m);

			m = new esColumnMetadata("IdDortanixCard", 6, typeof(Int64), esSystemType.Int64);
			m.PropertyName = "IdDortanixCard";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);

			m = new esColumnMetadata("MelnodexMerchantCurrency", 7, typeof(Int32), esSystemType.Int32);
			m.PropertyName = "MelnodexMerchantCurrency";
			m.NumericPrecision = 10;
			m_columns.Add(m);

			// String limits are 50 characters for the two transaction identifiers and 500 for the
			// note.
			m = new esColumnMetadata("DortanixMerchantResultTxnId", 8, typeof(string), esSystemType.String);
			m.PropertyName = "DortanixMerchantResultTxnId";
			m.CharacterMaxLength = 50;
			m.IsNullable = true;
			m_columns.Add(m);

			m = new esColumnMetadata("DortanixMerchantPreAuthID", 9, typeof(string), esSystemType.String);
			m.PropertyName = "DortanixMerchantPreAuthID";
			m.CharacterMaxLength = 50;
			m.IsNullable = true;
			m_columns.Add(m);

			m = new esColumnMetadata("DortanixMerchantResultNote", 10, typeof(string), esSystemType.String);
			m.PropertyName = "DortanixMerchantResultNote";
			m.CharacterMaxLength = 500;
			m.IsNullable = true;
			m_columns.Add(m);

			m = new esColumnMetadata("DortanixMerchantCommunicationStatus", 11, typeof(Int32), esSystemType.Int32);
			m.PropertyName = "DortanixMerchantCommunicationStatus";
			m.NumericPrecision = 10;
			m_columns.Add(m);

			m = new esColumnMetadata("IdDortanixInvoice", 12, typeof(Int64), esSystemType.Int64);
			m.PropertyName = "IdDortanixInvoice";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);

		}
		#endregion
	
		/// <summary>
		/// meta is filled by the _esDefault initializer, which runs before this method first reads
		/// the field, so the result is not null once the type is usable.
		/// </summary>
		static public DortanixMerchantTxnMetadata Meta()
		{
			return meta;
		}
		
		
		#region esMetadata Properties
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false; esDefault is the only provider map this class registers.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}		
		#endregion

		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for any name that was not registered,
		/// so only "esDefault" resolves; its delegate returns the map that esDefault has already
		/// stored.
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
		/// Returns 0 only so that it can initialize the _esDefault static field. Under the lock it
		/// creates mapDelegates and meta when they are missing, binds the delegate to meta, and
		/// calls it once so the provider map exists before any lookup.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DortanixMerchantTxnMetadata))
			{
				if (DortanixMerchantTxnMetadata.mapDelegates == null)
				{
					DortanixMerchantTxnMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (DortanixMerchantTxnMetadata.meta == null)
				{
					DortanixMerchantTxnMetadata.meta = new DortanixMerchantTxnMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(DortanixMerchantTxnMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and stores it in the inherited
		/// m_providerMetadataMaps; later calls return that stored object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each entry pairs a column with its SQL type name and CLR type. These must agree
				// with the types given in the constructor, for example money with decimal for the
				// amount.
				meta.AddTypeMap("IdDortanixMerchantTxn", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DortanixMerchantTxnIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DortanixMerchantTxnCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DortanixMerchantStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixMerchantAmount", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("IdDortanixCard", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("MelnodexMerchantCurrency", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixMerchantResultTxnId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixMerchantPreAuthID", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixMerchantResultNote", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixMerchantCommunicationStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdDortanixInvoice", new esTypeMap("bigint", "System.Int64"));			
				// Source and Destination both name the same table.
				meta.Source = "DortanixMerchantTxn";
				meta.Destination = "DortanixMerchantTxn";
				
				// Procedure names for the five standard operations; a stored-procedure load by key
				// reads spLoadByPrimaryKey from here.
				meta.spInsert = "proc_DortanixMerchantTxnInsert";				
				meta.spUpdate = "proc_DortanixMerchantTxnUpdate";		
				meta.spDelete = "proc_DortanixMerchantTxnDelete";
				meta.spLoadAll = "proc_DortanixMerchantTxnLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixMerchantTxnLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// The field's value is never read, and its initializer exists to run registration during
		/// type initialization. meta and mapDelegates have no initializers of their own, so nothing
		/// resets them after this runs.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region Properties
			
		/// <summary>
		/// In this table every column name equals its property name, so each constant here equals
		/// the matching one in PropertyNames.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdDortanixMerchantTxn = "IdDortanixMerchantTxn";
			public const string IdClient = "IdClient";
			public const string DortanixMerchantTxnIdUser = "DortanixMerchantTxnIdUser";
			public const string DortanixMerchantTxnCreatedDate = "DortanixMerchantTxnCreatedDate";
			public const string DortanixMerchantStatus = "DortanixMerchantStatus";
			public const string DortanixMerchantAmount = "DortanixMerchantAmount";
			public const string IdDortanixCard = "IdDortanixCard";
			public const string MelnodexMerchantCurrency = "MelnodexMerchantCurrency";
			public const string DortanixMerchantResultTxnId = "DortanixMerchantResultTxnId";
			public const string DortanixMerchantPreAuthID = "DortanixMerchantPreAuthID";
			public const string DortanixMerchantResultNote = "DortanixMerchantResultNote";
			public const string DortanixMerchantCommunicationStatus = "DortanixMerchantCommunicationStatus";
			public const string IdDortanixInvoice = "IdDortanixInvoice";
		}
		
		public class PropertyNames
		{ 
			public const string IdDortanixMerchantTxn = "IdDortanixMerchantTxn";
			public const string IdClient = "IdClient";
			public const string DortanixMerchantTxnIdUser = "DortanixMerchantTxnIdUser";
			public const string DortanixMerchantTxnCreatedDate = "DortanixMerchantTxnCreatedDate";
			public const string DortanixMerchantStatus = "DortanixMerchantStatus";
			public const string DortanixMerchantAmount = "DortanixMerchantAmount";
			public const string IdDortanixCard = "IdDortanixCard";
			public const string MelnodexMerchantCurrency = "MelnodexMerchantCurrency";
			public const string DortanixMerchantResultTxnId = "DortanixMerchantResultTxnId";
			public const string DortanixMerchantPreAuthID = "DortanixMerchantPreAuthID";
			public const string DortanixMerchantResultNote = "DortanixMerchantResultNote";
			public const string DortanixMerchantCommunicationStatus = "DortanixMerchantCommunicationStatus";
			public const string IdDortanixInvoice = "IdDortanixInvoice";
		}
		#endregion
	}
}
