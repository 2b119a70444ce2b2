/*
 * Describes the DataChangeFields table for EntitySpaces: its ten columns, and a provider map of
 * SQL types, table name and stored procedure names. When the type initializes, the `_esDefault`
 * field initializer calls RegisterDelegateesDefault. That call creates the one shared instance
 * returned by Meta(), stores its esDefault method in the static mapDelegates dictionary under
 * "esDefault", and invokes it once so the provider map is built and cached at once.
 * GetProviderMetadata later finds that delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class DataChangeFieldsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance handed out by Meta(); it is created inside RegisterDelegateesDefault,
		/// under the type lock.
		/// </summary>
		private static DataChangeFieldsMetadata meta;
		
		/// <summary>
		/// Map name to builder delegate, shared by the whole type; Dictionary.Add throws on a
		/// duplicate key, so each name can be registered only once.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Returned by MergeFieldList as the same list object, so changes made through the property
		/// change this instance's list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Columns are added in ordinal order 0 to 9, the second constructor argument.
		/// IdDataChangeFields is the only key and auto-increment column. Columns 1 to 3 are not
		/// marked nullable; 4 to 9 are.
		/// </summary>
		public DataChangeFieldsMetadata()
		{
			#region Columns
			
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			// Precision 19 is the digit count of Int64.MaxValue, 9,223,372,036,854,775,807.
			c = new esColumnMetadata("IdDataChangeFields", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDataChangeFields";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DataChangeHistoryTable", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeHistoryTable";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DataChangeHistoryFieldName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeHistoryFieldName";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DataChangeHistoryDataType", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeHistoryDataType";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DataChangeFieldDisplayName", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeFieldDisplayName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DataChangeFieldEnumName", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeFieldEnumName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DataChangeFieldLookupReferenceName", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeFieldLookupReferenceName";
			c.CharacterMaxLength = 500;
			c.Description = "This is used if we are displaying change to user we can lookup another field or table to display what row this change effected - example equipmentConsignment, if count changes we will want to lookup the IdEquipmentType table to show what count changed against which equipment name";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DataChangeValueLookupForeignReferenceName", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeValueLookupForeignReferenceName";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DataChangeFieldExtraDisplayInfo", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "DataChangeFieldExtraDisplayInfo";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// A nullable flag, mapped to the SQL "bit" type in esDefault.
			c = new esColumnMetadata("HiddenDataChange", 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "HiddenDataChange";
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		#endregion
		
		/// <summary>
		/// Reading the static field makes the runtime run the static initializers first, so
		/// `_esDefault` has already created the instance.
		/// </summary>
		static public DataChangeFieldsMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false: only the single "esDefault" provider map is registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}
	
		#region ColumnNames
		/// <summary>
		/// Same strings as PropertyNames, because every column's PropertyName equals its column
		/// name.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdDataChangeFields = "IdDataChangeFields";
			public const string DataChangeHistoryTable = "DataChangeHistoryTable";
			public const string DataChangeHistoryFieldName = "DataChangeHistoryFieldName";
			public const string DataChangeHistoryDataType = "DataChangeHistoryDataType";
			public const string DataChangeFieldDisplayName = "DataChangeFieldDisplayName";
			public const string DataChangeFieldEnumName = "DataChangeFieldEnumName";
			public const string DataChangeFieldLookupReferenceName = "DataChangeFieldLookupReferenceName";
			public const string DataChangeValueLookupForeignReferenceName = "DataChangeValueLookupForeignReferenceName";
			public const string DataChangeFieldExtraDisplayInfo = "DataChangeFieldExtraDisplayInfo";
			public const string HiddenDataChange = "HiddenDataChange";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdDataChangeFields = "IdDataChangeFields";
			public const string DataChangeHistoryTable = "DataChangeHistoryTable";
			public const string DataChangeHistoryFieldName = "DataChangeHistoryFieldName";
			public const string DataChangeHistoryDataType = "DataChangeHistoryDataType";
			public const string DataChangeFieldDisplayName = "DataChangeFieldDisplayName";
			public const string DataChangeFieldEnumName = "DataChangeFieldEnumName";
			public const string DataChangeFieldLookupReferenceName = "DataChangeFieldLookupReferenceName";
			public const string DataChangeValueLookupForeignReferenceName = "DataChangeValueLookupForeignReferenceName";
			public const string DataChangeFieldExtraDisplayInfo = "DataChangeFieldExtraDisplayInfo";
			public const string HiddenDataChange = "HiddenDataChange";
		}
		#endregion
	
		/// <summary>
		/// An unregistered mapName makes the dictionary indexer throw KeyNotFoundException. Null
		/// comes back only when the stored delegate itself is null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			else
			{
				return null;
			}
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs under a lock on the type object. It creates the dictionary and the instance only if
		/// they are absent, then registers the delegate. The int result exists only so it can
		/// initialize a static field.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// esDefault
			
			lock (typeof(DataChangeFieldsMetadata))
			{
				if(DataChangeFieldsMetadata.mapDelegates == null)
				{
					DataChangeFieldsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DataChangeFieldsMetadata.meta == null)
				{
					DataChangeFieldsMetadata.meta = new DataChangeFieldsMetadata();
				}
				
				// The delegate is bound to the shared instance, so the provider map is cached in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking it now builds the map eagerly; later calls find the key and return the
				// cached object.
				mapMethod("esDefault");
			}
			
			return 0;
		}	

		/// <summary>
		/// Builds the provider map on the first call and stores it under "esDefault"; later calls
		/// with that name skip the build and return the stored map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column with its SQL type and .NET type: bigint with Int64,
				// varchar with String, bit with Boolean.
				meta.AddTypeMap("IdDataChangeFields", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DataChangeHistoryTable", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeHistoryFieldName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeHistoryDataType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeFieldDisplayName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeFieldEnumName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeFieldLookupReferenceName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeValueLookupForeignReferenceName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DataChangeFieldExtraDisplayInfo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("HiddenDataChange", new esTypeMap("bit", "System.Boolean"));			
				
				
				
				// Source and Destination name the same table, so both reads and writes use
				// DataChangeFields.
				meta.Source = "DataChangeFields";
				meta.Destination = "DataChangeFields";
				
				// Stored procedures the provider uses for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_DataChangeFieldsInsert";				
				meta.spUpdate = "proc_DataChangeFieldsUpdate";		
				meta.spDelete = "proc_DataChangeFieldsDelete";
				meta.spLoadAll = "proc_DataChangeFieldsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DataChangeFieldsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// The value is always 0; the initializer exists to run the registration when the type
		/// initializes.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
