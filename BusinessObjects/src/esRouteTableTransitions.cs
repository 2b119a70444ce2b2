using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace          BusinessObjects
{
    /// <summary>
    /// Base entity for one RouteTableTransitions row, holding typed properties, their string
    /// wrappers, primary-key loading and database-group routing. Only subclasses such as
    /// RouteTableTransitions can be created.
    /// </summary>
    [Serializable]
    abstract public class esRouteTableTransitions : EntitySpaces.Core.esEntity
    {
        /// <summary>
        /// The connection name is set once here with the default group 0. A later call to
        /// ForceDataBaseGroup is needed to point an existing instance at another group.
        /// </summary>
        public esRouteTableTransitions()
        {
            // This is the database group specified in your Settings (esSettings.config)
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( 
                                            DataAccess.SessionData.SQL1,
                                            forceDatabaseGroup, 
                                            "RouteTableTransitions",
                                            "Constructor"); 
        }
        
		/// <summary>
		/// Zero means the default group. The collection copies this value from its query and only
		/// pushes it down to loaded entities when it is greater than zero.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Cached parent RouteTable for the IdRouteTable foreign key. The IdRouteTable setter
		/// clears it so the next read does not return a parent that no longer matches the key.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal RouteTable _UpToRouteTableByIdRouteTable;
		
		/// <summary>
		/// In the event that your application requires the use of multiple database types or different database groups
		/// this method allows you to dynamically set your database group at run-time. Please be cautious when using this
		/// method and make sure you are setting it to the correct database group required. For more information
		/// about multiple database groups, please review the product documentation.
		/// </summary>
		/// <param name="databaseGroupEnumVal">
		/// An enum value that is declared within your DataAccess.SessionData class that defines the different database types within the application.
		/// </param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Store the group before resolving the connection name, because
			// LoadByPrimaryKeyDynamic passes this field to its query.
			this.forceDatabaseGroup = databaseGroupEnumVal;

            // This is the database group specified in your Settings (esSettings.config)
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( 
                                            DataAccess.SessionData.SQL1,
                                            this.forceDatabaseGroup, 
                                            "RouteTableTransitions",
                                            "ForceDataBaseGroup"); 
		}

		/// <summary>
		/// Every column read goes through GlobalMetadata.GetColumnCheck, so any rule it applies
		/// affects all callers of GetColumn.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}



        #region LoadByPrimaryKey
		
		/// <summary>
		/// Loads a single entity from the database.
		/// </summary>
		/// <param name="idRouteTableTransitions">IdRouteTableTransitions</param>
        /// <returns>Returns true is the pk is found, false otherwise.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idRouteTableTransitions)
		{		
			// The load path follows the SqlAccessType of the connection this entity currently
			// holds. Forcing a database group can therefore change which path is taken.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRouteTableTransitions);
			else
				return LoadByPrimaryKeyStoredProcedure(idRouteTableTransitions);
		}
		
        /// <summary>
		/// Loads a single entity from the database using the sqlAccessType you pass in.
		/// </summary>
		/// <param name="sqlAccessType">An enum of either DynamicSQL or StoredProcedure</param>
		/// <param name="idRouteTableTransitions">IdRouteTableTransitions</param>
		/// <returns>Returns true is the pk is found, false otherwise.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRouteTableTransitions)
		{		
			// Any value other than DynamicSQL takes the stored-procedure path, including values
			// that are neither of the two named ones.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRouteTableTransitions);
			else
				return LoadByPrimaryKeyStoredProcedure(idRouteTableTransitions);
		}
        
		private bool LoadByPrimaryKeyDynamic(System.Int64 idRouteTableTransitions)
		{
            RouteTableTransitionsQuery query = new RouteTableTransitionsQuery();
            // The query must carry this entity's forced group, or it would resolve a connection
            // from the default group.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            

			// ReadWriteDb runs before the name is copied back, so the entity takes on the
			// connection the query chose. Later saves then go to the same database the row was
			// read from.
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

		
            // If no row matches the key, Load returns false and the property values must not be
            // relied on.
            query.Where(query.IdRouteTableTransitions == idRouteTableTransitions);
		
			return this.Load(query);
        }

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRouteTableTransitions)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the stored procedure's parameter name exactly.
			parms.Add("IdRouteTableTransitions", idRouteTableTransitions);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion 

		
        #region SetProperty / GetProperty
        
        /// <summary>
		/// Sets each key/value pair of the dictionary through SetProperty.
		/// </summary>
		/// <param name="values">The property names and the values to set them to.</param>
        public override void SetProperties(System.Collections.IDictionary values)
        {
            // Values are set in the dictionary's key order. Every key must be a string, or the
            // foreach cast throws. One unknown name throws partway through, and the pairs already
            // set stay set.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }
        
         
		/// <summary>
		/// Sets the value for the property of this esEntity if such property exists, 
		/// otherwise sets the column of the same name if it exists. 
		/// </summary>
		/// <param name="name">The name of the column to set.</param>
		/// <param name="value">The value to set the column to.</param>
		public override void SetProperty(string name, object value)
		{
            if (Meta.Columns.FindByPropertyName(name) != null) {
                // Strings and null go through the str wrapper, which parses the text. For a
                // nullable column an empty string or null sets null. For a non-nullable column an
                // empty string or null is ignored.
                if (value == null || value is System.String)
                {
                    switch (name)
                    {
                        case "IdRouteTableTransitions":
                            this.str.IdRouteTableTransitions = (string)value; 
                            break; 
                        case "IdRouteTable":
                            this.str.IdRouteTable = (string)value; 
                            break; 
                        case "RouteTableTransitionType":
                            this.str.RouteTableTransitionType = (string)value; 
                            break; 
                        case "RouteTableTransitionCreated":
                            this.str.RouteTableTransitionCreated = (string)value; 
                            break; 
                        case "RouteTableTransitionCreatedIdUser":
                            this.str.RouteTableTransitionCreatedIdUser = (string)value; 
                            break; 
                        case "RouteTableTransitionStatus":
                            this.str.RouteTableTransitionStatus = (string)value; 
                            break; 
                        case "RouteTableTransitionPriority":
                            this.str.RouteTableTransitionPriority = (string)value; 
                            break; 
                        case "RouteTableTransitionAgentIdClient":
                            this.str.RouteTableTransitionAgentIdClient = (string)value; 
                            break; 
                        case "RouteTableTransitionHeadportIdZone":
                            this.str.RouteTableTransitionHeadportIdZone = (string)value; 
                            break; 
                    }
                }
                else
                {
                    // Values that are not strings must be of the column's exact CLR type. For
                    // example, an Int32 passed for IdRouteTableTransitions skips the assignment,
                    // yet OnPropertyChanged still fires.
                    switch (name)
                    {
                        case "IdRouteTableTransitions":
                            // value cannot be null in this branch, so the null test never adds a
                            // case here.
                            if (value == null || value is System.Int64)
                                this.IdRouteTableTransitions = (System.Int64)value;
                            OnPropertyChanged("IdRouteTableTransitions");
                            break; 
                        case "IdRouteTable":
                            if (value == null || value is System.Int64)
                                this.IdRouteTable = (System.Nullable<System.Int64>)value;
                            OnPropertyChanged("IdRouteTable");
                            break; 
                        case "RouteTableTransitionType":
                            if (value == null || value is System.Int32)
                                this.RouteTableTransitionType = (System.Int32)value;
                            OnPropertyChanged("RouteTableTransitionType");
                            break; 
                        case "RouteTableTransitionCreated":
                            if (value == null || value is System.DateTime)
                                this.RouteTableTransitionCreated = (System.DateTime)value;
                            OnPropertyChanged("RouteTableTransitionCreated");
                            break; 
                        case "RouteTableTransitionCreatedIdUser":
                            if (value == null || value is System.Int64)
                                this.RouteTableTransitionCreatedIdUser = (System.Nullable<System.Int64>)value;
                            OnPropertyChanged("RouteTableTransitionCreatedIdUser");
                            break; 
                        case "RouteTableTransitionStatus":
                            if (value == null || value is System.Int32)
                                this.RouteTableTransitionStatus = (System.Int32)value;
                            OnPropertyChanged("RouteTableTransitionStatus");
                            break; 
                        case "RouteTableTransitionPriority":
                            if (value == null || value is System.Int32)
                                this.RouteTableTransitionPriority = (System.Int32)value;
                            OnPropertyChanged("RouteTableTransitionPriority");
                            break; 
                        case "RouteTableTransitionAgentIdClient":
                            if (value == null || value is System.Int64)
                                this.RouteTableTransitionAgentIdClient = (System.Nullable<System.Int64>)value;
                            OnPropertyChanged("RouteTableTransitionAgentIdClient");
                            break; 
                        case "RouteTableTransitionHeadportIdZone":
                            if (value == null || value is System.Int64)
                                this.RouteTableTransitionHeadportIdZone = (System.Nullable<System.Int64>)value;
                            OnPropertyChanged("RouteTableTransitionHeadportIdZone");
                            break; 
                        // A name that is found in metadata but is not listed above is silently
                        // ignored.
                        default:
                            break;
                    }
                }
            }
			else if (this.ContainsColumn(name))
			{			
                this.SetColumn(name, value);
			}
			else
			{
			    // A name that is neither a property nor a loaded column throws rather than being
			    // dropped.
			    throw new Exception("SetProperty Error: '" + name + "' not found");
            }
		}
				

		#endregion
		
		#region Properties
		
		public virtual System.Int64 IdRouteTableTransitions
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null, for example on
				// a new entity before the key is assigned.
				return base.GetSystemInt64(RouteTableTransitionsMetadata.ColumnNames.IdRouteTableTransitions).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(RouteTableTransitionsMetadata.ColumnNames.IdRouteTableTransitions, value))
					OnPropertyChanged("IdRouteTableTransitions");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTransitions.IdRouteTable
		/// </summary>
		virtual public System.Nullable<System.Int64> IdRouteTable
		{
			get
			{
				return base.GetSystemInt64(RouteTableTransitionsMetadata.ColumnNames.IdRouteTable);
			}
			
			set
			{
                // The setter raises change events only when SetSystemInt64 reports that the stored
                // value actually changed.
                if(base.SetSystemInt64(RouteTableTransitionsMetadata.ColumnNames.IdRouteTable, value))
				{
					// Clear the cached parent first, so handlers of the following events load the
					// RouteTable that matches the new key.
					this._UpToRouteTableByIdRouteTable = null;
					this.OnPropertyChanged("UpToRouteTableByIdRouteTable");
					OnPropertyChanged("IdRouteTable");
				}
			}
		}
		
		public virtual System.Int32 RouteTableTransitionType
		{
			get
			{
				// Non-nullable. Reading it when the column is null, such as on a new row, throws.
				return base.GetSystemInt32(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionType, value))
					OnPropertyChanged("RouteTableTransitionType");
			}
		}
		
		public virtual System.DateTime RouteTableTransitionCreated
		{
			get
			{
                // .Value throws if the column is null.
                System.DateTime data = base.GetSystemDateTime(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionCreated).Value;
				// Added to handle reading the Sql-Server "smalldatetime"
				// DataType that is out of range for a .Net DateTime
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				return data; 
			}
			
			set
			{
				// SQL datetime cannot store dates before 1753-01-01, so earlier values such as
				// DateTime.MinValue are raised to that floor before storing.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionCreated, value))
					OnPropertyChanged("RouteTableTransitionCreated");
			}
		}
		
		public virtual System.Nullable<System.Int64> RouteTableTransitionCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionCreatedIdUser);
			}
			
			set
			{
                if(base.SetSystemInt64(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionCreatedIdUser, value))
				{
					OnPropertyChanged("RouteTableTransitionCreatedIdUser");
				}
			}
		}
		
		public virtual System.Int32 RouteTableTransitionStatus
		{
			get
			{
				// .Value throws if the column is null.
				return base.GetSystemInt32(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionStatus, value))
					OnPropertyChanged("RouteTableTransitionStatus");
			}
		}
		
		public virtual System.Int32 RouteTableTransitionPriority
		{
			get
			{
				// .Value throws if the column is null.
				return base.GetSystemInt32(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionPriority).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionPriority, value))
					OnPropertyChanged("RouteTableTransitionPriority");
			}
		}
		
		public virtual System.Nullable<System.Int64> RouteTableTransitionAgentIdClient
		{
			get
			{
				return base.GetSystemInt64(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionAgentIdClient);
			}
			
			set
			{
                if(base.SetSystemInt64(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionAgentIdClient, value))
				{
					OnPropertyChanged("RouteTableTransitionAgentIdClient");
				}
			}
		}
		
		public virtual System.Nullable<System.Int64> RouteTableTransitionHeadportIdZone
		{
			get
			{
				return base.GetSystemInt64(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionHeadportIdZone);
			}
			
			set
			{
                if(base.SetSystemInt64(RouteTableTransitionsMetadata.ColumnNames.RouteTableTransitionHeadportIdZone, value))
				{
					OnPropertyChanged("RouteTableTransitionHeadportIdZone");
				}
			}
		}
		
		#endregion
		
		#region String Properties
		
        /// <summary>
        /// This Entity string wrapper's property allows clients to work with all of their values as strings. 
        /// Do not use .str in your code, however, as it is simply here to service various web-servers or applications that can only
        /// work with strings.
        /// </summary>
        /// <value>This property is where the bulk of the Entity is stored.</value>
		[BrowsableAttribute( false )]
        public esStrings str
        {
            get
            {
                // The wrapper is created lazily on first use. The field is NonSerialized, so after
                // deserialization it is rebuilt on the next access.
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }
                return esstrings;
            }
        }

		[NonSerialized]
		private esStrings esstrings;
		
        #endregion

		
		
        #region MetadataStuff

        /// <summary>
        /// The metadata supplies the column names and property lookups that SetProperty and
        /// GetColumnLength use.
        /// </summary>
        override protected IMetadata Meta
        {
            get { return RouteTableTransitionsMetadata.Meta(); }
        }
        #endregion
        
        #region Query Logic
		protected void InitQuery(RouteTableTransitionsQuery query)
		{
			// Attaching the delegate lets a load through this query fill this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already on the query is kept. Only a query without one inherits the
			// entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		private RouteTableTransitionsQuery query;
		
		
		/// <summary>
		/// Used to execute a query using a fluent hierarchy (EntitySpaces.DynamicQuery).
		/// </summary>
		public RouteTableTransitionsQuery Query
		{
			get
			{
				
				if(query == null)
				{
					query = new RouteTableTransitionsQuery();
					// The name is copied before InitQuery. HasConnection is then true, so the
					// entity's own connection object is not attached.
					query.es2.Connection.Name = base.es.Connection.Name;

					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		
		
		
		
		
		/// <summary>
		/// 	Used to load a single instance of RouteTableTransitions.
		/// </summary>
		/// <param name="query">Provides an object model for specifying the query.</param>
		/// <returns>Returns true if successful.</returns>
		public bool Load(RouteTableTransitionsQuery query)
		{
		    DateTime start1 = DateTime.UtcNow;
            // The passed query replaces the cached one. From then on the Query property returns
            // the caller's query.
            this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
            DateTime stop1 = DateTime.UtcNow;
            // The row count is always logged as 1, even when nothing was loaded. The elapsed time
            // covers only the query load itself.
            RouteTableTransitions.LogDatabasePerformance(start1, stop1, 
                                DataAccess.QueryTypes.Load,
                                1, 
                                this.Query.es.LastQuery);

			return retVal;
		}


		#region Utility Functions

        /// <summary>
		/// Retrieves the length of a particular column by using its property name
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            // Looks up by property name. A name that is unknown returns 0, not an error.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
            if (col != null)
                return (int)col.CharacterMaxLength;
            return 0;
        }
        #endregion 
		
		#region Helper Properties
		/// <summary>
		/// This Entity string wrapper's property allows clients to work with all of their values as strings. 
		/// Do not use .str in your code, however, as it is simply here to service various web-servers or applications 
		/// that can only work with strings.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{	
			/// <summary>
			/// The wrapper reads and writes through the entity it is given. It holds no values of
			/// its own.
			/// </summary>
			public esStrings(esRouteTableTransitions entity)
			{
				this.entity = entity;
			}

			
            #region IdRouteTableTransitions

			/// <summary>
			/// Gets or sets the IdRouteTableTransitions property.
			/// </summary>
			public System.String IdRouteTableTransitions
			{
				get
				{
					// The property is non-nullable and throws on a null column, so the
					// empty-string branch is never reached here.
					System.Int64? data = entity.IdRouteTableTransitions;
					if (data == null)
						return String.Empty;
						
					return Convert.ToString(data); 
				}
				
				set
				{
					// For non-nullable columns, null or empty text is ignored rather than clearing
					// the value. Text that is not a number throws FormatException, and text out of
					// range throws OverflowException.
					if(value != null && value.Length > 0)
					{
						entity.IdRouteTableTransitions = Convert.ToInt64(value);	
					}
				}
			}
			#endregion

            			
            #region IdRouteTable

			/// <summary>
			/// Gets or sets the IdRouteTable property.
			/// </summary>
			public System.String IdRouteTable
			{
				get
				{
					System.Int64? data = entity.IdRouteTable;
					if (data == null)
						return String.Empty;
						
					return Convert.ToString(data); 
				}
				
				set
				{			
					// For nullable columns, null or empty text clears the value.
					if (value == null || value.Length == 0)
						entity.IdRouteTable = null;
					else
						entity.IdRouteTable = Convert.ToInt64(value);
						
				}
			}
			#endregion

            			
            #region RouteTableTransitionType

			/// <summary>
			/// Gets or sets the RouteTableTransitionType property.
			/// </summary>
			public System.String RouteTableTransitionType
			{
				get
				{
					System.Int32? data = entity.RouteTableTransitionType;
					if (data == null)
						return String.Empty;
						
					return Convert.ToString(data); 
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.RouteTableTransitionType = Convert.ToInt32(value);	
					}
				}
			}
			#endregion

            			
            #region RouteTableTransitionCreated

			/// <summary>
			/// Gets or sets the RouteTableTransitionCreated property.
			/// </summary>
			public System.String RouteTableTransitionCreated
			{
				get
				{
					System.DateTime? data = entity.RouteTableTransitionCreated;
					if (data == null)
						return String.Empty;
						
					// Formatting uses the current culture, so the text differs between cultures.
					// For example "31/12/2020 00:00:00" and "12/31/2020 12:00:00 AM" are the same
					// value.
					return Convert.ToString(data); 
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						// Parsing uses the current culture, so text written under one culture may
						// fail or be read differently under another.
						entity.RouteTableTransitionCreated = Convert.ToDateTime(value);	
					}
				}
			}
			#endregion

            			
            #region RouteTableTransitionCreatedIdUser

			/// <summary>
			/// Gets or sets the RouteTableTransitionCreatedIdUser property.
			/// </summary>
			public System.String RouteTableTransitionCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RouteTableTransitionCreatedIdUser;
					if (data == null)
						return String.Empty;
						
					return Convert.ToString(data); 
				}
				
				set
				{			
					if (value == null || value.Length == 0)
						entity.RouteTableTransitionCreatedIdUser = null;
					else
						entity.RouteTableTransitionCreatedIdUser = Convert.ToInt64(value);
						
				}
			}
			#endregion

            			
            #region RouteTableTransitionStatus

			/// <summary>
			/// Gets or sets the RouteTableTransitionStatus property.
			/// </summary>
			public System.String RouteTableTransitionStatus
			{
				get
				{
					System.Int32? data = entity.RouteTableTransitionStatus;
					if (data == null)
						return String.Empty;
						
					return Convert.ToString(data); 
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.RouteTableTransitionStatus = Convert.ToInt32(value);	
					}
				}
			}
			#endregion

            			
            #region RouteTableTransitionPriority

			/// <summary>
			/// Gets or sets the RouteTableTransitionPriority property.
			/// </summary>
			public System.String RouteTableTransitionPriority
			{
				get
				{
					System.Int32? data = entity.RouteTableTransitionPriority;
					if (data == null)
						return String.Empty;
						
					return Convert.ToString(data); 
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.RouteTableTransitionPriority = Convert.ToInt32(value);	
					}
				}
			}
			#endregion

            			
            #region RouteTableTransitionAgentIdClient

			/// <summary>
			/// Gets or sets the RouteTableTransitionAgentIdClient property.
			/// </summary>
			public System.String RouteTableTransitionAgentIdClient
			{
				get
				{
					System.Int64? data = entity.RouteTableTransitionAgentIdClient;
					if (data == null)
						return String.Empty;
						
					return Convert.ToString(data); 
				}
				
				set
				{			
					if (value == null || value.Length == 0)
						entity.RouteTableTransitionAgentIdClient = null;
					else
						entity.RouteTableTransitionAgentIdClient = Convert.ToInt64(value);
						
				}
			}
			#endregion

            			
            #region RouteTableTransitionHeadportIdZone

			/// <summary>
			/// Gets or sets the RouteTableTransitionHeadportIdZone property.
			/// </summary>
			public System.String RouteTableTransitionHeadportIdZone
			{
				get
				{
					System.Int64? data = entity.RouteTableTransitionHeadportIdZone;
					if (data == null)
						return String.Empty;
						
					return Convert.ToString(data); 
				}
				
				set
				{			
					if (value == null || value.Length == 0)
						entity.RouteTableTransitionHeadportIdZone = null;
					else
						entity.RouteTableTransitionHeadportIdZone = Convert.ToInt64(value);
						
				}
			}
			#endregion


			private esRouteTableTransitions entity;
		}
		#endregion
		
		
	}
}
