/*
 * Builds EntitySpaces queries against the ScanName table and supplies the column and provider
 * metadata they run on. Each query picks a named SQL connection from SessionData when it is
 * created, and a caller can switch it later to the read/write database, the forced read database
 * or another database group. Its typed column items feed filters and selects, and GetRecordCount
 * runs a count and logs how long it took. The metadata type is a static singleton: static
 * initialisation builds the column list and registers a delegate that fills the provider map.
 * GetProviderMetadata later looks that delegate up by map name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esScanNameQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to every connection lookup except ForceSQL1CAREWHENUSED. It is 0
		/// when the constructor runs, because field initialisers run before the constructor body,
		/// so a new query always starts on group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Default Constructor
		/// </summary>
        public esScanNameQuery()
        { this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ScanName", "Constructor"); }

        /// <summary>
        /// Force the read Sql conn to read/write db
        /// </summary>
        public void ReadWriteDb()
        { this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanName", "ReadWriteDb"); }

        /// <summary>
        /// Force the read Sql conn to read db
        /// </summary>
        public void ReadOnlyForceDb()
        { this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ScanName", "ReadOnlyForceDb"); }

        /// <summary>
        /// Force specific DB instance
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            // This always selects the read/write connection of the new group, even if the query
            // was read-only before. Call ReadOnlyForceDb afterwards to read from that group's
            // forced read database instead. Calling ReadWriteDb or ReadOnlyForceDb before this
            // method keeps group 0.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanName", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Force the read Sql conn to the forced read db of the default database group
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        { this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ScanName", "ForceSQL1CAREWHENUSED"); }

		override protected IMetadata Meta
		{
			// Returns the singleton built during ScanNameMetadata's static initialisation, so
			// every query of this type shares one metadata instance.
			get { return ScanNameMetadata.Meta(); }
		}

        public int GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;
            // CountAll makes the same query return a row count through ExecuteScalar. It is reset
            // afterwards so that later loads on this query return rows again. If ExecuteScalar
            // throws, the flag is not reset and nothing is logged.
            this.es.CountAll = true;
            int count = (int)ExecuteScalar();
            this.es.CountAll = false;

            DateTime stop = DateTime.UtcNow;
            // Elapsed time is taken from the two UtcNow readings. The SQL text is passed along
            // from es.LastQuery, which holds the count query that just ran.
            ScanName.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }
		
		/// <summary>
		/// Each access creates a new esQueryItem bound to this query. The column name comes from
		/// ColumnNames, and the esSystemType must agree with the type given to that column in
		/// ScanNameMetadata.
		/// </summary>
		public esQueryItem IdScanName
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.IdScanName, esSystemType.Int64); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}
		
		public esQueryItem ScanSystemName
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanSystemName, esSystemType.String); }
		}
		
		public esQueryItem ScanOverrideName
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanOverrideName, esSystemType.String); }
		}
		
		public esQueryItem ScanNameEnabled
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanNameEnabled, esSystemType.Boolean); }
		}
		
		public esQueryItem ScanNameCrc
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanNameCrc, esSystemType.String); }
		}
		
		public esQueryItem ScanNameAka
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanNameAka, esSystemType.String); }
		}
		
		public esQueryItem ScanTagLimited
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanTagLimited, esSystemType.String); }
		}
		
		public esQueryItem ScanHide3rdParties
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanHide3rdParties, esSystemType.Boolean); }
		}
		
		public esQueryItem ScanAllowBulkActStaff
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanAllowBulkActStaff, esSystemType.Boolean); }
		}
		
		public esQueryItem ScanAllowBulkActCustomer
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanAllowBulkActCustomer, esSystemType.Boolean); }
		}
		
		public esQueryItem ScanAllowBulkActAgent
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanAllowBulkActAgent, esSystemType.Boolean); }
		}
		
		public esQueryItem ScanNamePublicName
		{
			get { return new esQueryItem(this, ScanNameMetadata.ColumnNames.ScanNamePublicName, esSystemType.String); }
		}
	}

    [Serializable]
	public class ScanNameMetadata : esMetadata, IMetadata
	{
        /// <summary>
        /// Per-instance list that starts empty and is exposed unchanged through MergeFieldList. No
        /// code in this type adds to it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

        #region MetadataStaticMethods

        /// <summary>
        /// Set once by RegisterDelegateesDefault during static initialisation and returned by
        /// Meta(). It is null only if Meta() is reached before that initialiser has finished.
        /// </summary>
        private static ScanNameMetadata meta;

        protected static Dictionary<string, MapToMeta> mapDelegates;

        /// <summary>
        /// Runs once, from the _esDefault static initialiser. A second run would throw, because
        /// Dictionary.Add rejects the existing "esDefault" key. The lock on the type object
        /// serialises the checks that create the dictionary and the singleton.
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
            lock (typeof(ScanNameMetadata))
            {
                if (ScanNameMetadata.mapDelegates == null)
                {
                    ScanNameMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (ScanNameMetadata.meta == null)
                {
                    ScanNameMetadata.meta = new ScanNameMetadata();
                }

                // The delegate is bound to the singleton, so esDefault always fills that
                // instance's m_providerMetadataMaps. Invoking it at once builds and caches the map
                // before any lookup asks for it.
                MapToMeta mapMethod = new MapToMeta(ScanNameMetadata.meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
            return 0;
        }

        /// <summary>
        /// Builds the provider map on the first call and stores it under "esDefault" in
        /// m_providerMetadataMaps. Every later call returns the cached object without rebuilding
        /// it.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				// Each entry pairs a column with its SQL Server type and .NET type; for example,
				// IdScanName maps bigint to System.Int64. The names here must match the column
				// names set in the constructor.
				meta.AddTypeMap("IdScanName", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ScanSystemName", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ScanOverrideName", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ScanNameEnabled", new esTypeMap("bit", "System.Boolean"));				
				meta.AddTypeMap("ScanNameCrc", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ScanNameAka", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ScanTagLimited", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ScanHide3rdParties", new esTypeMap("bit", "System.Boolean"));				
				meta.AddTypeMap("ScanAllowBulkActStaff", new esTypeMap("bit", "System.Boolean"));				
				meta.AddTypeMap("ScanAllowBulkActCustomer", new esTypeMap("bit", "System.Boolean"));				
				meta.AddTypeMap("ScanAllowBulkActAgent", new esTypeMap("bit", "System.Boolean"));				
				meta.AddTypeMap("ScanNamePublicName", new esTypeMap("varchar", "System.String"));			
                

                // Reads and writes both target the ScanName table. The stored procedures below are
                // named after it, one each for insert, update, delete, load all and load by
                // primary key.
                meta.Source = "ScanName";
				meta.Destination = "ScanName";
				
				meta.spInsert = "proc_ScanNameInsert";				
				meta.spUpdate = "proc_ScanNameUpdate";		
				meta.spDelete = "proc_ScanNameDelete";
				meta.spLoadAll = "proc_ScanNameLoadAll";
				meta.spLoadByPrimaryKey = "proc_ScanNameLoadByPrimaryKey";
				 
				this.m_providerMetadataMaps["esDefault"] = meta;
            }
            return this.m_providerMetadataMaps["esDefault"];
        }

        /// <summary>
        /// The value 0 is never used. This initialiser exists only to force
        /// RegisterDelegateesDefault to run when the type is initialised, after meta and
        /// mapDelegates have their default null values.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();

        public ScanNameMetadata()
		{

            // Columns are added with ordinals 0 to 12, in table order. The ordinal passed to each
            // esColumnMetadata should stay in step with its position in m_columns.
            m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;

			#region IdScanName
			c = new esColumnMetadata("IdScanName", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ScanNameMetadata.PropertyNames.IdScanName;
			// IdScanName is the only primary-key column and is auto-increment, so the database
			// assigns its value on insert. It is also the only non-nullable column here with no
			// CharacterMaxLength.
			c.IsInPrimaryKey = true;
		 
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			#endregion

			#region IdClient
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ScanNameMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Only the columns marked IsNullable accept null: IdClient, ScanNameAka,
			// ScanTagLimited, ScanNamePublicName and the last four boolean flags. ScanSystemName,
			// ScanOverrideName, ScanNameEnabled and ScanNameCrc are required.
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion

			#region ScanSystemName
			c = new esColumnMetadata("ScanSystemName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanSystemName;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			#endregion

			#region ScanOverrideName
			c = new esColumnMetadata("ScanOverrideName", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanOverrideName;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			#endregion

			#region ScanNameEnabled
			c = new esColumnMetadata("ScanNameEnabled", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanNameEnabled;
			m_columns.Add(c);
				
			#endregion

			#region ScanNameCrc
			c = new esColumnMetadata("ScanNameCrc", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanNameCrc;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			#endregion

			#region ScanNameAka
			c = new esColumnMetadata("ScanNameAka", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanNameAka;
			// ScanNameAka allows 750 characters and ScanTagLimited allows 1000. The other string
			// columns are capped at 50.
			c.CharacterMaxLength = 750;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion

			#region ScanTagLimited
			c = new esColumnMetadata("ScanTagLimited", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanTagLimited;
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion

			#region ScanHide3rdParties
			c = new esColumnMetadata("ScanHide3rdParties", 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanHide3rdParties;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion

			#region ScanAllowBulkActStaff
			c = new esColumnMetadata("ScanAllowBulkActStaff", 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanAllowBulkActStaff;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion

			#region ScanAllowBulkActCustomer
			c = new esColumnMetadata("ScanAllowBulkActCustomer", 10, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanAllowBulkActCustomer;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion

			#region ScanAllowBulkActAgent
			c = new esColumnMetadata("ScanAllowBulkActAgent", 11, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanAllowBulkActAgent;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion

			#region ScanNamePublicName
			c = new esColumnMetadata("ScanNamePublicName", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = ScanNameMetadata.PropertyNames.ScanNamePublicName;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion

		}

        #endregion

        static public ScanNameMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false. Only the one provider map, esDefault, is registered for this type.
		/// </summary>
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
        /// ColumnNames holds the database column names used by the query items. PropertyNames holds
        /// the entity property names given to each column's PropertyName. The two sets currently
        /// have identical values, but they serve different lookups, so a rename must change the
        /// right one.
        /// </summary>
        public class ColumnNames
        { 
            public const string IdScanName = "IdScanName";
            public const string IdClient = "IdClient";
            public const string ScanSystemName = "ScanSystemName";
            public const string ScanOverrideName = "ScanOverrideName";
            public const string ScanNameEnabled = "ScanNameEnabled";
            public const string ScanNameCrc = "ScanNameCrc";
            public const string ScanNameAka = "ScanNameAka";
            public const string ScanTagLimited = "ScanTagLimited";
            public const string ScanHide3rdParties = "ScanHide3rdParties";
            public const string ScanAllowBulkActStaff = "ScanAllowBulkActStaff";
            public const string ScanAllowBulkActCustomer = "ScanAllowBulkActCustomer";
            public const string ScanAllowBulkActAgent = "ScanAllowBulkActAgent";
            public const string ScanNamePublicName = "ScanNamePublicName";
        }
		#endregion	
		
		#region PropertyNames
        public class PropertyNames
        { 
            public const string IdScanName = "IdScanName";
            public const string IdClient = "IdClient";
            public const string ScanSystemName = "ScanSystemName";
            public const string ScanOverrideName = "ScanOverrideName";
            public const string ScanNameEnabled = "ScanNameEnabled";
            public const string ScanNameCrc = "ScanNameCrc";
            public const string ScanNameAka = "ScanNameAka";
            public const string ScanTagLimited = "ScanTagLimited";
            public const string ScanHide3rdParties = "ScanHide3rdParties";
            public const string ScanAllowBulkActStaff = "ScanAllowBulkActStaff";
            public const string ScanAllowBulkActCustomer = "ScanAllowBulkActCustomer";
            public const string ScanAllowBulkActAgent = "ScanAllowBulkActAgent";
            public const string ScanNamePublicName = "ScanNamePublicName";
        }		
		#endregion	

        public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // An unknown mapName throws KeyNotFoundException from the dictionary indexer before
            // the null check runs. Null is returned only if a null delegate was stored under that
            // name.
            MapToMeta mapDelegate = mapDelegates[mapName] as MapToMeta;
            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
        }
    }
}
