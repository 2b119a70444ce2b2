/*
 * Describes the QuoteLevy table to EntitySpaces. The instance constructor lists seven columns with
 * their CLR types, keys and sizes. A static initializer builds the one shared instance that Meta()
 * returns. That initializer also registers the "esDefault" map delegate and runs it at once, so
 * the SQL type map, table name and stored procedure names are cached before any collection or
 * query reaches them through GetProviderMetadata. ColumnNames and PropertyNames give the same
 * seven names as constants for query code.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class QuoteLevyMetadata : esMetadata, IMetadata
	{
		#region Meta Construction

		/// <summary>
		/// Single shared instance. It stays null until RegisterDelegateesDefault fills it during
		/// static initialization.
		/// </summary>
		private static QuoteLevyMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate. RegisterDelegateesDefault fills it with one
		/// entry, "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// The value is never read; the initializer exists so that RegisterDelegateesDefault runs
		/// during static initialization. Static initializers run in textual order, and meta and
		/// mapDelegates have no initializers of their own, so nothing resets them after this call.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Starts empty, and nothing in this class adds to it. MergeFieldList returns this same
		/// list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		public QuoteLevyMetadata()
		{		
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			// The second argument is the column's ordinal, 0 to 6 in declaration order.
			// NumericPrecision is 19 for the bigint columns and 10 for the int column below.
			c = new esColumnMetadata("IdQuoteLevy", 0, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdQuoteLevy";
			c.IsInPrimaryKey = true;
			// IsAutoIncrement marks the primary key as generated by the database rather than
			// supplied by the caller.
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			
			c = new esColumnMetadata("IdQuote", 1, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdQuote";
			c.NumericPrecision = 19;
			// Only IdQuote and QuoteLevyCreatedIdUser are flagged nullable; the other non-key
			// columns leave IsNullable at its default.
			c.IsNullable = true;
			m_columns.Add(c);
				
			
			c = new esColumnMetadata("QuoteLevyStatus", 2, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "QuoteLevyStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			
			c = new esColumnMetadata("QuoteLevyTitle", 3, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "QuoteLevyTitle";
			// The title is limited to 200 characters.
			c.CharacterMaxLength = 200;
			m_columns.Add(c);
				
			
			c = new esColumnMetadata("QuoteLevyCreatedIdUser", 4, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "QuoteLevyCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			
			c = new esColumnMetadata("QuoteLevyCreatedDate", 5, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "QuoteLevyCreatedDate";
			m_columns.Add(c);
				
			
			c = new esColumnMetadata("QuoteLevyValue", 6, typeof(System.Decimal), EntitySpaces.DynamicQuery.esSystemType.Decimal);
			c.PropertyName = "QuoteLevyValue";
			c.NumericPrecision = 19;
			m_columns.Add(c);
				

		}
		
		
		static public QuoteLevyMetadata Meta()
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

        public esColumnMetadataCollection       Columns
		{
			get	{ return base.m_columns; }
		}

        public List<String>                     MergeFieldList
		{
			get	{ return mergeFieldList; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// "esDefault" is the only map name this class registers.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
			    return mapMethod(mapName);

			return null;
		}
		

		#region MAP esDefault
		
		/// <summary>
		/// Creates the dictionary and the shared instance if they are missing, registers esDefault,
		/// then calls it once so the provider map is built eagerly. Dictionary.Add throws on a
		/// second "esDefault" key, so this must run only once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(QuoteLevyMetadata))
			{
				if (QuoteLevyMetadata.mapDelegates == null)
				{
					QuoteLevyMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (QuoteLevyMetadata.meta == null)
				{
					QuoteLevyMetadata.meta = new QuoteLevyMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
		
			// Builds the map only on the first call; later calls return the cached
			// esProviderSpecificMetadata.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata base_meta = new esProviderSpecificMetadata();
				
				
				
				// Each column is tied to a SQL Server type and a CLR type; for example,
				// QuoteLevyValue is stored as money and read as Decimal.
				base_meta.AddTypeMap("IdQuoteLevy", new esTypeMap("bigint", "System.Int64"));
				base_meta.AddTypeMap("IdQuote", new esTypeMap("bigint", "System.Int64"));
				base_meta.AddTypeMap("QuoteLevyStatus", new esTypeMap("int", "System.Int32"));
				base_meta.AddTypeMap("QuoteLevyTitle", new esTypeMap("varchar", "System.String"));
				base_meta.AddTypeMap("QuoteLevyCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				base_meta.AddTypeMap("QuoteLevyCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				base_meta.AddTypeMap("QuoteLevyValue", new esTypeMap("money", "System.Decimal"));
				
				
				
				// Both reads and writes target the QuoteLevy table.
				base_meta.Source = "QuoteLevy";
				base_meta.Destination = "QuoteLevy";
				
				// These stored procedures handle insert, update, delete, load-all and load-by-key.
				base_meta.spInsert = "proc_QuoteLevyInsert";				
				base_meta.spUpdate = "proc_QuoteLevyUpdate";		
				base_meta.spDelete = "proc_QuoteLevyDelete";
				base_meta.spLoadAll = "proc_QuoteLevyLoadAll";
				base_meta.spLoadByPrimaryKey = "proc_QuoteLevyLoadByPrimaryKey";
				
				// Stored under the fixed key "esDefault", which the next line reads back.
				this.m_providerMetadataMaps["esDefault"] = base_meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Database column names; esQuoteLevyQuery builds its query items from these.
		/// </summary>
		public class ColumnNames
		{
            public const string IdQuoteLevy = "IdQuoteLevy";
            public const string IdQuote = "IdQuote";
            public const string QuoteLevyStatus = "QuoteLevyStatus";
            public const string QuoteLevyTitle = "QuoteLevyTitle";
            public const string QuoteLevyCreatedIdUser = "QuoteLevyCreatedIdUser";
            public const string QuoteLevyCreatedDate = "QuoteLevyCreatedDate";
            public const string QuoteLevyValue = "QuoteLevyValue";
		}
		
		/// <summary>
		/// Entity property names; each one here equals its column name.
		/// </summary>
		public class PropertyNames
		{
            public const string IdQuoteLevy = "IdQuoteLevy";
            public const string IdQuote = "IdQuote";
            public const string QuoteLevyStatus = "QuoteLevyStatus";
            public const string QuoteLevyTitle = "QuoteLevyTitle";
            public const string QuoteLevyCreatedIdUser = "QuoteLevyCreatedIdUser";
            public const string QuoteLevyCreatedDate = "QuoteLevyCreatedDate";
            public const string QuoteLevyValue = "QuoteLevyValue";
		}
		
		#endregion	
	}
}
