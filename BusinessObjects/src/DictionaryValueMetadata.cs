/*
 * Describes the DictionaryValue table to the EntitySpaces framework: six typed columns with their
 * keys and limits, plus a SQL Server type map, the table name and the stored-procedure names under
 * the "esDefault" map. One shared instance is built during static initialization. That same step
 * registers the "esDefault" delegate and runs it at once, so the provider map is cached before
 * first use. Entity and query classes reach the shared instance through Meta().
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class DictionaryValueMetadata : esMetadata, IMetadata
	{
		#region Constructor

		/// <summary>
		/// Builds the column list in table order, so the ordinals 0 to 5 passed here must follow
		/// the column positions. Every property name equals its column name.
		/// </summary>
		public DictionaryValueMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			#region IdDictionaryValue
			// Primary key filled by the database. A precision of 19 is the digit count of the
			// largest 64-bit value, 9223372036854775807.
			c = new esColumnMetadata(DictionaryValueMetadata.ColumnNames.IdDictionaryValue, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DictionaryValueMetadata.PropertyNames.IdDictionaryValue;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			#endregion

			#region IdDictionary
			c = new esColumnMetadata(DictionaryValueMetadata.ColumnNames.IdDictionary, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DictionaryValueMetadata.PropertyNames.IdDictionary;
			c.NumericPrecision = 19;
			// IdDictionary is the only nullable column, which is why the entity exposes it as
			// Int64? while the other value properties are non-nullable.
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion

			#region DictionaryValue
			c = new esColumnMetadata(DictionaryValueMetadata.ColumnNames.DictionaryValue, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = DictionaryValueMetadata.PropertyNames.DictionaryValue;
			// The entity's DictionaryValue setter reads this 250-character limit to truncate
			// longer text, and GetColumnLength returns it.
			c.CharacterMaxLength = 250;
			m_columns.Add(c);
			#endregion

			#region DictionaryValueStatus
			c = new esColumnMetadata(DictionaryValueMetadata.ColumnNames.DictionaryValueStatus, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = DictionaryValueMetadata.PropertyNames.DictionaryValueStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			#endregion

			#region DictionaryValueCreatedDate
			c = new esColumnMetadata(DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DictionaryValueMetadata.PropertyNames.DictionaryValueCreatedDate;
			m_columns.Add(c);
			#endregion

			#region DictionaryValueCreatedIdUser
			c = new esColumnMetadata(DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedIdUser, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DictionaryValueMetadata.PropertyNames.DictionaryValueCreatedIdUser;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			#endregion

		}
		#endregion

		static public DictionaryValueMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return m_columns; }
		}

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdDictionaryValue = "IdDictionaryValue";
			public const string IdDictionary = "IdDictionary";
			public const string DictionaryValue = "DictionaryValue";
			public const string DictionaryValueStatus = "DictionaryValueStatus";
			public const string DictionaryValueCreatedDate = "DictionaryValueCreatedDate";
			public const string DictionaryValueCreatedIdUser = "DictionaryValueCreatedIdUser";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdDictionaryValue = "IdDictionaryValue";
			public const string IdDictionary = "IdDictionary";
			public const string DictionaryValue = "DictionaryValue";
			public const string DictionaryValueStatus = "DictionaryValueStatus";
			public const string DictionaryValueCreatedDate = "DictionaryValueCreatedDate";
			public const string DictionaryValueCreatedIdUser = "DictionaryValueCreatedIdUser";
		}
		#endregion
	
		public List<string> mergeFieldList = new List<string>();
	
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
	
		/// <summary>
		/// Finds the delegate registered under mapName and runs it; for "esDefault" it returns the
		/// cached provider metadata built by esDefault.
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
		/// Maps to DictionaryValue
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Runs from the static initializer of _esDefault, under a lock on the type. It creates the
		/// dictionary and the shared instance, registers esDefault bound to that instance and calls
		/// it to build the map eagerly. meta and mapDelegates are declared later without
		/// initializers, so static initialization order does not reset what this sets.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DictionaryValueMetadata))
			{
				if(DictionaryValueMetadata.mapDelegates == null)
				{
					DictionaryValueMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if (DictionaryValueMetadata.meta == null)
				{
					DictionaryValueMetadata.meta = new DictionaryValueMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the provider metadata on the first call, caches it in the base-class map and
		/// returns the same object afterwards. The check uses mapName but the store uses the fixed
		/// key "esDefault"; these agree because the method is registered only under that name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				
				// Pairs each column with its SQL Server type and CLR type; the keys must match
				// ColumnNames.
				meta.AddTypeMap("IdDictionaryValue", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdDictionary", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DictionaryValue", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DictionaryValueStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DictionaryValueCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DictionaryValueCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				meta.Source = "DictionaryValue";
				meta.Destination = "DictionaryValue";
				
				meta.spInsert = "proc_DictionaryValueInsert";				
				meta.spUpdate = "proc_DictionaryValueUpdate";		
				meta.spDelete = "proc_DictionaryValueDelete";
				meta.spLoadAll = "proc_DictionaryValueLoadAll";
				meta.spLoadByPrimaryKey = "proc_DictionaryValueLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
	
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion	
		/// <summary>
		/// Shared instance returned by Meta(); assigned only in RegisterDelegateesDefault.
		/// </summary>
		static private DictionaryValueMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
	}
}
