/*
 * Describes the FileLocation table to the EntitySpaces runtime as an ordered list of eleven column
 * descriptors, plus a provider map of database types, table names and stored procedure names. One
 * shared instance is built during type initialization, when the static field _esDefault runs
 * RegisterDelegateesDefault. That call creates the instance, registers the "esDefault" mapping
 * delegate and invokes it once, so the provider map is cached before any caller asks for it.
 * Callers reach the instance through Meta() and the provider map through
 * GetProviderMetadata("esDefault").
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class FileLocationMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance, assigned only inside RegisterDelegateesDefault; it is null until the
		/// type initializer has run.
		/// </summary>
		private static FileLocationMetadata meta;
		/// <summary>
		/// Maps a provider map name to the function that builds its metadata. It is filled under
		/// the type lock; adding the same name a second time would make Dictionary.Add throw.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Builds the column list in ordinal order. Each descriptor's second argument is its
		/// position, running 0 to 10 in the same order as the ColumnNames and PropertyNames
		/// constants and the esDefault type map.
		/// </summary>
		public FileLocationMetadata()
		{
			#region ColumnInfos

			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			c = new esColumnMetadata("IdFileLocation", 0, typeof(long), esSystemType.Int64);
			c.PropertyName = "IdFileLocation";
			// The only key column; it is marked auto-increment, so its value comes from the
			// database on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("FileLocationSubPath", 1, typeof(string), esSystemType.String);
			c.PropertyName = "FileLocationSubPath";
			// Character limits are recorded only as metadata here and can be read back through
			// Columns.
			c.CharacterMaxLength = 900;
			m_columns.Add(c);

			c = new esColumnMetadata("FileLocationCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "FileLocationCreatedDate";
			m_columns.Add(c);

			c = new esColumnMetadata("FileLocationCreatedBy", 3, typeof(string), esSystemType.String);
			c.PropertyName = "FileLocationCreatedBy";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata("FileLocationSize", 4, typeof(long), esSystemType.Int64);
			c.PropertyName = "FileLocationSize";
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("FileLocationName", 5, typeof(string), esSystemType.String);
			c.PropertyName = "FileLocationName";
			c.CharacterMaxLength = 900;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 6, typeof(long), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			// IdClient is the first column marked nullable; the six columns before it leave
			// IsNullable unset.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("FileLocationTag", 7, typeof(int), esSystemType.Int32);
			c.PropertyName = "FileLocationTag";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("OrginalFileName", 8, typeof(string), esSystemType.String);
			c.PropertyName = "OrginalFileName";
			c.CharacterMaxLength = 300;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("FileLocationBackupCopyComplete", 9, typeof(bool), esSystemType.Boolean);
			c.PropertyName = "FileLocationBackupCopyComplete";
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("FileLocationCrc", 10, typeof(string), esSystemType.String);
			c.PropertyName = "FileLocationCrc";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			#endregion
		}

		/// <summary>
		/// Reading the static field meta triggers type initialization first, so the instance
		/// already exists when this returns.
		/// </summary>
		public static FileLocationMetadata Meta()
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
			get { return base.m_columns; }
		}

		/// <summary>
		/// Returns the public mergeFieldList object itself, not a copy, so changes made through
		/// either name are shared.
		/// </summary>
		public List<string> MergeFieldList { get { return this.mergeFieldList; } }

		#region ColumnNames

		/// <summary>
		/// Database column names; each constant matches the first argument of the descriptor with
		/// the same name in the constructor.
		/// </summary>
		public class ColumnNames
		{
			public const string IdFileLocation = "IdFileLocation";
			public const string FileLocationSubPath = "FileLocationSubPath";
			public const string FileLocationCreatedDate = "FileLocationCreatedDate";
			public const string FileLocationCreatedBy = "FileLocationCreatedBy";
			public const string FileLocationSize = "FileLocationSize";
			public const string FileLocationName = "FileLocationName";
			public const string IdClient = "IdClient";
			public const string FileLocationTag = "FileLocationTag";
			public const string OrginalFileName = "OrginalFileName";
			public const string FileLocationBackupCopyComplete = "FileLocationBackupCopyComplete";
			public const string FileLocationCrc = "FileLocationCrc";
		}

		#endregion

		#region PropertyNames

		/// <summary>
		/// Property names used for FindByPropertyName lookups; for this table each one equals its
		/// column name.
		/// </summary>
		public class PropertyNames
		{
			public const string IdFileLocation = "IdFileLocation";
			public const string FileLocationSubPath = "FileLocationSubPath";
			public const string FileLocationCreatedDate = "FileLocationCreatedDate";
			public const string FileLocationCreatedBy = "FileLocationCreatedBy";
			public const string FileLocationSize = "FileLocationSize";
			public const string FileLocationName = "FileLocationName";
			public const string IdClient = "IdClient";
			public const string FileLocationTag = "FileLocationTag";
			public const string OrginalFileName = "OrginalFileName";
			public const string FileLocationBackupCopyComplete = "FileLocationBackupCopyComplete";
			public const string FileLocationCrc = "FileLocationCrc";
		}

		#endregion

		/// <summary>
		/// Looks up the builder registered for mapName and runs it. The dictionary indexer throws
		/// KeyNotFoundException for a name that was never registered, so only "esDefault" resolves
		/// here.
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
		/// Runs once, from the static field initializer, inside a lock on the type object. It
		/// creates the dictionary and the singleton if they are still null, registers esDefault,
		/// then calls it at once, so the provider map is built up front rather than on first
		/// request.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(FileLocationMetadata))
			{
				if (FileLocationMetadata.mapDelegates == null)
				{
					FileLocationMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (FileLocationMetadata.meta == null)
				{
					FileLocationMetadata.meta = new FileLocationMetadata();
				}

				// The delegate is bound to the singleton's instance method, so the map it builds
				// is cached on that one object.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and caches it in m_providerMetadataMaps under
		/// "esDefault"; later calls return the cached entry. Inside this block the local named meta
		/// hides the static singleton field of the same name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Pairs every column from the constructor with a database type name and a .NET
				// type name, keyed by the same names.
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FileLocationSubPath", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FileLocationCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("FileLocationCreatedBy", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FileLocationSize", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FileLocationName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FileLocationTag", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrginalFileName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FileLocationBackupCopyComplete", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("FileLocationCrc", new esTypeMap("varchar", "System.String"));


				// Reads and writes both target the FileLocation table.
				meta.Source = "FileLocation";
				meta.Destination = "FileLocation";
				
				// Procedure names for the insert, update, delete, load-all and load-by-key
				// operations.
				meta.spInsert = "proc_FileLocationInsert";				
				meta.spUpdate = "proc_FileLocationUpdate";		
				meta.spDelete = "proc_FileLocationDelete";
				meta.spLoadAll = "proc_FileLocationLoadAll";
				meta.spLoadByPrimaryKey = "proc_FileLocationLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Assigning this field runs RegisterDelegateesDefault during type initialization; the
		/// returned 0 carries no meaning.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#endregion

	}
}
