/*
 * Describes the BarcodeImportData table to EntitySpaces: nine columns with ordinals, types, keys
 * and sizes, plus a provider map holding SQL type names, the table name and stored procedure
 * names. A static field initializer runs RegisterDelegateesDefault during type initialization. It
 * creates the shared instance that Meta() returns, registers that instance's esDefault method
 * under "esDefault", and calls it once so the provider map is cached before any lookup.
 * GetProviderMetadata later resolves names through that dictionary, and the collection and query
 * classes reach this metadata only through Meta().
 */
namespace BusinessObjects
{
    using System;
	using System.Collections.Generic;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;
	
	[Serializable]
	public  class BarcodeImportDataMetadata : esMetadata, IMetadata
	{
		#region Protected Static Fields 
	
		/// <summary>
		/// Shared instance created during type initialization and handed out by Meta().
		/// </summary>
		private static BarcodeImportDataMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds it; "esDefault" is the only key this
		/// class adds.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and nothing in this class adds to it; MergeFieldList exposes it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		#endregion

		#region Constructor
		
		public BarcodeImportDataMetadata()
		{
		    
            // Columns are added in ordinal order 0 to 8. A new column needs its own ordinal here,
            // a ColumnNames and PropertyNames constant, a type map entry in esDefault and a query
            // item in esBarcodeImportDataQuery.
            m_columns = new esColumnMetadataCollection();
		
		    esColumnMetadata c;
			
			
			// IdBarcodeImportData
			c = new esColumnMetadata(BarcodeImportDataMetadata.ColumnNames.IdBarcodeImportData, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = BarcodeImportDataMetadata.PropertyNames.IdBarcodeImportData;
			// This is the only primary key column, and it is flagged auto-increment; precision 19
			// matches its bigint mapping in esDefault.
			c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
		
			// Barcode
			c = new esColumnMetadata(BarcodeImportDataMetadata.ColumnNames.Barcode, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = BarcodeImportDataMetadata.PropertyNames.Barcode;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
		
			// ConsignmentNumber
			c = new esColumnMetadata(BarcodeImportDataMetadata.ColumnNames.ConsignmentNumber, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = BarcodeImportDataMetadata.PropertyNames.ConsignmentNumber;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
		
			// CustomerName
			c = new esColumnMetadata(BarcodeImportDataMetadata.ColumnNames.CustomerName, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = BarcodeImportDataMetadata.PropertyNames.CustomerName;
			c.CharacterMaxLength = 200;
			m_columns.Add(c);
		
			// BarcodeImportStatus
			c = new esColumnMetadata(BarcodeImportDataMetadata.ColumnNames.BarcodeImportStatus, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = BarcodeImportDataMetadata.PropertyNames.BarcodeImportStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
		
			// BarcodeImportCreatedDate
			c = new esColumnMetadata(BarcodeImportDataMetadata.ColumnNames.BarcodeImportCreatedDate, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = BarcodeImportDataMetadata.PropertyNames.BarcodeImportCreatedDate;
			m_columns.Add(c);
		
			// IdClient
			c = new esColumnMetadata(BarcodeImportDataMetadata.ColumnNames.IdClient, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = BarcodeImportDataMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Only IdClient, Id and RemoteUniqueId are flagged nullable; the other columns leave
			// IsNullable unset.
			c.IsNullable = true;
			m_columns.Add(c);
		
			// Id
			c = new esColumnMetadata(BarcodeImportDataMetadata.ColumnNames.Id, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = BarcodeImportDataMetadata.PropertyNames.Id;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
		
			// RemoteUniqueId
			c = new esColumnMetadata(BarcodeImportDataMetadata.ColumnNames.RemoteUniqueId, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = BarcodeImportDataMetadata.PropertyNames.RemoteUniqueId;
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		#endregion
		
		/// <summary>
		/// Reading the static field runs the static initializers first, so _esDefault has already
		/// created meta when this returns.
		/// </summary>
		static public BarcodeImportDataMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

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

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdBarcodeImportData = "IdBarcodeImportData";
			public const string Barcode = "Barcode";
			public const string ConsignmentNumber = "ConsignmentNumber";
			public const string CustomerName = "CustomerName";
			public const string BarcodeImportStatus = "BarcodeImportStatus";
			public const string BarcodeImportCreatedDate = "BarcodeImportCreatedDate";
			public const string IdClient = "IdClient";
			public const string Id = "Id";
			public const string RemoteUniqueId = "RemoteUniqueId";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdBarcodeImportData = "IdBarcodeImportData";
			public const string Barcode = "Barcode";
			public const string ConsignmentNumber = "ConsignmentNumber";
			public const string CustomerName = "CustomerName";
			public const string BarcodeImportStatus = "BarcodeImportStatus";
			public const string BarcodeImportCreatedDate = "BarcodeImportCreatedDate";
			public const string IdClient = "IdClient";
			public const string Id = "Id";
			public const string RemoteUniqueId = "RemoteUniqueId";
		}
		#endregion	
		
        /// <summary>
        /// For "esDefault" this returns the map cached during type initialization. An unregistered
        /// name makes the dictionary indexer throw KeyNotFoundException, so the null branch is
        /// reached only when a null delegate has been stored.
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
		/// Maps to BarcodeImportData
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// Singleton
			lock (typeof(BarcodeImportDataMetadata))
			{
				// Called from the _esDefault initializer; the null checks reuse a dictionary or
				// instance that already exists.
				if(BarcodeImportDataMetadata.mapDelegates == null)
				{
					BarcodeImportDataMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (BarcodeImportDataMetadata.meta == null)
				{
					BarcodeImportDataMetadata.meta = new BarcodeImportDataMetadata();
				}
			
				// The delegate is bound to the shared instance, so the map it builds lives in that
				// instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling it here builds the map during type initialization rather than on the
				// first GetProviderMetadata call.
				mapMethod("esDefault");
			}
	
			return 0;
		}
			
        private esProviderSpecificMetadata esDefault(string mapName)
        {
        	
			// Builds the map on the first call and returns the cached object afterwards. The check
			// uses mapName while storing and reading use "esDefault"; they agree because that is
			// the only registered name.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
				// Keys are the ColumnNames values, and each SQL type pairs with the .NET type the
				// constructor gave that column.
				meta.AddTypeMap("IdBarcodeImportData", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("Barcode", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ConsignmentNumber", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("CustomerName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("BarcodeImportStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("BarcodeImportCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("Id", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("RemoteUniqueId", new esTypeMap("varchar", "System.String"));			
				
				
				
				meta.Source = "BarcodeImportData";
				meta.Destination = "BarcodeImportData";
				
				// No procedure is named for loading by BarcodeImportStatus, which is why the
				// collection filters that column with a dynamic query.
				meta.spInsert = "proc_BarcodeImportDataInsert";				
				meta.spUpdate = "proc_BarcodeImportDataUpdate";		
				meta.spDelete = "proc_BarcodeImportDataDelete";
				meta.spLoadAll = "proc_BarcodeImportDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_BarcodeImportDataLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// The initializer exists to trigger registration; nothing in this class reads the value.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
		#endregion
		
	}
}
