/*
 * Describes the FtpSent table to EntitySpaces. It lists seven columns with their ordinals, CLR
 * types, key and nullability flags, and builds a provider map that ties each column to its SQL
 * type, the table name and the stored procedures for insert, update, delete, load-all and
 * load-by-key. A single shared instance is built while the type initializes, when the _esDefault
 * field initializer runs RegisterDelegateesDefault. That method creates the instance, records
 * esDefault under the name "esDefault" and calls it once so the map is cached. Meta() hands out
 * that instance, and GetProviderMetadata looks up the registered delegate by map name to return
 * the cached map.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class FtpSentMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance created during registration; Meta() returns it.
		/// </summary>
		private static FtpSentMetadata meta;
		/// <summary>
		/// Map from map name to builder delegate, filled under a lock at type initialization with
		/// "esDefault" as its one entry.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Starts empty, and MergeFieldList returns this same list, so items added through either
        /// are seen by both.
        /// </summary>
        public System.Collections.Generic.List<string> mergeFieldList = new List<string>();

		public FtpSentMetadata()
		{
			// Ordinals 0 to 6 follow the order in which columns are added; NumericPrecision 19 and
			// 10 are the digit counts of the largest Int64 and Int32 values.
			this.m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;      
			c = new esColumnMetadata(FtpSentMetadata.ColumnNames.IdFtpSent, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = FtpSentMetadata.PropertyNames.IdFtpSent;
			// The key column is marked as generated by the database rather than supplied on
			// insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision= 19;
			this.m_columns.Add(c);

			c = new esColumnMetadata(FtpSentMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = FtpSentMetadata.PropertyNames.IdClient;
			c.NumericPrecision= 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(FtpSentMetadata.ColumnNames.FtpSentStatus, 2, typeof(Int32), esSystemType.Int32);
			c.PropertyName = FtpSentMetadata.PropertyNames.FtpSentStatus;
			c.NumericPrecision= 10;
			this.m_columns.Add(c);

			c = new esColumnMetadata(FtpSentMetadata.ColumnNames.FtpSentCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = FtpSentMetadata.PropertyNames.FtpSentCreatedDate;
			this.m_columns.Add(c);

			c = new esColumnMetadata(FtpSentMetadata.ColumnNames.FtpSentCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = FtpSentMetadata.PropertyNames.FtpSentCreatedIdUser;
			c.NumericPrecision= 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(FtpSentMetadata.ColumnNames.IdExportRule, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = FtpSentMetadata.PropertyNames.IdExportRule;
			c.NumericPrecision= 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(FtpSentMetadata.ColumnNames.FtpServerSettings, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = FtpSentMetadata.PropertyNames.FtpServerSettings;
			// 2147483647 is Int32.MaxValue, so this column has effectively no length limit.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			this.m_columns.Add(c);
		}

		/// <summary>
		/// Reading a static field guarantees the static field initializers, and with them
		/// RegisterDelegateesDefault, have run, so this returns the instance built there.
		/// </summary>
		public static FtpSentMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Only the esDefault map is registered, so a single provider layout is reported.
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
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null check only covers a delegate stored as null.
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Maps to FtpSent.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
            // This is only executed once per the life of the application
			lock (typeof(FtpSentMetadata))
			{
                // Each static field is created only if still null; the Add below would throw
                // ArgumentException if "esDefault" were already present, and the method is run
                // once from a static field initializer.
                if (FtpSentMetadata.mapDelegates == null)
                {
                    FtpSentMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
				
  				if (FtpSentMetadata.meta == null)
				{
					FtpSentMetadata.meta = new FtpSentMetadata();
				}
			
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate right away builds and caches the provider map instead of
                // waiting for the first lookup.
                mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built once; later calls return the cached entry from
			// m_providerMetadataMaps.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column name with its SQL Server type and CLR type.
				meta.AddTypeMap("IdFtpSent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FtpSentStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FtpSentCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("FtpSentCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FtpServerSettings", new esTypeMap("varchar", "System.String"));			
				
				
				meta.Source = "FtpSent";
				meta.Destination = "FtpSent";
				
				// Procedure names used when the connection's access type is stored procedures
				// rather than dynamic SQL.
				meta.spInsert = "proc_FtpSentInsert";				
				meta.spUpdate = "proc_FtpSentUpdate";		
				meta.spDelete = "proc_FtpSentDelete";
				meta.spLoadAll = "proc_FtpSentLoadAll";
				meta.spLoadByPrimaryKey = "proc_FtpSentLoadByPrimaryKey";
				
			
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}

		#endregion

        /// <summary>
        /// Initializing this field runs RegisterDelegateesDefault once, when the type initializes.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// Database column names, passed to esColumnMetadata in the constructor.
		/// </summary>
		public class ColumnNames
		{
			public const string IdFtpSent = "IdFtpSent";
			public const string IdClient = "IdClient";
			public const string FtpSentStatus = "FtpSentStatus";
			public const string FtpSentCreatedDate = "FtpSentCreatedDate";
			public const string FtpSentCreatedIdUser = "FtpSentCreatedIdUser";
			public const string IdExportRule = "IdExportRule";
			public const string FtpServerSettings = "FtpServerSettings";
		}

		/// <summary>
		/// Same values as ColumnNames; the constructor assigns them to PropertyName so lookups by
		/// property name find each column.
		/// </summary>
		public class PropertyNames
		{
			public const string IdFtpSent = "IdFtpSent";
			public const string IdClient = "IdClient";
			public const string FtpSentStatus = "FtpSentStatus";
			public const string FtpSentCreatedDate = "FtpSentCreatedDate";
			public const string FtpSentCreatedIdUser = "FtpSentCreatedIdUser";
			public const string IdExportRule = "IdExportRule";
			public const string FtpServerSettings = "FtpServerSettings";
		}
	}
}
