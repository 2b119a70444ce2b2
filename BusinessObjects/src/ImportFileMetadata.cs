/*
 * Describes the ImportFile table to the EntitySpaces runtime. It covers sixteen columns with their
 * CLR types, key, nullability and sizes, plus the SQL type map, table name and stored procedure
 * names for the esDefault provider map. A static field initializer builds one shared instance,
 * then registers its esDefault builder and runs it once, so Meta() and GetProviderMetadata serve
 * ready data. The ColumnNames and PropertyNames constants repeat the strings used in the
 * constructor and the type map, so a renamed column has to change in every place.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ImportFileMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); assigned once inside RegisterDelegateesDefault while
		/// the type lock is held.
		/// </summary>
		private static ImportFileMetadata meta;
		/// <summary>
		/// Maps a provider map name to its builder delegate; after static initialization it holds
		/// the single entry "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and the constructor adds nothing to it; MergeFieldList returns this same
		/// list object, so additions by a caller are seen by every user of the shared instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public ImportFileMetadata()
		{

			// The ordinals run 0 to 15 in the order the columns are added; a new column follows
			// the pattern by taking 16 and being added last.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	

			// The only key column; IsAutoIncrement marks it as generated by the database on
			// insert. Precision 19 is the digit count of the largest bigint, as 10 is for int in
			// the Int32 columns below.
			c = new esColumnMetadata("IdImportFile", 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdImportFile";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);				

			// ImportFileDate and ImportFileStatus are the only non-key columns that do not set
			// IsNullable to true.
			c = new esColumnMetadata("ImportFileDate", 1, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = "ImportFileDate";
			m_columns.Add(c);				

			c = new esColumnMetadata("IdFileLocation", 2, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata("ImportFileStatus", 3, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "ImportFileStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);				

			c = new esColumnMetadata("IdImportRule", 4, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdImportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata("ImportFileFirstCompletedDate", 5, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = "ImportFileFirstCompletedDate";
			c.IsNullable = true;
			m_columns.Add(c);				

			// The lengths 1000, 300 and 200 on the three string columns pair with the varchar
			// entries in the esDefault type map.
			c = new esColumnMetadata("ImportFileNotes", 6, typeof(System.String), esSystemType.String);			
			c.PropertyName = "ImportFileNotes";
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata("ImportRuleType", 7, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "ImportRuleType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata("IdManifest", 8, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdManifest";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata("ImportFramework", 9, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "ImportFramework";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata("IdClient", 10, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata("SuccessCount", 11, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "SuccessCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata("FailedCount", 12, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "FailedCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata("ImportFileOriginalFileName", 13, typeof(System.String), esSystemType.String);			
			c.PropertyName = "ImportFileOriginalFileName";
			c.CharacterMaxLength = 300;
			c.IsNullable = true;
			m_columns.Add(c);				

			c = new esColumnMetadata("ImportFileAttempt", 14, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "ImportFileAttempt";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);				

			// The name ImportFileLastFailedReaons appears here, in both name classes and in the
			// type map; all of them must stay identical for lookups to match.
			c = new esColumnMetadata("ImportFileLastFailedReaons", 15, typeof(System.String), esSystemType.String);			
			c.PropertyName = "ImportFileLastFailedReaons";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);				

		}		

		/// <summary>
		/// Hands out the instance built during static initialization; esImportFileQuery.Meta passes
		/// it to the query engine.
		/// </summary>
		static public ImportFileMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return m_dataID; }
		}

		 /// <summary>
		 /// Always false; GetProviderMetadata serves the one registered map, esDefault.
		 /// </summary>
		 public bool MultiProviderMode
		 {
			 get { return false; }
		 }

		public esColumnMetadataCollection Columns
		{
			get	{ return m_columns; }
		}

		public List<string> MergeFieldList
		{
			get	{ return mergeFieldList;}
		}

		#region ColumnNames
		/// <summary>
		/// Database column names, the first argument to each esColumnMetadata above.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdImportFile = "IdImportFile";
			public const string ImportFileDate = "ImportFileDate";
			public const string IdFileLocation = "IdFileLocation";
			public const string ImportFileStatus = "ImportFileStatus";
			public const string IdImportRule = "IdImportRule";
			public const string ImportFileFirstCompletedDate = "ImportFileFirstCompletedDate";
			public const string ImportFileNotes = "ImportFileNotes";
			public const string ImportRuleType = "ImportRuleType";
			public const string IdManifest = "IdManifest";
			public const string ImportFramework = "ImportFramework";
			public const string IdClient = "IdClient";
			public const string SuccessCount = "SuccessCount";
			public const string FailedCount = "FailedCount";
			public const string ImportFileOriginalFileName = "ImportFileOriginalFileName";
			public const string ImportFileAttempt = "ImportFileAttempt";
			public const string ImportFileLastFailedReaons = "ImportFileLastFailedReaons";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, matching each PropertyName set above; here they equal the column
		/// names.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdImportFile = "IdImportFile";
			public const string ImportFileDate = "ImportFileDate";
			public const string IdFileLocation = "IdFileLocation";
			public const string ImportFileStatus = "ImportFileStatus";
			public const string IdImportRule = "IdImportRule";
			public const string ImportFileFirstCompletedDate = "ImportFileFirstCompletedDate";
			public const string ImportFileNotes = "ImportFileNotes";
			public const string ImportRuleType = "ImportRuleType";
			public const string IdManifest = "IdManifest";
			public const string ImportFramework = "ImportFramework";
			public const string IdClient = "IdClient";
			public const string SuccessCount = "SuccessCount";
			public const string FailedCount = "FailedCount";
			public const string ImportFileOriginalFileName = "ImportFileOriginalFileName";
			public const string ImportFileAttempt = "ImportFileAttempt";
			public const string ImportFileLastFailedReaons = "ImportFileLastFailedReaons";
		}
		#endregion

        /// <summary>
        /// Looks the name up in mapDelegates and invokes its builder, which caches its result, so
        /// repeated calls for "esDefault" return the same object. An unregistered name throws
        /// KeyNotFoundException from the dictionary indexer; null comes back only when the stored
        /// delegate is itself null.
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
		/// Creates the dictionary and the shared instance if absent, binds that instance's
		/// esDefault method as the delegate, adds it, then calls it once so the provider metadata
		/// exists before first use. A second call would throw from Dictionary.Add on the duplicate
		/// key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ImportFileMetadata))
			{
                if (ImportFileMetadata.mapDelegates == null)
                {
                    ImportFileMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

				if (ImportFileMetadata.meta == null)
				{
					ImportFileMetadata.meta = new ImportFileMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider metadata on the first call and stores it in the inherited
		/// m_providerMetadataMaps under "esDefault"; later calls skip the block and return the
		/// stored object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column name with its SQL type and CLR type; these agree with
				// the esSystemType given for the same column in the constructor.
				meta.AddTypeMap("IdImportFile", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportFileDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportFileStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdImportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportFileFirstCompletedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ImportFileNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportRuleType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdManifest", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImportFramework", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SuccessCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FailedCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ImportFileOriginalFileName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImportFileAttempt", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ImportFileLastFailedReaons", new esTypeMap("varchar", "System.String"));			
				// Source is the table read from and Destination the table written to; both name
				// ImportFile.
				meta.Source = "ImportFile";
				meta.Destination = "ImportFile";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key on this table.
				meta.spInsert = "proc_ImportFileInsert";				
				meta.spUpdate = "proc_ImportFileUpdate";		
				meta.spDelete = "proc_ImportFileDelete";
				meta.spLoadAll = "proc_ImportFileLoadAll";
				meta.spLoadByPrimaryKey = "proc_ImportFileLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static field initializer that triggers the one-time registration; meta and mapDelegates
		/// have no initializers, so they are still null when it runs. The stored 0 is never read
		/// here; the field exists so that the call runs.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		#endregion
		
	}
}
