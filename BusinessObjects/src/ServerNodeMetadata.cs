/*
 * Describes the ServerNode table to the EntitySpaces runtime. The constructor builds the ordered
 * column list. A static registration, run during type initialization, creates the single shared
 * instance and its provider map. RegisterDelegateesDefault stores the esDefault builder in
 * mapDelegates and calls it once, so the SQL type map, table name and procedure names are cached
 * in m_providerMetadataMaps before Meta() first hands the instance out. GetProviderMetadata later
 * reaches that same cached map through the registered delegate. ColumnNames and PropertyNames hold
 * identical strings because every column name here equals its property name.
 */
#region Using Directives
using System;

using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
	[Serializable]
	public class ServerNodeMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		
		/// <summary>
		/// Shared instance returned by Meta(). It is assigned in RegisterDelegateesDefault during
		/// type initialization, which completes before Meta() can read it.
		/// </summary>
		private static ServerNodeMetadata meta;
		/// <summary>
		/// Maps a provider map name to its builder delegate. It is filled once, with the single
		/// esDefault entry.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and nothing in this class adds to it. MergeFieldList returns this same list
		/// object, so a change made through either one reaches the same list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Each column gets its ordinal position (0 to 12) in the order added. The CLR types chosen
		/// here match the database type names mapped in esDefault, for example Int64 to bigint and
		/// Int32 to int.
		/// </summary>
		public ServerNodeMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			
		    esColumnMetadata c;			
			
			c = new esColumnMetadata("IdServerNode", 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdServerNode";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;	
			// 19 is the digit count of Int64.MaxValue (9223372036854775807), the widest value this
			// key can hold.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeName", 1, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ServerNodeName";
			// CharacterMaxLength is the varchar length: 50 here, 20 for the IP and state columns,
			// and 10 for the CPU and memory reads.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeIp", 2, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ServerNodeIp";
			c.CharacterMaxLength = 20;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeStatus", 3, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "ServerNodeStatus";
			// 10 is the digit count of Int32.MaxValue (2147483647).
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeHaProxyPendingState", 4, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ServerNodeHaProxyPendingState";
			c.CharacterMaxLength = 20;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerInternalNameOnly", 5, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ServerInternalNameOnly";
			c.CharacterMaxLength = 20;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeHaProxyCurrentState", 6, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ServerNodeHaProxyCurrentState";
			c.CharacterMaxLength = 20;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeLastResourceCheck", 7, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "ServerNodeLastResourceCheck";
			// First column marked nullable; columns 0 to 6 never set IsNullable.
			c.IsNullable = true;	
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeLastCpuRead", 8, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ServerNodeLastCpuRead";
			c.CharacterMaxLength = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeLastMemoryRead", 9, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ServerNodeLastMemoryRead";
			c.CharacterMaxLength = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeCurrentSessionCount", 10, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "ServerNodeCurrentSessionCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;	
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeHaProxyCurrentState2", 11, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ServerNodeHaProxyCurrentState2";
			c.CharacterMaxLength = 20;
			c.IsNullable = true;	
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServerNodeCurrentSessionCount2", 12, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "ServerNodeCurrentSessionCount2";
			c.NumericPrecision = 10;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Returns the instance built during type initialization rather than a new one, so every
		/// caller shares one column collection.
		/// </summary>
		static public ServerNodeMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// False; only the esDefault map is ever registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		public  List<string> MergeFieldList
		{
			get  { return mergeFieldList; } 
		}
		
		/// <summary>
		/// Looks up the builder registered for mapName and calls it. For "esDefault" this returns
		/// the map cached on the shared instance, not a freshly built one.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		/// <summary>
		/// Creates the dictionary and the singleton if they are absent, binds esDefault to that
		/// singleton, and invokes it once so the provider map exists before first use.
		/// Dictionary.Add throws ArgumentException on a second "esDefault" key. The return value of
		/// 0 only gives the static initializer something to store.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ServerNodeMetadata))
			{
                if(ServerNodeMetadata.mapDelegates == null)
                {
                    ServerNodeMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (ServerNodeMetadata.meta == null)
                {
                    ServerNodeMetadata.meta = new ServerNodeMetadata();
                }
                
				// The delegate is bound to the shared instance, so the cache fills on that
				// instance even when GetProviderMetadata is called on another one.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Fills the cache eagerly; the returned map is discarded.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider-specific map only when the cache lacks it, then returns the cached
		/// "esDefault" entry, so repeated calls yield the same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each entry pairs a column with its database type name and its CLR type name.
				meta.AddTypeMap("IdServerNode", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ServerNodeName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ServerNodeIp", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ServerNodeStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ServerNodeHaProxyPendingState", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ServerInternalNameOnly", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ServerNodeHaProxyCurrentState", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ServerNodeLastResourceCheck", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ServerNodeLastCpuRead", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ServerNodeLastMemoryRead", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ServerNodeCurrentSessionCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ServerNodeHaProxyCurrentState2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ServerNodeCurrentSessionCount2", new esTypeMap("int", "System.Int32"));			
				// Source and Destination both name the ServerNode table.
				meta.Source = "ServerNode";
				meta.Destination = "ServerNode";
				
				// Procedure names that are read back through es.spLoadByPrimaryKey and similar
				// members when stored-procedure access is used.
				meta.spInsert = "proc_ServerNodeInsert";				
				meta.spUpdate = "proc_ServerNodeUpdate";		
				meta.spDelete = "proc_ServerNodeDelete";
				meta.spLoadAll = "proc_ServerNodeLoadAll";
				meta.spLoadByPrimaryKey = "proc_ServerNodeLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
 		
		/// <summary>
		/// This field exists only so that its initializer runs RegisterDelegateesDefault during
		/// type initialization; its value is never read. meta and mapDelegates come earlier in
		/// textual order and have no initializers, so nothing resets them after the registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

        /// <summary>
        /// Constants for the column-name lookups that the entity's GetSystem and SetSystem calls
        /// take.
        /// </summary>
        public class ColumnNames
        {
            public const string IdServerNode = "IdServerNode";
            public const string ServerNodeName = "ServerNodeName";
            public const string ServerNodeIp = "ServerNodeIp";
            public const string ServerNodeStatus = "ServerNodeStatus";
            public const string ServerNodeHaProxyPendingState = "ServerNodeHaProxyPendingState";
            public const string ServerInternalNameOnly = "ServerInternalNameOnly";
            public const string ServerNodeHaProxyCurrentState = "ServerNodeHaProxyCurrentState";
            public const string ServerNodeLastResourceCheck = "ServerNodeLastResourceCheck";
            public const string ServerNodeLastCpuRead = "ServerNodeLastCpuRead";
            public const string ServerNodeLastMemoryRead = "ServerNodeLastMemoryRead";
            public const string ServerNodeCurrentSessionCount = "ServerNodeCurrentSessionCount";
            public const string ServerNodeHaProxyCurrentState2 = "ServerNodeHaProxyCurrentState2";
            public const string ServerNodeCurrentSessionCount2 = "ServerNodeCurrentSessionCount2";
        }

        public class PropertyNames
        {
            public const string IdServerNode = "IdServerNode";
            public const string ServerNodeName = "ServerNodeName";
            public const string ServerNodeIp = "ServerNodeIp";
            public const string ServerNodeStatus = "ServerNodeStatus";
            public const string ServerNodeHaProxyPendingState = "ServerNodeHaProxyPendingState";
            public const string ServerInternalNameOnly = "ServerInternalNameOnly";
            public const string ServerNodeHaProxyCurrentState = "ServerNodeHaProxyCurrentState";
            public const string ServerNodeLastResourceCheck = "ServerNodeLastResourceCheck";
            public const string ServerNodeLastCpuRead = "ServerNodeLastCpuRead";
            public const string ServerNodeLastMemoryRead = "ServerNodeLastMemoryRead";
            public const string ServerNodeCurrentSessionCount = "ServerNodeCurrentSessionCount";
            public const string ServerNodeHaProxyCurrentState2 = "ServerNodeHaProxyCurrentState2";
            public const string ServerNodeCurrentSessionCount2 = "ServerNodeCurrentSessionCount2";
        }
	}

}
