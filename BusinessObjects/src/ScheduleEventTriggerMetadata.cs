/*
 * Describes the ScheduleEventTrigger table to EntitySpaces: five columns with their CLR types,
 * keys and sizes, plus one provider map with database types, the table name and stored procedure
 * names. A single shared instance is built during type initialization by the static field
 * _esDefault. The same step registers the esDefault map builder and runs it at once, so Meta()
 * returns a ready instance as soon as the type is first used. Collections and queries read column
 * data through Meta() and provider data through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ScheduleEventTriggerMetadata : esMetadata, IMetadata
	{	
		static private ScheduleEventTriggerMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region Construction
		/// <summary>
		/// Builds the column list in ordinal order 0 to 4. Only IdScheduleEventTrigger is in the
		/// primary key and is auto-incremented, and only IdScheduleEvent and
		/// ScheduleEventErrorNotes accept null.
		/// </summary>
		public ScheduleEventTriggerMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(ColumnNames.IdScheduleEventTrigger, 0, typeof(Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdScheduleEventTrigger";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);			

			c = new esColumnMetadata(ColumnNames.ScheduleEventTriggerCreatedDate, 1, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "ScheduleEventTriggerCreatedDate";
			m_columns.Add(c);			

			c = new esColumnMetadata(ColumnNames.IdScheduleEvent, 2, typeof(Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdScheduleEvent";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);			

			c = new esColumnMetadata(ColumnNames.ScheduleEventTriggerCount, 3, typeof(Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "ScheduleEventTriggerCount";
			c.NumericPrecision = 10;
			m_columns.Add(c);			

			c = new esColumnMetadata(ColumnNames.ScheduleEventErrorNotes, 4, typeof(string), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ScheduleEventErrorNotes";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);			
		}
		#endregion
	
		/// <summary>
		/// Returns the shared instance that RegisterDelegateesDefault creates during static
		/// initialization, so it is already set when any caller gets here.
		/// </summary>
		static public ScheduleEventTriggerMetadata Meta()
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
			get { return base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdScheduleEventTrigger = "IdScheduleEventTrigger";
			 public const string ScheduleEventTriggerCreatedDate = "ScheduleEventTriggerCreatedDate";
			 public const string IdScheduleEvent = "IdScheduleEvent";
			 public const string ScheduleEventTriggerCount = "ScheduleEventTriggerCount";
			 public const string ScheduleEventErrorNotes = "ScheduleEventErrorNotes";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdScheduleEventTrigger = "IdScheduleEventTrigger";
			 public const string ScheduleEventTriggerCreatedDate = "ScheduleEventTriggerCreatedDate";
			 public const string IdScheduleEvent = "IdScheduleEvent";
			 public const string ScheduleEventTriggerCount = "ScheduleEventTriggerCount";
			 public const string ScheduleEventErrorNotes = "ScheduleEventErrorNotes";
		}  
		#endregion		
		
		public List<string> mergeFieldList = new List<string>();

		#region MAP esDefault
		/// <summary>
		/// Looks the builder up by map name and invokes it. An unknown name makes the dictionary
		/// indexer throw KeyNotFoundException, so null is returned only when a null delegate is
		/// stored under that name.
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

/// <summary>
/// Initializing this static field calls RegisterDelegateesDefault once, during type initialization;
/// that call creates meta and fills mapDelegates.
/// </summary>
static private int _esDefault = RegisterDelegateesDefault();

static private int RegisterDelegateesDefault()
{
	// Registration runs under a lock on the type. Dictionary.Add throws on a second "esDefault"
	// key, so this may run only once.
	lock (typeof(ScheduleEventTriggerMetadata))
	{
		if(ScheduleEventTriggerMetadata.mapDelegates == null)
		{
			ScheduleEventTriggerMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
		}
		
		if (ScheduleEventTriggerMetadata.meta == null)
		{
			ScheduleEventTriggerMetadata.meta = new ScheduleEventTriggerMetadata();
		}

		MapToMeta mapMethod = new MapToMeta(meta.esDefault);
		mapDelegates.Add("esDefault", mapMethod);
		// Invoking the builder here fills m_providerMetadataMaps up front, so later
		// GetProviderMetadata calls return the cached map instead of building it.
		mapMethod("esDefault");
	}
	return 0;
}	
	
private esProviderSpecificMetadata esDefault(string mapName)
{
	// The map is built only when mapName is not already a key, but it is stored and read back
	// under "esDefault" whatever name was passed. For example, the first "esDefault" call builds
	// it and every later call reuses the same object.
	if(!m_providerMetadataMaps.ContainsKey(mapName))
	{
		esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
		
		
		meta.AddTypeMap("IdScheduleEventTrigger", new esTypeMap("bigint", "System.Int64"));
		meta.AddTypeMap("ScheduleEventTriggerCreatedDate", new esTypeMap("datetime", "System.DateTime"));
		meta.AddTypeMap("IdScheduleEvent", new esTypeMap("bigint", "System.Int64"));
		meta.AddTypeMap("ScheduleEventTriggerCount", new esTypeMap("int", "System.Int32"));
		meta.AddTypeMap("ScheduleEventErrorNotes", new esTypeMap("varchar", "System.String"));			
				

		
		meta.Source = "ScheduleEventTrigger";
		meta.Destination = "ScheduleEventTrigger";
		
		meta.spInsert = "proc_ScheduleEventTriggerInsert";				
		meta.spUpdate = "proc_ScheduleEventTriggerUpdate";		
		meta.spDelete = "proc_ScheduleEventTriggerDelete";
		meta.spLoadAll = "proc_ScheduleEventTriggerLoadAll";
		meta.spLoadByPrimaryKey = "proc_ScheduleEventTriggerLoadByPrimaryKey";
				
		

		m_providerMetadataMaps["esDefault"] = meta;
	}

	return m_providerMetadataMaps["esDefault"];
}

#endregion
		
		#endregion
		
	}
}
