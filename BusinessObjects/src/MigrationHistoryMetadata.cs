/*
 * Describes the MigrationHistory entity to EntitySpaces. The entity reads from and writes to the
 * __MigrationHistory table. The constructor defines four columns, and MigrationId together with
 * ContextKey forms a composite primary key. During type initialization, the static initializer at
 * the end creates the shared instance returned by Meta(), registers esDefault, and builds the
 * cached SQL type map and stored procedure names once. The entity, collection and query classes in
 * the other files each return this shared instance from their Meta property.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'MigrationHistory' table
	/// </summary>

	[Serializable]
	public class MigrationHistoryMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance. Only RegisterDelegateesDefault assigns it.
		/// </summary>
		private static MigrationHistoryMetadata meta;
		/// <summary>
		/// Map name to builder delegate. Only "esDefault" is ever added.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty; this class never adds to it, and MergeFieldList returns this same list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public MigrationHistoryMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The first half of the composite key. A row is identified only by MigrationId and
			// ContextKey together.
			c = new esColumnMetadata("MigrationId", 0, typeof(System.String), esSystemType.String);
			c.PropertyName		 = "MigrationId";
			c.IsInPrimaryKey	 = true;
			// The entity setter cuts a longer value to 150 characters; for example, a
			// 200-character id keeps its first 150.
			c.CharacterMaxLength = 150;
			m_columns.Add(c);

			c = new esColumnMetadata("ContextKey", 1, typeof(System.String), esSystemType.String);
			c.PropertyName		 = "ContextKey";
			c.IsInPrimaryKey	 = true;
			c.CharacterMaxLength = 300;
			m_columns.Add(c);

			c = new esColumnMetadata("Model", 2, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName		 = "Model";
			// For a byte array this is Int32.MaxValue. The entity applies no length cut to Model.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);

			c = new esColumnMetadata("ProductVersion", 3, typeof(System.String), esSystemType.String);
			c.PropertyName		 = "ProductVersion";
			// A value longer than 32 characters is shortened to 32 by the entity setter.
			c.CharacterMaxLength = 32;
			m_columns.Add(c);
		}
		
		static public MigrationHistoryMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return m_dataID; }
		}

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
			get { return mergeFieldList; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Any name but "esDefault" makes the indexer throw KeyNotFoundException before the
			// null check runs.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(MigrationHistoryMetadata))
			{
                // Each object is created only if missing, so the shared instance and the map exist
                // once per application domain.
                if (MigrationHistoryMetadata.mapDelegates == null)
                {
                    MigrationHistoryMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
				
                if (MigrationHistoryMetadata.meta == null)
                {
                    MigrationHistoryMetadata.meta = new MigrationHistoryMetadata();
                }

				// The delegate is bound to the shared instance, and it is invoked once right away
				// so the map is cached.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built on the first call only; later calls return the cached entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("MigrationId", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContextKey", new esTypeMap("nvarchar", "System.String"));
				// The key columns map to nvarchar and Model maps to varbinary, matching the String
				// and Byte[] CLR types above.
				meta.AddTypeMap("Model", new esTypeMap("varbinary", "System.Byte[]"));
				meta.AddTypeMap("ProductVersion", new esTypeMap("nvarchar", "System.String"));			
				
				
				
				// The physical table name has a double underscore prefix; the procedure names
				// below include that prefix.
				meta.Source = "__MigrationHistory";
				meta.Destination = "__MigrationHistory";
				
				meta.spInsert = "proc___MigrationHistoryInsert";				
				meta.spUpdate = "proc___MigrationHistoryUpdate";		
				meta.spDelete = "proc___MigrationHistoryDelete";
				meta.spLoadAll = "proc___MigrationHistoryLoadAll";
				meta.spLoadByPrimaryKey = "proc___MigrationHistoryLoadByPrimaryKey";
				
				
				// Stored under "esDefault", the key the return statement reads.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Runs registration during type initialization, which happens before the first static
		/// field access in Meta().
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		/// <summary>
		/// Constants for the four column names. Property names are identical to them.
		/// </summary>
		public class ColumnNames
		{
			public const string MigrationId = "MigrationId";
			public const string ContextKey = "ContextKey";
			public const string Model = "Model";
			public const string ProductVersion = "ProductVersion";
		}

		public class PropertyNames
		{
			public const string MigrationId = "MigrationId";
			public const string ContextKey = "ContextKey";
			public const string Model = "Model";
			public const string ProductVersion = "ProductVersion";
		}
	}
}
