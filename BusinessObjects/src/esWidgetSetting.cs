namespace BusinessObjects
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;
    using DataAccess;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;

    [Serializable]
    public abstract class esWidgetSetting : esEntity
    {
        internal int forceDatabaseGroup = 0;

        public esWidgetSetting()
        {
            // Entities are bound to the read-write connection (SQL1) from the start, as they may
            // be saved; forceDatabaseGroup is still 0 here.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetSetting", "Constructor");
        }
        /// <summary>
        /// Rebinds this entity's connection to the given database group; the number is passed on to
        /// GetSqlConnName unchanged.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetSetting", "ForceDataBaseGroup");
        }
        public object GetColumn(string columnName)
        {
            return GlobalMetadata.GetColumnCheck((object)base.GetColumn(columnName), columnName);
        }

        /// <summary>
        /// Loads an instance of WidgetSetting.
        /// </summary>
        public virtual bool LoadByPrimaryKey(System.Int64 idWidgetSetting)
        {
            esSqlAccessType sqlAccessType = this.es.Connection.SqlAccessType;

            if(sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idWidgetSetting);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idWidgetSetting);
        }

        /// <summary>
        /// Loads an instance of WidgetSetting.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idWidgetSetting)
        {
            if(sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idWidgetSetting);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idWidgetSetting);
        }

        private bool LoadByPrimaryKeyDynamic(System.Int64 idWidgetSetting)
        {
            WidgetSettingQuery query = new WidgetSettingQuery();
			// The group is set before ReadWriteDb, because ForceDataBaseGroup resolves a
			// connection name itself and ReadWriteDb reads forceDatabaseGroup when it resolves its
			// own.
			query.ForceDataBaseGroup(forceDatabaseGroup);
            // A single load by key reads from the read-write connection, so a row saved just
            // before is seen even where read-only copies could lag.
            query.ReadWriteDb();

			// The entity takes over the query's connection name, so a later save goes to the same
			// database the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;

            query.Where(query.IdWidgetSetting == idWidgetSetting);

            return this.Load(query);
        }

        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWidgetSetting)
        {
			esParameters p = new esParameters();
            p.Add("IdWidgetSetting", idWidgetSetting);

            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, p);
        }

		public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

		public override void SetProperty(string name, object value)
		{
            esColumnMetadata column = this.Meta.Columns.FindByPropertyName(name);
            if (column != null)
            {
				// String values, and null, go through the str accessors, which parse text into the
				// typed columns; an empty or null string clears a nullable id but leaves
				// IdWidgetSetting unchanged.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "IdWidgetSetting":
						this.str.IdWidgetSetting = (string)value;
						break;
						case "IdClient":
						this.str.IdClient = (string)value;
						break;
						case "WidgetName":
						this.str.WidgetName = (string)value;
						break;
						case "WidgetSettingsDto":
						this.str.WidgetSettingsDto = (string)value;
						break;
						case "IdUser":
						this.str.IdUser = (string)value;
						break;
						default:
						break;
					}
				}
				else
				{
					// Use the strong type property
					switch (name)
					{					
						case "IdWidgetSetting":					
						// A value of any other type is dropped without an error, yet
						// OnPropertyChanged is still raised for the name.
						if(value == null || value is System.Int64)
							this.IdWidgetSetting = (System.Int64)value;
						OnPropertyChanged("IdWidgetSetting");
						break;								
						case "IdClient":					
						if(value == null || value is System.Int64)
							this.IdClient = (System.Int64?)value;
						OnPropertyChanged("IdClient");
						break;								
						case "IdUser":					
						if(value == null || value is System.Int64)
							this.IdUser = (System.Int64?)value;
						OnPropertyChanged("IdUser");
						break;												
						default:
						break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				// Any name that is neither a property nor a column is an error rather than being
				// ignored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		
		virtual public System.Int64 IdWidgetSetting
		{
			get
			{
				// .Value throws when the key column has no value, as on a new entity that has not
				// been loaded or given a key.
				return base.GetSystemInt64("IdWidgetSetting").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdWidgetSetting", value))
					this.OnPropertyChanged("IdWidgetSetting");
			}
		}
		
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		virtual public System.String WidgetName
		{
			get
			{
				// Null reads back as an empty string, so callers cannot tell a null column from an
				// empty one.
				if (base.GetSystemString("WidgetName") == null)
					return String.Empty;

				return base.GetSystemString("WidgetName");
			}
			
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("WidgetName");
				if (column != null)
				{
					// Text longer than the column's CharacterMaxLength is cut to fit; a length of
					// 0 or less means no limit is applied. For example, with a limit of 50 a
					// 60-character name keeps its first 50 characters.
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				// The change event is raised only when SetSystemString reports that the stored
				// value changed.
				if(base.SetSystemString("WidgetName", value))
					this.OnPropertyChanged("WidgetName");
			}
		}
		
		virtual public System.String WidgetSettingsDto
		{
			get
			{
				if (base.GetSystemString("WidgetSettingsDto") == null)
					return String.Empty;

				return base.GetSystemString("WidgetSettingsDto");
			}
			
			set
			{
				// The same cut applies to the serialized settings, so a settings text longer than
				// the column limit is stored truncated and may no longer deserialize.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("WidgetSettingsDto");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("WidgetSettingsDto", value))
					this.OnPropertyChanged("WidgetSettingsDto");
			}
		}
		
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("IdUser", value))
					this.OnPropertyChanged("IdUser");
			}
		}
		
		#region String Properties
		[BrowsableAttribute( false )]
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
			 
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esWidgetSetting entity)
			{
				this.entity = entity;
			}
			
			public System.String IdWidgetSetting
			{
				get
				{
					System.Int64? data = entity.IdWidgetSetting;

					if(data.HasValue)
						return Convert.ToString(data);
					
					return String.Empty;
				}
				
				set
				{
					// An empty or null string leaves the key as it is, because the key column is
					// not nullable.
					if(!String.IsNullOrEmpty(value))
						entity.IdWidgetSetting = Convert.ToInt64(value);
				}
			}
		
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;

					if(data.HasValue)
						return Convert.ToString(data);
					
					return String.Empty;
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.IdClient = (System.Int64?)null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
		
			public string WidgetName
			{
				get
				{
					System.String data = entity.WidgetName;

					if(data != null)
						return Convert.ToString(data);
						
					return String.Empty;
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.WidgetName = (System.String)null;
					else
						entity.WidgetName = Convert.ToString(value);
				}
			}
		
			public string WidgetSettingsDto
			{
				get
				{
					System.String data = entity.WidgetSettingsDto;

					if(data != null)
						return Convert.ToString(data);
						
					return String.Empty;
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.WidgetSettingsDto = (System.String)null;
					else
						entity.WidgetSettingsDto = Convert.ToString(value);
				}
			}
		
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;

					if(data.HasValue)
						return Convert.ToString(data);
					
					return String.Empty;
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.IdUser = (System.Int64?)null;
					else
						entity.IdUser = Convert.ToInt64(value);
				}
			}
			private esWidgetSetting entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(WidgetSettingQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

            // A query that already has a connection keeps it, so a read-only or forced group
            // chosen on the query is not overwritten by this object's connection.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.es.Connection;
            }
		}
		#endregion	
				
		/// <summary>
		/// Retrieves the length of a string type column
		/// </summary>
		/// <param name="columnName">The name of the column</param>
		/// <returns>The length of the columns</returns>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for a column that is not found, the same value used for a column with no
			// length limit.
			return (column != null) ? (int)column.CharacterMaxLength : 0;
		}		
		
		[NonSerialized]
		private esStrings esstrings;
	
		private WidgetSettingQuery query;
		
		#region IEntity Members
		
		#region Properties
		protected override IMetadata Meta
		{
            get { return WidgetSettingMetadata.Meta(); }
		}
		
		public WidgetSettingQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new WidgetSettingQuery();
                    // The lazily made query is pointed at this entity's connection name before
                    // InitQuery, replacing the read-only default set by the query's constructor.
                    this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		#endregion		
		
		public bool Load(WidgetSettingQuery query)
		{
			// The timing covers only the Load call; the logged row count is always 1, whether or
			// not a row was found.
			DateTime queryTimeStart = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			// this.Query returns the query just stored above, so the logged LastQuery is the SQL
			// of this load.
			bool retVal = this.Query.Load();
            DateTime queryTimeStop = System.DateTime.UtcNow;
            WidgetSetting.LogDatabasePerformance(queryTimeStart, queryTimeStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            return retVal;
		}
		#endregion		
	}

	[Serializable]
	abstract public class esWidgetSettingCollection : esEntityCollection<WidgetSetting>
	{
        internal int forceDatabaseGroup = 0;

        public esWidgetSettingCollection()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetSetting", "Constructor");
        }
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetSetting", "ForceDataBaseGroup");
        }
		protected override IMetadata Meta
		{
            get { return WidgetSettingMetadata.Meta(); }
		}

		#region Overrides
		protected override string GetCollectionName()
		{
			return "WidgetSettingCollection";
		}		
		
		/// <summary>
		/// Loads a collection of WidgetSetting using a WidgetSettingQuery with the given parameters
		/// </summary>
		/// <param name="pageSize">The number to return per page.</param> 
		/// <param name="pageNumber">The requested page.</param>
		/// <param name="orderByItem">One or more instances of esOrderBy using WidgetSettingMetadata.ColumnNames for sort fields.</param>		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WidgetSettingQuery query = new WidgetSettingQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items the page is taken without an ORDER BY, so the same page number
			// may return different rows between calls.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
	
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of WidgetSetting using a WidgetSettingQuery with the given parameters
		/// </summary>
		/// <param name="pageSize">The number to return per page.</param> 
		/// <param name="pageNumber">The requested page.</param>
		/// <param name="columnName">Column name for sort fields.</param>				
		/// <param name="direction">An instance of EntitySpace.esOrderByDirection.</param>		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WidgetSettingQuery query = new WidgetSettingQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name skips ordering, so rows come back in the database's own order,
			// which may differ from page to page.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
	
			return this.Load(query);
		}
		
		/// <summary>
		/// Get the total number of records.
		/// </summary>
		/// <returns>The number of total records.</returns>
		public virtual int GetRecordCount()
		{
			DateTime queryTimeStart = System.DateTime.UtcNow; 
			WidgetSettingQuery query = new WidgetSettingQuery();
			// Only this count passes the collection's forced group on to its query; the filtered
			// counts below use the query's default read-only connection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The scalar is cast to int, so a count the provider returns as another numeric type
			// would fail here.
			int count = (int)query.ExecuteScalar();
            DateTime queryTimeStop = System.DateTime.UtcNow;
			// The logged SQL is taken from this.Query, the collection's own query, not from the
			// count query just run.
			WidgetSetting.LogDatabasePerformance(queryTimeStart, queryTimeStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		#region LoadPageByIdClientWidgetName(
		/// <summary>
		/// Loads a collection of WidgetSetting using a WidgetSettingQuery with the given parameters
		/// </summary>
		/// <param name="pageSize">The number to return per page.</param> 
		/// <param name="pageNumber">The requested page.</param>
		/// <param name="orderByItem">One or more instances of esOrderBy using WidgetSettingMetadata.ColumnNames for sort fields.</param>		
		public virtual bool LoadPageByIdClientWidgetName(System.Int64 idClient, System.String widgetName, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WidgetSettingQuery query = new WidgetSettingQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			query.Where(query.IdClient.Equal(idClient), query.WidgetName.Equal(widgetName));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the total number of WidgetSetting using a WidgetSettingQuery with the given parameters
		/// </summary>
		/// <returns>The number of Records returned from a select based on the query parameters.</returns>	
		public virtual int GetRecordCountByIdClientWidgetName(System.Int64 idClient, System.String widgetName)
		{
			DateTime queryTimeStart = System.DateTime.UtcNow; 
			WidgetSettingQuery query = new WidgetSettingQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.WidgetName.Equal(widgetName));
			int count = (int)query.ExecuteScalar();
            DateTime queryTimeStop = System.DateTime.UtcNow;
			// As with GetRecordCount, the logged SQL comes from this.Query, not from the count
			// query.
			WidgetSetting.LogDatabasePerformance(queryTimeStart, queryTimeStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Loads a collection of WidgetSetting using a WidgetSettingQuery with the given parameters
		/// </summary>
		/// <param name="pageSize">The number to return per page.</param> 
		/// <param name="pageNumber">The requested page.</param>
		/// <param name="columnName">Column name for sort fields.</param>				
		/// <param name="direction">An instance of EntitySpace.esOrderByDirection.</param>		
		public virtual bool LoadPageByIdClientWidgetName(System.Int64 idClient, System.String widgetName, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WidgetSettingQuery query = new WidgetSettingQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
	
			query.Where(query.IdClient.Equal(idClient), query.WidgetName.Equal(widgetName));
			
			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdClientWidgetName
		/// <summary>
		/// Loads a collection of WidgetSetting using a WidgetSettingQuery with the given AggregateParameter (s)
		/// </summary>
		public virtual bool LoadByIdClientWidgetName(System.Int64 idClient, System.String widgetName)
		{
			esSqlAccessType sqlAccessType = this.es.Connection.SqlAccessType;

			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientWidgetNameDynamic(idClient, widgetName);
			else
				return this.LoadByIdClientWidgetNameStoredProcedure(idClient, widgetName);
		}
		
		/// <summary>
		/// Loads a collection of WidgetSetting using a WidgetSettingQuery with the given AggregateParameter (s)
		/// </summary>
	    private bool LoadByIdClientWidgetNameDynamic(System.Int64 idClient, System.String widgetName)
	    {
		    WidgetSettingQuery query = new WidgetSettingQuery();
		    // The query keeps its default read-only connection, because InitQuery only copies the
		    // collection's connection when the query has none.
		    query.Where(query.IdClient == idClient, query.WidgetName == widgetName);
		    return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of WidgetSetting; falls back to the dynamic query
		/// </summary>
	    private bool LoadByIdClientWidgetNameStoredProcedure(System.Int64 idClient, System.String widgetName)
	    {
		    // No stored procedure exists for the IdClient and WidgetName filter, so the rows are
		    // read through the dynamic query.
		    return this.LoadByIdClientWidgetNameDynamic(idClient, widgetName);
			}
		#endregion
		
		#region LoadPageByWidgetNameIdUser(
		/// <summary>
		/// Loads a collection of WidgetSetting using a WidgetSettingQuery with the given parameters
		/// </summary>
		/// <param name="pageSize">The number to return per page.</param> 
		/// <param name="pageNumber">The requested page.</param>
		/// <param name="orderByItem">One or more instances of esOrderBy using WidgetSettingMetadata.ColumnNames for sort fields.</param>		
		public virtual bool LoadPageByWidgetNameIdUser(System.String widgetName, System.Int64 idUser, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WidgetSettingQuery query = new WidgetSettingQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			query.Where(query.WidgetName.Equal(widgetName), query.IdUser.Equal(idUser));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the total number of WidgetSetting using a WidgetSettingQuery with the given parameters
		/// </summary>
		/// <returns>The number of Records returned from a select based on the query parameters.</returns>	
		public virtual int GetRecordCountByWidgetNameIdUser(System.String widgetName, System.Int64 idUser)
		{
			DateTime queryTimeStart = System.DateTime.UtcNow; 
			WidgetSettingQuery query = new WidgetSettingQuery();
			query.es.CountAll = true;
			query.Where(query.WidgetName.Equal(widgetName), query.IdUser.Equal(idUser));
			int count = (int)query.ExecuteScalar();
            DateTime queryTimeStop = System.DateTime.UtcNow;
			WidgetSetting.LogDatabasePerformance(queryTimeStart, queryTimeStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Loads a collection of WidgetSetting using a WidgetSettingQuery with the given parameters
		/// </summary>
		/// <param name="pageSize">The number to return per page.</param> 
		/// <param name="pageNumber">The requested page.</param>
		/// <param name="columnName">Column name for sort fields.</param>				
		/// <param name="direction">An instance of EntitySpace.esOrderByDirection.</param>		
		public virtual bool LoadPageByWidgetNameIdUser(System.String widgetName, System.Int64 idUser, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WidgetSettingQuery query = new WidgetSettingQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
	
			query.Where(query.WidgetName.Equal(widgetName), query.IdUser.Equal(idUser));
			
			return this.Load(query);
		}
		#endregion
		
		#region LoadByWidgetNameIdUser
		/// <summary>
		/// Loads a collection of WidgetSetting using a WidgetSettingQuery with the given AggregateParameter (s)
		/// </summary>
		public virtual bool LoadByWidgetNameIdUser(System.String widgetName, System.Int64 idUser)
		{
			esSqlAccessType sqlAccessType = this.es.Connection.SqlAccessType;

			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByWidgetNameIdUserDynamic(widgetName, idUser);
			else
				return this.LoadByWidgetNameIdUserStoredProcedure(widgetName, idUser);
		}
		
		/// <summary>
		/// Loads a collection of WidgetSetting using a WidgetSettingQuery with the given AggregateParameter (s)
		/// </summary>
	    private bool LoadByWidgetNameIdUserDynamic(System.String widgetName, System.Int64 idUser)
	    {
		    WidgetSettingQuery query = new WidgetSettingQuery();
		    query.Where(query.WidgetName == widgetName, query.IdUser == idUser);
		    return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of WidgetSetting; falls back to the dynamic query
		/// </summary>
	    private bool LoadByWidgetNameIdUserStoredProcedure(System.String widgetName, System.Int64 idUser)
	    {
		    // No stored procedure exists for the WidgetName and IdUser filter, so the rows are
		    // read through the dynamic query.
		    return this.LoadByWidgetNameIdUserDynamic(widgetName, idUser);
			}
		#endregion
		#endregion	
		
		#region Query Logic
			
		[System.ComponentModel.Browsable(false)]
		public WidgetSettingQuery Query
		{
			get
			{
				if(this.query == null)				
				{
					this.query = new WidgetSettingQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(WidgetSettingQuery query)
		{
			DateTime queryTimeStart = System.DateTime.UtcNow;
			this.query = query;
			// The collection takes its database group from the query, so a group forced on the
			// query also decides which group the loaded entities are rebound to below.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup; 
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
            DateTime queryTimeStop = System.DateTime.UtcNow;
            // The row count logged is this.Count, the number of entities loaded, so an empty
            // result logs 0.
            WidgetSetting.LogDatabasePerformance(queryTimeStart, queryTimeStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// A group of 0 is the default, so rebinding only happens when a group was forced; each
			// entity then points at that group for later saves and reloads.
			if (this.forceDatabaseGroup > 0)
			{
	            foreach (WidgetSetting obj in (IEnumerable<WidgetSetting>)this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
            return retVal;
		}
		#endregion
		
		#region Protected - esEntityCollection Overridables
			
		/// <summary>
		/// The base collection asks for its query through this method, sharing the same lazily made
		/// field as the Query property.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)				
			{
				this.query = new WidgetSettingQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}		
			
		/// <summary>
		/// Called from the base Parent when the DynamicQuery is Loaded
		/// Allows inheriting classes to hook into the DynamicQuery Load
		/// </summary>
		/// <param name="query"></param>
		protected void InitQuery(WidgetSettingQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.es.Connection;
            }
		}

		/// <summary>
		/// Called from the base Parent when the DynamicQuery is Loaded.
		/// Hooks up this collection against the provided query
		/// </summary>
		/// <param name="query"></param>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((WidgetSettingQuery)query);
		}		
		#endregion
		
		private WidgetSettingQuery query;	
	}

	
	[Serializable]
	abstract public class esWidgetSettingQuery : esDynamicQuery
	{
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// The constructor runs while forceDatabaseGroup is still 0, so the first connection name
        /// is always resolved for the default group.
        /// </summary>
        public esWidgetSettingQuery()
        {
            // New queries start on the read-only connection (SQL1RO); a caller must call
            // ReadWriteDb or ForceDataBaseGroup to read through the read-write connection instead.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "WidgetSetting", "Constructor");
        }
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetSetting", "ReadWriteDb");        
        }
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "WidgetSetting", "ReadOnlyForceDb");        
        }
        /// <summary>
        /// Setting a group also switches the query to the read-write connection (SQL1), replacing
        /// any read-only choice made earlier, so call order matters.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetSetting", "ForceDataBaseGroup");        
        }
        /// <summary>
        /// This always resolves the forced read-only connection for group 0 and ignores any group
        /// set on this query.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WidgetSetting", "ForceSQL1CAREWHENUSED");        
        }
		override protected IMetadata Meta
		{
            get { return WidgetSettingMetadata.Meta(); }
		}	
		
		/// <summary>
		/// Gets the total number of WidgetSetting records
		/// </summary>
		/// <returns>The number of Records returned from a select based on the query parameters.</returns>	
		public int GetRecordCount()
		{
			DateTime queryTimeStart = System.DateTime.UtcNow; 
			// CountAll is switched back off after the scalar, so the same query can still load
			// rows afterwards; if ExecuteScalar throws, it stays on.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
            DateTime queryTimeStop = System.DateTime.UtcNow;
			WidgetSetting.LogDatabasePerformance(queryTimeStart, queryTimeStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
        public esQueryItem IdWidgetSetting
        {
            get
            {
                return new esQueryItem(this, "IdWidgetSetting", esSystemType.Int64); 
            }
        }

        public esQueryItem IdClient
        {
            get
            {
                return new esQueryItem(this, "IdClient", esSystemType.Int64); 
            }
        }

        public esQueryItem WidgetName
        {
            get
            {
                return new esQueryItem(this, "WidgetName", esSystemType.String); 
            }
        }

        public esQueryItem WidgetSettingsDto
        {
            get
            {
                return new esQueryItem(this, "WidgetSettingsDto", esSystemType.String); 
            }
        }

        public esQueryItem IdUser
        {
            get
            {
                return new esQueryItem(this, "IdUser", esSystemType.Int64); 
            }
        }
        
	}	
}
