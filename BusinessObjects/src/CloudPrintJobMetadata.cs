/*
 * Describes, for an EntitySpaces data layer, the twelve columns of a print-job table and how each
 * one maps to a database type, the table name and stored procedures. The constructor fills the
 * column collection in ordinal order. The static field `_esDefault` runs
 * `RegisterDelegateesDefault` during type initialization. That call creates the shared instance
 * and the delegate dictionary, registers `esDefault` and calls it once so the provider map is
 * built early. `GetProviderMetadata` then finds that map by name through the dictionary, and
 * `Meta()` returns the same shared instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.Common;

namespace BusinessObjects
{
	[Serializable]
	public class CloudPrintJobMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance, created inside `RegisterDelegateesDefault` and returned by `Meta()`; it
		/// stays null until the static initializer of `_esDefault` has run.
		/// </summary>
		private static CloudPrintJobMetadata meta;

		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata; shared by all
		/// instances and holding only the "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty, and no code in this class adds to it; `MergeFieldList` returns this same
		/// list object.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Each column's ordinal, the second constructor argument, matches its position in the
		/// collection (0 to 11). Only the key, `CloudPrintJobStatus` and `CloudPrintJobCreatedDate`
		/// are left non-nullable.
		/// </summary>
		public CloudPrintJobMetadata()
		{
			base.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("IdCloudPrintJob", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName    = "IdCloudPrintJob";
			// Part of the primary key and auto-incremented, so the database supplies this value on
			// insert. A precision of 19 is the digit count of the largest Int64.
			c.IsInPrimaryKey  = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName    = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable      = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CloudPrintJobStatus", 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName    = "CloudPrintJobStatus";
			// A precision of 10 is the digit count of the largest Int32 value.
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CloudPrintJobCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName    = "CloudPrintJobCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("CloudPrintJobCreatedIdUser", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName    = "CloudPrintJobCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable      = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdFileLocation", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName    = "IdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable      = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdCloudPrinter", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName    = "IdCloudPrinter";
			c.NumericPrecision = 19;
			c.IsNullable      = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CloudPrintJobUniqueIdentifier", 7, typeof(System.String), esSystemType.String);
			c.PropertyName    = "CloudPrintJobUniqueIdentifier";
			// Column lengths (50, 2000, 1000, 300) are set only here; the varchar type maps in
			// `esDefault` carry no size.
			c.CharacterMaxLength = 50;
			c.IsNullable      = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CloudPrintJobSettingsDto", 8, typeof(System.String), esSystemType.String);
			c.PropertyName    = "CloudPrintJobSettingsDto";
			c.CharacterMaxLength = 2000;
			c.IsNullable      = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CloudPrintJobNotes", 9, typeof(System.String), esSystemType.String);
			c.PropertyName    = "CloudPrintJobNotes";
			c.CharacterMaxLength = 1000;
			c.IsNullable      = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CloudPrintJobLastStatusCheck", 10, typeof(System.String), esSystemType.String);
			c.PropertyName    = "CloudPrintJobLastStatusCheck";
			c.CharacterMaxLength = 300;
			c.IsNullable      = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CloudPrintJobLastStatusCheckTime", 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName    = "CloudPrintJobLastStatusCheckTime";
			c.Description = "-nl-";
			c.IsNullable      = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Reading the static `meta` field triggers static field initialization first, so the
		/// shared instance has been created by the time this returns.
		/// </summary>
		public static CloudPrintJobMetadata Meta()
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
		
		#region ColumnNames
		/// <summary>
		/// Same strings as `PropertyNames`, because each column's `PropertyName` was set equal to
		/// its column name.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdCloudPrintJob = "IdCloudPrintJob";
			public const string IdClient = "IdClient";
			public const string CloudPrintJobStatus = "CloudPrintJobStatus";
			public const string CloudPrintJobCreatedDate = "CloudPrintJobCreatedDate";
			public const string CloudPrintJobCreatedIdUser = "CloudPrintJobCreatedIdUser";
			public const string IdFileLocation = "IdFileLocation";
			public const string IdCloudPrinter = "IdCloudPrinter";
			public const string CloudPrintJobUniqueIdentifier = "CloudPrintJobUniqueIdentifier";
			public const string CloudPrintJobSettingsDto = "CloudPrintJobSettingsDto";
			public const string CloudPrintJobNotes = "CloudPrintJobNotes";
			public const string CloudPrintJobLastStatusCheck = "CloudPrintJobLastStatusCheck";
			public const string CloudPrintJobLastStatusCheckTime = "CloudPrintJobLastStatusCheckTime";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdCloudPrintJob = "IdCloudPrintJob";
			public const string IdClient = "IdClient";
			public const string CloudPrintJobStatus = "CloudPrintJobStatus";
			public const string CloudPrintJobCreatedDate = "CloudPrintJobCreatedDate";
			public const string CloudPrintJobCreatedIdUser = "CloudPrintJobCreatedIdUser";
			public const string IdFileLocation = "IdFileLocation";
			public const string IdCloudPrinter = "IdCloudPrinter";
			public const string CloudPrintJobUniqueIdentifier = "CloudPrintJobUniqueIdentifier";
			public const string CloudPrintJobSettingsDto = "CloudPrintJobSettingsDto";
			public const string CloudPrintJobNotes = "CloudPrintJobNotes";
			public const string CloudPrintJobLastStatusCheck = "CloudPrintJobLastStatusCheck";
			public const string CloudPrintJobLastStatusCheckTime = "CloudPrintJobLastStatusCheckTime";
		}
		#endregion
	
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered,
		/// so an unknown map name fails here instead of returning null.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Locks on the type object, creates the dictionary and the shared instance if they are
		/// missing, and then registers and calls the delegate. `Dictionary.Add` throws
		/// ArgumentException if "esDefault" is already present, so this must run only once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CloudPrintJobMetadata))
			{
				if(CloudPrintJobMetadata.mapDelegates == null)
				{
					CloudPrintJobMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CloudPrintJobMetadata.meta == null)
				{
					CloudPrintJobMetadata.meta = new CloudPrintJobMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is stored in
				// that instance's `m_providerMetadataMaps`.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate here builds and caches the provider map before any caller
				// asks for it.
				mapMethod("esDefault");
			}
			return 0;		
		}	

		/// <summary>
		/// Builds the provider map only when none is cached for `mapName`, then stores and returns
		/// it under the fixed key "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata  meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column name with its SQL type name and CLR type name,
				// matching the types declared in the constructor.
				meta.AddTypeMap("IdCloudPrintJob", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("CloudPrintJobStatus", new esTypeMap("int", "System.Int32"));				
				meta.AddTypeMap("CloudPrintJobCreatedDate", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("CloudPrintJobCreatedIdUser", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdCloudPrinter", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("CloudPrintJobUniqueIdentifier", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("CloudPrintJobSettingsDto", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("CloudPrintJobNotes", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("CloudPrintJobLastStatusCheck", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("CloudPrintJobLastStatusCheckTime", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// `Source` and `Destination` name the same table, so reads and writes both go to
				// "CloudPrintJob".
				meta.Source = "CloudPrintJob";
				meta.Destination = "CloudPrintJob";
				
				// Stored procedure names that the provider metadata holds for insert, update,
				// delete, load-all and load-by-key operations.
				meta.spInsert = "proc_CloudPrintJobInsert";				
				meta.spUpdate = "proc_CloudPrintJobUpdate";		
				meta.spDelete = "proc_CloudPrintJobDelete";
				meta.spLoadAll = "proc_CloudPrintJobLoadAll";
				meta.spLoadByPrimaryKey = "proc_CloudPrintJobLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Exists only so its initializer runs registration during static initialization; the
		/// returned 0 is never used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
	}
}
