/*
 * Describes the ExportManifest table to EntitySpaces. The instance constructor lists seven
 * columns, each with its ordinal, CLR type, and key, nullability and size flags. esDefault builds
 * the provider map, which holds the SQL types, the table name and the stored procedure names. The
 * static initializer of _esDefault creates one shared instance, registers esDefault under the name
 * "esDefault" and runs it once, so the map is cached before first use. Meta() hands out that
 * instance, and GetProviderMetadata reaches the cached map through the registered delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ExportManifestMetadata : esMetadata, IMetadata
	{
		#region Protected Constructors
		
		public ExportManifestMetadata()
		{
			// Ordinals run from 0 to 6 in the order the columns are added, and each PropertyName
			// is taken from PropertyNames.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// The key is a 64-bit auto-increment value and is not marked nullable.
			// NumericPrecision 19 is the digit count of Int64.MaxValue
			// (9,223,372,036,854,775,807).
			c = new esColumnMetadata(ColumnNames.IdExportManifest, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdExportManifest;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.IdManifest, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdManifest;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.IdExportRule, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdExportRule;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// ExportManifestCompleted and ExportManifestCreatedDate are left non-nullable. The two
			// id columns, the success date and the cancelled reason are nullable.
			c = new esColumnMetadata(ColumnNames.ExportManifestCompleted, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ExportManifestCompleted;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.ExportManifestCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ExportManifestCreatedDate;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.ExportManifestSuccessDate, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ExportManifestSuccessDate;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.ExportManifestCancelledReason, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ExportManifestCancelledReason;
			// The 100-character limit pairs with the varchar type map set in esDefault.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);			
		}
		#endregion		
	
		/// <summary>
		/// Returns the instance built by the static initializer. Reading meta here forces the
		/// type's static fields to be initialized first, so the result is not null.
		/// </summary>
		static public ExportManifestMetadata Meta()
		{
			return meta;
		}	
		
		
		public Guid DataID
		{ 
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Only the esDefault provider map is registered, so the metadata reports single-provider
		/// mode.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
			
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		public List<string> mergeFieldList = new List<string>();
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdExportManifest = "IdExportManifest";
			public const string IdManifest = "IdManifest";
			public const string IdExportRule = "IdExportRule";
			public const string ExportManifestCompleted = "ExportManifestCompleted";
			public const string ExportManifestCreatedDate = "ExportManifestCreatedDate";
			public const string ExportManifestSuccessDate = "ExportManifestSuccessDate";
			public const string ExportManifestCancelledReason = "ExportManifestCancelledReason";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdExportManifest = "IdExportManifest";
			public const string IdManifest = "IdManifest";
			public const string IdExportRule = "IdExportRule";
			public const string ExportManifestCompleted = "ExportManifestCompleted";
			public const string ExportManifestCreatedDate = "ExportManifestCreatedDate";
			public const string ExportManifestSuccessDate = "ExportManifestSuccessDate";
			public const string ExportManifestCancelledReason = "ExportManifestCancelledReason";
		}
		#endregion	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer raises KeyNotFoundException for any unregistered name, and
			// this class registers only "esDefault".
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExportManifestMetadata))
			{
                if (ExportManifestMetadata.mapDelegates == null)
				{
					ExportManifestMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new ExportManifestMetadata();
				}
				
				// The delegate is bound to the shared instance, so esDefault fills that instance's
				// provider map. Calling it once here builds and caches the map before the first
				// GetProviderMetadata call. A second Add with the same key would throw, and the
				// one-time static initializer keeps that from happening.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built at most once, and later calls return the cached entry. Storage and
			// return use the literal "esDefault". The only registered caller passes that same
			// name, so the check and the cache key agree.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Maps each column to its SQL Server type and its CLR type; for example, bit maps
				// to Boolean and varchar maps to String.
				meta.AddTypeMap("IdExportManifest", new esTypeMap("bigint", "System.Int64"));				meta.AddTypeMap("IdManifest", new esTypeMap("bigint", "System.Int64"));				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));				meta.AddTypeMap("ExportManifestCompleted", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("ExportManifestCreatedDate", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("ExportManifestSuccessDate", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("ExportManifestCancelledReason", new esTypeMap("varchar", "System.String"));	
				
				meta.Source = "ExportManifest";
				meta.Destination = "ExportManifest";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-key on this table.
				meta.spInsert = "proc_ExportManifestInsert";				
				meta.spUpdate = "proc_ExportManifestUpdate";		
				meta.spDelete = "proc_ExportManifestDelete";
				meta.spLoadAll = "proc_ExportManifestLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportManifestLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		static private ExportManifestMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static field initializers run in textual order. When the type is first initialized, this
		/// one runs RegisterDelegateesDefault, which creates meta and mapDelegates.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
