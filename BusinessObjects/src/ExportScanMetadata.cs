/*
 * Describes the ExportScan table's columns and its default provider map for the EntitySpaces
 * framework. Type initialization runs RegisterDelegateesDefault through the static field at the
 * end of the class. That call builds the shared instance returned by Meta(), registers that
 * instance's esDefault method under "esDefault", and invokes it once so the provider map is
 * already cached. Later GetProviderMetadata calls look the delegate up by name and get back that
 * cached map.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ExportScanMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance, created once by RegisterDelegateesDefault; Meta() returns null until
		/// that has run.
		/// </summary>
		private static ExportScanMetadata meta;
		/// <summary>
		/// Map name to builder delegate, shared by all instances and filled only inside the lock in
		/// RegisterDelegateesDefault.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Each column gets its name, its ordinal position (0 to 6), its CLR type and its es system
		/// type. The primary key is auto-increment, so the database supplies its value on insert.
		/// </summary>
		public ExportScanMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("IdExportScan", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportScan";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the number of decimal digits in Int64.MaxValue, so every bigint value fits.
			c.NumericPrecision = 19;
			m_columns.Add(c);
			c = new esColumnMetadata("IdScanEvent", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdScanEvent";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata("IdExportRule", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata("ExportScanCompleted", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExportScanCompleted";
			m_columns.Add(c);
			c = new esColumnMetadata("ExportScanCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportScanCreatedDate";
			m_columns.Add(c);
			c = new esColumnMetadata("ExportScanSuccessDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportScanSuccessDate";
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata("ExportScanCancelledReason", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExportScanCancelledReason";
			// The setters of generated entities use this length to truncate longer strings before
			// storing them.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

		}

		public static ExportScanMetadata Meta()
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
			 public const string IdExportScan = "IdExportScan";
			 public const string IdScanEvent = "IdScanEvent";
			 public const string IdExportRule = "IdExportRule";
			 public const string ExportScanCompleted = "ExportScanCompleted";
			 public const string ExportScanCreatedDate = "ExportScanCreatedDate";
			 public const string ExportScanSuccessDate = "ExportScanSuccessDate";
			 public const string ExportScanCancelledReason = "ExportScanCancelledReason";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{
			public const string IdExportScan = "IdExportScan";
			public const string IdScanEvent = "IdScanEvent";
			public const string IdExportRule = "IdExportRule";
			public const string ExportScanCompleted = "ExportScanCompleted";
			public const string ExportScanCreatedDate = "ExportScanCreatedDate";
			public const string ExportScanSuccessDate = "ExportScanSuccessDate";
			public const string ExportScanCancelledReason = "ExportScanCancelledReason";
		}
		#endregion

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		/// <summary>
		/// Only "esDefault" is ever registered, so any other name makes the dictionary indexer
		/// throw KeyNotFoundException.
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

		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object serializes creation of the shared instance and the
			// delegate table.
			lock (typeof(ExportScanMetadata))
			{
				if (ExportScanMetadata.mapDelegates == null)
				{
					ExportScanMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (ExportScanMetadata.meta == null)
				{
					ExportScanMetadata.meta = new ExportScanMetadata();
				}

				// The delegate is bound to the shared meta instance, not to a newly constructed
				// one, so the map it builds is cached on meta.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this registration
				// must run only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Building the map now means later GetProviderMetadata calls only read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map only if mapName is not yet cached, but always stores and returns the
		/// "esDefault" entry whatever mapName is.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				

				meta.AddTypeMap("IdExportScan", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdScanEvent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExportScanCompleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ExportScanCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportScanSuccessDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportScanCancelledReason", new esTypeMap("varchar", "System.String"));			
				
				
				// Reads and writes both target the same ExportScan table.
				meta.Source = "ExportScan";
				meta.Destination = "ExportScan";
				
				// These procedure names are used when the entity loads or saves through stored
				// procedures rather than dynamic SQL.
				meta.spInsert = "proc_ExportScanInsert";				
				meta.spUpdate = "proc_ExportScanUpdate";		
				meta.spDelete = "proc_ExportScanDelete";
				meta.spLoadAll = "proc_ExportScanLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportScanLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// This static initializer is what triggers registration when the type is first used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#endregion
		
	}
}
