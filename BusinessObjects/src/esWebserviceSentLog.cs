/*
 * Defines the data layer for records of web service calls: an abstract entity with typed columns
 * for date, success flag, URL, notes, upload name, response and two ids, and an abstract
 * collection that loads sets of those rows. Both classes resolve their connection name through
 * SessionData from a database group, which ForceDataBaseGroup sets. Query-based loads go through a
 * WebserviceSentLogQuery that InitQuery wires to the owner's OnQueryLoaded and connection. Those
 * loads are timed and reported to WebserviceSentLog.LogDatabasePerformance. String setters clip
 * values to metadata lengths, and the nested esStrings view converts every column to and from text
 * for SetProperty.
 */
namespace BusinessObjects
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Collections;
	using System.Collections.Generic;
	using DataAccess;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	[Serializable]
	abstract public class esWebserviceSentLog : esEntity
	{
		/// <summary>
		/// forceDatabaseGroup has no initializer, so it is still 0 here and the first connection
		/// name is always resolved for group 0.
		/// </summary>
		public esWebserviceSentLog()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, 
				"WebserviceSentLog", "Constructor");
		}

		/// <summary>
		/// A value of 0 means no forced group. LoadByPrimaryKeyDynamic and the collection's Load
		/// read it at call time, so it must be set before loading.
		/// </summary>
		internal int forceDatabaseGroup;
		
		/// <summary>
		/// Re-resolves the connection name for the new group. Queries built afterwards by
		/// LoadByPrimaryKeyDynamic copy the group, but a query already cached in the query field
		/// keeps its old connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{ forceDatabaseGroup = databaseGroupEnumVal;
		
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup,
				"WebserviceSentLog", "ForceDataBaseGroup");}

		public object GetColumn(string columnName)
		{
			// The raw base value and the column name both go to GlobalMetadata.GetColumnCheck, and
			// its result is returned unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
	
		#region LoadBy... Methods
		
		#endregion

		#region Object Properties

		public virtual long IdWebserviceSentLog
		{
			get
			{
				// GetSystemInt64 yields a nullable long, so reading this when the column is null
				// throws InvalidOperationException.
				return base.GetSystemInt64("IdWebserviceSentLog").Value;
			}
			set
			{
				if (base.SetSystemInt64("IdWebserviceSentLog", value))
					OnPropertyChanged("IdWebserviceSentLog");
			}
		}

		public virtual DateTime WebserviceSentLogDate
		{
			get
			{
				DateTime date = base.GetSystemDateTime("WebserviceSentLogDate").Value;
				// SQL Server's smallest datetime is mapped back to DateTime.MinValue, so storing
				// DateTime.MinValue and reading it again returns DateTime.MinValue rather than the
				// SQL floor.
				if (date == SqlDateTime.MinValue.Value)
					date = DateTime.MinValue;
				return date;
			}
			set
			{
				// Any date earlier than the SQL datetime floor, such as DateTime.MinValue, is
				// raised to that floor so the database can accept it.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime("WebserviceSentLogDate", value))
					OnPropertyChanged("WebserviceSentLogDate");
			}
		}

		public virtual string WebserviceSentNotes
		{
			get
			{
				// A null column reads as an empty string, and this column has no IsNull companion
				// to tell the two apart.
				if (base.GetSystemString("WebserviceSentNotes") == null)
					return string.Empty;
				return base.GetSystemString("WebserviceSentNotes");
			}
			set
			{
				// If metadata gives a maximum length of 50, a 60-character value keeps its first
				// 50 characters. A maximum of 0 or less, or missing metadata, leaves the value
				// unclipped.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("WebserviceSentNotes");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if (base.SetSystemString("WebserviceSentNotes", value))
					OnPropertyChanged("WebserviceSentNotes");
			}
		}

		public virtual bool WebserviceSuccess
		{
			get
			{
				// Throws InvalidOperationException when the column holds null, as with the other
				// non-nullable getters.
				return base.GetSystemBoolean("WebserviceSuccess").Value;
			}
			set
			{
				if (base.SetSystemBoolean("WebserviceSuccess", value))
					OnPropertyChanged("WebserviceSuccess");
			}
		}

		public virtual long? IdExportRule
		{
			get
			{
				// Returns the nullable value directly, so a null column reads as null rather than
				// 0.
				return base.GetSystemInt64("IdExportRule");
			}
			set
			{
				if (base.SetSystemInt64("IdExportRule", value))
					OnPropertyChanged("IdExportRule");
			}
		}

		public virtual string WebserviceUrl
		{
			get
			{
				if (base.GetSystemString("WebserviceUrl") == null)
					return string.Empty;
				return base.GetSystemString("WebserviceUrl");
			}
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("WebserviceUrl");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if (base.SetSystemString("WebserviceUrl", value))
					OnPropertyChanged("WebserviceUrl");
			}
		}

		/// <summary>
		/// Lets callers pick what a null column reads as; the plain property would give an empty
		/// string.
		/// </summary>
		public virtual string WebserviceFileUploadNameOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("WebserviceFileUploadName") == null)
				return defaultValue;
			return this.WebserviceFileUploadName;
		}

		/// <summary>
		/// The only way to tell a null upload name from an empty one, since the property getter
		/// maps null to empty.
		/// </summary>
		public virtual bool WebserviceFileUploadNameIsNull
		{
			get
			{
				return base.GetSystemString("WebserviceFileUploadName") == null;
			}
		}

		public virtual string WebserviceFileUploadName
		{
			get
			{
				if (base.GetSystemString("WebserviceFileUploadName") == null)
					return string.Empty;
				return base.GetSystemString("WebserviceFileUploadName");
			}
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("WebserviceFileUploadName");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if (base.SetSystemString("WebserviceFileUploadName", value))
					OnPropertyChanged("WebserviceFileUploadName");
			}
		}

		public virtual long? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64("IdFileLocation");
			}
			set
			{
				if (base.SetSystemInt64("IdFileLocation", value))
					OnPropertyChanged("IdFileLocation");
			}
		}

		public virtual string WebserviceResponseOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("WebserviceResponse") == null)
				return defaultValue;
			return this.WebserviceResponse;
		}

		public virtual bool WebserviceResponseIsNull
		{
			get
			{
				return base.GetSystemString("WebserviceResponse") == null;
			}
		}

		public virtual string WebserviceResponse
		{
			get
			{
				if (base.GetSystemString("WebserviceResponse") == null)
					return string.Empty;
				return base.GetSystemString("WebserviceResponse");
			}
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("WebserviceResponse");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if (base.SetSystemString("WebserviceResponse", value))
					OnPropertyChanged("WebserviceResponse");
			}
		}

		#endregion

        #region Object Load Methods
        
        /// <summary>
        /// Loads an instance of WebserviceSentLog.
        /// Loads using a Dynamic Query (on the fly SQL), or a Stored Procedure.
        /// Set the Connection.Name to the intended ConnectionStringName before calling this function.
        /// </summary>
		/// <param name="idWebserviceSentLog">PK for WebserviceSentLog</param>
		virtual public bool LoadByPrimaryKey(long idWebserviceSentLog)
		{
			// The access type set on the connection chooses the path; the overload below lets the
			// caller choose instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWebserviceSentLog); 
			else
				return LoadByPrimaryKeyStoredProcedure(idWebserviceSentLog);
		}

		/// <summary>
        /// Loads an instance of WebserviceSentLog.
        /// Loads using a Dynamic Query (on the fly SQL), or a Stored Procedure.
		/// </summary>
		/// <param name="sqlAccessType">enum of SqlAccessType</param>
		/// <param name="idWebserviceSentLog">PK for WebserviceSentLog</param>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idWebserviceSentLog)
		{			
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWebserviceSentLog); 
			else
				return LoadByPrimaryKeyStoredProcedure(idWebserviceSentLog);
		}
		
		/// <summary>
        /// Loads an instance of WebserviceSentLog.
		/// Loads using a Dynamic Query (on the fly SQL).
		/// </summary>
		/// <param name="idWebserviceSentLog">PK for WebserviceSentLog</param>
		private bool LoadByPrimaryKeyDynamic(long idWebserviceSentLog)
		{
			// A fresh query carries the entity's forced group, so the lookup runs against the same
			// database group as the entity.
			WebserviceSentLogQuery query = new WebserviceSentLogQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();			
			
			// The entity adopts the connection name the query resolved, keeping its later
			// operations on that connection.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdWebserviceSentLog == idWebserviceSentLog);
			
			return Load(query);
		}

		/// <summary>
        /// Loads an instance of WebserviceSentLog.
		/// Loads using a Stored Procedure.
		/// </summary>
		/// <param name="idWebserviceSentLog">PK for WebserviceSentLog</param>
		private bool LoadByPrimaryKeyStoredProcedure(long idWebserviceSentLog)
		{
			// The parameter name must match the stored procedure's parameter. This path bypasses
			// Load(query), so it is not timed or logged here.
			esParameters parms = new esParameters();
			parms.Add("IdWebserviceSentLog", idWebserviceSentLog);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms); 
		}
            
        #endregion
		
		#region LoadAll Methods
		#endregion
				
		#region esDefault Methods

		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				// Each key is applied in turn through SetProperty, so an unknown key throws
				// partway and leaves earlier keys already set.
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		override public void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null or string input goes through esStrings, which parses text. A null for a
				// non-nullable column is ignored there, while a null for IdExportRule clears it.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "IdWebserviceSentLog": this.str.IdWebserviceSentLog = (string)value; break;							
						case "WebserviceSentLogDate": this.str.WebserviceSentLogDate = (string)value; break;							
						case "WebserviceSentNotes": this.str.WebserviceSentNotes = (string)value; break;							
						case "WebserviceSuccess": this.str.WebserviceSuccess = (string)value; break;							
						case "IdExportRule": this.str.IdExportRule = (string)value; break;							
						case "WebserviceUrl": this.str.WebserviceUrl = (string)value; break;							
						case "WebserviceFileUploadName": this.str.WebserviceFileUploadName = (string)value; break;							
						case "IdFileLocation": this.str.IdFileLocation = (string)value; break;							
						case "WebserviceResponse": this.str.WebserviceResponse = (string)value; break;
					}
				}
				else
				{
					// Typed values reach only the non-string columns listed here. A non-string
					// value for a text column such as WebserviceUrl matches no case and is
					// silently dropped.
					switch (name)
					{
						case "IdWebserviceSentLog":
							
							// The type must match exactly. An int 5 for this long column skips the
							// assignment, yet OnPropertyChanged below still fires.
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdWebserviceSentLog = (long)value;
							OnPropertyChanged("IdWebserviceSentLog");
							break;
						
						case "WebserviceSentLogDate":
							
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.WebserviceSentLogDate = (DateTime)value;
							OnPropertyChanged("WebserviceSentLogDate");
							break;
						
						case "WebserviceSuccess":
							
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.WebserviceSuccess = (bool)value;
							OnPropertyChanged("WebserviceSuccess");
							break;
						
						case "IdExportRule":
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdExportRule = (System.Int64?)value;
							OnPropertyChanged("IdExportRule");
							break;
						
						case "IdFileLocation":
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdFileLocation = (System.Int64?)value;
							OnPropertyChanged("IdFileLocation");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names without property metadata but present as columns, such as extra columns a
				// query selected, are stored untyped.
				this.SetColumn(name, value);
			}
			else
			{
				// Neither property metadata nor a column matched the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Returns 0 when the name has no metadata, which callers cannot tell from a column of
		/// unknown length.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
				return (int)column.CharacterMaxLength;
			return 0;
		}
		#endregion
		
		#region esDispose Methods
		#endregion
		#region esString Methods

		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created lazily, and recreated after deserialization because the backing field is
				// NonSerialized.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		

		/// <summary>
		/// Text view of the entity. Getters format through the typed properties, so they inherit
		/// their null mapping and exceptions. Setters parse with Convert, so bad text throws
		/// FormatException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esWebserviceSentLog entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdWebserviceSentLog
			{
				get
				{					System.Int64? data = entity.IdWebserviceSentLog;
					// The nullable wrapper is never null here, because the typed getter either
					// returns a value or throws first.
					return data == null ? null : data.ToString();
				}
				
				set
				{					if (value != null && value.Length > 0)
						entity.IdWebserviceSentLog = Convert.ToInt64(value);
				}
			}
			

			public System.String WebserviceSentLogDate
			{
				get
				{
					System.DateTime? data = entity.WebserviceSentLogDate;
					// Uses the current culture's default format, and Convert.ToDateTime in the
					// setter parses with the current culture, so round trips depend on it.
					return data == null ? null : data.ToString();
				}
				
				set
				{					if (value != null && value.Length > 0)
						entity.WebserviceSentLogDate = Convert.ToDateTime(value);
				}
			}
			

			public System.String WebserviceSentNotes
			{
				get
				{					System.String data = entity.WebserviceSentNotes;
					return data == null ? null : data.ToString();
				}
				
				set
				{					if (value == null || value.Length == 0)
						entity.WebserviceSentNotes = null;
					else
					{
						entity.WebserviceSentNotes = Convert.ToString(value);
					}
				}
			}
			

			public System.String WebserviceSuccess
			{
				get
				{
					System.Boolean? data = entity.WebserviceSuccess;
					return data == null ? null : data.ToString();
				}
				
				set
				{					if (value != null && value.Length > 0)
						entity.WebserviceSuccess = Convert.ToBoolean(value);
				}
			}
			

			public System.String IdExportRule
			{
				get
				{					System.Int64? data = entity.IdExportRule;
					return data == null ? null : data.ToString();
				}
				
				set
				{					if (value == null || value.Length == 0)
						entity.IdExportRule = null;
					else
					{
						entity.IdExportRule = Convert.ToInt64(value);
					}
				}
			}
			

			public System.String WebserviceUrl
			{
				get
				{					System.String data = entity.WebserviceUrl;
					return data == null ? null : data.ToString();
				}
				
				set
				{					if (value == null || value.Length == 0)
						entity.WebserviceUrl = null;
					else
					{
						entity.WebserviceUrl = Convert.ToString(value);
					}
				}
			}
			

			public System.String WebserviceFileUploadName
			{
				get
				{					System.String data = entity.WebserviceFileUploadName;
					return data == null ? null : data.ToString();
				}
				
				set
				{					if (value == null || value.Length == 0)
						entity.WebserviceFileUploadName = null;
					else
					{
						entity.WebserviceFileUploadName = Convert.ToString(value);
					}
				}
			}
			

			public System.String IdFileLocation
			{
				get
				{					System.Int64? data = entity.IdFileLocation;
					return data == null ? null : data.ToString();
				}
				
				set
				{					if (value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
					{
						entity.IdFileLocation = Convert.ToInt64(value);
					}
				}
			}
			

			public System.String WebserviceResponse
			{
				get
				{					System.String data = entity.WebserviceResponse;
					return data == null ? null : data.ToString();
				}
				
				set
				{					if (value == null || value.Length == 0)
						entity.WebserviceResponse = null;
					else
					{
						entity.WebserviceResponse = Convert.ToString(value);
					}
				}
			}

			private esWebserviceSentLog entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion			

		#region IHavingMetadata Members
	
		/// <summary>
		/// Returns an Metadata object that provides general field size information.
		/// </summary>
		/// <returns>an Metadata object</returns>
		override protected IMetadata Meta
		{
			get
			{
				// Metadata is shared by every entity and collection of this type rather than held
				// per instance.
				return WebserviceSentLogMetadata.Meta();
			}	
		}
		#endregion
		
		#region Query Logic	

		/// <summary>
		/// Allows the user to pass in a dynamic query that will repopulate the current
		/// instance.
		/// </summary>
		/// <param name="query">WebserviceSentLogQuery</param>
		public bool Load(WebserviceSentLogQuery query)
		{
            DateTime dtStart = DateTime.UtcNow;
			// Storing the query first makes the Query property return this same instance for Load.
			this.query = query;
			
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// Logs with a row count of 1 and the SQL text the query last ran.
			WebserviceSentLog.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}		

        public WebserviceSentLogQuery Query
        {
            get
            {
				// Created once per entity. The connection name is copied before InitQuery, so
				// InitQuery keeps it and does not replace the connection.
				if (this.query == null)
				{                
					this.query = new WebserviceSentLogQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(this.query);
				}
                
                return this.query;
            }
        }
		
		/// <summary>
		/// Called by Query for QueryLoaded.
		/// </summary>
		protected void InitQuery(WebserviceSentLogQuery query)
		{
			// Routes the query's load results into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query, for example by its own group, is left in
			// place.
			if (!query.es2.HasConnection) 
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		private WebserviceSentLogQuery query;
	}
	
	/// <summary>
	/// Represents a strongly typed collection of WebserviceSentLog objects.
	/// </summary>
	[Serializable]
	abstract public class esWebserviceSentLogCollection : esEntityCollection<WebserviceSentLog>
	{
		public esWebserviceSentLogCollection()
		{
			// As in the entity, forceDatabaseGroup is still 0 here.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, 
				"WebserviceSentLog", "Constructor");
		}
			
		internal int forceDatabaseGroup;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{ forceDatabaseGroup = databaseGroupEnumVal;
		
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup,
				"WebserviceSentLog", "ForceDataBaseGroup");}

		protected override string GetCollectionName()
		{
			// Fixed name returned to the base collection class.
			return "WebserviceSentLogCollection";
		}

		#region Statics
		
		#endregion
		
		#region LoadBy... Methods

		#endregion
		
		#region LoadAll Methods


		#endregion
		/// <summary>
		/// The query gets no group here; Load gives it the collection's group when one is set.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WebserviceSentLogQuery query = new WebserviceSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			
			// With no items the query has no ORDER BY clause.
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);          
			}

			return Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WebserviceSentLogQuery query = new WebserviceSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name skips ordering.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return Load(query);
		}
		
		public virtual int GetRecordCount()
		{
            DateTime dtStart = DateTime.UtcNow;
			WebserviceSentLogQuery query = new WebserviceSentLogQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the row count instead of loading rows.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
            DateTime dtEnd = DateTime.UtcNow;
			// The counted total is passed as the row figure in the performance log.
			WebserviceSentLog.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;      
		}
		
		
		
		/// <summary>
		/// Pages through rows matching both the export rule and the file location.
		/// </summary>
		public virtual bool LoadPageByIdExportRuleIdFileLocation(long idExportRule, long idFileLocation, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WebserviceSentLogQuery query = new WebserviceSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);          
			}
			
			query.Where(query.IdExportRule == idExportRule, query.IdFileLocation == idFileLocation);
			
			return Load(query);
		}
		
		/// <summary>
		/// Counts rows matching both ids, with the same filter as the paging methods.
		/// </summary>
		public virtual int GetRecordCountByIdExportRuleIdFileLocation(long idExportRule, long idFileLocation)
		{
            DateTime dtStart = DateTime.UtcNow;
			WebserviceSentLogQuery query = new WebserviceSentLogQuery();
			query.es.CountAll = true;
			query.Where(query.IdExportRule == idExportRule, query.IdFileLocation == idFileLocation);
			int count = (int)query.ExecuteScalar();
            DateTime dtEnd = DateTime.UtcNow;
			WebserviceSentLog.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count; 
		}
		
		public virtual bool LoadPageByIdExportRuleIdFileLocation(long idExportRule, long idFileLocation, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WebserviceSentLogQuery query = new WebserviceSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdExportRule == idExportRule, query.IdFileLocation == idFileLocation);
			return Load(query);
		}
		/// <summary>
		/// Runs the dynamic query whatever the connection's access type; no stored procedure
		/// loads by these columns.
		/// </summary>
		public virtual bool LoadByIdExportRuleIdFileLocation(long idExportRule, long idFileLocation)
		{
			// Both branches end in the dynamic query, as the summary notes.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdExportRuleIdFileLocationDynamic(idExportRule, idFileLocation); 
			else
				return LoadByIdExportRuleIdFileLocationStoredProcedure(idExportRule, idFileLocation);
		}		
		
		private bool LoadByIdExportRuleIdFileLocationDynamic(long idExportRule, long idFileLocation)
		{
			WebserviceSentLogQuery query = new WebserviceSentLogQuery();
			// Filters on both ids at once; a null IdExportRule or IdFileLocation in the table
			// never matches a long argument.
			query.Where(query.IdExportRule == idExportRule, query.IdFileLocation == idFileLocation);
			return Load(query);
		}
		
		private bool LoadByIdExportRuleIdFileLocationStoredProcedure(long idExportRule, long idFileLocation)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdExportRuleIdFileLocationDynamic(idExportRule, idFileLocation);
		}	
		#region EntityCollection Members
		
		#endregion
		
		#region IEnumerable<WebserviceSentLog> Members

		#endregion
		
		#region Query Logic
		
        /// <summary>
        /// Allows the user to pass in a dynamic query that will repopulate the current
        /// instance of the collection.
        /// </summary>
        /// <param name="query">WebserviceSentLogQuery</param>
		/// <remarks>Will completely overwrite the current collection</remarks>
		public bool Load(WebserviceSentLogQuery query)
		{
            // Loading replaces the collection's contents with the query's results.
            DateTime dtStart = DateTime.UtcNow;			
			this.query = query;
            // A query without a group first takes the collection's group; the collection then
            // takes the query's group, which the loop below pushes onto each loaded entity.
            if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// Uses the collection's Count after loading, so an empty result logs 0.
			WebserviceSentLog.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Each loaded entity gets the group, so its connection name resolves to the same group
			// as the collection.
			if (this.forceDatabaseGroup > 0)
			{foreach(WebserviceSentLog obj in this)
			{obj.ForceDataBaseGroup(this.forceDatabaseGroup);}}
			
            
			return retVal;
		}		
		

        [System.ComponentModel.Browsable(false)]
        public WebserviceSentLogQuery Query
        {
            get
            {
				// Unlike the entity's Query, no connection name is copied, so InitQuery takes the
				// whole connection from the collection.
				if (this.query == null)
				{                
					this.query = new WebserviceSentLogQuery();
                    this.InitQuery(this.query);
				}
                
                return this.query;
            }
        } 
        
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Shares the query field with the Query property, so the base class and callers work
			// with the same instance.
			if (this.query == null)
			{                
				this.query = new WebserviceSentLogQuery();
                this.InitQuery(this.query);
			}
                
            return this.query;		
		}
		
		/// <summary>
		/// Called by Query for QueryLoaded.
		/// </summary>
		protected void InitQuery(WebserviceSentLogQuery query)
		{
			// Results from the query flow into this collection through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Called by Query to hookup junctioned Collections.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base passes any other query type.
			this.InitQuery((WebserviceSentLogQuery)query);
		}
		
		/// <summary>
		/// Returns an Metadata object that provides general field size information.
		/// </summary>
		/// <returns>an IMetadata object</returns>
		override protected IMetadata Meta
		{
			get
			{
				return WebserviceSentLogMetadata.Meta();
			}
		}	
        
        #endregion
        
		/// <summary>
		/// Holds the last query given to Load or created lazily; it is reused until the next Load
		/// replaces it.
		/// </summary>
		private WebserviceSentLogQuery query;
	}
}
