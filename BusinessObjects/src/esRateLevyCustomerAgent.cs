/*
 * Base class for a single row of the RateLevyCustomerAgent table, built on EntitySpaces.
 * Construction picks a connection name from SessionData, and ForceDataBaseGroup picks it again for
 * a given database group. A row is loaded by primary key through either a dynamic query or a
 * stored procedure. Typed properties read and write columns through the base Get/Set helpers and
 * raise change notifications, while the nested esStrings class gives text views that parse into
 * those same properties. SetProperty sends a value by name to either the string path or the typed
 * path, and Load times each query and hands the result to
 * RateLevyCustomerAgent.LogDatabasePerformance.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections;
using System.Data;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateLevyCustomerAgent' table
	/// </summary>
    
	[Serializable]
	abstract public class esRateLevyCustomerAgent : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It is 0 until ForceDataBaseGroup sets it, and
		/// LoadByPrimaryKeyDynamic copies it onto its query.
		/// </summary>
		internal int forceDatabaseGroup;
		public esRateLevyCustomerAgent()
		{
            // The field has not been set yet when this runs, so the group passed here is always 0.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateLevyCustomerAgent", "Constructor");
		}
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The connection name is chosen again for the new group, so only loads and saves made
            // after this call use it.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateLevyCustomerAgent", "ForceDataBaseGroup");
        }

        public object GetColumn(string columnName)
        {
            // Returns whatever GlobalMetadata.GetColumnCheck gives back for the raw base value and
            // the column name.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }

		#region LoadByPrimaryKey
		
		/// <summary>
		/// The path is chosen by the connection's SqlAccessType: DynamicSQL builds a query, and any
		/// other type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idRateLevyCustomerAgent)
        {
		    if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
		    {
		        return LoadByPrimaryKeyDynamic(idRateLevyCustomerAgent);
		    }
		    else
		    {
		        return LoadByPrimaryKeyStoredProcedure(idRateLevyCustomerAgent);
		    }
		}

        /// <summary>
        /// The caller chooses the access path, whatever the connection is set to.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRateLevyCustomerAgent)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByPrimaryKeyDynamic(idRateLevyCustomerAgent);
            }
            else
            {
                return LoadByPrimaryKeyStoredProcedure(idRateLevyCustomerAgent);
            }
        }

		private bool LoadByPrimaryKeyDynamic(System.Int64 idRateLevyCustomerAgent)
		{
			RateLevyCustomerAgentQuery query = new RateLevyCustomerAgentQuery ();
            // Sets the query's database group to match this entity before its connection name is
            // read.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();			
			// The entity takes the query's connection name, so later work on this row goes through
			// the connection the load used.
			this.es.Connection.Name = query.es2.Connection.Name;
				
			query.Where(query.IdRateLevyCustomerAgent.Equal(idRateLevyCustomerAgent));			
			// Goes through this class's Load, so the query is stored in the entity and the timing
			// is logged.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRateLevyCustomerAgent)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRateLevyCustomerAgent",idRateLevyCustomerAgent);
	
			// Passes one parameter, IdRateLevyCustomerAgent, to the procedure named by
			// es.spLoadByPrimaryKey. This calls base.Load, so no query is stored here and no
			// timing is logged.
			return base.Load(esQueryType.StoredProcedure , this.es.spLoadByPrimaryKey, parms);  
		}
		#endregion
		
		#region SetProperties
        /// <summary>
        /// Useful for writing code that can automatically populate any 
        /// instance of this class from a live dictionary. 
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            // Each key is cast to string as it is read, so a key that is not a string throws
            // InvalidCastException. Each value then goes through SetProperty, in the order the
            // dictionary lists its keys.
            foreach (string key in values.Keys)
            {
                SetProperty(key, values[key]);
            }
        }
		public override void SetProperty(string name, object value)
        {
            // Names are matched against the metadata's property names. A name not found there
            // falls through to the plain column lookup below.
            if (Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and text values are parsed by the esStrings setters. For example, "25" sent
                // to CustomerAgentLimit becomes 25 through Convert.ToInt32. For the nullable
                // columns a null value stores null. For IdRateLevyCustomerAgent,
                // RateLevyCustomerAgentStatus, RateLevyCustomerAgentCreatedDate and
                // CustomerAgentLimit it leaves the value as it was.
                if (value == null || value is System.String)
                {
                    switch(name)
                    {
                        case "IdRateLevyCustomerAgent":
                            this.str.IdRateLevyCustomerAgent = (string)value;
                        break;
                        case "IdRateLevy":
                            this.str.IdRateLevy = (string)value;
                        break;
                        case "RateLevyCustomerAgentStatus":
                            this.str.RateLevyCustomerAgentStatus = (string)value;
                        break;
                        case "RateLevyCustomerAgentCreatedDate":
                            this.str.RateLevyCustomerAgentCreatedDate = (string)value;
                        break;
                        case "RateLevyCustomerAgentCreatedIdUser":
                            this.str.RateLevyCustomerAgentCreatedIdUser = (string)value;
                        break;
                        case "CustomerAgentIdClient":
                            this.str.CustomerAgentIdClient = (string)value;
                        break;
                        case "CustomerAgentLimit":
                            this.str.CustomerAgentLimit = (string)value;
                        break;
                        case "IdClient":
                            this.str.IdClient = (string)value;
                        break;
                    }
                }
                else
                {
                    // Typed values are assigned through the typed property when their CLR type
                    // matches the column's type. OnPropertyChanged is raised in every case listed.
                    switch(name)
                    {
                        case "IdRateLevyCustomerAgent":
                            if(value == null || value is System.Int64)
                                this.IdRateLevyCustomerAgent = (System.Int64)value;
                            OnPropertyChanged("IdRateLevyCustomerAgent");
                        break;
                        case "IdRateLevy":
                            if(value == null || value is System.Int64)
                                this.IdRateLevy = (System.Int64?)value;
                            OnPropertyChanged("IdRateLevy");
                        break;
                        case "RateLevyCustomerAgentStatus":
                            if(value == null || value is System.Int32)
                                this.RateLevyCustomerAgentStatus = (System.Int32)value;
                            OnPropertyChanged("RateLevyCustomerAgentStatus");
                        break;
                        case "RateLevyCustomerAgentCreatedDate":
                            if(value == null || value is System.DateTime)
                                this.RateLevyCustomerAgentCreatedDate = (System.DateTime)value;
                            OnPropertyChanged("RateLevyCustomerAgentCreatedDate");
                        break;
                        case "RateLevyCustomerAgentCreatedIdUser":
                            if(value == null || value is System.Int64)
                                this.RateLevyCustomerAgentCreatedIdUser = (System.Int64?)value;
                            OnPropertyChanged("RateLevyCustomerAgentCreatedIdUser");
                        break;
                        case "CustomerAgentIdClient":
                            if(value == null || value is System.Int64)
                                this.CustomerAgentIdClient = (System.Int64?)value;
                            OnPropertyChanged("CustomerAgentIdClient");
                        break;
                        case "CustomerAgentLimit":
                            if(value == null || value is System.Int32)
                                this.CustomerAgentLimit = (System.Int32)value;
                            OnPropertyChanged("CustomerAgentLimit");
                        break;
                        case "IdClient":
                            if(value == null || value is System.Int64)
                                this.IdClient = (System.Int64?)value;
                            OnPropertyChanged("IdClient");
                        break;
                    }
                }
            }
            else
            {
                // Handles a name the metadata lacks but the underlying row holds as a column. Any
                // other name throws an Exception that includes the name.
                if (base.ContainsColumn(name))
                    base.SetColumn(name, value);
                else
                    throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }			
		#endregion
		
		#region Properties	
	
			
		/// <summary>
		/// Maps to RateLevyCustomerAgent.IdRateLevyCustomerAgent
		/// </summary>
		virtual public System.Int64 IdRateLevyCustomerAgent
		{
			get
			{
				// The stored value is read as a nullable and unwrapped with Value. Reading it
				// while the column holds no value throws InvalidOperationException.
				return base.GetSystemInt64("IdRateLevyCustomerAgent").Value;
			}
			
			set
			{
				// The change notification is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdRateLevyCustomerAgent", value))
					this.OnPropertyChanged("IdRateLevyCustomerAgent");
			}
		}		
		
		/// <summary>
		/// Maps to RateLevyCustomerAgent.IdRateLevy
		/// </summary>
		virtual public System.Int64? IdRateLevy
		{
			get
			{
				// The nullable value is returned as it is, so a database null reads as null.
				return base.GetSystemInt64("IdRateLevy");
			}
			
			set
			{
				if(base.SetSystemInt64("IdRateLevy", value))
					this.OnPropertyChanged("IdRateLevy");
			}
		}		
		
		/// <summary>
		/// Maps to RateLevyCustomerAgent.RateLevyCustomerAgentStatus
		/// </summary>
		virtual public System.Int32 RateLevyCustomerAgentStatus
		{
			get
			{
				// Unwrapped with Value like the key, so reading an empty status throws.
				return base.GetSystemInt32("RateLevyCustomerAgentStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("RateLevyCustomerAgentStatus", value))
					this.OnPropertyChanged("RateLevyCustomerAgentStatus");
			}
		}		
		
		/// <summary>
		/// Maps to RateLevyCustomerAgent.RateLevyCustomerAgentCreatedDate
		/// </summary>
		virtual public System.DateTime RateLevyCustomerAgentCreatedDate
		{
			get
			{
				// SqlDateTime.MinValue read back from storage is shown as DateTime.MinValue, which
				// undoes the clamp in the setter.
				System.DateTime data = base.GetSystemDateTime("RateLevyCustomerAgentCreatedDate").Value;
				if(data == SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
			    // Dates earlier than SqlDateTime.MinValue are raised to it before storing. For
			    // example, DateTime.MinValue is stored as SqlDateTime.MinValue and reads back as
			    // DateTime.MinValue.
			    if(value < SqlDateTime.MinValue.Value)
			        value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("RateLevyCustomerAgentCreatedDate", value))
					this.OnPropertyChanged("RateLevyCustomerAgentCreatedDate");
			}
		}		
		
		/// <summary>
		/// Maps to RateLevyCustomerAgent.RateLevyCustomerAgentCreatedIdUser
		/// </summary>
		virtual public System.Int64? RateLevyCustomerAgentCreatedIdUser
		{
			get
			{
				// Nullable passthrough, so a row with no value in this column returns null.
				return base.GetSystemInt64("RateLevyCustomerAgentCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("RateLevyCustomerAgentCreatedIdUser", value))
					this.OnPropertyChanged("RateLevyCustomerAgentCreatedIdUser");
			}
		}		
		
		/// <summary>
		/// Maps to RateLevyCustomerAgent.CustomerAgentIdClient
		/// </summary>
		virtual public System.Int64? CustomerAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("CustomerAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerAgentIdClient", value))
					this.OnPropertyChanged("CustomerAgentIdClient");
			}
		}		
		
		/// <summary>
		/// Maps to RateLevyCustomerAgent.CustomerAgentLimit
		/// </summary>
		virtual public System.Int32 CustomerAgentLimit
		{
			get
			{
				// Unwrapped with Value, so an empty limit throws on read.
				return base.GetSystemInt32("CustomerAgentLimit").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("CustomerAgentLimit", value))
					this.OnPropertyChanged("CustomerAgentLimit");
			}
		}		
		
		/// <summary>
		/// Maps to RateLevyCustomerAgent.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Nullable passthrough for the client id, and the collection filters on this same
				// column.
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}		
		
		#endregion
		
		#region String Properties
		/// <summary>
        /// Use this object to get or set the string value of any property that 
        /// is not a string type already. This object also can be used to set
        /// the value of any property from a string, even if the target property
        /// is not a string. 
        ///
        ///<code>
        /// For example, a boolean property called 'Active' could
        /// be set like this:  entity.str.Active = "True";
        ///</code>
        /// </summary>
        [BrowsableAttribute( false )]
        public esStrings str
        {
            get
            {
                // Created on first use. The field is NonSerialized, so after deserialization it is
                // null and gets rebuilt here.
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }
                return esstrings;

            }
        }	
        #endregion
		

		protected override IMetadata Meta
        {
            get 
            { 
                // Column metadata used by SetProperty to match names and by GetColumnLength to
                // read sizes.
                return RateLevyCustomerAgentMetadata.Meta();
            }
        }	
		

		///<summary>
        /// Gets the RateLevyCustomerAgentQuery used by this entity, creating it
        /// on first use with this entity's connection name.
        ///</summary>
        public RateLevyCustomerAgentQuery Query
        {
            get
            {
                // Created on first use with the connection name the entity has at that moment. A
                // later ForceDataBaseGroup call does not rename a query that already exists.
                if (this.query == null)
                {
                    this.query = new RateLevyCustomerAgentQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
	                this.InitQuery(this.query);
			    }
                
                return this.query;
            }    
        }
        
        /// <summary>
        /// Loads this entity through the given query and logs the query's duration.
        /// </summary>
        /// <param name="query"></param>	
        public bool Load(RateLevyCustomerAgentQuery query)
        {
			DateTime dtBefore = DateTime.UtcNow;
			// The caller's query replaces any stored one, so later reads of Query return it.
			this.query    = query;
            this.InitQuery(this.query);
            bool retVal =   this.Query.Load();
			DateTime dtAfter = DateTime.UtcNow;
			// The row count passed to the log is always 1, whether or not a row was found. The SQL
			// text is the query's LastQuery.
			RateLevyCustomerAgent.LogDatabasePerformance(dtBefore, dtAfter, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
        }

        #region Private Methods
        protected void InitQuery(RateLevyCustomerAgentQuery query)
        {
            // Loaded data reaches this entity through OnQueryLoaded.
            query.OnLoadDelegate = OnQueryLoaded;

			// A query that already has its own connection keeps it. Only a query without one takes
			// the entity's connection.
			if (!query.es2.HasConnection)
			{	
				query.es2.Connection = es.Connection;
			}
        }
        #endregion
        public int GetColumnLength(string columnName)
        {
            // Looks up by property name, the same way SetProperty does.
            esColumnMetadata metaColumn = Meta.Columns.FindByPropertyName(columnName);

            if (null != metaColumn)
            {
                // The metadata's CharacterMaxLength is cast to int.
                return (int)metaColumn.CharacterMaxLength;
            }

            // A name that no column matches gives 0.
            return 0;
        }
		
		#region esStrings
		/// <summary>
		/// This class is used to expose the string values that are exposed
        /// by the esStrings object.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region Constructor
			/// <summary>
			/// Holds the entity whose typed properties every string member reads and writes.
			/// </summary>
			public esStrings(esRateLevyCustomerAgent entity)
			{
				this.entity = entity;
			}
			#endregion
			
				
			#region IdRateLevyCustomerAgent
			
			/// <summary>
			/// Gets or sets the value of IdRateLevyCustomerAgent as a string.
			/// An empty value leaves the property unchanged.
			/// </summary>
			public System.String IdRateLevyCustomerAgent
			{
				get
				{
					// The non-nullable Int64 is widened to a nullable, so it is never null here
					// and the empty-string branch never runs.
					System.Int64? data = entity.IdRateLevyCustomerAgent;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged. Any other text must parse as
					// Int64, or Convert throws FormatException or OverflowException.
					if(value != null && value.Length > 0)
						this.entity.IdRateLevyCustomerAgent = System.Convert.ToInt64(value);
				}
			}			
							
			#endregion
			

			#region IdRateLevy
			
			/// <summary>
			/// Gets or sets the value of IdRateLevy as a string.
			/// An empty value sets the property to null.
			/// </summary>
			public System.String IdRateLevy
			{
				get
				{
					System.Int64? data = entity.IdRateLevy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column to null instead of leaving it unchanged.
					if(value == null || value.Length == 0)
						this.entity.IdRateLevy = null;
					else
						this.entity.IdRateLevy = System.Convert.ToInt64(value);
				}
			}			
							
			#endregion
			

			#region RateLevyCustomerAgentStatus
			
			/// <summary>
			/// Gets or sets the value of RateLevyCustomerAgentStatus as a string.
			/// An empty value leaves the property unchanged.
			/// </summary>
			public System.String RateLevyCustomerAgentStatus
			{
				get
				{
					// The status is widened the same way, so 3 reads back as "3".
					System.Int32? data = entity.RateLevyCustomerAgentStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Text beyond Int32's range, such as "3000000000", throws OverflowException
					// from Convert.ToInt32.
					if(value != null && value.Length > 0)
						this.entity.RateLevyCustomerAgentStatus = System.Convert.ToInt32(value);
				}
			}			
							
			#endregion
			

			#region RateLevyCustomerAgentCreatedDate
			
			/// <summary>
			/// Gets or sets the value of RateLevyCustomerAgentCreatedDate as a string.
			/// An empty value leaves the property unchanged.
			/// </summary>
			public System.String RateLevyCustomerAgentCreatedDate
			{
				get
				{
					// Formatted with Convert.ToString, which uses the current culture's date
					// format.
					System.DateTime? data = entity.RateLevyCustomerAgentCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed with Convert.ToDateTime under the current culture. The entity's
					// setter then clamps dates earlier than SqlDateTime.MinValue.
					if(value != null && value.Length > 0)
						this.entity.RateLevyCustomerAgentCreatedDate = System.Convert.ToDateTime(value);
				}
			}			
							
			#endregion
			

			#region RateLevyCustomerAgentCreatedIdUser
			
			/// <summary>
			/// Gets or sets the value of RateLevyCustomerAgentCreatedIdUser as a string.
			/// An empty value sets the property to null.
			/// </summary>
			public System.String RateLevyCustomerAgentCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RateLevyCustomerAgentCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null, and other text must parse as Int64.
					if(value == null || value.Length == 0)
						this.entity.RateLevyCustomerAgentCreatedIdUser = null;
					else
						this.entity.RateLevyCustomerAgentCreatedIdUser = System.Convert.ToInt64(value);
				}
			}			
							
			#endregion
			

			#region CustomerAgentIdClient
			
			/// <summary>
			/// Gets or sets the value of CustomerAgentIdClient as a string.
			/// An empty value sets the property to null.
			/// </summary>
			public System.String CustomerAgentIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerAgentIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears CustomerAgentIdClient to null.
					if(value == null || value.Length == 0)
						this.entity.CustomerAgentIdClient = null;
					else
						this.entity.CustomerAgentIdClient = System.Convert.ToInt64(value);
				}
			}			
							
			#endregion
			

			#region CustomerAgentLimit
			
			/// <summary>
			/// Gets or sets the value of CustomerAgentLimit as a string.
			/// An empty value leaves the property unchanged.
			/// </summary>
			public System.String CustomerAgentLimit
			{
				get
				{
					System.Int32? data = entity.CustomerAgentLimit;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the limit unchanged, and other text must parse as Int32.
					if(value != null && value.Length > 0)
						this.entity.CustomerAgentLimit = System.Convert.ToInt32(value);
				}
			}			
							
			#endregion
			

			#region IdClient
			
			/// <summary>
			/// Gets or sets the value of IdClient as a string.
			/// An empty value sets the property to null.
			/// </summary>
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears IdClient to null.
					if(value == null || value.Length == 0)
						this.entity.IdClient = null;
					else
						this.entity.IdClient = System.Convert.ToInt64(value);
				}
			}			
							
			#endregion
			


			private esRateLevyCustomerAgent entity;
		}
		#endregion

		/// <summary>
		/// Set by Load, or created on first read of Query.
		/// </summary>
		private RateLevyCustomerAgentQuery query;

		/// <summary>
		/// Skipped during serialization and rebuilt by the str getter.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
