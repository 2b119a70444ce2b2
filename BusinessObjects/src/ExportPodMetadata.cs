/*
 * Describes the ExportPod table to EntitySpaces. It lists the seven columns with their CLR types,
 * key, identity, nullability and length. It also builds a default provider map with the SQL types,
 * table name and stored procedure names. One shared instance is built during static initialization
 * by the field at the end of the class: that field creates the instance, registers the esDefault
 * delegate and calls it once, so the provider map is filled before any caller asks. Meta() hands
 * out that instance, and GetProviderMetadata resolves a map name through the registered delegates.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ExportPodMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton returned by Meta(); it is null until RegisterDelegateesDefault runs during
		/// static initialization.
		/// </summary>
		private static ExportPodMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds that map; it is shared by all
		/// instances and filled only while the type lock is held.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Exposed through MergeFieldList; the constructor leaves it empty.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		
		public ExportPodMetadata()
		{
		
			// Ordinals run from 0 to 6 in the order the columns are added below.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			
			c = new esColumnMetadata("IdExportPod", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportPod";
			// The key column is also marked auto-increment, so its value comes from the database
			// on insert rather than from the entity.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// A precision of 19 digits covers the full Int64 range, whose largest value has 19
			// digits.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdConsignmentPod", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentPod";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdExportRule", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Unlike the key-related and date columns around it, this column has no IsNullable
			// setting.
			c = new esColumnMetadata("ExportPodCompleted", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExportPodCompleted";
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExportPodCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportPodCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExportPodSuccessDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportPodSuccessDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExportPodCancelledReason", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExportPodCancelledReason";
			// This 100-character limit is the CharacterMaxLength that an entity setter can read to
			// truncate longer text.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

		}
	 
		/// <summary>
		/// Calling this static method runs the type's static initializer first, which sets meta, so
		/// the singleton is ready by the time it is returned.
		/// </summary>
		static public ExportPodMetadata Meta()
		{
			return meta;
		}	
		

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// This is always false; only the single esDefault provider map is registered.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdExportPod = "IdExportPod";
			public const string IdConsignmentPod = "IdConsignmentPod";
			public const string IdExportRule = "IdExportRule";
			public const string ExportPodCompleted = "ExportPodCompleted";
			public const string ExportPodCreatedDate = "ExportPodCreatedDate";
			public const string ExportPodSuccessDate = "ExportPodSuccessDate";
			public const string ExportPodCancelledReason = "ExportPodCancelledReason";
		}
		#endregion
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdExportPod = "IdExportPod";
			public const string IdConsignmentPod = "IdConsignmentPod";
			public const string IdExportRule = "IdExportRule";
			public const string ExportPodCompleted = "ExportPodCompleted";
			public const string ExportPodCreatedDate = "ExportPodCreatedDate";
			public const string ExportPodSuccessDate = "ExportPodSuccessDate";
			public const string ExportPodCancelledReason = "ExportPodCancelledReason";
		}
		#endregion	
	
		public List<string> MergeFieldList { get { return mergeFieldList; }}
		/// <summary>
		/// Looks the name up in the shared delegate table and invokes that builder. Only
		/// "esDefault" is registered, and the dictionary indexer throws KeyNotFoundException for
		/// any other name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		static private int RegisterDelegateesDefault()
		{
			// Locking on the type keeps creation of the table and the singleton to one thread at a
			// time.
			lock (typeof(ExportPodMetadata))
			{
				if(ExportPodMetadata.mapDelegates == null)
				{
					ExportPodMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(ExportPodMetadata.meta == null)
				{
					ExportPodMetadata.meta = new ExportPodMetadata();
				}
				
				// The delegate is bound to the singleton, so the provider map is cached in meta's
				// m_providerMetadataMaps and not in any other instance.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoking it once here builds and caches the esDefault map eagerly, so later
				// lookups only read the cache.
				mapDelegate("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider map on the first call and stores it under "esDefault"; later calls
		/// skip the block and return the cached map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each property is paired with its SQL Server type and CLR type, in line with the
				// column list in the constructor.
				meta.AddTypeMap("IdExportPod", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignmentPod", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExportPodCompleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ExportPodCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportPodSuccessDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportPodCancelledReason", new esTypeMap("varchar", "System.String"));			
				

				// Source is the table that is read and Destination the table that is written; both
				// are ExportPod.
				meta.Source = "ExportPod";
				meta.Destination = "ExportPod";
				
				// These procedure names are used when a connection runs in stored-procedure mode,
				// such as on the load-by-key path of an entity.
				meta.spInsert = "proc_ExportPodInsert";				
				meta.spUpdate = "proc_ExportPodUpdate";		
				meta.spDelete = "proc_ExportPodDelete";
				meta.spLoadAll = "proc_ExportPodLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportPodLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// This initializer exists only to run registration during static initialization; its 0 is
		/// not used anywhere else. It comes after meta and mapDelegates, which have no initializers
		/// of their own, so nothing resets them afterwards.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
	}

}
