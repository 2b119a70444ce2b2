/*
 * Describes one database table to the EntitySpaces framework: eight typed columns, their SQL
 * types, the source and destination table name, and the stored procedures for insert, update,
 * delete and loads. A single shared instance is built by a static field initializer the first time
 * the type is touched. That initializer also registers the "esDefault" map builder in a static
 * dictionary and runs it once so the provider metadata is cached. Query and entity classes then
 * reach the columns through Meta() and the SQL mapping through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class AgentClientMapMetadata : esMetadata, IMetadata
	{
        /// <summary>
        /// Shared instance returned by Meta(); set only inside RegisterDelegateesDefault under the
        /// type lock.
        /// </summary>
        private static AgentClientMapMetadata meta;
		/// <summary>
		/// Map name to builder delegate; filled once with the single "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();
		
		
		/// <summary>
		/// The second argument of each esColumnMetadata is the column ordinal, running 0 to 7 in
		/// the order added. NumericPrecision is 19 for Int64 and 10 for Int32, the most decimal
		/// digits each type can hold.
		/// </summary>
		public AgentClientMapMetadata()
		{
			// m_columns
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			
			// IdAgentClientMap
			c = new esColumnMetadata("IdAgentClientMap", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdAgentClientMap";
			// The only key column; marked auto-increment so its value comes from the database on
			// insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;

			m_columns.Add(c);
				
			// AgentIdClient
			c = new esColumnMetadata("AgentIdClient", 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "AgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// IdClient
			c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Status
			c = new esColumnMetadata("Status", 3, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "Status";
			c.NumericPrecision = 10;
			// Status is the only column besides the key not marked nullable.
			m_columns.Add(c);
				
			// AgentClientMapCreatedDate
			c = new esColumnMetadata("AgentClientMapCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "AgentClientMapCreatedDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// AgentClientMapCreatedIdUser
			c = new esColumnMetadata("AgentClientMapCreatedIdUser", 5, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "AgentClientMapCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// AgentLinkDortanixIdClient
			c = new esColumnMetadata("AgentLinkDortanixIdClient", 6, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "AgentLinkDortanixIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// AgentLinkDortanixUseTheirTransitTimes
			c = new esColumnMetadata("AgentLinkDortanixUseTheirTransitTimes", 7, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "AgentLinkDortanixUseTheirTransitTimes";
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		/// <summary>
		/// Returns null until the static initializer for _esDefault has run, which happens before
		/// any static member of this type is first used.
		/// </summary>
		static public AgentClientMapMetadata Meta()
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
		

		#region Query Logic
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a map name that was never
		/// registered, so null is returned only if a registered delegate is null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		
		#region esDefault

		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AgentClientMapMetadata))
			{
	            if (AgentClientMapMetadata.mapDelegates == null)
				{
		            AgentClientMapMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
		        }
		
				if (AgentClientMapMetadata.meta == null)
				{
					AgentClientMapMetadata.meta = new AgentClientMapMetadata();
				}

				// The delegate is bound to the shared instance, so its provider maps are cached on
				// that object and not on whichever instance later calls GetProviderMetadata.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Running the builder here fills the cache up front, so the first real lookup
				// finds the "esDefault" entry ready.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the table's SQL type map once and stores it under "esDefault"; later calls return
		/// the cached object. Each AddTypeMap pairs a column with its SQL type and CLR type,
		/// matching the esSystemType given in the constructor.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("IdAgentClientMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("Status", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AgentClientMapCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("AgentClientMapCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AgentLinkDortanixIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AgentLinkDortanixUseTheirTransitTimes", new esTypeMap("bit", "System.Boolean"));			
				
				
				
				// Reads and writes both target the same table.
				meta.Source = "AgentClientMap";
				meta.Destination = "AgentClientMap";
				
				meta.spInsert = "proc_AgentClientMapInsert";				
				meta.spUpdate = "proc_AgentClientMapUpdate";		
				meta.spDelete = "proc_AgentClientMapDelete";
				meta.spLoadAll = "proc_AgentClientMapLoadAll";
				meta.spLoadByPrimaryKey = "proc_AgentClientMapLoadByPrimaryKey";

				
				// Always stored under "esDefault", the only name registered in mapDelegates.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static field initializers run in textual order, so meta and mapDelegates, declared above
		/// with no initializer, are still null here; this call fills both. The returned 0 is only
		/// stored.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#endregion

		#endregion
		
        #region StringPropertyNames
		
        /// <summary>
        /// Column names as used in the database; each equals its property name here, so both
        /// classes hold identical constants.
        /// </summary>
        public class ColumnNames
        {  
            public const string IdAgentClientMap = "IdAgentClientMap";
            public const string AgentIdClient = "AgentIdClient";
            public const string IdClient = "IdClient";
            public const string Status = "Status";
            public const string AgentClientMapCreatedDate = "AgentClientMapCreatedDate";
            public const string AgentClientMapCreatedIdUser = "AgentClientMapCreatedIdUser";
            public const string AgentLinkDortanixIdClient = "AgentLinkDortanixIdClient";
            public const string AgentLinkDortanixUseTheirTransitTimes = "AgentLinkDortanixUseTheirTransitTimes";
        }
		
        public class PropertyNames
        {
            public const string IdAgentClientMap = "IdAgentClientMap";
            public const string AgentIdClient = "AgentIdClient";
            public const string IdClient = "IdClient";
            public const string Status = "Status";
            public const string AgentClientMapCreatedDate = "AgentClientMapCreatedDate";
            public const string AgentClientMapCreatedIdUser = "AgentClientMapCreatedIdUser";
            public const string AgentLinkDortanixIdClient = "AgentLinkDortanixIdClient";
            public const string AgentLinkDortanixUseTheirTransitTimes = "AgentLinkDortanixUseTheirTransitTimes";
        }
		
        #endregion
	}
}
