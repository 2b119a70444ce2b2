/*
 * Describes the EventAction table to the EntitySpaces framework. The constructor lists six columns
 * with their ordinal positions, CLR and framework types, key flag, precision and length. A single
 * shared instance is built when the type is initialized, because the `_esDefault` field
 * initializer calls `RegisterDelegateesDefault`. That method creates the instance, registers its
 * `esDefault` builder under the name "esDefault", and calls it once. The call caches the provider
 * map, which holds the SQL type names, the source and destination table, and the stored procedure
 * names. `Meta()` hands out that shared instance, and `GetProviderMetadata` reaches the cached map
 * through the registered delegate.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class EventActionMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Ordinals 0 to 5 follow the order of the `Add` calls, and each `ColumnNames` constant is
		/// paired with the `PropertyNames` constant of the same text. Only the foreign-key column
		/// is marked nullable here, and only the primary key is marked auto-increment.
		/// </summary>
		public EventActionMetadata()
		{

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(ColumnNames.IdEventAction, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdEventAction;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.EventActionIdForeignKey, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.EventActionIdForeignKey;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.EventActionType, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EventActionType;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.EventActionDateTime, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.EventActionDateTime;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.EventActionNotes, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EventActionNotes;
			// 2147483647 is Int32.MaxValue, so the notes column has no practical length limit in
			// this metadata.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.EventActionForeignTable, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EventActionForeignTable;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the instance that `RegisterDelegateesDefault` stores during type initialization,
		/// so every caller shares one object and one set of provider maps.
		/// </summary>
		static public EventActionMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// False means only the single "esDefault" map is used, not a map per provider.
		/// </summary>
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

		#region ColumnNames

		public class ColumnNames
		{
			public const string IdEventAction = "IdEventAction";
			public const string EventActionIdForeignKey = "EventActionIdForeignKey";
			public const string EventActionType = "EventActionType";
			public const string EventActionDateTime = "EventActionDateTime";
			public const string EventActionNotes = "EventActionNotes";
			public const string EventActionForeignTable = "EventActionForeignTable";
		}
		#endregion	
	
		#region PropertyNames

		public class PropertyNames
		{
			public const string IdEventAction = "IdEventAction";
			public const string EventActionIdForeignKey = "EventActionIdForeignKey";
			public const string EventActionType = "EventActionType";
			public const string EventActionDateTime = "EventActionDateTime";
			public const string EventActionNotes = "EventActionNotes";
			public const string EventActionForeignTable = "EventActionForeignTable";
		}
		#endregion
		
		/// <summary>
		/// Looks up the builder delegate registered under `mapName` and runs it, so the provider
		/// map is built on the first request and read from `m_providerMetadataMaps` after that.
		/// "esDefault" is the only name registered here.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault

		/// <summary>
		/// The lock on the type object keeps concurrent callers from creating two dictionaries or
		/// two instances. `Dictionary.Add` throws on a key that is already present, so this must
		/// run only once, which the static field initializer provides.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(EventActionMetadata))
			{
				if (EventActionMetadata.mapDelegates == null)
				{
					EventActionMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (EventActionMetadata.meta == null)
				{
					EventActionMetadata.meta = new EventActionMetadata();
				}

				// The delegate is bound to the shared `meta` instance, so its cached provider map
				// lives on that object. The immediate call builds the map eagerly.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map only when `m_providerMetadataMaps` lacks `mapName`, stores it
		/// under "esDefault", and returns the stored entry on every call.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each type map pairs a column with its SQL Server type name and the CLR type it
				// reads into.
				meta.AddTypeMap("IdEventAction", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EventActionIdForeignKey", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EventActionType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("EventActionDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("EventActionNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("EventActionForeignTable", new esTypeMap("varchar", "System.String"));			



				// `Source` and `Destination` name the table for reads and writes. The `sp*` names
				// are the stored procedures used when the connection runs in stored-procedure
				// mode, as in `LoadByPrimaryKeyStoredProcedure`.
				meta.Source = "EventAction";
				meta.Destination = "EventAction";
				
				meta.spInsert = "proc_EventActionInsert";				
				meta.spUpdate = "proc_EventActionUpdate";		
				meta.spDelete = "proc_EventActionDelete";
				meta.spLoadAll = "proc_EventActionLoadAll";
				meta.spLoadByPrimaryKey = "proc_EventActionLoadByPrimaryKey";
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		static private EventActionMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The initializer runs `RegisterDelegateesDefault` when the type is initialized. `meta`
		/// and `mapDelegates` have no initializers of their own, so they are still null when it
		/// runs.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Starts empty per instance and is returned unchanged by `MergeFieldList`.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
	}
}
