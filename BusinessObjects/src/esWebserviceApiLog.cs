/*
 * Base entity for one WebserviceApiLog row: it holds five columns with typed and string accessors,
 * loads a row by its Int64 key and sends all database work to a named connection on the SQL2 role.
 * A load either builds a WebserviceApiLogQuery on the read-write connection or calls the
 * load-by-key stored procedure, depending on the access type. Load passes the query to InitQuery,
 * which makes query results fill this entity, and then logs the timing. SetProperty takes values
 * by property name, sending strings and nulls through the parsing esStrings view and typed values
 * to the typed properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWebserviceApiLog : esEntity
	{
		public esWebserviceApiLog()
		{
			// forceDatabaseGroup is 0 here, because its initializer runs before the constructor
			// body.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "WebserviceApiLog", "Constructor");

		}
		internal int forceDatabaseGroup = 0;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
	        this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "WebserviceApiLog", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes the base value and the column name through GlobalMetadata.GetColumnCheck before
		/// returning it.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		public virtual bool LoadByPrimaryKey(Int64 idWebserviceApiLog)
		{
			 // Picks the load path from the access type configured on the entity's connection; the
			 // overload below lets the caller choose it instead.
			 if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWebserviceApiLog);
			else
				return LoadByPrimaryKeyStoredProcedure(idWebserviceApiLog);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idWebserviceApiLog)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWebserviceApiLog);
			else
				return LoadByPrimaryKeyStoredProcedure(idWebserviceApiLog);
		}

		private bool LoadByPrimaryKeyDynamic(Int64 idWebserviceApiLog)
		{
			// The query gets this entity's group and the read-write role, and the entity adopts
			// the same connection name, so the read and any later work on this entity use one
			// database.
			WebserviceApiLogQuery query = new WebserviceApiLogQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdWebserviceApiLog == idWebserviceApiLog);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idWebserviceApiLog)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the procedure's own; es.spLoadByPrimaryKey comes from
			// the provider metadata.
			parms.Add("IdWebserviceApiLog",idWebserviceApiLog);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Applies each entry through SetProperty in the dictionary's key order; an unknown
			// name throws and stops the remaining entries.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
		/// <summary>
		/// There are three cases: a name found in metadata; a column present in the loaded data but
		/// not in metadata, which goes to SetColumn; and anything else, which throws. For metadata
		/// names, null or string values go through the esStrings view, so
		/// SetProperty("IdWebserviceApiLog", "42") parses to 42. Other types are handled only for
		/// the key and the log time; a non-string value for the three string properties matches no
		/// case and is dropped.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdWebserviceApiLog" : this.str.IdWebserviceApiLog = (string)value; break;							
						
						case "WebserviceApiLogTime" : this.str.WebserviceApiLogTime = (string)value; break;							
						
						case "WebserviceApiLogUrl" : this.str.WebserviceApiLogUrl = (string)value; break;							
						
						case "WebserviceApiSourceIP" : this.str.WebserviceApiSourceIP = (string)value; break;							
						
						case "WebserviceApiMethod" : this.str.WebserviceApiMethod = (string)value; break;							
												
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{
						
						case "IdWebserviceApiLog":
							
							if (value == null || value is System.Int64)
								this.IdWebserviceApiLog = (System.Int64)value;
							// Raised here in addition to any notice from the property setter, so
							// listeners may see it even when the value did not change.
							OnPropertyChanged("IdWebserviceApiLog");
							break;
						
						case "WebserviceApiLogTime":
							
							if (value == null || value is System.DateTime)
								this.WebserviceApiLogTime = (System.DateTime)value;
							OnPropertyChanged("WebserviceApiLogTime");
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
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		
		/// <summary>
		/// Maps to WebserviceApiLog.IdWebserviceApiLog
		/// </summary>
		virtual public System.Int64 IdWebserviceApiLog
		{
			get
			{
				// Reading this before the value is loaded or set throws, because .Value is taken
				// on an empty nullable.
				return base.GetSystemInt64(WebserviceApiLogMetadata.ColumnNames.IdWebserviceApiLog).Value;
			}
			
			set
			{
				// PropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemInt64(WebserviceApiLogMetadata.ColumnNames.IdWebserviceApiLog, value))
					OnPropertyChanged(WebserviceApiLogMetadata.PropertyNames.IdWebserviceApiLog);
			}
		}		
		
		/// <summary>
		/// Maps to WebserviceApiLog.WebserviceApiLogTime
		/// </summary>
		virtual public System.DateTime WebserviceApiLogTime
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogTime).Value;
				
				// The SQL minimum that the setter stores is read back as DateTime.MinValue, so
				// setting DateTime.MinValue survives a round trip.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return DateTime.MinValue;
				}
				else
				{
				
					return data;
				}
			}
			
			set
			{
				System.DateTime truncValue = value;
				// Values below the SQL datetime minimum, such as DateTime.MinValue, are raised to
				// that minimum before being stored.
				if(truncValue < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					truncValue = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				
				if(base.SetSystemDateTime(WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogTime, truncValue))
					OnPropertyChanged(WebserviceApiLogMetadata.PropertyNames.WebserviceApiLogTime);
			}
		}		
		
		/// <summary>
		/// Maps to WebserviceApiLog.WebserviceApiLogUrl
		/// </summary>
		virtual public System.String WebserviceApiLogUrl
		{
			get
			{
				// A stored null reads as an empty string.
				return base.GetSystemString(WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogUrl) ?? string.Empty;
			}
			
			set
			{
				// Cuts the value to the metadata width when that width is positive. With a width
				// of 10, a 15-character value keeps its first 10 characters; a width of 0 or a
				// missing column leaves the value as it is.
				var col = this.Meta.Columns.FindByPropertyName("WebserviceApiLogUrl");
				if (col != null)
				{
					var max = (int)col.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
				if(base.SetSystemString(WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogUrl, value))
					OnPropertyChanged(WebserviceApiLogMetadata.PropertyNames.WebserviceApiLogUrl);
			}
		}		
		
		/// <summary>
		/// Maps to WebserviceApiLog.WebserviceApiSourceIP
		/// </summary>
		virtual public System.String WebserviceApiSourceIP
		{
			get
			{
				return base.GetSystemString(WebserviceApiLogMetadata.ColumnNames.WebserviceApiSourceIP) ?? string.Empty;
			}
			
			set
			{
				var col = this.Meta.Columns.FindByPropertyName("WebserviceApiSourceIP");
				if (col != null)
				{
					var max = (int)col.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
				if(base.SetSystemString(WebserviceApiLogMetadata.ColumnNames.WebserviceApiSourceIP, value))
					OnPropertyChanged(WebserviceApiLogMetadata.PropertyNames.WebserviceApiSourceIP);
			}
		}		
		
		/// <summary>
		/// Tests the raw column rather than the property, because the property turns null into an
		/// empty string. A stored empty string is therefore returned as empty, and only a null
		/// yields defaultValue.
		/// </summary>
		virtual public System.String WebserviceApiMethodOrDefaultValue(string defaultValue)
		{
			var val = this.WebserviceApiMethod;
			return base.GetSystemString(WebserviceApiLogMetadata.ColumnNames.WebserviceApiMethod) == null ? defaultValue : val;
		}			
		
		/// <summary>
		/// Whether or not underlying property is null.
		/// </summary>
		virtual public bool WebserviceApiMethodIsNull
		{
			// The only way to tell null from empty for this column, since the property getter
			// turns null into an empty string.
			get { return base.GetSystemString(WebserviceApiLogMetadata.ColumnNames.WebserviceApiMethod) == null; }
		}

		/// <summary>
		/// Maps to WebserviceApiLog.WebserviceApiMethod
		/// </summary>
		virtual public System.String WebserviceApiMethod
		{
			get
			{
				return base.GetSystemString(WebserviceApiLogMetadata.ColumnNames.WebserviceApiMethod) ?? string.Empty;
			}
			
			set
			{
				var col = this.Meta.Columns.FindByPropertyName("WebserviceApiMethod");
				if (col != null)
				{
					var max = (int)col.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
				if(base.SetSystemString(WebserviceApiLogMetadata.ColumnNames.WebserviceApiMethod, value))
					OnPropertyChanged(WebserviceApiLogMetadata.PropertyNames.WebserviceApiMethod);
			}
		}

		/// <summary>
		/// Created on first use; its backing field is not serialized, so a deserialized entity
		/// builds a new view.
		/// </summary>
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
		
		/// <summary>
		/// String view of the entity's columns, used by SetProperty; it reads and writes through
		/// the entity's own getters and setters.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esWebserviceApiLog entity)
			{
				this.entity = entity;
			}
	
			public System.String IdWebserviceApiLog
			{
				get
				{
					System.Int64? data = this.entity.GetSystemInt64(WebserviceApiLogMetadata.ColumnNames.IdWebserviceApiLog);
					
					if (data == null) 
						return String.Empty;
					else 
						return Convert.ToString(data);				
				}
			
				
				set
				{
					// A null or empty value is ignored, so the key cannot be cleared through this
					// view; non-numeric text makes Convert.ToInt64 throw.
					if(value != null && value.Length > 0) 
						this.entity.IdWebserviceApiLog = Convert.ToInt64(value);
				}
			}
			
			public System.String WebserviceApiLogTime
			{
				get
				{
					// Checks the raw column for null first, because the typed getter throws on
					// null; the text is formatted with the current culture.
					System.DateTime? data = this.entity.GetSystemDateTime(WebserviceApiLogMetadata.ColumnNames.WebserviceApiLogTime) == null ? (System.DateTime?)null : this.entity.WebserviceApiLogTime;
					
					if (data == null) 
						return String.Empty;
					else 
						return Convert.ToString(data);				
				}
			
				
				set
				{
					// Parsed with the current culture, then clamped by the typed setter.
					if(value != null && value.Length > 0) 
						this.entity.WebserviceApiLogTime = Convert.ToDateTime(value);
				}
			}
			public System.String WebserviceApiLogUrl
			{
				get
				{
					System.String data = this.entity.WebserviceApiLogUrl;
					
					if (data == null) 
						return String.Empty;
					else 
						return Convert.ToString(data);				
				}
				
				set
				{
					// An empty string is stored as null, so through this view empty and null are
					// the same.
					if(value == null || value.Length == 0) 
						this.entity.WebserviceApiLogUrl = null;
					else
						this.entity.WebserviceApiLogUrl = Convert.ToString(value);
				}
			}
			public System.String WebserviceApiSourceIP
			{
				get
				{
					System.String data = this.entity.WebserviceApiSourceIP;
					
					if (data == null) 
						return String.Empty;
					else 
						return Convert.ToString(data);				
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.WebserviceApiSourceIP = null;
					else
						this.entity.WebserviceApiSourceIP = Convert.ToString(value);
				}
			}
			public System.String WebserviceApiMethod
			{
				get
				{
					System.String data = this.entity.WebserviceApiMethod;
					
					if (data == null) 
						return String.Empty;
					else 
						return Convert.ToString(data);				
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.WebserviceApiMethod = null;
					else
						this.entity.WebserviceApiMethod = Convert.ToString(value);
				}
			}
			
			private esWebserviceApiLog entity;
		}

		protected override IMetadata Meta
		{
			get { return WebserviceApiLogMetadata.Meta(); }
		}

		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Cached query, reused by Query and replaced by Load.
		/// </summary>
		private WebserviceApiLogQuery query;
		public WebserviceApiLogQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new WebserviceApiLogQuery();
					// A new query takes the entity's connection name so that it runs on the same
					// database.
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}

				return query;
			}

		}

		/// <summary>
		/// Stores the given query as the cached one, wires it to this entity and loads through it,
		/// logging a row count of 1 whatever the result.
		/// </summary>
		public bool Load(WebserviceApiLogQuery query)
		{
	        DateTime queryStart = DateTime.UtcNow;

			this.query = query;
	
			InitQuery(this.query);
			bool ret = Query.Load();
	
	        DateTime queryEnd = DateTime.UtcNow;
	        WebserviceApiLog.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
	
			return ret;
		}

		protected void InitQuery(WebserviceApiLogQuery query)
		{
			// The load delegate is what copies the query's results into this entity. The entity's
			// connection is given only to a query that has none, so a connection already set on
			// the query is kept.
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// Looks the column up by property name and returns 0 when there is none.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			var column = Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
				return (int)column.CharacterMaxLength;
			return 0;
		}
	}
}
