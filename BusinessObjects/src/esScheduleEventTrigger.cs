using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esScheduleEventTrigger : esEntity
	{
		internal int forceDatabaseGroup = 0;
		public esScheduleEventTrigger()
		{
			// Entities default to the read-write SQL1 connection, unlike queries, which default to
			// SQL1RO.
			this.es.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "Constructor");
		}
		
		///<summary>
		///To force the query to execute on Database 1.SQL1.X and the specific enum value given.
		///<para>Example: ((int)global::DataAccess.DbGroupsLogic.AggregatedIndexDbGroupVals.INTRADAY_DATABASEGROUP_01)</para>
		///<para>This can be used in work flow that has auto-parallelism, where everything</para>
		///<para>should be 100% isolated - this is only for more advanced users. Typically</para>
		///<para>you should force database group in the select procedure, and leave all other</para>
		///<para>queries normal. Note this only works with the auto-parallelism (database group system)</para>
		///</summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be set before the connection name is rebuilt. LoadByPrimaryKeyDynamic
			// also passes it on to every key lookup.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "ForceDataBaseGroup");
		}
		

		public object GetColumn(string columnName)
		{
			// The raw column value is passed through GlobalMetadata.GetColumnCheck before it is
			// returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}		
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads a single entity from database using the primary key.
		/// Auto-generates the stored procedures and then executes the queries against each column
		/// for a matching primary key. Keys can be defined as sets or as a range (where 5,9 is 5 to 9 and 9,5 is 9 to 5),
		/// if using a set use a comma delimited list to define the key set,
		/// works on multiple columns.
		/// </remarks>
		/// <param name="idScheduleEventTrigger">Whatever values you pass in for your
		/// key columns will be loaded. You should pass in the correct number and
		/// type of parameters.</param>
		/// <returns>Returns true on success, false on failure to find an entity.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idScheduleEventTrigger)
		{			
			// The choice between dynamic SQL and a stored procedure follows the entity's
			// connection setting. The overload below lets the caller pick instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idScheduleEventTrigger);
			else
				return LoadByPrimaryKeyStoredProcedure(idScheduleEventTrigger);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads a single entity from database using the primary key.
		/// Auto-generates the stored procedures and then executes the queries against each column
		/// for a matching primary key. Keys can be defined as sets or as a range (where 5,9 is 5 to 9 and 9,5 is 9 to 5),
		/// if using a set use a comma delimited list to define the key set,
		/// works on multiple columns.
		/// </remarks>
		/// <param name="idScheduleEventTrigger">Whatever values you pass in for your
		/// key columns will be loaded. You should pass in the correct number and
		/// type of parameters.</param>
		/// <returns>Returns true on success, false on failure to find an entity.</returns>	
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idScheduleEventTrigger)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idScheduleEventTrigger);
			else
				return LoadByPrimaryKeyStoredProcedure(idScheduleEventTrigger);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idScheduleEventTrigger)
		{
			global::BusinessObjects.ScheduleEventTriggerQuery query = new global::BusinessObjects.ScheduleEventTriggerQuery();
			// The group must be forced before ReadWriteDb, because ReadWriteDb reads the query's
			// forceDatabaseGroup when it builds the name. Doing it in the other order would
			// produce a name without the group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb(); // force query to execute on write database
			// The entity takes the query's connection name so that later saves go to the same
			// database as this load.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdScheduleEventTrigger == idScheduleEventTrigger);

			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idScheduleEventTrigger)
		{
			// The parameter name must match the stored procedure's parameter. This path does not
			// apply the forced group and uses the entity's current connection name.
			esParameters parms = new esParameters();
			parms.Add("IdScheduleEventTrigger", idScheduleEventTrigger);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		public override void SetProperties(System.Collections.IDictionary values) 	
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]); 	
		}
		
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// A null or string value goes through the str wrappers, which parse the text. A
				// null value for a column that is not in the list below is ignored without any
				// change.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{
						case "IdScheduleEventTrigger": this.str.IdScheduleEventTrigger = (string)value; break; 							
						case "ScheduleEventTriggerCreatedDate": this.str.ScheduleEventTriggerCreatedDate = (string)value; break; 							
						case "IdScheduleEvent": this.str.IdScheduleEvent = (string)value; break; 							
						case "ScheduleEventTriggerCount": this.str.ScheduleEventTriggerCount = (string)value; break; 							
						// For ScheduleEventErrorNotes, a non-string value falls to the default
						// case and is ignored without any change.
						case "ScheduleEventErrorNotes": this.str.ScheduleEventErrorNotes = (string)value; break; 							
					}
				}
				else
				{
					switch (name)
					{
						case "IdScheduleEventTrigger":
							
							// Unboxing null into a non-nullable Int64 throws
							// NullReferenceException, so this check does not protect that path. A
							// value of the wrong type is skipped, but OnPropertyChanged is still
							// raised.
							if (value == null || value is System.Int64)
								this.IdScheduleEventTrigger = (System.Int64)value;
							OnPropertyChanged("IdScheduleEventTrigger");
							break;
						
						case "ScheduleEventTriggerCreatedDate":
							
							if (value == null || value is System.DateTime)
								this.ScheduleEventTriggerCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ScheduleEventTriggerCreatedDate");
							break;
						
						case "IdScheduleEvent":
							
							if (value == null || value is System.Int64)
								this.IdScheduleEvent = (System.Int64?)value;
							OnPropertyChanged("IdScheduleEvent");
							break;
						
						case "ScheduleEventTriggerCount":
							
							if (value == null || value is System.Int32)
								this.ScheduleEventTriggerCount = (System.Int32)value;
							OnPropertyChanged("ScheduleEventTriggerCount");
							break;
						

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
				// Thrown when the name is neither a mapped property nor a column in the loaded
				// data.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}	
		}

		#region Properties														

		public virtual System.Int64 IdScheduleEventTrigger
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null, for example on
				// a new entity that has not been saved.
				return base.GetSystemInt64(ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEventTrigger).Value;
			}

			set
			{
				if( base.SetSystemInt64(ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEventTrigger, value) )
					OnPropertyChanged("IdScheduleEventTrigger");
			}
		}
		public virtual System.DateTime ScheduleEventTriggerCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventTriggerCreatedDate).Value;
				// SqlDateTime.MinValue is stored in place of earlier dates, so reading it returns
				// DateTime.MinValue. This makes the pair round-trip: DateTime.MinValue clamps to
				// 1753-01-01 when written and reads back as DateTime.MinValue.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue;
				return data;
			}

			set
			{
				// SQL datetime cannot hold dates before 1753-01-01, so earlier values are raised
				// to that minimum before they are stored.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if( base.SetSystemDateTime(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventTriggerCreatedDate, value) )
					OnPropertyChanged("ScheduleEventTriggerCreatedDate");
			}
		}
		public virtual System.Int64? IdScheduleEvent
		{
			get
			{
				return base.GetSystemInt64(ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEvent);
			}
			
			set
			{
				if( base.SetSystemInt64(ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEvent, value) )
				{
					// Changing the foreign key drops the cached parent ScheduleEvent so that it is
					// loaded again for the new id.
					this._UpToScheduleEventByIdScheduleEvent = null;
					this.OnPropertyChanged("UpToScheduleEventByIdScheduleEvent");
					OnPropertyChanged("IdScheduleEvent");
				}
			}
		}
		[CLSCompliant(false)]
		internal protected ScheduleEvent _UpToScheduleEventByIdScheduleEvent;
		public virtual System.Int32 ScheduleEventTriggerCount
		{
			get
			{
				return base.GetSystemInt32(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventTriggerCount).Value;
			}

			set
			{
				if( base.SetSystemInt32(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventTriggerCount, value) )
					OnPropertyChanged("ScheduleEventTriggerCount");
			}
		}
		/// <summary>
		/// The default is returned only when the column is null. An empty string that was actually
		/// stored is returned as it is.
		/// </summary>
		public virtual System.String ScheduleEventErrorNotesOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventErrorNotes) == null)
				return defaultValue;
			return this.ScheduleEventErrorNotes;
		}
		public virtual bool ScheduleEventErrorNotesIsNull
		{
			get
			{
				return base.GetSystemString(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventErrorNotes) == null;
			}
		}
		public virtual System.String ScheduleEventErrorNotes
		{
			get
			{
				// Null reads back as an empty string; use ScheduleEventErrorNotesIsNull to tell
				// null and empty apart.
				if( base.GetSystemString(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventErrorNotes) == null )
					return System.String.Empty;
				return base.GetSystemString(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventErrorNotes);
			}

			set
			{
				esColumnMetadata m = this.Meta.Columns.FindByPropertyName("ScheduleEventErrorNotes");

				if (m != null)
				{
					// Text longer than the column's CharacterMaxLength is cut to fit. A length of
					// 0 or less turns off the cut.
					int maxSize = (int)m.CharacterMaxLength;
					if (value != null && value.Length > maxSize && maxSize > 0)
					value = value.Substring(0, maxSize);
				}

				if( base.SetSystemString(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventErrorNotes, value) )
					OnPropertyChanged("ScheduleEventErrorNotes");
			}
		}
		#endregion

       
        [System.ComponentModel.Browsable(false)]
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
        #region esStrings
        [Serializable]
        public sealed class esStrings
        {
			public esStrings(esScheduleEventTrigger entity)
			{
				this.entity = entity;
			}

            public System.String IdScheduleEventTrigger
            {
                get
                {
					System.Int64? data = entity.IdScheduleEventTrigger;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
					// Null or empty input leaves the value unchanged because the column cannot be
					// null. Text that is not a number throws FormatException.
					if (value != null && value.Length > 0)
						entity.IdScheduleEventTrigger = System.Convert.ToInt64(value);
                }
            }
            					
            public System.String ScheduleEventTriggerCreatedDate
            {
                get
                {
					System.DateTime? data = entity.ScheduleEventTriggerCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
					if (value != null && value.Length > 0)
						entity.ScheduleEventTriggerCreatedDate = System.Convert.ToDateTime(value);
                }
            }
            					
            public System.String IdScheduleEvent
            {
                get
                {
					System.Int64? data = entity.IdScheduleEvent;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
					// Null or empty input sets this nullable column to null.
					if (value == null || value.Length == 0)
						entity.IdScheduleEvent = null;
					else
						entity.IdScheduleEvent = System.Convert.ToInt64(value);
                }
            }
            					
            public System.String ScheduleEventTriggerCount
            {
                get
                {
					System.Int32? data = entity.ScheduleEventTriggerCount;
					// The getter on the entity throws if the column is null, so the null branch
					// here is never reached.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
					if (value != null && value.Length > 0)
						entity.ScheduleEventTriggerCount = System.Convert.ToInt32(value);
                }
            }
            					
            public System.String ScheduleEventErrorNotes
            {
                get
                {
					System.String data = entity.ScheduleEventErrorNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
					if (value == null || value.Length == 0)
						entity.ScheduleEventErrorNotes = null;
					else
						entity.ScheduleEventErrorNotes = System.Convert.ToString(value);
                }
            }
            			
			private esScheduleEventTrigger entity;
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(ScheduleEventTriggerQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection that was already given to the query is kept. Otherwise the query takes
			// the entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		#endregion

		
		#region Fluent Query API
		public ScheduleEventTriggerQuery Query 
		{ 
			get 
			{ 
				if (this.query == null) 
				{
					this.query = new ScheduleEventTriggerQuery();
					// The query runs on the entity's current connection name, for example one set
					// by ForceDataBaseGroup.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
	
				return this.query; 
			} 
		}	
		
		/// <summary>
		/// 	Loads the entity from the given query.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(ScheduleEventTriggerQuery query)
		{	// Logging Start
			DateTime tsQueryStart = DateTime.UtcNow;
			// The cached query is replaced by the caller's query, so later reads of Query return
			// it.
			this.query = query;
			this.InitQuery(this.query);			
			bool retVal = Query.Load();
			// Logging End
			DateTime tsQueryEnd = DateTime.UtcNow;
			// The row count is always logged as 1, whether or not a row was found.
			ScheduleEventTrigger.LogDatabasePerformance(tsQueryStart, tsQueryEnd, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return retVal;
		}
		#endregion
			
		protected override IMetadata Meta
		{
		    get { return ScheduleEventTriggerMetadata.Meta(); }
		}	

   	    /// <summary>
   	    /// For a given column descriptionm returns the max allowed # of characters.
   	    /// </summary>
   	    public int GetColumnLength(string columnName)
   	    {
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			// Returns 0 for an unknown property name, and also for columns that have no length
			// set.
			return col != null ? (int)col.CharacterMaxLength : 0;
		}

		private ScheduleEventTriggerQuery query;
		/// <summary>
		/// The string wrapper is not serialized; the str getter creates it again when it is first
		/// used.
		/// </summary>
		[NonSerialized] private esScheduleEventTrigger.esStrings esstrings;
	}
}
