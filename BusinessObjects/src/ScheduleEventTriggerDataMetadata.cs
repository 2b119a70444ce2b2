/*
 * Describes the ScheduleEventTriggerData table to EntitySpaces: six columns with their ordinals,
 * CLR types, key and nullability, plus one provider map ("esDefault") holding the database type
 * names, the table name and the stored procedure names. A single shared instance is built by a
 * static field initializer, which also registers the map delegate and runs it at once, so Meta()
 * returns a fully populated object. GetProviderMetadata looks a map name up in the shared delegate
 * table and returns the map that the delegate builds or caches.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public class ScheduleEventTriggerDataMetadata : esMetadata, IMetadata
	{
		#region Protected Static Members
		/// <summary>
		/// Shared instance returned by Meta(); it is created inside RegisterDelegateesDefault while
		/// the type lock is held.
		/// </summary>
		private static ScheduleEventTriggerDataMetadata meta;
		#endregion
	
		#region Constructor
		/// <summary>
		/// Maps a map name to its builder delegate. It is static, so every instance resolves
		/// provider maps through the same table, and that table holds only "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is exposed unchanged through MergeFieldList.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		public ScheduleEventTriggerDataMetadata()
		{
			// Columns are added in ordinal order 0 to 5, so the ordinal given to each
			// esColumnMetadata matches its position in this collection.
			base.m_columns = new esColumnMetadataCollection();


			esColumnMetadata cIdScheduleEventTriggerData;
			// This is the only primary-key column, and it is auto-increment, so inserts leave its
			// value to the database. Precision 19 is the digit count of Int64.MaxValue
			// (9,223,372,036,854,775,807).
			cIdScheduleEventTriggerData = new esColumnMetadata("IdScheduleEventTriggerData", 0, typeof(System.Int64), esSystemType.Int64);
			cIdScheduleEventTriggerData.PropertyName = "IdScheduleEventTriggerData";
			cIdScheduleEventTriggerData.IsInPrimaryKey = true;
			cIdScheduleEventTriggerData.IsAutoIncrement = true;
			cIdScheduleEventTriggerData.NumericPrecision = 19;
			m_columns.Add(cIdScheduleEventTriggerData);
			
			esColumnMetadata cIdScheduleEventTrigger;
			cIdScheduleEventTrigger = new esColumnMetadata("IdScheduleEventTrigger", 1, typeof(System.Int64), esSystemType.Int64);
			cIdScheduleEventTrigger.PropertyName = "IdScheduleEventTrigger";
			cIdScheduleEventTrigger.NumericPrecision = 19;
			cIdScheduleEventTrigger.IsNullable = true;
			m_columns.Add(cIdScheduleEventTrigger);
			
			esColumnMetadata cScheduleEventTable;
			// Precision 10 matches Int32.MaxValue (2,147,483,647). ScheduleEventTable and
			// ScheduleEventFkId are left non-nullable, unlike the other non-key columns.
			cScheduleEventTable = new esColumnMetadata("ScheduleEventTable", 2, typeof(System.Int32), esSystemType.Int32);
			cScheduleEventTable.PropertyName = "ScheduleEventTable";
			cScheduleEventTable.NumericPrecision = 10;
			m_columns.Add(cScheduleEventTable);
			
			esColumnMetadata cScheduleEventFkId;
			cScheduleEventFkId = new esColumnMetadata("ScheduleEventFkId", 3, typeof(System.Int64), esSystemType.Int64);
			cScheduleEventFkId.PropertyName = "ScheduleEventFkId";
			cScheduleEventFkId.NumericPrecision = 19;
			m_columns.Add(cScheduleEventFkId);
			
			esColumnMetadata cIdScheduleEvent;
			cIdScheduleEvent = new esColumnMetadata("IdScheduleEvent", 4, typeof(System.Int64), esSystemType.Int64);
			cIdScheduleEvent.PropertyName = "IdScheduleEvent";
			cIdScheduleEvent.NumericPrecision = 19;
			cIdScheduleEvent.IsNullable = true;
			m_columns.Add(cIdScheduleEvent);
			
			esColumnMetadata cIdClient;
			cIdClient = new esColumnMetadata("IdClient", 5, typeof(System.Int64), esSystemType.Int64);
			cIdClient.PropertyName = "IdClient";
			cIdClient.NumericPrecision = 19;
			cIdClient.IsNullable = true;
			m_columns.Add(cIdClient);
		}
				
		/// <summary>
		/// No null check is needed: the _esDefault initializer runs before meta is first read, so
		/// the instance already exists.
		/// </summary>
		static public ScheduleEventTriggerDataMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Only the single "esDefault" provider map is registered.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns;  }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// mapName must be a registered key. The Dictionary indexer throws KeyNotFoundException
			// for any other name, which here means anything other than "esDefault".
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
			    return mapMethod(mapName);
			else
				return null;
		}
		#endregion
		
		#region Private Methods
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ScheduleEventTriggerDataMetadata))
			{
                // Both statics are created lazily under the lock. The delegate below is bound to
                // meta, so meta must exist before it is created.
                if(ScheduleEventTriggerDataMetadata.mapDelegates == null)
                {
                    ScheduleEventTriggerDataMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                
                if (ScheduleEventTriggerDataMetadata.meta == null)
                {
                    ScheduleEventTriggerDataMetadata.meta = new ScheduleEventTriggerDataMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate once builds and caches the "esDefault" map now rather than
				// on first use.
				mapMethod("esDefault");
			}
			// The return value exists only so that this call can run as a static field
			// initializer.
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built once and cached in m_providerMetadataMaps, so later calls return
			// the same object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each entry pairs a database type name with a CLR type, matching the types given
				// to the columns in the constructor.
				meta.AddTypeMap("IdScheduleEventTriggerData", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdScheduleEventTrigger", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ScheduleEventTable", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ScheduleEventFkId", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdScheduleEvent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				meta.Source = "ScheduleEventTriggerData";
				meta.Destination = "ScheduleEventTriggerData";
				
				// These procedure names are used when the connection's access type is not
				// DynamicSQL. For example, the collection's stored-procedure load reads
				// es.spLoadByPrimaryKey.
				meta.spInsert = "proc_ScheduleEventTriggerDataInsert";				
				meta.spUpdate = "proc_ScheduleEventTriggerDataUpdate";		
				meta.spDelete = "proc_ScheduleEventTriggerDataDelete";
				meta.spLoadAll = "proc_ScheduleEventTriggerDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_ScheduleEventTriggerDataLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#region _esDefault_Cache_Register
		/// <summary>
		/// This static field initializer triggers registration when the type is initialized. It is
		/// declared after meta and mapDelegates, so those fields still hold their defaults when it
		/// runs.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		#endregion

        #region String Property Names
        /// <summary>
        /// Column and property names are identical because the constructor sets each PropertyName
        /// to its column name.
        /// </summary>
        public class ColumnNames
        {
			public const string IdScheduleEventTriggerData = "IdScheduleEventTriggerData";
			public const string IdScheduleEventTrigger = "IdScheduleEventTrigger";
			public const string ScheduleEventTable = "ScheduleEventTable";
			public const string ScheduleEventFkId = "ScheduleEventFkId";
			public const string IdScheduleEvent = "IdScheduleEvent";
			public const string IdClient = "IdClient";
        }

        public class PropertyNames
        {
			public const string IdScheduleEventTriggerData = "IdScheduleEventTriggerData";
			public const string IdScheduleEventTrigger = "IdScheduleEventTrigger";
			public const string ScheduleEventTable = "ScheduleEventTable";
			public const string ScheduleEventFkId = "ScheduleEventFkId";
			public const string IdScheduleEvent = "IdScheduleEvent";
			public const string IdClient = "IdClient";
        }
        #endregion
    }
}
