/*
 * Describes the ten columns of the ScheduleEvent table to EntitySpaces and serves that description
 * as one shared instance. Initializing the static _esDefault field calls
 * RegisterDelegateesDefault. That call creates the shared instance, registers esDefault under the
 * key "esDefault", and runs it once, so the SQL type map, table name and stored procedure names
 * are cached before any caller needs them. Query classes reach this data through Meta(), and
 * providers reach it through GetProviderMetadata with a map name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ScheduleEventMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
	
		/// <summary>
		/// Shared instance returned by Meta(); it stays null until RegisterDelegateesDefault
		/// assigns it during static initialization.
		/// </summary>
		private static ScheduleEventMetadata meta;
		/// <summary>
		/// Map-name to builder-delegate table; only "esDefault" is ever added here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty for each instance and is exposed unchanged through MergeFieldList.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
	
		/// <summary>
		/// The ordinals 0 to 9 give each column's position. IdScheduleEvent is the only primary-key
		/// and auto-increment column. Only IdClient, ScheduleEventCreatedIdUser,
		/// ScheduleEventNextRunTime and ScheduleEventOtherInfo are marked nullable.
		/// </summary>
		public ScheduleEventMetadata()
		{	
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata(ColumnNames.IdScheduleEvent, 0, typeof(long), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdScheduleEvent;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);				
	
			c = new esColumnMetadata(ColumnNames.IdClient, 1, typeof(long), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
	
			c = new esColumnMetadata(ColumnNames.ScheduleEventTimetableDto, 2, typeof(string), esSystemType.String);
			c.PropertyName = PropertyNames.ScheduleEventTimetableDto;
			c.CharacterMaxLength = 2000;
			m_columns.Add(c);				
	
			c = new esColumnMetadata(ColumnNames.ScheduleEventTable, 3, typeof(int), esSystemType.Int32);
			c.PropertyName = PropertyNames.ScheduleEventTable;
			c.NumericPrecision = 10;
			m_columns.Add(c);				
	
			c = new esColumnMetadata(ColumnNames.ScheduleEventFkId, 4, typeof(long), esSystemType.Int64);
			c.PropertyName = PropertyNames.ScheduleEventFkId;
			c.NumericPrecision = 19;
			m_columns.Add(c);				
	
			c = new esColumnMetadata(ColumnNames.ScheduleEventStatus, 5, typeof(int), esSystemType.Int32);
			c.PropertyName = PropertyNames.ScheduleEventStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);				
	
			c = new esColumnMetadata(ColumnNames.ScheduleEventCreatedDate, 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ScheduleEventCreatedDate;
			m_columns.Add(c);				
	
			c = new esColumnMetadata(ColumnNames.ScheduleEventCreatedIdUser, 7, typeof(long), esSystemType.Int64);
			c.PropertyName = PropertyNames.ScheduleEventCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
	
			c = new esColumnMetadata(ColumnNames.ScheduleEventNextRunTime, 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ScheduleEventNextRunTime;
			c.IsNullable = true;
			m_columns.Add(c);				
	
			c = new esColumnMetadata(ColumnNames.ScheduleEventOtherInfo, 9, typeof(string), esSystemType.String);
			c.PropertyName = PropertyNames.ScheduleEventOtherInfo;
			// This value equals Int32.MaxValue, so a length check such as "value.Length > maxSize"
			// never cuts this column's text.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);				
			
		}
		
		/// <summary>
		/// Returns the instance built during static initialization, so it is non-null once the type
		/// is initialized.
		/// </summary>
		static public ScheduleEventMetadata Meta()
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

		#endregion

		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for an unregistered map name, so the
		/// null branch is reached only if a null delegate was stored.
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
		/// It is called only from the _esDefault initializer, so it runs once. A second call would
		/// make Add throw, because "esDefault" would already be in the dictionary.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ScheduleEventMetadata))
			{
				if(ScheduleEventMetadata.mapDelegates == null)
				{
					ScheduleEventMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ScheduleEventMetadata.meta == null)
				{
					ScheduleEventMetadata.meta = new ScheduleEventMetadata();
				}
				
				// The delegate is bound to the shared instance, so the provider map it builds is
				// cached in that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Running the delegate here builds the provider map eagerly rather than on the
				// first GetProviderMetadata call.
				mapMethod("esDefault");
			}
			return 0;
		}		

		/// <summary>
		/// Builds the provider map on the first call and stores it under "esDefault"; later calls
		/// return the cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column name with its SQL type and CLR type, and the names
				// match the ColumnNames constants.
				meta.AddTypeMap("IdScheduleEvent", new esTypeMap("bigint", "System.Int64"));	
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));	
				meta.AddTypeMap("ScheduleEventTimetableDto", new esTypeMap("varchar", "System.String"));	
				meta.AddTypeMap("ScheduleEventTable", new esTypeMap("int", "System.Int32"));	
				meta.AddTypeMap("ScheduleEventFkId", new esTypeMap("bigint", "System.Int64"));	
				meta.AddTypeMap("ScheduleEventStatus", new esTypeMap("int", "System.Int32"));	
				meta.AddTypeMap("ScheduleEventCreatedDate", new esTypeMap("datetime", "System.DateTime"));	
				meta.AddTypeMap("ScheduleEventCreatedIdUser", new esTypeMap("bigint", "System.Int64"));	
				meta.AddTypeMap("ScheduleEventNextRunTime", new esTypeMap("datetime", "System.DateTime"));	
				meta.AddTypeMap("ScheduleEventOtherInfo", new esTypeMap("varchar", "System.String"));			
				
		
				
				// Both reading and writing go to the same ScheduleEvent table.
				meta.Source = "ScheduleEvent";
				meta.Destination = "ScheduleEvent";
				
				// These procedure names are used when the connection works through stored
				// procedures rather than dynamic SQL.
				meta.spInsert = "proc_ScheduleEventInsert";				
				meta.spUpdate = "proc_ScheduleEventUpdate";		
				meta.spDelete = "proc_ScheduleEventDelete";
				meta.spLoadAll = "proc_ScheduleEventLoadAll";
				meta.spLoadByPrimaryKey = "proc_ScheduleEventLoadByPrimaryKey";
				
		
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
	
			return this.m_providerMetadataMaps["esDefault"];
		}
		
        /// <summary>
        /// The stored return value is never read; the field exists so that type initialization
        /// triggers registration.
        /// </summary>
        static private int _esDefault = ScheduleEventMetadata.RegisterDelegateesDefault();
		
		/// <summary>
		/// Database column names, used by the constructor and by query items such as
		/// esScheduleEventQuery's properties.
		/// </summary>
		public class ColumnNames
		{ 
			
			public const string IdScheduleEvent = "IdScheduleEvent";
			public const string IdClient = "IdClient";
			public const string ScheduleEventTimetableDto = "ScheduleEventTimetableDto";
			public const string ScheduleEventTable = "ScheduleEventTable";
			public const string ScheduleEventFkId = "ScheduleEventFkId";
			public const string ScheduleEventStatus = "ScheduleEventStatus";
			public const string ScheduleEventCreatedDate = "ScheduleEventCreatedDate";
			public const string ScheduleEventCreatedIdUser = "ScheduleEventCreatedIdUser";
			public const string ScheduleEventNextRunTime = "ScheduleEventNextRunTime";
			public const string ScheduleEventOtherInfo = "ScheduleEventOtherInfo";
		}
		
		/// <summary>
		/// Property names, here identical to the column names, used to find columns by property,
		/// for example through FindByPropertyName.
		/// </summary>
		public class PropertyNames
		{ 
			
			public const string IdScheduleEvent = "IdScheduleEvent";
			public const string IdClient = "IdClient";
			public const string ScheduleEventTimetableDto = "ScheduleEventTimetableDto";
			public const string ScheduleEventTable = "ScheduleEventTable";
			public const string ScheduleEventFkId = "ScheduleEventFkId";
			public const string ScheduleEventStatus = "ScheduleEventStatus";
			public const string ScheduleEventCreatedDate = "ScheduleEventCreatedDate";
			public const string ScheduleEventCreatedIdUser = "ScheduleEventCreatedIdUser";
			public const string ScheduleEventNextRunTime = "ScheduleEventNextRunTime";
			public const string ScheduleEventOtherInfo = "ScheduleEventOtherInfo";
		}
		
	}
}
