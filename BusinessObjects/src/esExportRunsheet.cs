/*
 * Maps one row of the runsheet-export table onto an EntitySpaces entity with typed properties,
 * string-based accessors and primary-key loading. The constructor and ForceDataBaseGroup pick the
 * SQL connection name through SessionData. Loads go through an ExportRunsheetQuery whose
 * connection and load callback are wired up by InitQuery before Load runs it and logs its timing.
 * Property setters write through the base column store and raise change notices only when the
 * stored value actually changes. Foreign-key setters also drop the cached related object.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportRunsheet : esEntity
	{
	
		public esExportRunsheet()
		{
			// The field has no initializer, so it is still 0 here; the constructor always asks for
			// the group-0 connection, and ForceDataBaseGroup must be called afterwards to switch.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportRunsheet", "Constructor");
		}	

		/// <summary>
		/// Database group passed to every query this entity builds in LoadByPrimaryKeyDynamic; 0
		/// unless ForceDataBaseGroup was called.
		/// </summary>
		internal int forceDatabaseGroup;
	
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Recomputes the connection name at once, so later loads and saves on this entity use
			// the forced group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportRunsheet", "ForceDataBaseGroup");
		}	
		
		public object GetColumn(string columnName)
		{
			// Routes the raw base column value through GlobalMetadata.GetColumnCheck together with
			// its column name before returning it.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an <see cref="ExportRunsheet"/> object from the current datasource if a record is found by the specified primary key.<br/><br/>
		/// The connection and SqlAccessType of the DataSource are specified at the global <see cref="IDataSource"/> level and can 
		/// be changed at any time.  Out of the box SqlAccessType is DynamicSQL.<br/><br/>
		/// </summary>
		/// <param name="idExportRunsheet">Primary key of record to be loaded into the current object.</param>
		/// <returns>
		/// Returns <b>true</b> if a record is found by the specified primary key and the load is successful; otherwise <b>false</b> if a record is not found by the 
		/// specified primary key or the load is unsuccessful.
		/// </returns>	
		public virtual bool LoadByPrimaryKey(long idExportRunsheet)
		{
			// Any access type other than DynamicSQL falls through to the stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportRunsheet);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportRunsheet); 
		}
		
		/// <summary>
		/// Loads an <see cref="ExportRunsheet"/> object from the current datasource if a record is found by the specified primary key.<br/><br/>
		/// </summary>
		/// <param name="sqlAccessType">The esSqlAccessType used to load the record.</param>
		/// <param name="idExportRunsheet">Primary key of record to be loaded into the current object.</param>		
		/// <returns>
		/// Returns <b>true</b> if a record is found by the specified primary key and the load is successful; otherwise <b>false</b> if a record is not found by the 
		/// specified primary key or the load is unsuccessful.
		/// </returns>	
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idExportRunsheet)
		{
			// Same dispatch as the overload above, but the caller chooses the access type instead
			// of the connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportRunsheet);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportRunsheet); 
		}

		private bool LoadByPrimaryKeyDynamic(long idExportRunsheet)
		{
			ExportRunsheetQuery query = new ExportRunsheetQuery();
			// Carries this entity's forced group onto the query so both resolve the same database.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's resolved connection name back onto the entity, so a later save
			// uses the same connection the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdExportRunsheet.Equal(idExportRunsheet));
			
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idExportRunsheet)
		{
			esParameters parms = new esParameters();
			parms.Add("IdExportRunsheet",idExportRunsheet);		
			// The parameter name "IdExportRunsheet" and the procedure name from
			// es.spLoadByPrimaryKey must match the database procedure's signature.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		

		#endregion
		
		#region SetProperty/"Column Names And Properties"
		
		
		 /// <summary>
		 /// Default override provides for IntelliSense Support
		 /// for the column properties of this object.
		 /// </summary>
		/// <param name="values"> Dictionary of values to load.
		/// </param>
		public override void SetProperties(IDictionary values)
		{
			// Applies each key in turn through SetProperty, so an unknown key throws partway
			// through and leaves earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		///<summary>
		/// Override provides a special by string SetProperty
		/// which provide IntelliSense Support for  
		/// for the column properties of this object.
		///</summary>
		/// <param name="name">Normally one of the 
		/// Columns.PropertyName static strings
		/// pass the string name of the column like "LastName"
		///</param>
		/// <param name="value">
		/// pass 'value' the value to be set like "Smith"
		/// </param>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str wrappers, which parse text; for
				// example "42" sets IdRunsheet to 42, and "" or null clears it.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdExportRunsheet": this.str.IdExportRunsheet = (string)value; break;							
						case "IdRunsheet": this.str.IdRunsheet = (string)value; break;							
						case "IdExportRule": this.str.IdExportRule = (string)value; break;							
						case "ExportRunsheetCompleted": this.str.ExportRunsheetCompleted = (string)value; break;							
						case "ExportRunsheetCreatedDate": this.str.ExportRunsheetCreatedDate = (string)value; break;							
						case "ExportRunsheetSuccessDate": this.str.ExportRunsheetSuccessDate = (string)value; break;							
						// ExportRunsheetCancelledReason has a case only here, so a non-string,
						// non-null value for it reaches the default case below and is ignored.
						case "ExportRunsheetCancelledReason": this.str.ExportRunsheetCancelledReason = (string)value; break;													
					}
				}
				else
				{
					switch (name)
					{						
						case "IdExportRunsheet":
						
							// A value of another type skips the assignment, but the change notice
							// on the next line is still raised.
							if (value == null || value is System.Int64)
								this.IdExportRunsheet = (System.Int64)value;
							OnPropertyChanged("IdExportRunsheet");
							break;
						
						case "IdRunsheet":
						
							if (value == null || value is System.Int64)
								this.IdRunsheet = (System.Int64?)value;
							OnPropertyChanged("IdRunsheet");
							break;
						
						case "IdExportRule":
						
							if (value == null || value is System.Int64)
								this.IdExportRule = (System.Int64?)value;
							OnPropertyChanged("IdExportRule");
							break;
						
						case "ExportRunsheetCompleted":
						
							if (value == null || value is System.Boolean)
								this.ExportRunsheetCompleted = (System.Boolean)value;
							OnPropertyChanged("ExportRunsheetCompleted");
							break;
						
						case "ExportRunsheetCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.ExportRunsheetCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ExportRunsheetCreatedDate");
							break;
						
						case "ExportRunsheetSuccessDate":
						
							if (value == null || value is System.DateTime)
								this.ExportRunsheetSuccessDate = (System.DateTime?)value;
							OnPropertyChanged("ExportRunsheetSuccessDate");
							break;						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names missing from the metadata but present as a column in the underlying data,
				// such as extra query columns, are written directly.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name is rejected with a plain Exception.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		#endregion

		/// <summary>
		/// String view of the entity's columns for text binding: getters return String.Empty for
		/// null, and setters parse text with Convert.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esExportRunsheet entity)
			{
				this.entity = entity;
			}

			public System.String IdExportRunsheet
			{
				get
				{
					System.Int64? data = entity.IdExportRunsheet;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// IdExportRunsheet is non-nullable, so an empty or null string leaves the
					// current key unchanged instead of clearing it.
					if(value == null || value.Length == 0)
					{
						return;
					}
					else
					{
						// Convert.ToInt64 throws FormatException for non-numeric text such as
						// "abc".
						entity.IdExportRunsheet = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdRunsheet
			{
				get
				{
					System.Int64? data = entity.IdRunsheet;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// Nullable column: an empty or null string clears it to null.
					if(value == null || value.Length == 0)
					{
						entity.IdRunsheet= null;
						return;
					}
					entity.IdRunsheet= Convert.ToInt64(value);
				}
			}
				
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdExportRule= null;
						return;
					}
					entity.IdExportRule= Convert.ToInt64(value);
				}
			}
				
			public System.String ExportRunsheetCompleted
			{
				get
				{
					System.Boolean? data = entity.ExportRunsheetCompleted;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// Non-nullable flag: empty text is ignored; otherwise Convert.ToBoolean
					// accepts "True" or "False" in any case and throws on other text.
					if(value == null || value.Length == 0)
					{
						return;
					}
					else
					{
						entity.ExportRunsheetCompleted = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String ExportRunsheetCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportRunsheetCreatedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// Non-nullable date: empty text keeps the old value; Convert.ToDateTime parses
					// with the current culture.
					if(value == null || value.Length == 0)
					{
						return;
					}
					else
					{
						entity.ExportRunsheetCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String ExportRunsheetSuccessDate
			{
				get
				{
					System.DateTime? data = entity.ExportRunsheetSuccessDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ExportRunsheetSuccessDate= null;
						return;
					}
					entity.ExportRunsheetSuccessDate= Convert.ToDateTime(value);
				}
			}
				
			public System.String ExportRunsheetCancelledReason
			{
				get
				{
					System.String data = entity.ExportRunsheetCancelledReason;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// Empty text stores null, not an empty string, so
					// ExportRunsheetCancelledReasonIsNull becomes true.
					if(value == null || value.Length == 0)
					{
						entity.ExportRunsheetCancelledReason = null;
						return;
					}
					entity.ExportRunsheetCancelledReason = Convert.ToString(value);
				}
			}
			
			private esExportRunsheet entity;
		}

		#region Query Logic
		/// <summary>
		/// Must run before a query loads: OnLoadDelegate is what copies the loaded rows into this
		/// entity.
		/// </summary>
		protected void InitQuery(ExportRunsheetQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// An explicit connection already set on the query is kept; only a query without one
			// inherits the entity's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		#endregion
    
		#region esIAccessControllable Members

		/// <summary>
		/// Column metadata used by SetProperty, GetColumnLength and the CancelledReason length
		/// check.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ExportRunsheetMetadata.Meta();
			}
		}
		
		#endregion
		
		public ExportRunsheetQuery Query
		{
			get
			{
				// Built lazily once and reused; Load replaces it with the query it is given.
				if (query == null)
				{
					query = new ExportRunsheetQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}

				return query;
			}
		}

		public bool Load(ExportRunsheetQuery query)
		{
			// Timing uses UTC so the logged interval is not affected by local clock changes.
			DateTime dtStart = DateTime.UtcNow;
			// Stored before loading so the Query getter below returns this same query and its
			// LastQuery can be logged.
			this.query = query;
			InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// Logs with a row count of 1, since an entity holds at most one record.
			ExportRunsheet.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}

		public int GetColumnLength(string columnName)
		{
			var m = Meta.Columns.FindByPropertyName(columnName);
			
			if (m != null)
				return (int) m.CharacterMaxLength;
				
			return 0;
		}

		#region Properties

		virtual public System.Int64 IdExportRunsheet
		{
			get
			{
				// The .Value throws InvalidOperationException when the column holds null.
				return base.GetSystemInt64(ExportRunsheetMetadata.ColumnNames.IdExportRunsheet).Value;
			}
			
			set
			{
				
				if( base.SetSystemInt64(ExportRunsheetMetadata.ColumnNames.IdExportRunsheet, value) )
				{
					OnPropertyChanged(ExportRunsheetMetadata.PropertyNames.IdExportRunsheet);
				}
			}
		}
		
		virtual public System.Int64? IdRunsheet
		{
			get
			{
				return base.GetSystemInt64(ExportRunsheetMetadata.ColumnNames.IdRunsheet);
			}
			
			set
			{
				// SetSystemInt64 returns true only when the stored value changes, so notices fire
				// on real changes only.
				if ( base.SetSystemInt64(ExportRunsheetMetadata.ColumnNames.IdRunsheet, value) )
				{
					// Clears the cached Runsheet, which no longer matches the new key, and
					// notifies bindings of that property too.
					this._UpToRunsheetByIdRunsheet = null;
					OnPropertyChanged("UpToRunsheetByIdRunsheet");
					OnPropertyChanged(ExportRunsheetMetadata.PropertyNames.IdRunsheet);
				}
			}
		}
		
		/// <summary>
		/// Cached Runsheet for IdRunsheet, reset whenever the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Runsheet _UpToRunsheetByIdRunsheet;
		
		virtual public System.Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64(ExportRunsheetMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				if ( base.SetSystemInt64(ExportRunsheetMetadata.ColumnNames.IdExportRule, value) )
				{
					// Same cache reset as IdRunsheet, for the related ExportRule.
					this._UpToExportRuleByIdExportRule = null;
					OnPropertyChanged("UpToExportRuleByIdExportRule");
					OnPropertyChanged(ExportRunsheetMetadata.PropertyNames.IdExportRule);
				}
			}
		}
		
		[CLSCompliant(false)]
		internal protected ExportRule _UpToExportRuleByIdExportRule;
		
		virtual public System.Boolean ExportRunsheetCompleted
		{
			get
			{
				// The .Value throws when the flag column is null.
				return base.GetSystemBoolean(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCompleted).Value;
			}
			
			set
			{
				
				if( base.SetSystemBoolean(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCompleted, value) )
				{
					OnPropertyChanged(ExportRunsheetMetadata.PropertyNames.ExportRunsheetCompleted);
				}
			}
		}
		
		virtual public System.DateTime ExportRunsheetCreatedDate
		{
			get
			{
				// The cast throws InvalidOperationException if the column is null.
				System.DateTime returnValue = (System.DateTime)base.GetSystemDateTime(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCreatedDate);
				// SQL Server's minimum date 1753-01-01 reads back as DateTime.MinValue; for
				// example, setting DateTime.MinValue stores 1753-01-01 and returns
				// DateTime.MinValue again.
				return (returnValue == SqlDateTime.MinValue.Value) ? DateTime.MinValue : returnValue;
			}
			
			set
			{
				// Dates earlier than SqlDateTime.MinValue are raised to it so the value fits a SQL
				// datetime column.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if( base.SetSystemDateTime(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCreatedDate, value) )
				{
					OnPropertyChanged(ExportRunsheetMetadata.PropertyNames.ExportRunsheetCreatedDate);
				}
			}
		}
		
		virtual public System.DateTime? ExportRunsheetSuccessDate
		{
			get
			{
				System.DateTime? returnValue = (System.DateTime?)base.GetSystemDateTime(ExportRunsheetMetadata.ColumnNames.ExportRunsheetSuccessDate);
				// Null stays null; only a stored 1753-01-01 is turned into DateTime.MinValue.
				return (returnValue == SqlDateTime.MinValue.Value) ? DateTime.MinValue : returnValue;
			}
			
			set
			{
				// Null skips the clamp and is stored as null.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if( base.SetSystemDateTime(ExportRunsheetMetadata.ColumnNames.ExportRunsheetSuccessDate, value) )
				{
					OnPropertyChanged(ExportRunsheetMetadata.PropertyNames.ExportRunsheetSuccessDate);
				}
			}
		}
		
        
		virtual public System.String ExportRunsheetCancelledReasonOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a null column; a stored empty string is returned as
			// is.
			if (GetSystemString(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCancelledReason) == null)
				return defaultValue;
			return ExportRunsheetCancelledReason;
		}

		virtual public System.Boolean ExportRunsheetCancelledReasonIsNull
		{
			get
			{
				// Use this to tell null from empty, since the property getter returns String.Empty
				// for both.
				return GetSystemString(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCancelledReason) == null;
			}
		}

		virtual public System.String ExportRunsheetCancelledReason
		{
			get
			{
				if (GetSystemString(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCancelledReason) == null)
					return String.Empty;
				return GetSystemString(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCancelledReason);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRunsheetMetadata.PropertyNames.ExportRunsheetCancelledReason);
				if (colmeta != null)
                { 
					// For example, with a limit of 50 a 60-character reason is cut to its first 50
					// characters; a limit of 0 or less disables truncation.
					int max = (int)colmeta.CharacterMaxLength;
                    if (value != null)     
                    { 
						if (value.Length > max && max > 0)
							value = value.Substring(0, max);
					}
				}
				if( base.SetSystemString(ExportRunsheetMetadata.ColumnNames.ExportRunsheetCancelledReason, value) )
				{
					OnPropertyChanged(ExportRunsheetMetadata.PropertyNames.ExportRunsheetCancelledReason);
				}
			}
		}
		
		#endregion		

		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first access; the field is NonSerialized, so after deserialization it
				// is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		#endregion		
		
		#region Private Fields

		/// <summary>
		/// Query shared by the Query getter and Load; null until either one creates or receives a
		/// query.
		/// </summary>
		private ExportRunsheetQuery query;
		[NonSerialized]
		private esStrings esstrings;		
		#endregion		
		
    }
}
