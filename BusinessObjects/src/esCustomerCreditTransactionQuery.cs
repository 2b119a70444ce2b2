/*
 * Defines the query type and the column metadata for CustomerCreditTransaction rows. The abstract
 * query starts on the SessionData.SQL1RO connection name and offers methods that recompute that
 * name for another connection kind or a forced database group. Its column properties produce
 * esQueryItem objects for where and order clauses. The metadata class describes eleven columns
 * and, through a static field initializer, builds one shared instance and registers the esDefault
 * provider map, which records SQL type names, the table name and the stored procedure names.
 * Meta() hands that shared instance to the query and to the collection.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{		
	[Serializable]
	abstract public class esCustomerCreditTransactionQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to every GetSqlConnName call here except ForceSQL1CAREWHENUSED; the
		/// collection's Load copies it from the query.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// The field initializer has run, so the group is 0 here.
		/// </summary>
		public esCustomerCreditTransactionQuery()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "CustomerCreditTransaction", "Constructor");
		}

        /// <summary>
        /// Each connection method overwrites the connection name, so the last call wins.
        /// ReadWriteDb and ReadOnlyForceDb use the group stored at call time, so ForceDataBaseGroup
        /// must come first for a group to apply to them. Calling ForceDataBaseGroup afterwards
        /// switches the name back to SQL1.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerCreditTransaction", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "CustomerCreditTransaction", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Stores the group, which the collection's Load later copies, and always selects SQL1 with
        /// it, whatever connection kind was set before.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerCreditTransaction", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Uses SQL1RO_Force like ReadOnlyForceDb, but with group 0. It leaves the stored
        /// forceDatabaseGroup unchanged, so a collection that loads this query still receives that
        /// stored group.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "CustomerCreditTransaction", "ForceSQL1CAREWHENUSED");
        }

		protected override IMetadata Meta
		{
			get
			{
				return CustomerCreditTransactionMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Counts with this query itself, so any where clause already added narrows the count.
		/// CountAll is reset afterwards so the same query can still load rows; if ExecuteScalar
		/// throws, the reset is not reached and CountAll stays true. The (int) unboxing throws
		/// InvalidCastException if the scalar is not an Int32.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime before = DateTime.UtcNow;

			esCustomerCreditTransactionQuery query = this;
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			query.es.CountAll = false;

            DateTime timerAfter = DateTime.UtcNow;
            CustomerCreditTransaction.LogDatabasePerformance(before, timerAfter, QueryTypes.RecordCount, count, query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Each property read builds a new esQueryItem bound to this query, naming the column and
		/// its type. Comparing it with a value, as the collection does with IdClient == idClient,
		/// gives a condition that Where accepts.
		/// </summary>
		public esQueryItem IdCustomerCreditTransaction
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.IdCustomerCreditTransaction, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdConsignment
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.IdConsignment, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdCustomerCreditBalance
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.IdCustomerCreditBalance, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerCreditTransactionType
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionType, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CustomerCreditTransactionStatus
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionStatus, esSystemType.Int32);
			}
		} 
		
		/// <summary>
		/// Decimal item; the provider map records the column as money.
		/// </summary>
		public esQueryItem CustomerCreditTransactionGrandTotal
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionGrandTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem CustomerCreditTransactionCreatedDate
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem IdPrice
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.IdPrice, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerCreditTransactionCreatedByIdUser
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionCreatedByIdUser, esSystemType.Int64);
			}
		} 
		
		/// <summary>
		/// String item; the metadata caps the column at 200 characters.
		/// </summary>
		public esQueryItem CustomerCreditTransactionNote
		{
			get
			{
				return new esQueryItem(this, CustomerCreditTransactionMetadata.ColumnNames.CustomerCreditTransactionNote, esSystemType.String);
			}
		}
	}

    /// <summary>
    /// Describes the table's columns to the framework and holds the one shared instance that Meta()
    /// returns.
    /// </summary>
    [Serializable]
    public class CustomerCreditTransactionMetadata : esMetadata, IMetadata
    {
        #region Protected Static Fields

        /// <summary>
        /// Set once under the lock in RegisterDelegateesDefault. The static field _esDefault is
        /// initialized before any static field is read, so Meta() always finds this filled.
        /// </summary>
        private static CustomerCreditTransactionMetadata meta;

        #endregion
        
        #region Protected Fields

        /// <summary>
        /// Maps a provider map name to the method that builds its metadata; only esDefault is
        /// registered here.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;
        
        #endregion
        

        #region Constructors
        
        /// <summary>
        /// Columns are added in ordinal order 0 to 10. Only the key column is in the primary key
        /// and auto-incremented. IdClient, IdConsignment, IdCustomerCreditBalance, IdPrice,
        /// CustomerCreditTransactionCreatedByIdUser and CustomerCreditTransactionNote are marked
        /// nullable, and the other columns keep the esColumnMetadata default.
        /// </summary>
        public CustomerCreditTransactionMetadata()
        {
            #region Data columns

            this.m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;
            
            c = new esColumnMetadata("IdCustomerCreditTransaction", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdCustomerCreditTransaction";
            c.IsInIndex = false;
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
			// Precision 19 matches the 19 digits of Int64.MaxValue (9223372036854775807); the
			// Int32 columns below use 10, the digits of 2147483647.
			c.NumericPrecision = 19;
            this.m_columns.Add(c);
                
            c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdClient";
            c.IsInIndex = false;
            c.IsInPrimaryKey = false;
            c.IsAutoIncrement = false;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			
            this.m_columns.Add(c);
				
			 
            c = new esColumnMetadata("IdConsignment", 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdConsignment";
            c.IsInIndex = false;
            c.IsInPrimaryKey = false;
            c.IsAutoIncrement = false;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			
            this.m_columns.Add(c);
				
			 
            c = new esColumnMetadata("IdCustomerCreditBalance", 3, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdCustomerCreditBalance";
            c.IsInIndex = false;
            c.IsInPrimaryKey = false;
            c.IsAutoIncrement = false;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			
            this.m_columns.Add(c);
				
			 
            c = new esColumnMetadata("CustomerCreditTransactionType", 4, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "CustomerCreditTransactionType";
            c.IsInIndex = false;
            c.IsInPrimaryKey = false;
            c.IsAutoIncrement = false;
			c.NumericPrecision = 10;
            this.m_columns.Add(c);
				
			 
            c = new esColumnMetadata("CustomerCreditTransactionStatus", 5, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "CustomerCreditTransactionStatus";
            c.IsInIndex = false;
            c.IsInPrimaryKey = false;
            c.IsAutoIncrement = false;
			c.NumericPrecision = 10;
            this.m_columns.Add(c);
				
			 
            // The provider map types this column as money, whose SQL Server precision is 19.
            c = new esColumnMetadata("CustomerCreditTransactionGrandTotal", 6, typeof(System.Decimal), esSystemType.Decimal);
            c.PropertyName = "CustomerCreditTransactionGrandTotal";
            c.IsInIndex = false;
            c.IsInPrimaryKey = false;
            c.IsAutoIncrement = false;
			c.NumericPrecision = 19;
            this.m_columns.Add(c);
				
			 
            c = new esColumnMetadata("CustomerCreditTransactionCreatedDate", 7, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "CustomerCreditTransactionCreatedDate";
            c.IsInIndex = false;
            c.IsInPrimaryKey = false;
            c.IsAutoIncrement = false;
            this.m_columns.Add(c);
				
			 
            c = new esColumnMetadata("IdPrice", 8, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdPrice";
            c.IsInIndex = false;
            c.IsInPrimaryKey = false;
            c.IsAutoIncrement = false;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			
            this.m_columns.Add(c);
				
			 
            c = new esColumnMetadata("CustomerCreditTransactionCreatedByIdUser", 9, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "CustomerCreditTransactionCreatedByIdUser";
            c.IsInIndex = false;
            c.IsInPrimaryKey = false;
            c.IsAutoIncrement = false;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			
            this.m_columns.Add(c);
				
			 
            c = new esColumnMetadata("CustomerCreditTransactionNote", 10, typeof(System.String), esSystemType.String);
            c.PropertyName = "CustomerCreditTransactionNote";
            c.IsInIndex = false;
            c.IsInPrimaryKey = false;
            c.IsAutoIncrement = false;
			// Maximum note length; the provider map types the column as varchar.
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
            this.m_columns.Add(c);

            #endregion
        }

        #endregion
    
        /// <summary>
        /// Returns the shared instance instead of building new metadata, so every caller shares one
        /// column collection.
        /// </summary>
        static public CustomerCreditTransactionMetadata Meta()
        {
            return meta;
        }
        
        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        /// <summary>
        /// Returns false; GetProviderMetadata serves only the registered esDefault map.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return false; }
        }

        public esColumnMetadataCollection Columns
        {
            get { return base.m_columns; }
        }

        #region ColumnNames
        /// <summary>
        /// Database column names; each one equals its entry in PropertyNames below.
        /// </summary>
        public class ColumnNames
        { 
            public const string IdCustomerCreditTransaction = "IdCustomerCreditTransaction";
            public const string IdClient = "IdClient";
            public const string IdConsignment = "IdConsignment";
            public const string IdCustomerCreditBalance = "IdCustomerCreditBalance";
            public const string CustomerCreditTransactionType = "CustomerCreditTransactionType";
            public const string CustomerCreditTransactionStatus = "CustomerCreditTransactionStatus";
            public const string CustomerCreditTransactionGrandTotal = "CustomerCreditTransactionGrandTotal";
            public const string CustomerCreditTransactionCreatedDate = "CustomerCreditTransactionCreatedDate";
            public const string IdPrice = "IdPrice";
            public const string CustomerCreditTransactionCreatedByIdUser = "CustomerCreditTransactionCreatedByIdUser";
            public const string CustomerCreditTransactionNote = "CustomerCreditTransactionNote";
        }
        #endregion
    
        #region PropertyNames
        public class PropertyNames
        { 
            public const string IdCustomerCreditTransaction = "IdCustomerCreditTransaction";
            public const string IdClient = "IdClient";
            public const string IdConsignment = "IdConsignment";
            public const string IdCustomerCreditBalance = "IdCustomerCreditBalance";
            public const string CustomerCreditTransactionType = "CustomerCreditTransactionType";
            public const string CustomerCreditTransactionStatus = "CustomerCreditTransactionStatus";
            public const string CustomerCreditTransactionGrandTotal = "CustomerCreditTransactionGrandTotal";
            public const string CustomerCreditTransactionCreatedDate = "CustomerCreditTransactionCreatedDate";
            public const string IdPrice = "IdPrice";
            public const string CustomerCreditTransactionCreatedByIdUser = "CustomerCreditTransactionCreatedByIdUser";
            public const string CustomerCreditTransactionNote = "CustomerCreditTransactionNote";
        }
        #endregion
        
        #region ColumnDataTypes
        /// <summary>
        /// CLR type name of each column, as the change log records it.
        /// </summary>
        public class ColumnDataTypes
        { 
            public const string IdCustomerCreditTransaction = "System.Int64";
            public const string IdClient = "System.Int64";
            public const string IdConsignment = "System.Int64";
            public const string IdCustomerCreditBalance = "System.Int64";
            public const string CustomerCreditTransactionType = "System.Int32";
            public const string CustomerCreditTransactionStatus = "System.Int32";
            public const string CustomerCreditTransactionGrandTotal = "System.Decimal";
            public const string CustomerCreditTransactionCreatedDate = "System.DateTime";
            public const string IdPrice = "System.Int64";
            public const string CustomerCreditTransactionCreatedByIdUser = "System.Int64";
            public const string CustomerCreditTransactionNote = "System.String";
        }
        #endregion
        
        #region MultiProviderVariables

        /// <summary>
        /// The public field and the property expose the same list instance, so additions made
        /// through either are seen by both; nothing in this class adds to it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();		
		
		public List<string> MergeFieldList
        {
			get
			{
				return mergeFieldList;
			}
        }		
	
		#endregion
	
        #region GetProviderMetadata

        /// <summary>
        /// The indexer throws KeyNotFoundException for a name that was never registered, so the
        /// null branch returns null only when a null delegate was stored under that name.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        /// <summary>
        /// Runs from the initializer of _esDefault, once per application domain. The lock and the
        /// null checks guard creation of the dictionary and of the shared instance. A second run
        /// would throw on Add, since Dictionary.Add throws ArgumentException for a key already
        /// present.
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(CustomerCreditTransactionMetadata))
            {
                if (CustomerCreditTransactionMetadata.mapDelegates == null)
                {
                    CustomerCreditTransactionMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (CustomerCreditTransactionMetadata.meta == null)
				{
					CustomerCreditTransactionMetadata.meta = new CustomerCreditTransactionMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calls the map once now, so the esDefault provider metadata is built and cached
                // before any lookup.
                mapMethod("esDefault");
            }
            return 0;
        }

		/// <summary>
		/// Builds the provider metadata on the first call and caches it in m_providerMetadataMaps
		/// under esDefault; later calls return the cached object. The presence check uses mapName
		/// while the store uses the literal esDefault, and the two agree for the only registered
		/// name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
        {
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			 	// Each entry pairs a column with its SQL type name and its CLR type, matching
			 	// ColumnDataTypes.
			 	meta.AddTypeMap("IdCustomerCreditTransaction", new esTypeMap("bigint", "System.Int64"));			
			 	meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
			 	meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));			
			 	meta.AddTypeMap("IdCustomerCreditBalance", new esTypeMap("bigint", "System.Int64"));			
			 	meta.AddTypeMap("CustomerCreditTransactionType", new esTypeMap("int", "System.Int32"));			
			 	meta.AddTypeMap("CustomerCreditTransactionStatus", new esTypeMap("int", "System.Int32"));			
			 	meta.AddTypeMap("CustomerCreditTransactionGrandTotal", new esTypeMap("money", "System.Decimal"));			
			 	meta.AddTypeMap("CustomerCreditTransactionCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
			 	meta.AddTypeMap("IdPrice", new esTypeMap("bigint", "System.Int64"));			
			 	meta.AddTypeMap("CustomerCreditTransactionCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));			
			 	meta.AddTypeMap("CustomerCreditTransactionNote", new esTypeMap("varchar", "System.String"));			
			


                // Table read from and written to.
                meta.Source = "CustomerCreditTransaction";
                meta.Destination = "CustomerCreditTransaction";
                
                // Procedure names recorded for stored-procedure access.
                meta.spInsert = "proc_CustomerCreditTransactionInsert";                
                meta.spUpdate = "proc_CustomerCreditTransactionUpdate";        
                meta.spDelete = "proc_CustomerCreditTransactionDelete";
                meta.spLoadAll = "proc_CustomerCreditTransactionLoadAll";
                meta.spLoadByPrimaryKey = "proc_CustomerCreditTransactionLoadByPrimaryKey";
              
              this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }


         /// <summary>
         /// This field's initializer triggers the registration when the type is initialized.
         /// </summary>
         private static int _esDefault = RegisterDelegateesDefault();
        #endregion
        
    }
}
