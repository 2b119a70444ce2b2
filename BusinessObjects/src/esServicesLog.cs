using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ServicesLog' table
	/// </summary>

	[Serializable]
	public abstract class esServicesLog : esEntity
	{		
		public esServicesLog()
		{
			// Picks the connection name from group 0 at construction. ForceDataBaseGroup can
			// change it afterwards.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ServicesLog", "Constructor");
		}
	
		/// <summary>
		/// Switches the entity's connection to the given database group.
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
            // The group is stored before the name is looked up, because the lookup reads this
            // field.
            this.forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ServicesLog", "ForceDataBaseGroup");
		}
        /// <summary>
        /// Zero is the default group, the one used by the constructor.
        /// </summary>
        internal int forceDatabaseGroup = 0; 

		private ServicesLogQuery query;

		[NonSerialized]
		private esStrings esstrings;

		#region Housekeeping methods
		
		override protected IMetadata Meta
		{
			get { return ServicesLogMetadata.Meta(); }
		}
		
		/// <summary>
		/// Query Factory for the Entity.
		/// </summary>				
		public ServicesLogQuery Query
		{
			get
			{
				// Created lazily on first access and then reused. The query takes the entity's
				// connection name at that moment, so a later ForceDataBaseGroup does not change a
				// query that already exists.
				if (this.query is null)
				{
				    this.query = new ServicesLogQuery();
                    this.query.es2.Connection.Name = base.es.Connection.Name; 
				    this.InitQuery(this.query);
				}				
				return this.query;
			}
		}

		/// <summary>
		/// Loads the entity through the passed in query and logs the query's duration.
		/// </summary>
		public bool Load(ServicesLogQuery query)
		{
			// The timing covers only the query load. Times are taken in UTC so the logged duration
			// does not shift when local time changes.
			System.DateTime start = System.DateTime.UtcNow; 
			
			// The passed query replaces any cached one, so this.Query below returns it and
			// InitQuery in the getter is not run again.
			this.query = query;
			this.InitQuery(query);

			bool success = this.Query.Load();
			
			System.DateTime finish = System.DateTime.UtcNow; 
            
            // Logs one load together with the SQL text actually run, read from the query after it
            // has executed.
            ServicesLog.LogDatabasePerformance(start, finish, QueryTypes.Load, 1, this.Query.es.LastQuery); 

			return success;
		}
		
		/// <summary>
		/// This private method is used internally to wire up the Query for loading.
		/// </summary>
		/// <param name="query"></param>
		protected void InitQuery(ServicesLogQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
            // A query that already has its own connection, such as one set to a forced group,
            // keeps it. Only a query without a connection takes the entity's connection.
            if (!query.es2.HasConnection)
            {
			    query.es2.Connection = ((IEntity)this).Connection;
            }
		}
        #endregion

		#region Generated Procedure Accessors
		
		/// <summary>
		/// Loads an entity from the database based on its primary key. Loads via Dynamic SQL
	    /// if esEntity.es.SqlAccessType is set to SqlAccessType.DynamicSQL, otherwise loads via
        /// the stored procedure.
		/// </summary>
		/// <param name="idServicesLog"></param>
		public virtual bool LoadByPrimaryKey(System.Int64 idServicesLog)
		{
			// Chooses between dynamic SQL and the stored procedure from the entity's current
			// connection setting.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idServicesLog);
			else 
				return this.LoadByPrimaryKeyStoredProcedure(idServicesLog);
		}

		/// <summary>
		/// Loads an entity from the database based on its primary key, using Dynamic SQL or
		/// the stored procedure as given by the passed in esSqlAccessType.
		/// </summary>
		/// <param name="idServicesLog"></param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idServicesLog)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idServicesLog); 
			else
				return this.LoadByPrimaryKeyStoredProcedure(idServicesLog); 
		}

        /// <summary>
        /// Loads an entity from the database based using a Dynamic SQL pass through query
        /// </summary>
		/// <param name="idServicesLog"></param>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idServicesLog)
		{
            ServicesLogQuery query = new ServicesLogQuery();
            // The group must be applied before ReadWriteDb so the connection name resolves within
            // the same group as the entity.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb(); 
            
            // Copies the query's connection name to the entity so that later saves use the same
            // database the row was read from.
            this.es.Connection.Name = query.es2.Connection.Name; 
            				
			query.Where(query.IdServicesLog.Equal(idServicesLog));
			
			return this.Load(query);
		}

        /// <summary>
        /// Loads an entity from the database using a stored procedure
        /// </summary>
		/// <param name="idServicesLog"></param>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idServicesLog)
		{
			esParameters parms = new esParameters();
			parms.Add("IdServicesLog", idServicesLog);

			// Goes through the base class's stored-procedure load, not the timed Load overload
			// above, so no performance entry is logged for this path.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region esDefault

        /// <summary>
		/// Sets the entity's properties, field=>properties. The name of the property
        /// matches the name of the field in the source table. System.Collections.IDictionary keys
		/// are expected to be strings.
		/// </summary>
		/// <param name="values"></param>
        public override void SetProperties(System.Collections.IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        public override void SetProperty(string name, object value)
        {
            // Names that are not mapped columns fall back to extra columns on the row, such as
            // ones from a join; an unknown name throws.
            if (this.Meta.Columns.FindByPropertyName(name) == null)
            {
                if (this.ContainsColumn(name))
                    this.SetColumn(name, value);
                else
                    throw new Exception("SetProperty Error: '" + name + "' not found");
            }
            else if (value == null || value is System.String)
            {
                // Strings and nulls go through the string accessors, which parse them. A null for
                // the non-nullable columns leaves the value as it was.
                switch (name)
                {
                    case "IdServicesLog": this.str.IdServicesLog = (string)value; break;
                    case "IdServices": this.str.IdServices = (string)value; break;
                    case "ServicesLogCreatedDateTime": this.str.ServicesLogCreatedDateTime = (string)value; break;
                    case "ServicesLogStartTime": this.str.ServicesLogStartTime = (string)value; break;
                    case "ServicesLogWorkerCount": this.str.ServicesLogWorkerCount = (string)value; break;
                    case "ServicesLogExecutionTimeSecs": this.str.ServicesLogExecutionTimeSecs = (string)value; break;
                    case "ServicesLogExtraNotes": this.str.ServicesLogExtraNotes = (string)value; break;
                    case "ServicesLogCompleted": this.str.ServicesLogCompleted = (string)value; break;
                    case "ServiceLogExecutedByServicePriority": this.str.ServiceLogExecutedByServicePriority = (string)value; break;

                    // A mapped column that has no case here is ignored without an error.
                    default:
                        break;
                }
            }
            else
            {
                switch (name)
                {
                    case "IdServicesLog": 
                        
								// Values of any other type are skipped, but the change
								// notification is still raised.
								if (value == null || value is System.Int64)
									this.IdServicesLog = (System.Int64)value;
								OnPropertyChanged("IdServicesLog");
								break; 
						
                    case "IdServices": 
                        
								if (value == null || value is System.Int64)
									this.IdServices = (System.Nullable<System.Int64>)value;
								OnPropertyChanged("IdServices");
								break; 
						
                    case "ServicesLogCreatedDateTime": 
                        
								if (value == null || value is System.DateTime)
									this.ServicesLogCreatedDateTime = (System.DateTime)value;
								OnPropertyChanged("ServicesLogCreatedDateTime");
								break; 
						
                    case "ServicesLogStartTime": 
                        
								if (value == null || value is System.DateTime)
									this.ServicesLogStartTime = (System.DateTime)value;
								OnPropertyChanged("ServicesLogStartTime");
								break; 
						
                    case "ServicesLogWorkerCount": 
                        
								if (value == null || value is System.Int32)
									this.ServicesLogWorkerCount = (System.Int32)value;
								OnPropertyChanged("ServicesLogWorkerCount");
								break; 
						
                    case "ServicesLogExecutionTimeSecs": 
                        
								if (value == null || value is System.Int32)
									this.ServicesLogExecutionTimeSecs = (System.Int32)value;
								OnPropertyChanged("ServicesLogExecutionTimeSecs");
								break; 
						
                    case "ServicesLogCompleted": 
                        
								if (value == null || value is System.Boolean)
									this.ServicesLogCompleted = (System.Boolean)value;
								OnPropertyChanged("ServicesLogCompleted");
								break; 
						
                    case "ServiceLogExecutedByServicePriority": 
                        
								if (value == null || value is System.Int32)
									this.ServiceLogExecutedByServicePriority = (System.Nullable<System.Int32>)value;
								OnPropertyChanged("ServiceLogExecutedByServicePriority");
								break; 
						
					default:
						break;
				}
			}
		}

		#endregion
		

		#region esDefault Properties

		#region IdServicesLog

		/// <summary>
		/// This property does not have a corresponding Property type. 
		/// </summary>
		/// <remarks>
        /// This Int64 maps to SqlDbType.BigInt in the Database which
        /// is a 64 bit numeric value.
        /// </remarks>
		virtual public System.Int64 IdServicesLog
		{
			get
			{
				// .Value throws if the column is null, for example on an entity that has not been
				// loaded.
				return base.GetSystemInt64("IdServicesLog").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdServicesLog", value))
				{
					OnPropertyChanged("IdServicesLog");
				}
			}
		}
		
		#endregion
		
		#region IdServices

		/// <summary>
		/// This property does not have a corresponding Property type. 
		/// </summary>
		/// <remarks>
        /// This Int64 maps to SqlDbType.BigInt in the Database which
        /// is a 64 bit numeric value.
        /// </remarks>
		virtual public System.Nullable<System.Int64> IdServices
		{
			get
			{
				return base.GetSystemInt64("IdServices");
			}
			
			set
			{
				if(base.SetSystemInt64("IdServices", value))
				{
					OnPropertyChanged("IdServices");
				}
			}
		}
		
		#endregion
		
		#region ServicesLogCreatedDateTime

		/// <summary>
		/// This property does not have a corresponding Property type. 
		/// </summary>
		/// <remarks>
        /// This DateTime maps to SqlDbType.DateTime in the Database.
        /// </remarks>
		virtual public System.DateTime ServicesLogCreatedDateTime
		{
			get
			{
				System.DateTime rtn = base.GetSystemDateTime("ServicesLogCreatedDateTime").Value;
				// A stored SqlDateTime minimum of 1753-01-01 is reported as DateTime.MinValue, the
				// reverse of the clamp in the setter.
				if (rtn == SqlDateTime.MinValue.Value) rtn = System.DateTime.MinValue;
				return rtn;
			}
			
			set
			{
			   // SQL datetime cannot hold dates before 1753-01-01, so earlier values, including
			   // DateTime.MinValue, are raised to that minimum before storing.
			   if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
			   {
			      value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; 
			   }
			   
				if(base.SetSystemDateTime("ServicesLogCreatedDateTime", value))
				{
					OnPropertyChanged("ServicesLogCreatedDateTime");
				}
			}
		}
		
		#endregion
		
		#region ServicesLogStartTime

		/// <summary>
		/// This property does not have a corresponding Property type. 
		/// </summary>
		/// <remarks>
        /// This DateTime maps to SqlDbType.DateTime in the Database.
        /// </remarks>
		virtual public System.DateTime ServicesLogStartTime
		{
			get
			{
				System.DateTime rtn = base.GetSystemDateTime("ServicesLogStartTime").Value;
				if (rtn == SqlDateTime.MinValue.Value) rtn = System.DateTime.MinValue;
				return rtn;
			}
			
			set
			{
			   if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
			   {
			      value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; 
			   }
			   
				if(base.SetSystemDateTime("ServicesLogStartTime", value))
				{
					OnPropertyChanged("ServicesLogStartTime");
				}
			}
		}
		
		#endregion
		
		#region ServicesLogWorkerCount

		/// <summary>
		/// This property does not have a corresponding Property type. 
		/// </summary>
		/// <remarks>
        /// This Int32 maps to SqlDbType.Int in the Database which
        /// is a 32 bit numeric value.
        /// </remarks>
		virtual public System.Int32 ServicesLogWorkerCount
		{
			get
			{
				return base.GetSystemInt32("ServicesLogWorkerCount").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ServicesLogWorkerCount", value))
				{
					OnPropertyChanged("ServicesLogWorkerCount");
				}
			}
		}
		
		#endregion
		
		#region ServicesLogExecutionTimeSecs

		/// <summary>
		/// This property does not have a corresponding Property type. 
		/// </summary>
		/// <remarks>
        /// This Int32 maps to SqlDbType.Int in the Database which
        /// is a 32 bit numeric value.
        /// </remarks>
		virtual public System.Int32 ServicesLogExecutionTimeSecs
		{
			get
			{
				return base.GetSystemInt32("ServicesLogExecutionTimeSecs").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ServicesLogExecutionTimeSecs", value))
				{
					OnPropertyChanged("ServicesLogExecutionTimeSecs");
				}
			}
		}
		
		#endregion
		
		#region ServicesLogExtraNotes

		/// <summary>
		/// This property does not have a corresponding Property type. 
		/// </summary>
		/// <remarks>
        /// This String maps to SqlDbType.VarChar and can be null.
        /// </remarks>
		virtual public System.String ServicesLogExtraNotes
		{
			get
			{
			    // A null column reads as an empty string, so callers cannot tell null apart from
			    // empty.
			    if (base.GetSystemString("ServicesLogExtraNotes") == null)
				    return System.String.Empty;
				else
					return base.GetSystemString("ServicesLogExtraNotes");
			}
			
			set
			{
			    esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName("ServicesLogExtraNotes");
			    if (colMeta != null)
			    {
			        int maxLength = (int)colMeta.CharacterMaxLength;
			        // A length of zero or less means there is no limit. For example, with a
			        // maximum of 512, a value of 600 characters is cut to the first 512.
			        if (value != null && value.Length > maxLength && maxLength > 0)
					    value = value.Substring(0, maxLength);
			    }
						
				if(base.SetSystemString("ServicesLogExtraNotes", value))
				{
					OnPropertyChanged("ServicesLogExtraNotes");
				}
			}
		}
		
		#endregion
		
		#region ServicesLogCompleted

		/// <summary>
		/// This property does not have a corresponding Property type. 
		/// </summary>
		/// <remarks>
        /// This Boolean maps to SqlDbType.Bit in the Database which
        /// can be interpreted as either true or false.
        /// </remarks>
		virtual public System.Boolean ServicesLogCompleted
		{
			get
			{
				return base.GetSystemBoolean("ServicesLogCompleted").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("ServicesLogCompleted", value))
				{
					OnPropertyChanged("ServicesLogCompleted");
				}
			}
		}
		
		#endregion
		
		#region ServiceLogExecutedByServicePriority

		/// <summary>
		/// This property does not have a corresponding Property type. 
		/// </summary>
		/// <remarks>
        /// This Int32 maps to SqlDbType.Int in the Database which
        /// is a 32 bit numeric value.
        /// </remarks>
		virtual public System.Nullable<System.Int32> ServiceLogExecutedByServicePriority
		{
			get
			{
				return base.GetSystemInt32("ServiceLogExecutedByServicePriority");
			}
			
			set
			{
				if(base.SetSystemInt32("ServiceLogExecutedByServicePriority", value))
				{
					OnPropertyChanged("ServiceLogExecutedByServicePriority");
				}
			}
		}
		
		#endregion
		

		#endregion
	
		#region String Properties

        /// <summary>
		/// This Property is used primarily for databinding. 
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str 
		{
			get 
			{ 
				// Created on first use. The field is marked NonSerialized, so after
				// deserialization it is built again here.
				if  (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		#endregion


        #region GetColumnLength
        
        /// <summary>
        /// Returns 0 for an unknown name or a column with no length. Note that the lookup is by
        /// property name.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            int columnLength = 0; 
            esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(columnName);
            if (colMeta != null)
            {
                columnLength = (int)colMeta.CharacterMaxLength;
            }
            
            return columnLength;
        }

        #endregion

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}		

		#region esStrings Class (Public)

		/// <summary>
		/// This sub-class exposes the entity's properties as strings.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region Private Members
			
			esServicesLog entity;
			
			#endregion
		
			#region Constructor
			
			public esStrings(esServicesLog entity)
			{
				this.entity = entity;
			}
			
			#endregion
			
		
			public System.String IdServicesLog
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdServicesLog;
					return (data == null) ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty input is ignored for columns that cannot be null. For the nullable
					// ones, empty input sets the column to null.
					if (value != null && value != System.String.Empty)
						entity.IdServicesLog = Convert.ToInt64(value);
				}
			}
				
			public System.String IdServices
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdServices;
					return (data == null) ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value == System.String.Empty)
						entity.IdServices = null;
					else
						entity.IdServices = Convert.ToInt64(value);
				}
			}
				
			public System.String ServicesLogCreatedDateTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ServicesLogCreatedDateTime;
					return (data == null) ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value != null && value != System.String.Empty)
						entity.ServicesLogCreatedDateTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String ServicesLogStartTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ServicesLogStartTime;
					return (data == null) ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value != null && value != System.String.Empty)
						entity.ServicesLogStartTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String ServicesLogWorkerCount
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ServicesLogWorkerCount;
					return (data == null) ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value != null && value != System.String.Empty)
						entity.ServicesLogWorkerCount = Convert.ToInt32(value);
				}
			}
				
			public System.String ServicesLogExecutionTimeSecs
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ServicesLogExecutionTimeSecs;
					return (data == null) ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value != null && value != System.String.Empty)
						entity.ServicesLogExecutionTimeSecs = Convert.ToInt32(value);
				}
			}
				
			public System.String ServicesLogExtraNotes
			{
				get
				{
					System.String data = entity.ServicesLogExtraNotes;
					return (data == null) ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value == System.String.Empty)
						entity.ServicesLogExtraNotes = null;
					else
						entity.ServicesLogExtraNotes = Convert.ToString(value);
				}
			}
				
			public System.String ServicesLogCompleted
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.ServicesLogCompleted;
					return (data == null) ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value != null && value != System.String.Empty)
						entity.ServicesLogCompleted = Convert.ToBoolean(value);
				}
			}
				
			public System.String ServiceLogExecutedByServicePriority
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ServiceLogExecutedByServicePriority;
					return (data == null) ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value == System.String.Empty)
						entity.ServiceLogExecutedByServicePriority = null;
					else
						entity.ServiceLogExecutedByServicePriority = Convert.ToInt32(value);
				}
			}
		}
		#endregion

	}
}
