/*
 * Describes the ExportRunsheet table to the EntitySpaces ORM: seven columns with their CLR types,
 * key, nullability and sizes, plus a provider map of SQL types, table name and stored procedure
 * names. One shared instance is built when the type first initializes. The static _esDefault field
 * runs RegisterDelegateesDefault, which creates that instance, registers the "esDefault" map
 * delegate and calls it once so the provider map already exists. Meta() hands out the shared
 * instance, and GetProviderMetadata finds provider maps by name through the registered delegates.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ExportRunsheetMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); assigned once inside RegisterDelegateesDefault while
		/// the type lock is held.
		/// </summary>
		private static ExportRunsheetMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds that map's provider metadata; only
		/// "esDefault" is registered here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and nothing here adds to it; MergeFieldList returns this same list object.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public ExportRunsheetMetadata()
		{
			// Column ordinals 0 to 6 follow the order of the Add calls, and the ColumnNames
			// strings are the same keys the esDefault type map uses below.
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			c = new esColumnMetadata(ExportRunsheetMetadata.ColumnNames.IdExportRunsheet, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ExportRunsheetMetadata.PropertyNames.IdExportRunsheet;
			// The primary key is flagged auto-increment, so its value comes from the database
			// rather than from the entity.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 digits is the full decimal precision of a 64-bit integer, matching the bigint
			// mapping.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ExportRunsheetMetadata.ColumnNames.IdRunsheet, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ExportRunsheetMetadata.PropertyNames.IdRunsheet;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ExportRunsheetMetadata.ColumnNames.IdExportRule, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ExportRunsheetMetadata.PropertyNames.IdExportRule;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCompleted, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ExportRunsheetMetadata.PropertyNames.ExportRunsheetCompleted;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ExportRunsheetMetadata.PropertyNames.ExportRunsheetCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ExportRunsheetMetadata.ColumnNames.ExportRunsheetSuccessDate, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ExportRunsheetMetadata.PropertyNames.ExportRunsheetSuccessDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCancelledReason, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = ExportRunsheetMetadata.PropertyNames.ExportRunsheetCancelledReason;
			// Length limit in characters for the cancellation reason, paired with the varchar
			// mapping below.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// The type initializer runs RegisterDelegateesDefault before any static member is used, so
		/// this returns the shared instance once the type has initialized.
		/// </summary>
		static public ExportRunsheetMetadata Meta()
		{
			return meta;
		}	
	
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public Boolean MultiProviderMode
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
			public const string IdExportRunsheet = "IdExportRunsheet";
			public const string IdRunsheet = "IdRunsheet";
			public const string IdExportRule = "IdExportRule";
			public const string ExportRunsheetCompleted = "ExportRunsheetCompleted";
			public const string ExportRunsheetCreatedDate = "ExportRunsheetCreatedDate";
			public const string ExportRunsheetSuccessDate = "ExportRunsheetSuccessDate";
			public const string ExportRunsheetCancelledReason = "ExportRunsheetCancelledReason";
		}
		#endregion

		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdExportRunsheet = "IdExportRunsheet";
			public const string IdRunsheet = "IdRunsheet";
			public const string IdExportRule = "IdExportRule";
			public const string ExportRunsheetCompleted = "ExportRunsheetCompleted";
			public const string ExportRunsheetCreatedDate = "ExportRunsheetCreatedDate";
			public const string ExportRunsheetSuccessDate = "ExportRunsheetSuccessDate";
			public const string ExportRunsheetCancelledReason = "ExportRunsheetCancelledReason";
		}
		#endregion		

		/// <summary>
		/// Looks up the delegate by map name and calls it. A name that was never registered makes
		/// the dictionary indexer throw KeyNotFoundException, so the null branch is reached only
		/// for a registered null delegate.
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
		/// Used only for its side effect: initializing this field forces registration when the type
		/// initializes, and the 0 it receives is just something to assign.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// Maps to ExportRunsheet.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExportRunsheetMetadata))
			{
                // Both statics are created inside the lock, so the dictionary and the instance
                // exist before the delegate is bound to meta.
                if (ExportRunsheetMetadata.mapDelegates == null)
                {
                    ExportRunsheetMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                
				if (ExportRunsheetMetadata.meta == null)
				{
					ExportRunsheetMetadata.meta = new ExportRunsheetMetadata();
				}
				
				// The delegate is bound to the shared instance, so each later GetProviderMetadata
				// call reads that instance's map cache. Calling it once here builds the map up
				// front. Dictionary.Add would throw on a second "esDefault", which type
				// initialization running once prevents.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}			
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call, and later calls return the cached entry. The
			// check uses mapName while the entry is stored under "esDefault"; the two agree
			// because "esDefault" is the only registered name.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("IdExportRunsheet", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRunsheet", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExportRunsheetCompleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ExportRunsheetCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportRunsheetSuccessDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportRunsheetCancelledReason", new esTypeMap("varchar", "System.String"));			
				
				
				// Source is the table read from and Destination the table written to; both name
				// ExportRunsheet.
				meta.Source = "ExportRunsheet";
				meta.Destination = "ExportRunsheet";
				
				// Stored procedure names that the entity uses in stored-procedure mode, as
				// LoadByPrimaryKeyStoredProcedure does with spLoadByPrimaryKey.
				meta.spInsert = "proc_ExportRunsheetInsert";				
				meta.spUpdate = "proc_ExportRunsheetUpdate";		
				meta.spDelete = "proc_ExportRunsheetDelete";
				meta.spLoadAll = "proc_ExportRunsheetLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportRunsheetLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
	}
}
