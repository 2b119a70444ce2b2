/*
 * Base entity for one row of ExceptionLogs, with typed properties backed by the framework's column
 * storage. The connection name comes from `DataAccess.SessionData` using the read-write SQL2
 * setting and a database group that `ForceDataBaseGroup` can change. A row loads by primary key
 * through either a dynamic query or a stored procedure, and query loads are timed and passed to
 * `ExceptionLogs.LogDatabasePerformance`. String properties read null as empty and cut incoming
 * values to the column's declared length. The date property clamps values to the SQL datetime
 * range. The nested `esStrings` exposes every column as text, and `SetProperty` routes string
 * input through it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExceptionLogs : esEntity
	{
		/// <summary>
		/// Database group passed to `GetSqlConnName`. It is copied into the query built by
		/// `LoadByPrimaryKeyDynamic`, and 0 is the value used unless `ForceDataBaseGroup` sets
		/// another.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private ExceptionLogsQuery query;
		/// <summary>
		/// Excluded from serialization. The `str` getter recreates it on first use after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		public esExceptionLogs()
		{
			// Field initializers run before this body, so the name is resolved with group 0.
			this.es.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ExceptionLogs", "Constructor");
		}
		
		/// <summary>
		/// Recomputes the connection name for the new group. A query already created through
		/// `Query` copied the old name when it was built and keeps it.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ExceptionLogs", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Gets the value of the specified column.
		/// </summary>
		/// <returns>The value of the column as type object else null if the column is null.</returns>
		public object GetColumn(string columnName)
		{
			// Returns whatever `GlobalMetadata.GetColumnCheck` yields for the base value and
			// column name, rather than the raw base value.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an instance of this type from the datasource based upon the primary key
		/// values used to construct this object.
		/// </summary>
		/// <returns>True if the load is successful else false.</returns>
		public virtual bool LoadByPrimaryKey(	 System.Int64 idExceptionLogs)
        {
			// Chooses the load path from the connection's current `SqlAccessType`. Any mode other
			// than DynamicSQL uses the stored procedure.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExceptionLogs);
			else
				return LoadByPrimaryKeyStoredProcedure(idExceptionLogs);
		}

		/// <summary>
		/// Loads an instance of this type from the datasource based upon the primary key
		/// values used to construct this object.
		/// </summary>
		/// <param name="sqlAccessType">An esSqlAccessType enum that determines how the query will be executed.</param>
		/// <returns>True if the load is successful else false.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType,	 System.Int64 idExceptionLogs)
		{ 
			// The argument overrides the connection's access type for this one load.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExceptionLogs);
			else
				return LoadByPrimaryKeyStoredProcedure(idExceptionLogs);
		}


		private bool LoadByPrimaryKeyDynamic(	 System.Int64 idExceptionLogs)
		{
            ExceptionLogsQuery query = new ExceptionLogsQuery();
			// The fresh query starts on the read-only SQL2RO name with group 0. After these two
			// calls it holds the SQL2 read-write name for this entity's group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();			
			// The entity adopts the query's connection name, so both point at the same database
			// after the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdExceptionLogs == idExceptionLogs);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(	 System.Int64 idExceptionLogs)
		{
			// The parameter name must match the stored procedure's parameter. The procedure name
			// comes from `es.spLoadByPrimaryKey`.
			esParameters parms = new esParameters();
			parms.Add("IdExceptionLogs",idExceptionLogs);		
			
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

        public override void SetProperties(System.Collections.IDictionary values)
        {
            // Each entry goes through `SetProperty`, so an unknown key throws partway through, and
            // entries already applied stay set.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

		/// <summary>
		/// A name that is a known property takes one of two routes. Null or a string goes through
		/// `str`, which parses the text: for example, "42" for IdExceptionLogs becomes 42 through
		/// `Convert.ToInt64`. Other values are handled only for the Int64 id and the DateTime
		/// column, and a non-string value for a string column hits the default case and sets
		/// nothing. A name that is not a property but is an existing column goes to `SetColumn`.
		/// Any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						
						case "IdExceptionLogs": this.str.IdExceptionLogs = (string)value; break;							
						case "ExceptionClassName": this.str.ExceptionClassName = (string)value; break;							
						case "ExceptionMethodName": this.str.ExceptionMethodName = (string)value; break;							
						case "ExceptionDescription": this.str.ExceptionDescription = (string)value; break;							
						case "ExceptionStackTrace": this.str.ExceptionStackTrace = (string)value; break;							
						case "ExceptionCreatedDateTime": this.str.ExceptionCreatedDateTime = (string)value; break;							
						case "ExceptionNumber": this.str.ExceptionNumber = (string)value; break;
						default: break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdExceptionLogs":
						
							// The property-changed event below fires whether or not the type check
							// let the assignment run.
							if (value == null || value is System.Int64)
								this.IdExceptionLogs = (System.Int64)value;
							this.OnPropertyChanged("IdExceptionLogs");
							break;
						
						case "ExceptionCreatedDateTime":
						
							if (value == null || value is System.DateTime)
								this.ExceptionCreatedDateTime = (System.DateTime)value;
							this.OnPropertyChanged("ExceptionCreatedDateTime");
							break;
						
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				// Reached only when the name is neither a metadata property nor a column held by
				// the entity.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to ExceptionLogs.IdExceptionLogs
		/// </summary>
		virtual public System.Int64 IdExceptionLogs
		{
			get
			{
				// Takes `.Value` of the nullable result, so the column must hold a value. On a
				// null column, `Nullable.Value` throws InvalidOperationException.
				return base.GetSystemInt64(ExceptionLogsMetadata.ColumnNames.IdExceptionLogs).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ExceptionLogsMetadata.ColumnNames.IdExceptionLogs, value))
					this.OnPropertyChanged("IdExceptionLogs");
			}
		}
		
		/// <summary>
		/// Maps to ExceptionLogs.ExceptionClassName
		/// </summary>
		virtual public System.String ExceptionClassName
		{
			get
			{
				// A null column reads as an empty string, so this getter cannot tell null from "".
				// Only ExceptionNumber has an IsNull check for that.
				if (base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionClassName) == null)
					return System.String.Empty;
				return base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionClassName);
			}
			
			set
			{
                // Values longer than the column's `CharacterMaxLength` are cut before storing. For
                // example, a limit of 10 turns a 15-character string into its first 10 characters.
                // A limit of 0 or less, or a property missing from the metadata, leaves the value
                // whole.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ExceptionClassName");
                if (colmeta != null)
                {
                    int colmetaChrLen = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > colmetaChrLen)
                    {
                        // some providers shouldn't have trailing whitespace/funky data so cut out the string first
                        // just to be safe
                        if (colmetaChrLen > 0)
                        {
                            value = value.Substring(0, colmetaChrLen);
                        }
                    }
                }

				if(base.SetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionClassName, value))
					this.OnPropertyChanged("ExceptionClassName");
			}
		}
		
		/// <summary>
		/// Maps to ExceptionLogs.ExceptionMethodName
		/// </summary>
		virtual public System.String ExceptionMethodName
		{
			get
			{
				if (base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionMethodName) == null)
					return System.String.Empty;
				return base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionMethodName);
			}
			
			set
			{
                // Same length cut as ExceptionClassName, against this column's own limit.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ExceptionMethodName");
                if (colmeta != null)
                {
                    int colmetaChrLen = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > colmetaChrLen)
                    {
                        // some providers shouldn't have trailing whitespace/funky data so cut out the string first
                        // just to be safe
                        if (colmetaChrLen > 0)
                        {
                            value = value.Substring(0, colmetaChrLen);
                        }
                    }
                }

				if(base.SetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionMethodName, value))
					this.OnPropertyChanged("ExceptionMethodName");
			}
		}
		
		/// <summary>
		/// Maps to ExceptionLogs.ExceptionDescription
		/// </summary>
		virtual public System.String ExceptionDescription
		{
			get
			{
				if (base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionDescription) == null)
					return System.String.Empty;
				return base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionDescription);
			}
			
			set
			{
                // Same length cut as ExceptionClassName, against this column's own limit.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ExceptionDescription");
                if (colmeta != null)
                {
                    int colmetaChrLen = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > colmetaChrLen)
                    {
                        // some providers shouldn't have trailing whitespace/funky data so cut out the string first
                        // just to be safe
                        if (colmetaChrLen > 0)
                        {
                            value = value.Substring(0, colmetaChrLen);
                        }
                    }
                }

				if(base.SetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionDescription, value))
					this.OnPropertyChanged("ExceptionDescription");
			}
		}
		
		/// <summary>
		/// Maps to ExceptionLogs.ExceptionStackTrace
		/// </summary>
		virtual public System.String ExceptionStackTrace
		{
			get
			{
				if (base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionStackTrace) == null)
					return System.String.Empty;
				return base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionStackTrace);
			}
			
			set
			{
                // Same length cut as ExceptionClassName, against this column's own limit.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ExceptionStackTrace");
                if (colmeta != null)
                {
                    int colmetaChrLen = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > colmetaChrLen)
                    {
                        // some providers shouldn't have trailing whitespace/funky data so cut out the string first
                        // just to be safe
                        if (colmetaChrLen > 0)
                        {
                            value = value.Substring(0, colmetaChrLen);
                        }
                    }
                }

				if(base.SetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionStackTrace, value))
					this.OnPropertyChanged("ExceptionStackTrace");
			}
		}
		
		/// <summary>
		/// Maps to ExceptionLogs.ExceptionCreatedDateTime
		/// </summary>
		virtual public System.DateTime ExceptionCreatedDateTime
		{
			get
			{
                System.DateTime value;
                // Like the id, this takes `.Value` and needs a stored value.
                value = base.GetSystemDateTime(ExceptionLogsMetadata.ColumnNames.ExceptionCreatedDateTime).Value;
  
                // Reverses the setter's clamp. A stored SqlDateTime.MinValue reads back as
                // DateTime.MinValue, so DateTime.MinValue round-trips through a save.
                if (value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.DateTime.MinValue;

                return value;
			}
			
			set
			{
				// Dates earlier than the smallest SQL datetime are raised to it, so
				// DateTime.MinValue is stored as SqlDateTime.MinValue.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(ExceptionLogsMetadata.ColumnNames.ExceptionCreatedDateTime, value))
					this.OnPropertyChanged("ExceptionCreatedDateTime");
			}
		}
		
		public virtual string ExceptionNumberOrDefaultValue(string defaultValue)
		{
			// Checks the raw column, so an empty string that is actually stored is returned, and
			// only a null column yields `defaultValue`.
			if(base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionNumber) == null)
				return defaultValue;
			return ExceptionNumber;
		}
		
		public virtual bool ExceptionNumberIsNull
		{
			get
			{
				// The only member here that tells a null ExceptionNumber apart from an empty one,
				// since the ExceptionNumber getter maps null to empty.
				return base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionNumber) == null;
			}
		}
		
		/// <summary>
		/// Maps to ExceptionLogs.ExceptionNumber
		/// </summary>
		virtual public System.String ExceptionNumber
		{
			get
			{
				if (base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionNumber) == null)
					return System.String.Empty;
				return base.GetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionNumber);
			}
			
			set
			{
                // Same length cut as ExceptionClassName, against this column's own limit.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ExceptionNumber");
                if (colmeta != null)
                {
                    int colmetaChrLen = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > colmetaChrLen)
                    {
                        // some providers shouldn't have trailing whitespace/funky data so cut out the string first
                        // just to be safe
                        if (colmetaChrLen > 0)
                        {
                            value = value.Substring(0, colmetaChrLen);
                        }
                    }
                }

				if(base.SetSystemString(ExceptionLogsMetadata.ColumnNames.ExceptionNumber, value))
					this.OnPropertyChanged("ExceptionNumber");
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created on first use and kept, and recreated after deserialization because the field
			// is not serialized.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view of every column, used by `SetProperty` for string input. For string columns, a
		/// null or empty value stores null. For the id and the date, null or empty leaves the
		/// column unchanged. `Convert.ToInt64` and `Convert.ToDateTime` throw FormatException on
		/// text they cannot parse.
		/// </summary>
		[System.SerializableAttribute()]
		public sealed class esStrings
		{
			public esStrings(esExceptionLogs entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdExceptionLogs
			{
				get
				{
					// Reads the raw nullable, so a null id shows as "" instead of throwing as the
					// typed getter would.
					System.Int64? data = entity.GetSystemInt64(ExceptionLogsMetadata.ColumnNames.IdExceptionLogs);
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
		 			if(value != null && value.Length > 0)
					{
						entity.IdExceptionLogs = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ExceptionClassName
			{
				get
				{
					System.String data = entity.ExceptionClassName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ExceptionClassName = null;
					else
					{
						entity.ExceptionClassName = Convert.ToString(value);
					}
				}
			}
			
			public System.String ExceptionMethodName
			{
				get
				{
					System.String data = entity.ExceptionMethodName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ExceptionMethodName = null;
					else
					{
						entity.ExceptionMethodName = Convert.ToString(value);
					}
				}
			}
			
			public System.String ExceptionDescription
			{
				get
				{
					System.String data = entity.ExceptionDescription;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ExceptionDescription = null;
					else
					{
						entity.ExceptionDescription = Convert.ToString(value);
					}
				}
			}
			
			public System.String ExceptionStackTrace
			{
				get
				{
					System.String data = entity.ExceptionStackTrace;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ExceptionStackTrace = null;
					else
					{
						entity.ExceptionStackTrace = Convert.ToString(value);
					}
				}
			}
			
			public System.String ExceptionCreatedDateTime
			{
				get
				{
					System.DateTime? data = entity.GetSystemDateTime(ExceptionLogsMetadata.ColumnNames.ExceptionCreatedDateTime);
					// The null check uses the raw value, but the text comes from the typed getter,
					// so a stored SqlDateTime.MinValue shows as DateTime.MinValue formatted in the
					// current culture.
					return data == null ? System.String.Empty : entity.ExceptionCreatedDateTime.ToString();
				}
				
				set
				{
		 			if(value != null && value.Length > 0)
					{
						entity.ExceptionCreatedDateTime = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String ExceptionNumber
			{
				get
				{
					System.String data = entity.ExceptionNumber;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ExceptionNumber = null;
					else
					{
						entity.ExceptionNumber = Convert.ToString(value);
					}
				}
			}
			private esExceptionLogs entity;
		}
		
		/// <summary>
		/// All instances share the single metadata object that `ExceptionLogsMetadata.Meta()`
		/// returns.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ExceptionLogsMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Built on first access and then kept. It copies the entity's connection name only at
		/// creation, so later group changes do not reach it.
		/// </summary>
		public ExceptionLogsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ExceptionLogsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
		
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces any stored query with the one passed in, and later `Query` calls return it. The
		/// log call records a row count of 1 and the query's `LastQuery` text.
		/// </summary>
		public bool Load(ExceptionLogsQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			this.InitQuery(this.query);
			
			bool used = this.Query.Load();
			
			DateTime end = DateTime.UtcNow;
			ExceptionLogs.LogDatabasePerformance(start, end, global::DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return used;
		}
		
		/// <summary>
		/// Hooks the entity's `OnQueryLoaded` as the query's load callback. The entity's connection
		/// is attached only when the query has none, so a connection already set on the query is
		/// kept.
		/// </summary>
		protected void InitQuery(ExceptionLogsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}

		/// <summary>
		/// Looks up by property name. It returns 0 for an unknown name, the same as a column with
		/// no declared length.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if(column != null)
			{
				return (int)column.CharacterMaxLength;
			}

			return 0;
		}				
	}
}
