/*
 * Maps one row of the DortanixInvoiceDetailAuditModule table onto an EntitySpaces esEntity with a
 * non-null Int64 key and four nullable Int64 columns. The connection name comes from
 * DataAccess.SessionData for the stored database group, so ForceDataBaseGroup has to run before a
 * load for that group to take effect. LoadByPrimaryKey picks either a dynamic query or the stored
 * procedure by access type. Dynamic loads and the Query property hand the work to a
 * DortanixInvoiceDetailAuditModuleQuery, which InitQuery wires to this entity's OnQueryLoaded.
 * SetProperty sends string values through the nested esStrings view, which parses them to Int64,
 * and sends typed values straight to the properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'DortanixInvoiceDetailAuditModule' table.
    /// </summary>

    [Serializable]
    public abstract class esDortanixInvoiceDetailAuditModule : EntitySpaces.Core.esEntity
    {
        /// <summary>
        /// Database group passed to SessionData when the connection name is chosen, and passed to
        /// each dynamic key query; it stays zero until ForceDataBaseGroup sets it.
        /// </summary>
        internal int forceDatabaseGroup;
        /// <summary>
        /// Query last handed to Load or built lazily by Query; Load replaces it, so Query then
        /// returns the caller's query.
        /// </summary>
        private DortanixInvoiceDetailAuditModuleQuery query;
        /// <summary>
        /// Marked NonSerialized, so after deserialization the string view is null and str rebuilds
        /// it on the next access.
        /// </summary>
        [NonSerialized]
        private esStrings esstrings;

        #region Constructor
        public esDortanixInvoiceDetailAuditModule()
        {
            // This runs before any ForceDataBaseGroup call can set the field, so the name is
            // always resolved for group zero here; the trailing arguments pass the table name and
            // the calling member's name.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetailAuditModule", "Constructor");
        }
        #endregion

        #region ForceDataBaseGroup
        /// <summary>
        /// Stores the group and resolves the connection name again, because the constructor
        /// resolved it for group zero; LoadByPrimaryKeyDynamic later passes the stored group on to
        /// its query.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetailAuditModule", "ForceDataBaseGroup");
        }
        #endregion

        #region GetColumn
        /// <summary>
        /// Get Column using table column alias.  Or GetProperty using 
        /// model property alias.
        /// Used for Columns with user defined table Alias or extra properties
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public object GetColumn(string columnName)
        {
            // The base value and the column name both go to GlobalMetadata.GetColumnCheck, and its
            // result is returned unchanged.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }
        #endregion

        #region LoadByPrimaryKey
        /// <summary>
        /// Loads an entity by primary key
        /// </summary>
        public virtual bool LoadByPrimaryKey(System.Int64 idDortanixInvoiceDetailAuditModule) 
        {
            // Chooses the path from this entity's connection SqlAccessType; any value other than
            // DynamicSQL takes the stored procedure.
            if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
                return LoadByPrimaryKeyDynamic(idDortanixInvoiceDetailAuditModule);
            else
                return LoadByPrimaryKeyStoredProcedure(idDortanixInvoiceDetailAuditModule);
        }

        /// <summary>
        /// Loads an entity by primary key using a specified esSqlAccessType
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idDortanixInvoiceDetailAuditModule) 
        {
            // Same choice, but the caller's access type overrides the connection setting.
            if(sqlAccessType == esSqlAccessType.DynamicSQL) 
                return LoadByPrimaryKeyDynamic(idDortanixInvoiceDetailAuditModule);
            else
                return LoadByPrimaryKeyStoredProcedure(idDortanixInvoiceDetailAuditModule);
        }

        #region esSqlAccessType.DynamicSQL

        private bool LoadByPrimaryKeyDynamic(System.Int64 idDortanixInvoiceDetailAuditModule)
        {
            // A fresh query is built here, so filters or paging on the cached Query never reach a
            // key lookup.
            DortanixInvoiceDetailAuditModuleQuery query = new DortanixInvoiceDetailAuditModuleQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();

            // Copies the query's resolved connection name onto the entity, so the entity carries
            // the same name as the query that loaded it.
            this.es.Connection.Name = query.es2.Connection.Name; ;

            // The filter is on the key alone; the result is whatever the base Load reports for
            // this query.
            query.Where(query.IdDortanixInvoiceDetailAuditModule == idDortanixInvoiceDetailAuditModule);

            return this.Load(query);
        }
        
        #endregion
        
        #region esSqlAccessType.StoredProcedure
        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDortanixInvoiceDetailAuditModule)
        {
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
            // The parameter name must match the stored procedure's parameter. This path neither
            // forces the group nor changes the connection name, so it relies on the name set by
            // the constructor or by ForceDataBaseGroup.
            parms.Add("IdDortanixInvoiceDetailAuditModule", idDortanixInvoiceDetailAuditModule);

            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        #endregion
        #endregion

        #region SetProperties
        /// <summary>
        /// The foreach casts each key to string, so a non-string key throws InvalidCastException.
        /// Pairs are applied in enumeration order, and an unknown name stops the loop with
        /// SetProperty's exception, leaving the earlier pairs applied.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys) 
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Resolves the name first against model properties, then against raw columns through
        /// SetColumn, and throws for anything else.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and strings go through the str view. For example, IdUser with "42" stores
                // 42, and with "" or null stores null. The key ignores empty or null input and
                // keeps its value. A non-numeric string makes Convert.ToInt64 throw
                // FormatException.
                if (value == null || value is string)
                {
                    switch (name)
                    {
                        case "IdDortanixInvoiceDetailAuditModule":
                            this.str.IdDortanixInvoiceDetailAuditModule = (string)value;
                            break;
                        case "IdDortanixInvoiceDetail":
                            this.str.IdDortanixInvoiceDetail = (string)value;
                            break;
                        case "IdUser":
                            this.str.IdUser = (string)value;
                            break;
                        case "IdClient":
                            this.str.IdClient = (string)value;
                            break;
                        case "IdCustomerInstalledPackageLogin":
                            this.str.IdCustomerInstalledPackageLogin = (string)value;
                            break;
                    }
                }
                else
                {
                    // A value is assigned only when its runtime type is exactly System.Int64, so a
                    // boxed int such as 5 leaves the column unchanged; OnPropertyChanged is raised
                    // either way.
                    switch (name)
                    {
                        case "IdDortanixInvoiceDetailAuditModule":
                            if (value == null || value.GetType().ToString() == "System.Int64")
                                this.IdDortanixInvoiceDetailAuditModule = (System.Int64)value;
                            this.OnPropertyChanged("IdDortanixInvoiceDetailAuditModule");
                            break;
                        case "IdDortanixInvoiceDetail":
                            if (value == null || value.GetType().ToString() == "System.Int64")
                                this.IdDortanixInvoiceDetail = (System.Int64?)value;
                            this.OnPropertyChanged("IdDortanixInvoiceDetail");
                            break;
                        case "IdUser":
                            if (value == null || value.GetType().ToString() == "System.Int64")
                                this.IdUser = (System.Int64?)value;
                            this.OnPropertyChanged("IdUser");
                            break;
                        case "IdClient":
                            if (value == null || value.GetType().ToString() == "System.Int64")
                                this.IdClient = (System.Int64?)value;
                            this.OnPropertyChanged("IdClient");
                            break;
                        case "IdCustomerInstalledPackageLogin":
                            if (value == null || value.GetType().ToString() == "System.Int64")
                                this.IdCustomerInstalledPackageLogin = (System.Int64?)value;
                            this.OnPropertyChanged("IdCustomerInstalledPackageLogin");
                            break;
                    }
                }
            }
            else if (this.ContainsColumn(name))
            {
                // A name that is not a model property but is a column of this entity is written
                // raw by SetColumn, with no type check.
                this.SetColumn(name, value);
            }
            else
            {
                // Any other name is an error rather than being ignored, so a misspelled name
                // surfaces at once.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }
        #endregion

        #region esStrings

        /// <summary>
        /// String view of the columns, created on first access and then cached.
        /// </summary>
        [Browsable(false)]
        public esStrings str
        {
            get
            {
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }
                return esstrings;
            }
        }


        #region Nested esStrings Class
        /// <summary>
        /// Wraps the owning entity and converts each Int64 column to and from text; it holds no
        /// values of its own, so every read reflects the entity's current state.
        /// </summary>
        [Serializable]
        public sealed class esStrings
        {
            public esStrings(esDortanixInvoiceDetailAuditModule entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Null reads as an empty string, and the setter ignores null or empty input, so text
            /// can never clear the non-null key.
            /// </summary>
            public System.String IdDortanixInvoiceDetailAuditModule
            {
                get
                {
                    System.Int64? data = entity.IdDortanixInvoiceDetailAuditModule;
                    return data == null ? System.String.Empty : Convert.ToString(data);
                }

                set
                {
                    if(value != null && value.Length > 0)
                        entity.IdDortanixInvoiceDetailAuditModule = Convert.ToInt64(value);
                }
            }
            
            public System.String IdDortanixInvoiceDetail
            {
                get
                {
                    System.Int64? data = entity.IdDortanixInvoiceDetail;
                    return data == null ? System.String.Empty : Convert.ToString(data);
                }

                set
                {
				    // Null or empty text clears the column to null; any other text is parsed by
				    // Convert.ToInt64, which throws FormatException or OverflowException on bad
				    // input. The nullable columns below follow the same rule.
				    if(value == null || value.Length == 0) 
						entity.IdDortanixInvoiceDetail = null;
					else
						entity.IdDortanixInvoiceDetail = Convert.ToInt64(value);
                }
            }
            
            public System.String IdUser
            {
                get
                {
                    System.Int64? data = entity.IdUser;
                    return data == null ? System.String.Empty : Convert.ToString(data);
                }

                set
                {
				    if(value == null || value.Length == 0) 
						entity.IdUser = null;
					else
						entity.IdUser = Convert.ToInt64(value);
                }
            }
            
            public System.String IdClient
            {
                get
                {
                    System.Int64? data = entity.IdClient;
                    return data == null ? System.String.Empty : Convert.ToString(data);
                }

                set
                {
				    if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
                }
            }
            
            public System.String IdCustomerInstalledPackageLogin
            {
                get
                {
                    System.Int64? data = entity.IdCustomerInstalledPackageLogin;
                    return data == null ? System.String.Empty : Convert.ToString(data);
                }

                set
                {
				    if(value == null || value.Length == 0) 
						entity.IdCustomerInstalledPackageLogin = null;
					else
						entity.IdCustomerInstalledPackageLogin = Convert.ToInt64(value);
                }
            }
            

            private esDortanixInvoiceDetailAuditModule entity;
        }
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Every metadata lookup in this class, including FindByPropertyName in SetProperty and
        /// GetColumnLength, goes through this.
        /// </summary>
        protected override EntitySpaces.Interfaces.IMetadata Meta
        {
            get
            {
                return DortanixInvoiceDetailAuditModuleMetadata.Meta();
            }
        }	
        
        public virtual System.Int64 IdDortanixInvoiceDetailAuditModule
        {
            get
            {
                // The base getter returns a nullable value, and the cast throws
                // InvalidOperationException when the key column holds null.
                System.Int64? data = base.GetSystemInt64("IdDortanixInvoiceDetailAuditModule");
                return (System.Int64)data;
            }
            
            set 
			{ 
				// OnPropertyChanged is raised only when SetSystemInt64 returns true; the nullable
				// columns below follow the same rule.
				if(base.SetSystemInt64("IdDortanixInvoiceDetailAuditModule", value))
    				OnPropertyChanged("IdDortanixInvoiceDetailAuditModule");
            }
        }		
        
        public virtual System.Int64? IdDortanixInvoiceDetail
        {
            get
            {
                return base.GetSystemInt64("IdDortanixInvoiceDetail");
            }
            
            set 
			{ 
				if(base.SetSystemInt64("IdDortanixInvoiceDetail", value))
    				OnPropertyChanged("IdDortanixInvoiceDetail");
            }
        }		
        
        public virtual System.Int64? IdUser
        {
            get
            {
                return base.GetSystemInt64("IdUser");
            }
            
            set 
			{ 
				if(base.SetSystemInt64("IdUser", value))
    				OnPropertyChanged("IdUser");
            }
        }		
        
        public virtual System.Int64? IdClient
        {
            get
            {
                return base.GetSystemInt64("IdClient");
            }
            
            set 
			{ 
				if(base.SetSystemInt64("IdClient", value))
    				OnPropertyChanged("IdClient");
            }
        }		
        
        public virtual System.Int64? IdCustomerInstalledPackageLogin
        {
            get
            {
                return base.GetSystemInt64("IdCustomerInstalledPackageLogin");
            }
            
            set 
			{ 
				if(base.SetSystemInt64("IdCustomerInstalledPackageLogin", value))
    				OnPropertyChanged("IdCustomerInstalledPackageLogin");
            }
        }		
        
        /// <summary>
        /// Built on first use, with this entity's connection name set before InitQuery runs;
        /// InitQuery supplies a connection only if the query still lacks one.
        /// </summary>
        public DortanixInvoiceDetailAuditModuleQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new DortanixInvoiceDetailAuditModuleQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(query);
                }
                return this.query;
            }
        }
        #endregion		

        #region Methods

        #region Query Logic

        /// <summary>
        /// Adopts the caller's query as the cached Query, wires it to this entity, loads it, and
        /// logs the elapsed UTC time with a row count of 1 and the query's last SQL.
        /// </summary>
        public bool Load(DortanixInvoiceDetailAuditModuleQuery query)
        {
            DateTime timingStart = DateTime.UtcNow;

			this.query = query;
			this.InitQuery(this.query);
			// Query now returns the caller's query, so this loads that query rather than a lazily
			// built one.
			bool retVal = Query.Load();

            DateTime timingStop = DateTime.UtcNow;
            DortanixInvoiceDetailAuditModule.LogDatabasePerformance(timingStart, timingStop,DataAccess.QueryTypes.Load, 1 ,Query.es.LastQuery);

            return retVal;
        }

        protected void InitQuery(DortanixInvoiceDetailAuditModuleQuery query)
        {
            // Loaded rows come back into this entity through OnQueryLoaded.
            query.OnLoadDelegate = this.OnQueryLoaded;

            // A query that already has a connection keeps it; only one without a connection takes
            // this entity's.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
        }

        public int GetColumnLength(string columnName)
        {
            esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
            if (column != null)
            {
                // Returns the metadata's CharacterMaxLength, cast to int, for a known property
                // name.
                return (int)column.CharacterMaxLength;
            }
            // An unknown property name yields 0 instead of an exception.
            return 0;
        }
        #endregion
        #endregion
    }
}
