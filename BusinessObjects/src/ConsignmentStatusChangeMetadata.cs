/*
 * Describes the ConsignmentStatusChange table to the EntitySpaces runtime. It defines eighteen
 * columns with their types, keys, nullability and lengths, and a provider map that gives SQL
 * types, the table name and the stored procedure names. One shared instance is built during static
 * initialization: the _esDefault field initializer calls RegisterDelegateesDefault, which creates
 * the instance and the map dictionary, registers the esDefault delegate under that name and runs
 * it once so its provider map is cached. Meta() hands out that instance, and GetProviderMetadata
 * resolves a map name through the dictionary to the cached provider metadata. ColumnNames and
 * PropertyNames give the same names as constants.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Column definitions live in the inherited m_columns and provider maps in the inherited
	/// m_providerMetadataMaps; the IMetadata members below read those base fields directly.
	/// </summary>
	[Serializable]
	public class ConsignmentStatusChangeMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it has no initializer, so it stays null until
		/// RegisterDelegateesDefault assigns it while the type's static initializers run.
		/// </summary>
		private static ConsignmentStatusChangeMetadata meta;

		/// <summary>
		/// Maps a map name to the delegate that builds that map's provider metadata; only
		/// "esDefault" is added, and Dictionary.Add would throw ArgumentException if the same name
		/// were registered twice.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty for each instance and is exposed by MergeFieldList as this same list, so
		/// anything added through the property changes this field.
		/// </summary>
		public  List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Each column's ordinal (the second constructor argument) follows the order of the Add
		/// calls, 0 through 17, and each name must match the keys used in esDefault's type maps and
		/// in ColumnNames.
		/// </summary>
		public ConsignmentStatusChangeMetadata()
		{
			m_columns = new esColumnMetadataCollection();
						
			esColumnMetadata c;
		
			// IdConsignmentStatusChange
			c = new esColumnMetadata("IdConsignmentStatusChange", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentStatusChange";
			// This is the only primary key column, and auto-increment means the database generates
			// its value.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of Int64.MaxValue (9223372036854775807); the Int32
			// columns below use 10, the digit count of 2147483647.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			// IdConsignment
			c = new esColumnMetadata("IdConsignment", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignment";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusChangeDate
			c = new esColumnMetadata("ConsignmentStatusChangeDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			// IsNullable is not set here, so this date, like the two status columns and
			// ConsignmentStatusChangeStatus, is described as not nullable; columns that may hold
			// NULL set IsNullable explicitly.
			c.PropertyName = "ConsignmentStatusChangeDate";
			m_columns.Add(c);

			// ConsignmentLastStatus
			c = new esColumnMetadata("ConsignmentLastStatus", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ConsignmentLastStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			// ConsignmentCurrentStatus
			c = new esColumnMetadata("ConsignmentCurrentStatus", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ConsignmentCurrentStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			// ConsignmentTriggeredByIdUser
			c = new esColumnMetadata("ConsignmentTriggeredByIdUser", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ConsignmentTriggeredByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusChangeStatus
			c = new esColumnMetadata("ConsignmentStatusChangeStatus", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ConsignmentStatusChangeStatus";
			c.NumericPrecision = 10;
			c.Description = "-nl-";
			m_columns.Add(c);

			// IdClient
			c = new esColumnMetadata("IdClient", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusReplicateStatus
			c = new esColumnMetadata("ConsignmentStatusReplicateStatus", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ConsignmentStatusReplicateStatus";
			c.NumericPrecision = 10;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusByUsername
			c = new esColumnMetadata("ConsignmentStatusByUsername", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentStatusByUsername";
			// CharacterMaxLength is the varchar limit: 100 here, and 500, 50 and 250 for the other
			// string columns. These columns match the varchar type maps in esDefault.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusChangePickupRelated
			c = new esColumnMetadata("ConsignmentStatusChangePickupRelated", 10, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentStatusChangePickupRelated";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusChangeNotes
			c = new esColumnMetadata("ConsignmentStatusChangeNotes", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentStatusChangeNotes";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusChangeDateIdTimeZone
			c = new esColumnMetadata("ConsignmentStatusChangeDateIdTimeZone", 12, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ConsignmentStatusChangeDateIdTimeZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusInternalImport
			c = new esColumnMetadata("ConsignmentStatusInternalImport", 13, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentStatusInternalImport";
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusIdImportRule
			c = new esColumnMetadata("ConsignmentStatusIdImportRule", 14, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ConsignmentStatusIdImportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusApiImportTag
			c = new esColumnMetadata("ConsignmentStatusApiImportTag", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentStatusApiImportTag";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusAgentIdClient
			c = new esColumnMetadata("ConsignmentStatusAgentIdClient", 16, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ConsignmentStatusAgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// ConsignmentStatusTag
			c = new esColumnMetadata("ConsignmentStatusTag", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentStatusTag";
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		
		/// <summary>
		/// Reading meta is a static field access, so the type's static initializers, including the
		/// _esDefault registration, have run before the value is returned; every caller gets the
		/// shared instance.
		/// </summary>
		public static ConsignmentStatusChangeMetadata Meta()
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

		/// <summary>
		/// Returns the field itself, so callers share and can modify the instance's list.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for a name that was never registered,
		/// so only "esDefault" resolves; invoking its delegate returns the map cached at
		/// registration.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#region MAP esDefault
		
		/// <summary>
		/// Called from the _esDefault static field initializer, under a lock on the type object.
		/// The order of steps matters: the instance must exist before its esDefault method can be
		/// bound into a delegate, and invoking the delegate at the end builds and caches the
		/// provider map, so later GetProviderMetadata calls only read it. The 0 result is stored in
		/// _esDefault and is not read in this class.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConsignmentStatusChangeMetadata))
			{
				if(ConsignmentStatusChangeMetadata.mapDelegates == null)
				{
					ConsignmentStatusChangeMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ConsignmentStatusChangeMetadata.meta == null)
				{
					ConsignmentStatusChangeMetadata.meta = new ConsignmentStatusChangeMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}

		/// <summary>
		/// Builds the provider map the first time it is requested and caches it in the base
		/// m_providerMetadataMaps. The presence check uses mapName, but the entry is stored and
		/// returned under "esDefault"; that is the only name registered, so both refer to the same
		/// key here.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta shadows the static field of the same name; inside this block
				// meta means the new provider metadata.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// Each entry pairs a column name from the constructor with its SQL type and CLR
				// type, and the keys must match the esColumnMetadata names exactly.
				meta.AddTypeMap("IdConsignmentStatusChange", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentStatusChangeDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentLastStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentCurrentStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentTriggeredByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentStatusChangeStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentStatusReplicateStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentStatusByUsername", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentStatusChangePickupRelated", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentStatusChangeNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentStatusChangeDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentStatusInternalImport", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentStatusIdImportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentStatusApiImportTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentStatusAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentStatusTag", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source and Destination both name the ConsignmentStatusChange table, so reads and
				// writes target the same table.
				meta.Source = "ConsignmentStatusChange";
				meta.Destination = "ConsignmentStatusChange";
				
				// Stored procedure names are looked up per operation, so renaming a procedure in
				// the database requires changing its name here.
				meta.spInsert = "proc_ConsignmentStatusChangeInsert";				
				meta.spUpdate = "proc_ConsignmentStatusChangeUpdate";		
				meta.spDelete = "proc_ConsignmentStatusChangeDelete";
				meta.spLoadAll = "proc_ConsignmentStatusChangeLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentStatusChangeLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// This static initializer triggers registration. It is declared after meta and
		/// mapDelegates, and because those have no initializers, nothing resets them after
		/// RegisterDelegateesDefault fills them.
		/// </summary>
		static private int _esDefault = ConsignmentStatusChangeMetadata.RegisterDelegateesDefault();
		
		/// <summary>
		/// Constant database column names, identical to the names passed to esColumnMetadata in the
		/// constructor; use them instead of literals when reading or writing columns.
		/// </summary>
		public class ColumnNames
		{
			public const string IdConsignmentStatusChange = "IdConsignmentStatusChange";
			public const string IdConsignment = "IdConsignment";
			public const string ConsignmentStatusChangeDate = "ConsignmentStatusChangeDate";
			public const string ConsignmentLastStatus = "ConsignmentLastStatus";
			public const string ConsignmentCurrentStatus = "ConsignmentCurrentStatus";
			public const string ConsignmentTriggeredByIdUser = "ConsignmentTriggeredByIdUser";
			public const string ConsignmentStatusChangeStatus = "ConsignmentStatusChangeStatus";
			public const string IdClient = "IdClient";
			public const string ConsignmentStatusReplicateStatus = "ConsignmentStatusReplicateStatus";
			public const string ConsignmentStatusByUsername = "ConsignmentStatusByUsername";
			public const string ConsignmentStatusChangePickupRelated = "ConsignmentStatusChangePickupRelated";
			public const string ConsignmentStatusChangeNotes = "ConsignmentStatusChangeNotes";
			public const string ConsignmentStatusChangeDateIdTimeZone = "ConsignmentStatusChangeDateIdTimeZone";
			public const string ConsignmentStatusInternalImport = "ConsignmentStatusInternalImport";
			public const string ConsignmentStatusIdImportRule = "ConsignmentStatusIdImportRule";
			public const string ConsignmentStatusApiImportTag = "ConsignmentStatusApiImportTag";
			public const string ConsignmentStatusAgentIdClient = "ConsignmentStatusAgentIdClient";
			public const string ConsignmentStatusTag = "ConsignmentStatusTag";
		}
		
		/// <summary>
		/// Each property name equals its column name, as the constructor's PropertyName assignments
		/// also show.
		/// </summary>
		public class PropertyNames
		{
			public const string IdConsignmentStatusChange = "IdConsignmentStatusChange";
			public const string IdConsignment = "IdConsignment";
			public const string ConsignmentStatusChangeDate = "ConsignmentStatusChangeDate";
			public const string ConsignmentLastStatus = "ConsignmentLastStatus";
			public const string ConsignmentCurrentStatus = "ConsignmentCurrentStatus";
			public const string ConsignmentTriggeredByIdUser = "ConsignmentTriggeredByIdUser";
			public const string ConsignmentStatusChangeStatus = "ConsignmentStatusChangeStatus";
			public const string IdClient = "IdClient";
			public const string ConsignmentStatusReplicateStatus = "ConsignmentStatusReplicateStatus";
			public const string ConsignmentStatusByUsername = "ConsignmentStatusByUsername";
			public const string ConsignmentStatusChangePickupRelated = "ConsignmentStatusChangePickupRelated";
			public const string ConsignmentStatusChangeNotes = "ConsignmentStatusChangeNotes";
			public const string ConsignmentStatusChangeDateIdTimeZone = "ConsignmentStatusChangeDateIdTimeZone";
			public const string ConsignmentStatusInternalImport = "ConsignmentStatusInternalImport";
			public const string ConsignmentStatusIdImportRule = "ConsignmentStatusIdImportRule";
			public const string ConsignmentStatusApiImportTag = "ConsignmentStatusApiImportTag";
			public const string ConsignmentStatusAgentIdClient = "ConsignmentStatusAgentIdClient";
			public const string ConsignmentStatusTag = "ConsignmentStatusTag";
		}

	}
}
