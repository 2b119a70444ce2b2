/*
 * Describes the ServerNodeAction table for EntitySpaces: four columns with their types and keys,
 * plus a provider map of SQL types, table name and stored procedure names. One shared instance is
 * built when the _esDefault initializer runs RegisterDelegateesDefault, which also registers the
 * esDefault delegate and calls it once so the provider map is filled before first use. Collections
 * and queries reach this data through Meta().
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ServerNodeActionMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		public ServerNodeActionMetadata()
		{
		    this.m_columns = new esColumnMetadataCollection();
		    esColumnMetadata c;		        

            // Primary key generated by the database; precision 19 is the digit count of the
            // largest bigint, 9,223,372,036,854,775,807.
            c = new esColumnMetadata(ServerNodeActionMetadata.ColumnNames.IdServerNodeAction, 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = ServerNodeActionMetadata.PropertyNames.IdServerNodeAction;
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
		    c.NumericPrecision = 19;
            this.m_columns.Add(c);		
            
            c = new esColumnMetadata(ServerNodeActionMetadata.ColumnNames.IdServerNode, 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = ServerNodeActionMetadata.PropertyNames.IdServerNode;
		    c.NumericPrecision = 19;
		    // Only this column is marked nullable here.
		    c.IsNullable = true;
            this.m_columns.Add(c);		
            
            c = new esColumnMetadata(ServerNodeActionMetadata.ColumnNames.ServerNodeActionDate, 2, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = ServerNodeActionMetadata.PropertyNames.ServerNodeActionDate;
            this.m_columns.Add(c);		
            
            c = new esColumnMetadata(ServerNodeActionMetadata.ColumnNames.ServerNodeActionName, 3, typeof(System.String), esSystemType.String);
            c.PropertyName = ServerNodeActionMetadata.PropertyNames.ServerNodeActionName;
		    // Matches the varchar type map in esDefault; 100 is the declared width in characters.
		    c.CharacterMaxLength = 100;            
            this.m_columns.Add(c);		
            	
		}
		#endregion
		
		/// <summary>
		/// Returns the instance created in RegisterDelegateesDefault; reading the static field
		/// forces static initialization first, so it is set by the time this returns.
		/// </summary>
		static public ServerNodeActionMetadata Meta()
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

		#region ColumnNames
		public class ColumnNames
		{ 
            public const string IdServerNodeAction = "IdServerNodeAction";
            public const string IdServerNode = "IdServerNode";
            public const string ServerNodeActionDate = "ServerNodeActionDate";
            public const string ServerNodeActionName = "ServerNodeActionName";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string IdServerNodeAction = "IdServerNodeAction";
            public const string IdServerNode = "IdServerNode";
            public const string ServerNodeActionDate = "ServerNodeActionDate";
            public const string ServerNodeActionName = "ServerNodeActionName";
		}
		#endregion	

		/// <summary>
		/// The property and the public field hand out the same list instance, so changes through
		/// either are seen by both.
		/// </summary>
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}	
		public List<String> mergeFieldList = new List<String>();
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for an unknown mapName, so the
			// null branch applies only to a key stored with a null delegate.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region MAP esDefault

		/// <summary>
		/// Called from the _esDefault field initializer; static fields initialize in textual order,
		/// and meta and mapDelegates have no initializers, so both are still null here and are
		/// created before use.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ServerNodeActionMetadata))
			{
                if(ServerNodeActionMetadata.mapDelegates == null)
                {
                    ServerNodeActionMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (ServerNodeActionMetadata.meta == null)
                {
                    ServerNodeActionMetadata.meta = new ServerNodeActionMetadata();
                }
                
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws ArgumentException if esDefault is already registered, so a
                // second run of this method would fail here.
                mapDelegates.Add("esDefault", mapDelegate);
                // Calling the delegate right away fills m_providerMetadataMaps, so later lookups
                // get the cached map.
                mapDelegate("esDefault");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{		
		
			// The map is built only on the first call; this delegate is registered only under
			// esDefault, so mapName and the stored key are the same.
			if (!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                
                
                
				// Each entry pairs a column with its SQL Server type and CLR type, matching the
				// column metadata built in the constructor.
				meta.AddTypeMap("IdServerNodeAction", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdServerNode", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ServerNodeActionDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ServerNodeActionName", new esTypeMap("varchar", "System.String"));			
				
				
				
				meta.Source = "ServerNodeAction";
				meta.Destination = "ServerNodeAction";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key on
				// this table.
				meta.spInsert = "proc_ServerNodeActionInsert";
				meta.spUpdate = "proc_ServerNodeActionUpdate";
				meta.spDelete = "proc_ServerNodeActionDelete";
				meta.spLoadAll = "proc_ServerNodeActionLoadAll";
				meta.spLoadByPrimaryKey = "proc_ServerNodeActionLoadByPrimaryKey";
                				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		static private ServerNodeActionMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
        /// <summary>
        /// Kept only for its side effect: evaluating the initializer runs the registration.
        /// </summary>
        static private int _esDefault = ServerNodeActionMetadata.RegisterDelegateesDefault();

	}
}
