/*
 * Describes the ConsignmentItem table to the EntitySpaces runtime: its fifteen columns with their
 * ordinals, .NET types, sizes and nullability, plus a provider map that pairs each column with a
 * database type, names the source and destination table, and names the stored procedures for
 * insert, update, delete and loads. Static initialization of _esDefault builds one shared
 * instance, registers its esDefault method as the delegate for the "esDefault" map and calls it
 * once, so that map is filled before any caller reaches Meta() or GetProviderMetadata.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Column metadata is built per instance in the constructor, while the shared instance and the
	/// map delegates live in static fields that RegisterDelegateesDefault fills.
	/// </summary>
	[Serializable]
	public class ConsignmentItemMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); RegisterDelegateesDefault assigns it during static
		/// initialization.
		/// </summary>
		private static ConsignmentItemMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; only "esDefault" is
		/// ever added.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;		
		/// <summary>
		/// Starts empty for each instance and nothing in this class adds to it; MergeFieldList
		/// exposes this same list.
		/// </summary>
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
		/// <summary>
		/// Ordinals run 0 to 14 in the order columns are added, and each PropertyName equals its
		/// column name, so a new column needs the next ordinal and a matching entry in esDefault
		/// and in both name classes.
		/// </summary>
		public ConsignmentItemMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// The only key column; IsAutoIncrement marks its value as generated by the database
			// rather than supplied by the caller.
			c = new esColumnMetadata("IdConsignmentItem", 0, typeof(long), esSystemType.Int64);	
			c.PropertyName = "IdConsignmentItem";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 matches the maximum digit count of a 64-bit integer, the bigint type
			// mapped in esDefault.
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("IdConsignment", 1, typeof(long), esSystemType.Int64);	
			c.PropertyName = "IdConsignment";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("IdConsignmentRowSummary", 2, typeof(long), esSystemType.Int64);	
			c.PropertyName = "IdConsignmentRowSummary";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentScanCode", 3, typeof(string), esSystemType.String);	
			c.PropertyName = "ConsignmentScanCode";
			c.CharacterMaxLength = 150;
			c.Description = "-name-Value";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentScanItemStatus", 4, typeof(string), esSystemType.String);	
			c.PropertyName = "ConsignmentScanItemStatus";
			c.CharacterMaxLength = 50;
			c.Description = "-name-DeliveryStatus";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentScanStatusLastSet", 5, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "ConsignmentScanStatusLastSet";
			c.Description = "-name-DeliveryStatusLastDate";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentBarcodeSetViaImport", 6, typeof(bool), esSystemType.Boolean);	
			c.PropertyName = "ConsignmentBarcodeSetViaImport";
			c.Description = "-name-SetViaImport";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentItemStatus", 7, typeof(int), esSystemType.Int32);	
			c.PropertyName = "ConsignmentItemStatus";
			c.NumericPrecision = 10;
			c.Description = "-name-SystemStatus -enum-ConsignmentItemStatus";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentItemLastScanTime", 8, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "ConsignmentItemLastScanTime";
			c.Description = "-name-LastScanned";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentItemLastScanType", 9, typeof(string), esSystemType.String);	
			c.PropertyName = "ConsignmentItemLastScanType";
			c.CharacterMaxLength = 50;
			c.Description = "-name-LastScanType";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			// The spelling "Consginment" is used the same way here, in the type map and in both
			// name classes; lookups by name match only this exact string.
			c = new esColumnMetadata("ConsginmentItemLastScanLoc1", 10, typeof(string), esSystemType.String);	
			c.PropertyName = "ConsginmentItemLastScanLoc1";
			c.CharacterMaxLength = 100;
			c.Description = "-name-LastScanLoc1";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentItemLastScanLoc2", 11, typeof(string), esSystemType.String);	
			c.PropertyName = "ConsignmentItemLastScanLoc2";
			c.CharacterMaxLength = 100;
			c.Description = "-name-LastScanDestLoc";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentAlternateScanCode", 12, typeof(string), esSystemType.String);	
			c.PropertyName = "ConsignmentAlternateScanCode";
			c.CharacterMaxLength = 150;
			c.Description = "-name-AlternateValue";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentStockServiceName", 13, typeof(string), esSystemType.String);	
			c.PropertyName = "ConsignmentStockServiceName";
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ConsignmentItemOtherRef", 14, typeof(string), esSystemType.String);	
			c.PropertyName = "ConsignmentItemOtherRef";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
		}
		
		/// <summary>
		/// Calling this static method triggers the class's static initialization first, so the
		/// returned instance is already built with its esDefault map registered.
		/// </summary>
		public static ConsignmentItemMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed at false; only the single "esDefault" provider map is registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		public System.Collections.Generic.List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered,
		/// so the null branch only runs if a null delegate was stored under that name.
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
		/// Runs from the _esDefault field initializer, after meta and mapDelegates, which have no
		/// initializers, hold their default null. The null checks keep an already-set instance or
		/// dictionary, but Add throws ArgumentException if "esDefault" is already present.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConsignmentItemMetadata))
			{
                if(ConsignmentItemMetadata.mapDelegates == null)
                {
					ConsignmentItemMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }
				
				if (ConsignmentItemMetadata.meta == null)
				{
					ConsignmentItemMetadata.meta = new ConsignmentItemMetadata();
				}

				// The delegate is bound to the shared instance, so provider metadata is cached in
				// that instance's m_providerMetadataMaps and not in any other
				// ConsignmentItemMetadata created later.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate at once fills the provider map during static setup, so the
				// first real lookup finds it cached.
				mapMethod("esDefault");
			}
			return 0;
		}	
			
		/// <summary>
		/// Builds the provider metadata on the first call and returns the cached object afterward.
		/// The presence check uses mapName, but the store and the return always use the "esDefault"
		/// key; the two agree because this method is only registered under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static meta field inside the block, so the assignments
				// below configure the new provider object and not the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each key must match a column name from the constructor exactly; the first
				// argument is the database type and the second is the .NET type name used for that
				// column.
				meta.AddTypeMap("IdConsignmentItem", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdConsignmentRowSummary", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ConsignmentScanCode", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ConsignmentScanItemStatus", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ConsignmentScanStatusLastSet", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ConsignmentBarcodeSetViaImport", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ConsignmentItemStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ConsignmentItemLastScanTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ConsignmentItemLastScanType", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ConsginmentItemLastScanLoc1", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ConsignmentItemLastScanLoc2", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ConsignmentAlternateScanCode", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ConsignmentStockServiceName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ConsignmentItemOtherRef", new esTypeMap("varchar", "System.String"));			


				
				// Source is the table read from and Destination the table written to; both name
				// ConsignmentItem.
				meta.Source = "ConsignmentItem";
				meta.Destination = "ConsignmentItem";
				
				// Procedure names the provider may call for writes and loads in place of generated
				// SQL.
				meta.spInsert = "proc_ConsignmentItemInsert";				
				meta.spUpdate = "proc_ConsignmentItemUpdate";		
				meta.spDelete = "proc_ConsignmentItemDelete";
				meta.spLoadAll = "proc_ConsignmentItemLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentItemLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// The value 0 is never read; the field exists so its initializer runs
		/// RegisterDelegateesDefault exactly once, when the type is initialized.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

        /// <summary>
        /// Database column names as constants; each value must stay identical to the name passed to
        /// esColumnMetadata in the constructor.
        /// </summary>
        public class ColumnNames
        {
            public const string IdConsignmentItem = "IdConsignmentItem";
            public const string IdConsignment = "IdConsignment";
            public const string IdConsignmentRowSummary = "IdConsignmentRowSummary";
            public const string ConsignmentScanCode = "ConsignmentScanCode";
            public const string ConsignmentScanItemStatus = "ConsignmentScanItemStatus";
            public const string ConsignmentScanStatusLastSet = "ConsignmentScanStatusLastSet";
            public const string ConsignmentBarcodeSetViaImport = "ConsignmentBarcodeSetViaImport";
            public const string ConsignmentItemStatus = "ConsignmentItemStatus";
            public const string ConsignmentItemLastScanTime = "ConsignmentItemLastScanTime";
            public const string ConsignmentItemLastScanType = "ConsignmentItemLastScanType";
            public const string ConsginmentItemLastScanLoc1 = "ConsginmentItemLastScanLoc1";
            public const string ConsignmentItemLastScanLoc2 = "ConsignmentItemLastScanLoc2";
            public const string ConsignmentAlternateScanCode = "ConsignmentAlternateScanCode";
            public const string ConsignmentStockServiceName = "ConsignmentStockServiceName";
            public const string ConsignmentItemOtherRef = "ConsignmentItemOtherRef";
        }

        /// <summary>
        /// Property names as constants; they equal the column names here because the constructor
        /// sets each PropertyName to its column name.
        /// </summary>
        public class PropertyNames
        {
            public const string IdConsignmentItem = "IdConsignmentItem";
            public const string IdConsignment = "IdConsignment";
            public const string IdConsignmentRowSummary = "IdConsignmentRowSummary";
            public const string ConsignmentScanCode = "ConsignmentScanCode";
            public const string ConsignmentScanItemStatus = "ConsignmentScanItemStatus";
            public const string ConsignmentScanStatusLastSet = "ConsignmentScanStatusLastSet";
            public const string ConsignmentBarcodeSetViaImport = "ConsignmentBarcodeSetViaImport";
            public const string ConsignmentItemStatus = "ConsignmentItemStatus";
            public const string ConsignmentItemLastScanTime = "ConsignmentItemLastScanTime";
            public const string ConsignmentItemLastScanType = "ConsignmentItemLastScanType";
            public const string ConsginmentItemLastScanLoc1 = "ConsginmentItemLastScanLoc1";
            public const string ConsignmentItemLastScanLoc2 = "ConsignmentItemLastScanLoc2";
            public const string ConsignmentAlternateScanCode = "ConsignmentAlternateScanCode";
            public const string ConsignmentStockServiceName = "ConsignmentStockServiceName";
            public const string ConsignmentItemOtherRef = "ConsignmentItemOtherRef";
        }
	}
}
