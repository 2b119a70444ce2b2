/*
 * Describes the ExportExtraCharge table to EntitySpaces. It holds seven column definitions with
 * their ordinals, types, keys and nullability. A provider map pairs each column with its SQL type
 * and names the table and the five stored procedures. One shared instance is built during type
 * initialization: the static registration creates it, stores the esDefault map delegate, and runs
 * that delegate once so the provider map is already cached when callers reach the instance through
 * Meta().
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
	public class ExportExtraChargeMetadata : esMetadata, IMetadata
	{
		private static ExportExtraChargeMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; esDefault is the only
		/// name this class registers.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();
	
		public ExportExtraChargeMetadata()
		{
			
			// Ordinals 0 to 6 follow the order in which columns are added, and esDefault must use
			// the same column names.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// This is the only primary key column, and it is auto-increment; precision 19 matches
			// the bigint type given in esDefault.
			c = new esColumnMetadata("IdExportExtraCharge", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportExtraCharge";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdConsignmentExtraCharge", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentExtraCharge";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdExportRule", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Neither this flag nor the created date is marked nullable, unlike the other non-key
			// columns.
			c = new esColumnMetadata("ExportExtraChargeComplete", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExportExtraChargeComplete";
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExportExtraChargeCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportExtraChargeCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExportExtraChargeSuccessDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportExtraChargeSuccessDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExportCancelledReason", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExportCancelledReason";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		/// <summary>
		/// Reading the static meta field first runs the static initializers, including the
		/// registration at the bottom, so this returns the built instance.
		/// </summary>
		public static ExportExtraChargeMetadata Meta()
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
			 public const string IdExportExtraCharge = "IdExportExtraCharge";
			 public const string IdConsignmentExtraCharge = "IdConsignmentExtraCharge";
			 public const string IdExportRule = "IdExportRule";
			 public const string ExportExtraChargeComplete = "ExportExtraChargeComplete";
			 public const string ExportExtraChargeCreatedDate = "ExportExtraChargeCreatedDate";
			 public const string ExportExtraChargeSuccessDate = "ExportExtraChargeSuccessDate";
			 public const string ExportCancelledReason = "ExportCancelledReason";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdExportExtraCharge = "IdExportExtraCharge";
			public const string IdConsignmentExtraCharge = "IdConsignmentExtraCharge";
			public const string IdExportRule = "IdExportRule";
			public const string ExportExtraChargeComplete = "ExportExtraChargeComplete";
			public const string ExportExtraChargeCreatedDate = "ExportExtraChargeCreatedDate";
			public const string ExportExtraChargeSuccessDate = "ExportExtraChargeSuccessDate";
			public const string ExportCancelledReason = "ExportCancelledReason";
		}
        #endregion

		/// <summary>
		/// A name that was never registered throws KeyNotFoundException from the indexer, so the
		/// null branch covers only a null delegate stored under a known name.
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
		/// Runs from the _esDefault initializer; adding esDefault to the dictionary a second time
		/// would throw ArgumentException.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
		
			// This is only executed once per the life of the application
			lock (typeof(ExportExtraChargeMetadata))
			{				
				if(ExportExtraChargeMetadata.mapDelegates == null)
				{
					ExportExtraChargeMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ExportExtraChargeMetadata.meta == null)
				{
					ExportExtraChargeMetadata.meta = new ExportExtraChargeMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate here builds and caches the map on the shared instance, so
				// GetProviderMetadata later returns the cached object.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{			
			// The check uses mapName but the map is stored and read under esDefault; the two agree
			// because esDefault is the only registered name.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{			
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
					meta.AddTypeMap("IdExportExtraCharge", new esTypeMap("bigint", "System.Int64"));
					meta.AddTypeMap("IdConsignmentExtraCharge", new esTypeMap("bigint", "System.Int64"));

					meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
					meta.AddTypeMap("ExportExtraChargeComplete", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ExportExtraChargeCreatedDate", new esTypeMap("datetime", "System.DateTime"));
					meta.AddTypeMap("ExportExtraChargeSuccessDate", new esTypeMap("datetime", "System.DateTime"));
					meta.AddTypeMap("ExportCancelledReason", new esTypeMap("varchar", "System.String"));
			
				meta.Source = "ExportExtraCharge";
				meta.Destination = "ExportExtraCharge";
				
				meta.spInsert = "proc_ExportExtraChargeInsert";							
				meta.spUpdate = "proc_ExportExtraChargeUpdate";		
				meta.spDelete = "proc_ExportExtraChargeDelete";
				meta.spLoadAll = "proc_ExportExtraChargeLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportExtraChargeLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// It is declared after meta and mapDelegates, which have no initializers, so nothing
		/// resets them after the registration fills them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		#endregion
		
	}
}
