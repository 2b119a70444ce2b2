/*
 * Describes the DortanixCard table to the EntitySpaces framework: the constructor builds column
 * metadata, and a provider map gives database types, table source and destination, and stored
 * procedure names. A static field initializer creates the single shared instance and registers
 * that instance's esDefault builder in mapDelegates. Meta() hands out the shared instance, and
 * GetProviderMetadata looks up a builder by map name and invokes it. The builder caches its result
 * in m_providerMetadataMaps, so the map is built once and the same object is returned on later
 * calls.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class DortanixCardMetadata : esMetadata, IMetadata
	{
		#region Delegates and Events
		/// <summary>
		/// Shared instance created by RegisterDelegateesDefault and returned by Meta(); it is null
		/// only until the static initializer has run.
		/// </summary>
		private static DortanixCardMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate; it holds the single "esDefault" entry, shared
		/// by all instances through the static field.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Per-instance list exposed through MergeFieldList; nothing in this class adds to it, so
		/// it starts empty.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Each column is registered with its name, its ordinal position (0 to 10, in declaration
		/// order), its CLR type and its framework type; the single variable c is reused for each
		/// column before it is added.
		/// </summary>
		public DortanixCardMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.IdDortanixCard, 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdDortanixCard";
			// The key column is both primary key and auto-increment, so its value comes from the
			// database on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			// IdClient is the only column marked nullable; the others keep the default of
			// esColumnMetadata.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.DortanixCardStatus, 2, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "DortanixCardStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.DortanixCardCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = "DortanixCardCreatedDate";
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.DortanixCardCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "DortanixCardCreatedIdUser";
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.DortanixExpireDate, 5, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = "DortanixExpireDate";
			c.CharacterMaxLength = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.DortanixCardName, 6, typeof(System.String), esSystemType.String);			
			c.PropertyName = "DortanixCardName";
			c.CharacterMaxLength = 150;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.DortanixCardType, 7, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "DortanixCardType";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.DortanixCardNumber, 8, typeof(System.String), esSystemType.String);			
			c.PropertyName = "DortanixCardNumber";
			c.CharacterMaxLength = 1000;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.DortanixCardDisplayNumber, 9, typeof(System.String), esSystemType.String);			
			c.PropertyName = "DortanixCardDisplayNumber";
			c.CharacterMaxLength = 20;
			m_columns.Add(c);

			c = new esColumnMetadata(DortanixCardMetadata.ColumnNames.DortanixCardOtherNumber, 10, typeof(System.String), esSystemType.String);			
			c.PropertyName = "DortanixCardOtherNumber";
			c.CharacterMaxLength = 30;
			m_columns.Add(c);
		}
		#endregion
		
		static public DortanixCardMetadata Meta()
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
		
		/// <summary>
		/// Looks up the builder registered under mapName and runs it; the dictionary indexer throws
		/// KeyNotFoundException for an unregistered name, so null comes back only when a null
		/// delegate was stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdDortanixCard = "IdDortanixCard";
			 public const string IdClient = "IdClient";
			 public const string DortanixCardStatus = "DortanixCardStatus";
			 public const string DortanixCardCreatedDate = "DortanixCardCreatedDate";
			 public const string DortanixCardCreatedIdUser = "DortanixCardCreatedIdUser";
			 public const string DortanixExpireDate = "DortanixExpireDate";
			 public const string DortanixCardName = "DortanixCardName";
			 public const string DortanixCardType = "DortanixCardType";
			 public const string DortanixCardNumber = "DortanixCardNumber";
			 public const string DortanixCardDisplayNumber = "DortanixCardDisplayNumber";
			 public const string DortanixCardOtherNumber = "DortanixCardOtherNumber";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdDortanixCard = "IdDortanixCard";
			 public const string IdClient = "IdClient";
			 public const string DortanixCardStatus = "DortanixCardStatus";
			 public const string DortanixCardCreatedDate = "DortanixCardCreatedDate";
			 public const string DortanixCardCreatedIdUser = "DortanixCardCreatedIdUser";
			 public const string DortanixExpireDate = "DortanixExpireDate";
			 public const string DortanixCardName = "DortanixCardName";
			 public const string DortanixCardType = "DortanixCardType";
			 public const string DortanixCardNumber = "DortanixCardNumber";
			 public const string DortanixCardDisplayNumber = "DortanixCardDisplayNumber";
			 public const string DortanixCardOtherNumber = "DortanixCardOtherNumber";
		}
		#endregion
		
		/// <summary>
		/// Runs RegisterDelegateesDefault during type initialization; the field's value is not read
		/// anywhere in this class.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DortanixCardMetadata))
			{
                // Both null checks run inside the lock, so the dictionary and the shared instance
                // are each created once.
                if(DortanixCardMetadata.mapDelegates == null)
                {
                    DortanixCardMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
				if (DortanixCardMetadata.meta == null)
				{
					DortanixCardMetadata.meta = new DortanixCardMetadata();
				}

				// The delegate is bound to the shared instance, so the map it builds lands in
				// meta's m_providerMetadataMaps; calling it here builds that map eagerly. Add
				// would throw on a second registration under the same key.
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");

			}
			return 0;
		}		

		/// <summary>
		/// Builds the provider map only on the first call; the check uses mapName, but the map is
		/// stored and read under "esDefault", the only name registered in mapDelegates.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata  meta = new esProviderSpecificMetadata();
			
				// Database type for each column (bigint, int, datetime, date, varchar), paired
				// with the CLR type its values are read as.
				meta.AddTypeMap("IdDortanixCard", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("DortanixCardStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("DortanixCardCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("DortanixCardCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("DortanixExpireDate", new esTypeMap("date", "System.DateTime"));			
				meta.AddTypeMap("DortanixCardName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("DortanixCardType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("DortanixCardNumber", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("DortanixCardDisplayNumber", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("DortanixCardOtherNumber", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source is the table read from and Destination the table written to; here both
				// name the same table.
				meta.Source = "DortanixCard";
				meta.Destination = "DortanixCard";
				
				// Procedure names used for insert, update, delete and load when the framework
				// works through stored procedures instead of dynamic SQL.
				meta.spInsert = "proc_DortanixCardInsert";				
				meta.spUpdate = "proc_DortanixCardUpdate";		
				meta.spDelete = "proc_DortanixCardDelete";
				meta.spLoadAll = "proc_DortanixCardLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixCardLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
            }

			return m_providerMetadataMaps["esDefault"];
		}
	}
}
