/*
 * Describes the ItemType table to EntitySpaces. The constructor lists eleven columns with their
 * CLR types, key, identity, length and nullability, and a provider map adds the SQL types, the
 * table name and the stored procedure names. The shared instance is built during static
 * initialization: the last static field's initializer calls the registration method. That method
 * creates the instance, stores its esDefault builder in a name-keyed dictionary and runs it once,
 * so the provider map is cached before any caller asks. Callers reach the instance through Meta()
 * and ask it for provider data by map name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ItemTypeMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it stays null until the registration method runs
		/// during static initialization.
		/// </summary>
		private static ItemTypeMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate; the registration method adds only the esDefault
		/// entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Nothing here adds to this list; it is exposed through MergeFieldList.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region MetaData Constructor
		
		public ItemTypeMetadata()
		{		
		
			// The second constructor argument counts 0 to 10 in the order the columns are added.
			// Only IdItemType is flagged as key and auto-increment.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;          
			
			c = new esColumnMetadata("IdItemType", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdItemType";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ItemTypeName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "ItemTypeName";
			c.CharacterMaxLength = 100;					
			m_columns.Add(c);
				
			c = new esColumnMetadata("ItemTypeKeyWords", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "ItemTypeKeyWords";
			// 2147483647 is Int32.MaxValue, the same length given to ItemTypeLimitLogicRule.
			c.CharacterMaxLength = 2147483647;					
			m_columns.Add(c);
				
			c = new esColumnMetadata("ItemTypePriority", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ItemTypePriority";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ItemTypeLimitIdClient", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ItemTypeLimitIdClient";
			c.NumericPrecision = 19;
			// This column and the last four are the only nullable ones; the other six are
			// required.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ItemTypeCreatedDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ItemTypeCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("ItemTypeCreatedIdUser", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ItemTypeCreatedIdUser";
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ItemTypeLimitLogicRule", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "ItemTypeLimitLogicRule";
			c.CharacterMaxLength = 2147483647;	
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ItemTypeStatus", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ItemTypeStatus";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ItemTypeShortName", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "ItemTypeShortName";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ItemTypeLabelPrintCount", 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ItemTypeLabelPrintCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
	
		/// <summary>
		/// Reading the static field guarantees static initialization has run, so this returns the
		/// instance built by the registration method.
		/// </summary>
		static public ItemTypeMetadata Meta()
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
		
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		/// <summary>
		/// A name missing from the dictionary makes the Dictionary indexer throw
		/// KeyNotFoundException. Null is returned only when the stored delegate itself is null.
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
		/// Maps to ItemType
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ItemTypeMetadata))
			{
				// Both shared fields are created here on first use, inside the lock on the type
				// object.
				if (ItemTypeMetadata.mapDelegates == null)
				{
					ItemTypeMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ItemTypeMetadata.meta == null)
				{
					ItemTypeMetadata.meta = new ItemTypeMetadata();
				}
				
				// The delegate is bound to the shared instance, and calling it at once builds and
				// caches the provider map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
	
		/// <summary>
		/// Builds the provider metadata only when the cache has no entry for mapName, stores it
		/// under esDefault, and returns that cached object on every call.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();	
					
				// Each database type name pairs with the CLR type the constructor gives to the
				// same column.
				meta.AddTypeMap("IdItemType", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ItemTypeName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ItemTypeKeyWords", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ItemTypePriority", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ItemTypeLimitIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ItemTypeCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ItemTypeCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ItemTypeLimitLogicRule", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ItemTypeStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ItemTypeShortName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ItemTypeLabelPrintCount", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Reads and writes both go to the ItemType table.
				meta.Source = "ItemType";
				meta.Destination = "ItemType";
				
				meta.spInsert = "proc_ItemTypeInsert";				
				meta.spUpdate = "proc_ItemTypeUpdate";		
				meta.spDelete = "proc_ItemTypeDelete";
				meta.spLoadAll = "proc_ItemTypeLoadAll";
				meta.spLoadByPrimaryKey = "proc_ItemTypeLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Its initializer is what triggers registration; the returned 0 exists only so that a
		/// static field can make the call.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// Column-name constants. Each one equals its property name, as the constructor sets them.
		/// </summary>
		public class ColumnNames
		{
			public const string IdItemType = "IdItemType";
			public const string ItemTypeName = "ItemTypeName";
			public const string ItemTypeKeyWords = "ItemTypeKeyWords";
			public const string ItemTypePriority = "ItemTypePriority";
			public const string ItemTypeLimitIdClient = "ItemTypeLimitIdClient";
			public const string ItemTypeCreatedDate = "ItemTypeCreatedDate";
			public const string ItemTypeCreatedIdUser = "ItemTypeCreatedIdUser";
			public const string ItemTypeLimitLogicRule = "ItemTypeLimitLogicRule";
			public const string ItemTypeStatus = "ItemTypeStatus";
			public const string ItemTypeShortName = "ItemTypeShortName";
			public const string ItemTypeLabelPrintCount = "ItemTypeLabelPrintCount";
		}

		/// <summary>
		/// Property-name constants with the same values as ColumnNames.
		/// </summary>
		public class PropertyNames
		{
			public const string IdItemType = "IdItemType";
			public const string ItemTypeName = "ItemTypeName";
			public const string ItemTypeKeyWords = "ItemTypeKeyWords";
			public const string ItemTypePriority = "ItemTypePriority";
			public const string ItemTypeLimitIdClient = "ItemTypeLimitIdClient";
			public const string ItemTypeCreatedDate = "ItemTypeCreatedDate";
			public const string ItemTypeCreatedIdUser = "ItemTypeCreatedIdUser";
			public const string ItemTypeLimitLogicRule = "ItemTypeLimitLogicRule";
			public const string ItemTypeStatus = "ItemTypeStatus";
			public const string ItemTypeShortName = "ItemTypeShortName";
			public const string ItemTypeLabelPrintCount = "ItemTypeLabelPrintCount";
		}
	}
}
