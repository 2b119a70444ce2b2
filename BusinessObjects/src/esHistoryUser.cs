namespace BusinessObjects {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;
	using DataAccess;

	/// <summary>
	/// Base entity for one HistoryUser row. The connection name is resolved through SessionData
	/// against the read/write database by default.
	/// </summary>
	[Serializable]
	abstract public class esHistoryUser : EntitySpaces.Core.esEntity {
		internal int forceDatabaseGroup;

		public esHistoryUser() {
			// The constructor runs before any caller can set forceDatabaseGroup, so the first
			// connection name is always resolved with group 0; ForceDataBaseGroup re-resolves it
			// afterwards.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HistoryUser", "Constructor");
		}

		/// <summary>
		/// Stores the group so later dynamic loads pass it on to their queries, then rebinds this
		/// entity to the read/write connection for that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) {
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HistoryUser", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName) {
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// 	Loads an entity by primary key
		/// 	using a query with cascading save/load descriptors
		/// </summary>
		/// <remarks>
		/// 	This method is generated from the stored procedures defined in your database,
		/// 	if you have not defined any stored procedures, then this method will not be created.
		/// </remarks>
		/// <param name="idHistoryUser">Type <c cref="long"/> maps to <c cref="SqlDbType.BigInt"/></param>
		/// <returns>Returns a bool, true if successful false if not.</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idHistoryUser)
		{
			// The access type of this entity's connection decides between dynamic SQL and the
			// stored procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idHistoryUser);
			else
				return LoadByPrimaryKeyStoredProcedure(idHistoryUser);
		}

		/// <summary>
		/// 	Loads an entity by primary key
		///     using a stored procedure with cascading save/load descriptors
		/// </summary>
		/// <remarks>
		/// 	This method is generated from the stored procedures defined in your database,
		/// 	if you have not defined any stored procedures, then this method will not be created.
		/// </remarks>
		/// <param name="sqlAccessType">An enum that indicates whether to use Dynamic Sql or a Stored Procedure</param>
		/// <param name="idHistoryUser">Type <c cref="long"/> maps to <c cref="SqlDbType.BigInt"/></param>
		/// <returns>Returns a bool, true if successful false if not.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idHistoryUser)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idHistoryUser);
			else
				return LoadByPrimaryKeyStoredProcedure(idHistoryUser);
		}

		/// <summary>
		/// 	Loads an entity by primary key
		/// 	using Dynamic SQL and a query with cascading save/load descriptors
		/// </summary>
		/// <remarks>
		/// 	This method is generated from the stored procedures defined in your database,
		/// 	if you have not defined any stored procedures, then this method will not be created.
		/// </remarks>
		/// <param name="idHistoryUser">Type <c cref="long"/> maps to <c cref="SqlDbType.BigInt"/></param>
		/// <returns>Returns a bool, true if successful false if not.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idHistoryUser)
		{
			// The query constructor binds to the read-only database. The group is forced, then
			// ReadWriteDb rebinds to read/write, so a key lookup reads the read/write side for the
			// same group.
			HistoryUserQuery query = new HistoryUserQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes on the query's connection name so later saves go to the same
			// database the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdHistoryUser.Equal(idHistoryUser));
			return this.Load(query);
		}

		/// <summary> 
		/// 	Loads an entity by primary key using a StoreProcedure with cascading save/load descriptors
		/// </summary>
		/// <remarks>
		/// 	This method is generated from the stored procedures defined in your database,
		/// 	if you have not defined any stored procedures, then this method will not be created.
		/// </remarks>
		/// <param name="idHistoryUser">Type <c cref="Int64"/> maps to <c cref="SqlDbType.BigInt"/></param>
		/// <returns>Returns a bool, true if successful false if not.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idHistoryUser)
		{
			// The parameter name must match the stored procedure's parameter name exactly.
			esParameters parms = new esParameters();
			parms.Add("IdHistoryUser", idHistoryUser);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Query Logic
		/// <summary>
		/// Hooks the load callback first. A query that already has a connection keeps it; only a
		/// query without one takes this entity's connection.
		/// </summary>
		protected void InitQuery(HistoryUserQuery query) {
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion		
		
		#region Housekeeping methods
		/// <summary>
		/// If Properies are added you can use this method to wire them into
		/// the IDataReader/DataSet Load and Save logic you can override this
		/// method in esHistoryUser.cs (which won't get overwritten by MyGeneration). 
		/// You then must Add a call to this method in your Load/Save methods.
		/// </summary>
		public override void SetProperties(IDictionary values) {
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// If Properies are added you can use override this method to wire them into
		/// the IDataReader/DataSet Load and Save logic, it is easier to use SetProperties()
		///
		/// NOTES:
		/// Complex types will require extra handling to set this up, Guid and Blob
		/// columns can be handled in this code. When the value being set is DbNull.Value
		/// you will want to set the corresponding property to null. DateTime columns
		/// may require you to verify if the range is within MinDate/MaxDate and fix
		/// the value by one Tick accordingly.
		/// </summary>
		public override void SetProperty(string name, object value) {
			if (this.Meta.Columns.FindByPropertyName(name) != null) 
			{
				// Null or string values go through the str wrapper, which parses text into the
				// typed column. Null reaches this branch too, so the typed branch below never sees
				// null.
				if (value == null || value is System.String)
				{
					switch (name) 
					{
						case "IdHistoryUser":
							this.str.IdHistoryUser = (string)value;
							break;
						case "IdUser":
							this.str.IdUser = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						case "HistoryUserDate":
							this.str.HistoryUserDate = (string)value;
							break;
						case "HistoryUserType":
							this.str.HistoryUserType = (string)value;
							break;
						case "HistoryUserActivity":
							this.str.HistoryUserActivity = (string)value;
							break;
						case "HistoryUserIdPk":
							this.str.HistoryUserIdPk = (string)value;
							break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdHistoryUser":
							// Values of any other type skip the assignment, yet the change
							// notification is still raised.
							if (value == null || value is System.Int64)
								this.IdHistoryUser = (System.Int64)value;
							OnPropertyChanged("IdHistoryUser");
							break;
						case "IdUser":
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							OnPropertyChanged("IdUser");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "HistoryUserDate":
							if (value == null || value is System.DateTime)
								this.HistoryUserDate = (System.DateTime)value;
							OnPropertyChanged("HistoryUserDate");
							break;
						case "HistoryUserType":
							if (value == null || value is System.Int32)
								this.HistoryUserType = (System.Int32)value;
							OnPropertyChanged("HistoryUserType");
							break;
						case "HistoryUserActivity":
							if (value == null || value is System.Int32)
								this.HistoryUserActivity = (System.Int32)value;
							OnPropertyChanged("HistoryUserActivity");
							break;
						case "HistoryUserIdPk":
							if (value == null || value is System.Int64)
								this.HistoryUserIdPk = (System.Int64)value;
							OnPropertyChanged("HistoryUserIdPk");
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
				// Unknown names fail loudly rather than being dropped.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				// Only meaningful for character columns; for numeric ones it returns whatever the
				// metadata holds for the length.
				return (int)col.CharacterMaxLength;
			}
			return 0;
		}

        [Serializable]
        sealed public class esStrings
        {
        	public esStrings(esHistoryUser entity)
			{
				this.entity = entity;
			}
			
			public System.String IdHistoryUser
			{
				get
				{
					System.Int64? data = entity.IdHistoryUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string leaves non-nullable columns unchanged, whereas the nullable
					// IdUser and IdClient setters below clear the value to null.
					if(value != null && value.Length > 0)
						entity.IdHistoryUser = Convert.ToInt64(value);
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty or null string clears the nullable foreign key.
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String HistoryUserDate
			{
				get
				{
					System.DateTime? data = entity.HistoryUserDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.HistoryUserDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String HistoryUserType
			{
				get
				{
					System.Int32? data = entity.HistoryUserType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.HistoryUserType = Convert.ToInt32(value);
				}
			}
				
			public System.String HistoryUserActivity
			{
				get
				{
					System.Int32? data = entity.HistoryUserActivity;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.HistoryUserActivity = Convert.ToInt32(value);
				}
			}
				
			public System.String HistoryUserIdPk
			{
				get
				{
					System.Int64? data = entity.HistoryUserIdPk;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.HistoryUserIdPk = Convert.ToInt64(value);
				}
			}			

			private esHistoryUser entity;
		}

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and marked NonSerialized, so after deserialization it is rebuilt
				// on first use.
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

        #region UpTo Methods
        /// <summary>
        /// Cached related rows; they are cleared whenever the matching foreign key value changes.
        /// </summary>
        [CLSCompliant(false)] protected internal Client _UpToClientByIdClient;
		[CLSCompliant(false)] protected internal User _UpToUserByIdUser;
        #endregion

        #region Foreign Key Properties
        /// <summary>
        /// Type <c>Int64</c> maps to <c>BIGINT</c> in Database table <c>HistoryUser</c>.
        /// </summary>
        virtual public System.Int64 IdHistoryUser { 
        	get { 
				// Value dereferences the nullable, so reading this before the column is set
				// throws.
				return base.GetSystemInt64(HistoryUserMetadata.ColumnNames.IdHistoryUser).Value; 
			}
			set {
			 	if( base.SetSystemInt64(HistoryUserMetadata.ColumnNames.IdHistoryUser, value) )
			 	{
			 		OnPropertyChanged( "IdHistoryUser" );
			 	}
		 	}
		}
		
		/// <summary>
		/// Type <c>Int64</c> maps to <c>BIGINT</c> in Database table <c>HistoryUser</c>.
		/// </summary>
		virtual public System.Int64? IdUser { 
			get { 
				return base.GetSystemInt64(HistoryUserMetadata.ColumnNames.IdUser); 
			}
			set {
			 	if( base.SetSystemInt64(HistoryUserMetadata.ColumnNames.IdUser, value) )
				{
					// The cached User no longer matches the new key, so it is dropped and bound
					// views are notified.
					this._UpToUserByIdUser = null;
					OnPropertyChanged("UpToUserByIdUser");
			 		OnPropertyChanged( "IdUser" );
			 	}
		 	}
		}
		
		/// <summary>
		/// Type <c>Int64</c> maps to <c>BIGINT</c> in Database table <c>HistoryUser</c>.
		/// </summary>
		virtual public System.Int64? IdClient { 
			get { 
				return base.GetSystemInt64(HistoryUserMetadata.ColumnNames.IdClient); 
			}
			set {
			 	if( base.SetSystemInt64(HistoryUserMetadata.ColumnNames.IdClient, value) )
				{
					// The cached Client no longer matches the new key, so it is dropped and bound
					// views are notified.
					this._UpToClientByIdClient = null;
					OnPropertyChanged("UpToClientByIdClient");
			 		OnPropertyChanged( "IdClient" );
			 	}
		 	}
		}
		
		/// <summary>
		/// Type <c>DateTime</c> maps to <c>DATE</c> in Database table <c>HistoryUser</c>.
		/// </summary>
		virtual public System.DateTime HistoryUserDate { 
			get { 
				System.DateTime data = base.GetSystemDateTime(HistoryUserMetadata.ColumnNames.HistoryUserDate).Value;
					
				// My own hack to handle SQL dates that are being set to MinDate
				// because of the mapping to .NET DateTime objects - The other SQL
				// data types support .NET's null (SqlDateTime doesn't)
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = DateTime.MinValue;
				}
				
				return data;
			}
			set {
				System.DateTime value2 = value;
				// The idea here is make the mapping set the SQL date to a value that .NET 
				// will understand. Since the other SQL date/time formats allow nulls this
				// doesn't affect users setting values using the entity object.
				if(value2 < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value2 = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
			 	// The notification fires only when the stored value actually changed.
			 	if( base.SetSystemDateTime(HistoryUserMetadata.ColumnNames.HistoryUserDate, value2) )
			 	{
			 		OnPropertyChanged( "HistoryUserDate" );
			 	}
		 	}
		}
		
		/// <summary>
		/// Type <c>Int32</c> maps to <c>INT</c> in Database table <c>HistoryUser</c>.
		/// </summary>
		virtual public System.Int32 HistoryUserType { 
			get { 
				return base.GetSystemInt32(HistoryUserMetadata.ColumnNames.HistoryUserType).Value; 
			}
			set {
			 	if( base.SetSystemInt32(HistoryUserMetadata.ColumnNames.HistoryUserType, value) )
			 	{
			 		OnPropertyChanged( "HistoryUserType" );
			 	}
		 	}
		}
		
		/// <summary>
		/// Type <c>Int32</c> maps to <c>INT</c> in Database table <c>HistoryUser</c>.
		/// </summary>
		virtual public System.Int32 HistoryUserActivity { 
			get { 
				return base.GetSystemInt32(HistoryUserMetadata.ColumnNames.HistoryUserActivity).Value; 
			}
			set {
			 	if( base.SetSystemInt32(HistoryUserMetadata.ColumnNames.HistoryUserActivity, value) )
			 	{
			 		OnPropertyChanged( "HistoryUserActivity" );
			 	}
		 	}
		}

		/// <summary>
		/// Type <c>Int64</c> maps to <c>BIGINT</c> in Database table <c>HistoryUser</c>.
		/// </summary>
		virtual public System.Int64 HistoryUserIdPk {
			get {
				return base.GetSystemInt64(HistoryUserMetadata.ColumnNames.HistoryUserIdPk).Value;
			}
			set {
				if (base.SetSystemInt64(HistoryUserMetadata.ColumnNames.HistoryUserIdPk, value))
				{
					OnPropertyChanged("HistoryUserIdPk");
				}
			}
		}

		#endregion
		
		#region Properties		
		
		protected override IMetadata Meta
		{
			get 
			{
				return HistoryUserMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Times the load in UTC and logs it with a row count of 1, along with the SQL text
		/// actually run.
		/// </summary>
		public bool Load(HistoryUserQuery query) {
            DateTime queryStarted = DateTime.UtcNow;

            // The passed query replaces the cached one, so later calls to Query see this query and
            // its where clause.
            this.query = query;
			InitQuery(this.query);
			bool retVal = Query.Load();

            DateTime queryFinished = DateTime.UtcNow;
            HistoryUser.LogDatabasePerformance(queryStarted, queryFinished, QueryTypes.Load, 1, Query.es.LastQuery);

			return retVal;
		}
		
		private HistoryUserQuery query;
		
		/// <summary>
		/// If you call any Query I/O methods within your 'Add-In' code
		/// you will blow away the 'Custom Where Clause' in the DynamicQuery
		/// instance that this entity hands to the query on a  
		/// Save() or Delete(). If you use this property and instantiate a
		/// new query you can use it to set the Where Clause of the new
		/// Query because you access a esDynamicQuery.Where instance
		/// when you set a Where Clause so DynamicQuery.HasWhere will be true.
		/// </summary>
		public HistoryUserQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new HistoryUserQuery();
					// A lazily created query inherits this entity's connection name, overriding
					// the read-only default set by the query constructor.
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}

				return query;
			}
		}
		
		#endregion
	}
}
