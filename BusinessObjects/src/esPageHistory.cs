using System;
using System.Data;
using System.Data.SqlClient;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esPageHistory : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It is still the int default of 0 while the
		/// constructor runs, so the first connection name is always resolved with group 0.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esPageHistory()
		{
			// Picks the SQL2 connection name for the default group. The two trailing strings only
			// tell the lookup which class and method asked.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "PageHistory", "Constructor");
		}
		
		/// <summary>
		/// Call this before the Query property is first read, because Query copies the connection
		/// name only when it creates its query. A query that already exists keeps the old name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "PageHistory", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Passes the value from base.GetColumn, together with the column name, through
		/// GlobalMetadata.GetColumnCheck and returns whatever that gives back.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		
		/// <summary>
		/// Chooses the load path from the entity's current connection. Any access type other than
		/// DynamicSQL goes to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idPageHistory)
		{
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idPageHistory);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idPageHistory);
		}

		/// <summary>
		/// Same choice as the overload above, but the caller names the access type instead of the
		/// connection deciding.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idPageHistory)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idPageHistory);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idPageHistory);
		}

		/// <summary>
		/// Builds a fresh query on the same forced group against the read/write database, then
		/// loads through Load(query), so this query replaces the entity's cached one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idPageHistory)
		{
			PageHistoryQuery query = new PageHistoryQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();

			// Copies the query's connection name back onto the entity, so that later saves or
			// loads on this entity use the same database the row came from.
			base.es.Connection.Name = query.es2.Connection.Name;
						
			query.Where(query.IdPageHistory == idPageHistory);
			
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idPageHistory)
		{
			// The parameter name must match the stored procedure's parameter. This path skips
			// Load(query), so it is not timed or logged.
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdPageHistory", idPageHistory);
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);		
		}
	
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key is cast to string as it is enumerated, so a non-string key throws
			// InvalidCastException. Keys are applied in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
		/// <summary>
		/// Name found in metadata: a null or string value goes through str for conversion, and
		/// anything else goes to the typed property. Name only in the row's columns: the value is
		/// set raw. Otherwise an exception is thrown. Example: SetProperty("IdPage", "42") becomes
		/// str.IdPage = "42", which sets IdPage to 42. SetProperty("IdPage", null) clears IdPage to
		/// null.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdPageHistory":
							this.str.IdPageHistory = (System.String)value;
							break;
							
						case "IdPage":
							this.str.IdPage = (System.String)value;
							break;
							
						case "IdUser":
							this.str.IdUser = (System.String)value;
							break;
							
						case "PageHistoryTime":
							this.str.PageHistoryTime = (System.String)value;
							break;
							
						case "PageHistorySize":
							this.str.PageHistorySize = (System.String)value;
							break;
							
						case "PageHistoryLoadTimeTicks":
							this.str.PageHistoryLoadTimeTicks = (System.String)value;
							break;
							
						case "IdClient":
							this.str.IdClient = (System.String)value;
							break;
							
						case "PageHistoryRequestSize":
							this.str.PageHistoryRequestSize = (System.String)value;
							break;
							
						case "PageHistorySubPath":
							this.str.PageHistorySubPath = (System.String)value;
							break;
							
						case "PageHistoryUserComment":
							this.str.PageHistoryUserComment = (System.String)value;
							break;
							
						case "PageRequestFromIP":
							this.str.PageRequestFromIP = (System.String)value;
							break;
							
						// A metadata property not listed here is silently ignored.
						default:
							break;
					}
				}
				else
				{
					// The runtime type name must match exactly. A boxed Int32 such as 5 for
					// PageHistorySize is not assigned, yet OnPropertyChanged still fires. The
					// three string columns have no case here, so non-string values for them are
					// ignored.
					switch (name)
					{
						case "IdPageHistory":
													
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdPageHistory = (System.Int64)value;
								
							this.OnPropertyChanged("IdPageHistory");							
							break;
							
						case "IdPage":
													
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdPage = (System.Nullable<System.Int64>)value;
								
							this.OnPropertyChanged("IdPage");							
							break;
							
						case "IdUser":
													
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdUser = (System.Nullable<System.Int64>)value;
								
							this.OnPropertyChanged("IdUser");							
							break;
							
						case "PageHistoryTime":
													
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.PageHistoryTime = (System.DateTime)value;
								
							this.OnPropertyChanged("PageHistoryTime");							
							break;
							
						case "PageHistorySize":
													
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.PageHistorySize = (System.Int64)value;
								
							this.OnPropertyChanged("PageHistorySize");							
							break;
							
						case "PageHistoryLoadTimeTicks":
													
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.PageHistoryLoadTimeTicks = (System.Int64)value;
								
							this.OnPropertyChanged("PageHistoryLoadTimeTicks");							
							break;
							
						case "IdClient":
													
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdClient = (System.Nullable<System.Int64>)value;
								
							this.OnPropertyChanged("IdClient");							
							break;
							
						case "PageHistoryRequestSize":
													
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.PageHistoryRequestSize = (System.Nullable<System.Int64>)value;
								
							this.OnPropertyChanged("PageHistoryRequestSize");							
							break;
							
						default:
							break;
					}
				}
			}
            else if (base.ContainsColumn(name))
            {
                // Covers columns present in the loaded data but absent from the metadata, such as
                // extra columns a custom query selected.
                base.SetColumn(name, value);
            }
            else
			    throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		
		
		
		/// <summary>
		/// Maps to PageHistory.IdPageHistory
		/// </summary>
		public virtual System.Int64 IdPageHistory
		{
			get
			{
				// Calling .Value on the nullable throws InvalidOperationException when the column
				// holds null, for example on a new, unloaded row.
				return base.GetSystemInt64("IdPageHistory").Value;
			}
			set
			{
				if(base.SetSystemInt64("IdPageHistory", value))
					this.OnPropertyChanged("IdPageHistory");
			}
		}
		
		/// <summary>
		/// Maps to PageHistory.IdPage
		/// </summary>
		public virtual System.Nullable<System.Int64> IdPage
		{
			get
			{
				// Nullable column: null is passed through unchanged rather than thrown on.
				return base.GetSystemInt64("IdPage");
			}
			
			set
			{
				if(base.SetSystemInt64("IdPage", value))
					this.OnPropertyChanged("IdPage");
			}
		}
		
		/// <summary>
		/// Maps to PageHistory.IdUser
		/// </summary>
		public virtual System.Nullable<System.Int64> IdUser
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
		
		/// <summary>
		/// Maps to PageHistory.PageHistoryTime
		/// </summary>
		public virtual System.DateTime PageHistoryTime
		{
			get
			{
				// SqlDateTime.MinValue is read back as DateTime.MinValue, so a value clamped by
				// the setter round-trips. Setting DateTime.MinValue stores SqlDateTime.MinValue
				// and returns DateTime.MinValue when read.
				System.DateTime data = base.GetSystemDateTime("PageHistoryTime").Value;
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Values earlier than SqlDateTime.MinValue are raised to it, because SQL Server
				// datetime cannot hold anything earlier.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("PageHistoryTime", value))
					this.OnPropertyChanged("PageHistoryTime");
			}
		}
		
		/// <summary>
		/// Maps to PageHistory.PageHistorySize
		/// </summary>
		public virtual System.Int64 PageHistorySize
		{
			get
			{
				// Throws like IdPageHistory when the column is null.
				return base.GetSystemInt64("PageHistorySize").Value;
			}
			set
			{
				if(base.SetSystemInt64("PageHistorySize", value))
					this.OnPropertyChanged("PageHistorySize");
			}
		}
		
		/// <summary>
		/// Maps to PageHistory.PageHistoryLoadTimeTicks
		/// </summary>
		public virtual System.Int64 PageHistoryLoadTimeTicks
		{
			get
			{
				// Throws like IdPageHistory when the column is null.
				return base.GetSystemInt64("PageHistoryLoadTimeTicks").Value;
			}
			set
			{
				if(base.SetSystemInt64("PageHistoryLoadTimeTicks", value))
					this.OnPropertyChanged("PageHistoryLoadTimeTicks");
			}
		}
		
		/// <summary>
		/// Maps to PageHistory.IdClient
		/// </summary>
		public virtual System.Nullable<System.Int64> IdClient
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
		
		/// <summary>
		/// Maps to PageHistory.PageHistoryRequestSize
		/// </summary>
		public virtual System.Nullable<System.Int64> PageHistoryRequestSize
		{
			get
			{
				return base.GetSystemInt64("PageHistoryRequestSize");
			}
			
			set
			{
				if(base.SetSystemInt64("PageHistoryRequestSize", value))
					this.OnPropertyChanged("PageHistoryRequestSize");
			}
		}
		
		/// <summary>
		/// Checks the raw column, because the property getter turns null into an empty string. A
		/// stored null returns defaultValue, while a stored "" returns "".
		/// </summary>
		public virtual System.String PageHistorySubPathOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("PageHistorySubPath") == null)
				return defaultValue;
			
			return this.PageHistorySubPath;
		}
		
		/// <summary>
		/// Lets callers tell a stored null apart from an empty string, which the property getter
		/// cannot do.
		/// </summary>
		public virtual bool PageHistorySubPathIsNull
		{
			get
			{
				return base.GetSystemString("PageHistorySubPath") == null;
			}
		}
		
		/// <summary>
		/// Maps to PageHistory.PageHistorySubPath
		/// </summary>
		public virtual System.String PageHistorySubPath
		{
			get
			{
				System.String data = base.GetSystemString("PageHistorySubPath");
				// Null is presented as String.Empty.
				return (data == null) ? String.Empty : data;
			}
			set
			{
				// Truncates to the column's CharacterMaxLength from metadata. A maxLength of 0 or
				// less, or no metadata entry, means no truncation. Example: maxLength 50 and a
				// 60-character value store the first 50 characters.
				EntitySpaces.Interfaces.esColumnMetadata colMeta = Meta.Columns.FindByPropertyName("PageHistorySubPath");
				if (colMeta != null)
				{
					int maxLength = (int)colMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("PageHistorySubPath", value))
					this.OnPropertyChanged("PageHistorySubPath");
			}
		}
		
		public virtual System.String PageHistoryUserCommentOrDefaultValue(System.String defaultValue)
		{
			// Same null-versus-empty rule as PageHistorySubPathOrDefaultValue.
			if (base.GetSystemString("PageHistoryUserComment") == null)
				return defaultValue;
			
			return this.PageHistoryUserComment;
		}
		
		public virtual bool PageHistoryUserCommentIsNull
		{
			get
			{
				return base.GetSystemString("PageHistoryUserComment") == null;
			}
		}
		
		/// <summary>
		/// Maps to PageHistory.PageHistoryUserComment
		/// </summary>
		public virtual System.String PageHistoryUserComment
		{
			get
			{
				System.String data = base.GetSystemString("PageHistoryUserComment");
				return (data == null) ? String.Empty : data;
			}
			set
			{
				// Same truncation rule as PageHistorySubPath.
				EntitySpaces.Interfaces.esColumnMetadata colMeta = Meta.Columns.FindByPropertyName("PageHistoryUserComment");
				if (colMeta != null)
				{
					int maxLength = (int)colMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("PageHistoryUserComment", value))
					this.OnPropertyChanged("PageHistoryUserComment");
			}
		}
		
		public virtual System.String PageRequestFromIPOrDefaultValue(System.String defaultValue)
		{
			// Same null-versus-empty rule as the other OrDefaultValue methods.
			if (base.GetSystemString("PageRequestFromIP") == null)
				return defaultValue;
			
			return this.PageRequestFromIP;
		}
		
		public virtual bool PageRequestFromIPIsNull
		{
			get
			{
				return base.GetSystemString("PageRequestFromIP") == null;
			}
		}
		
		/// <summary>
		/// Maps to PageHistory.PageRequestFromIP
		/// </summary>
		public virtual System.String PageRequestFromIP
		{
			get
			{
				System.String data = base.GetSystemString("PageRequestFromIP");
				return (data == null) ? String.Empty : data;
			}
			set
			{
				// Same truncation rule as PageHistorySubPath.
				EntitySpaces.Interfaces.esColumnMetadata colMeta = Meta.Columns.FindByPropertyName("PageRequestFromIP");
				if (colMeta != null)
				{
					int maxLength = (int)colMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("PageRequestFromIP", value))
					this.OnPropertyChanged("PageRequestFromIP");
			}
		}
		
		/// <summary>
		/// Not serialized; str rebuilds it on first use after deserialization.
		/// </summary>
		[System.NonSerialized]
		private esPageHistory.esStrings esstrings;
		
		[System.ComponentModel.Browsable(false)]
		public esPageHistory.esStrings str
		{
			// Created lazily, so there is one wrapper per entity instance.
			get
			{
				if(esstrings == null)
					esstrings = new esPageHistory.esStrings(this);
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// Column metadata used for property lookups, max lengths and SetProperty routing.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta 
		{
			get
			{
				return PageHistoryMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Cached query, created by the Query getter or replaced by Load.
		/// </summary>
		private PageHistoryQuery query;		
		public PageHistoryQuery Query
		{
			get
			{
				// Created once; after this the entity's connection name is no longer copied into
				// it.
				if(query == null)
				{
					query = new PageHistoryQuery();
					query.es2.Connection.Name = base.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Times the load in UTC and logs it with a count of 1 and the query's last SQL text.
		/// Success or failure is returned unchanged, and the log entry is written either way unless
		/// an exception is thrown.
		/// </summary>
		public bool Load(PageHistoryQuery query)
		{
			DateTime beginLoad, endLoad;
			beginLoad = DateTime.UtcNow;
			
			// Storing the query first means the Query property below returns this same instance.
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();

			endLoad = DateTime.UtcNow;
			PageHistory.LogDatabasePerformance(beginLoad, endLoad, QueryTypes.Load, 1, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);
			return success;
		}
		
		protected void InitQuery(PageHistoryQuery query)
		{
			// Wires query results back into this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// Assigns the entity's connection only when the query has none, so a query that
			// already has a connection keeps it.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}
        

		public int GetColumnLength(string columnName)
		{
			// Returns the metadata max length, or 0 for an unknown name. 0 is also the value the
			// string setters treat as no limit.
			EntitySpaces.Interfaces.esColumnMetadata colMeta = Meta.Columns.FindByPropertyName(columnName);
			if (colMeta != null)
				return (int)colMeta.CharacterMaxLength;
			
			return 0;
		}
		
		/// <summary>
		/// String view over the entity. Null or empty input clears nullable columns and leaves
		/// non-nullable columns unchanged. Other input is converted with Convert, which throws
		/// FormatException on text it cannot parse.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esPageHistory entity)
			{
				this.entity = entity;
			}
			
				
			public System.String IdPageHistory
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdPageHistory;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// "123" sets 123. Null or empty leaves the key unchanged.
					if(value != null && value.Length > 0)
						entity.IdPageHistory = Convert.ToInt64(value);
				}
			}
				
			public System.String IdPage
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdPage;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty clears IdPage to null.
					if(value == null || value.Length == 0)
						entity.IdPage = null;
					else
						entity.IdPage = Convert.ToInt64(value);
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdUser;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty clears IdUser to null.
					if(value == null || value.Length == 0)
						entity.IdUser = null;
					else
						entity.IdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String PageHistoryTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.PageHistoryTime;
					// Formats with the current culture, and the setter parses with the current
					// culture, so text round-trips only under the same culture.
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty leaves the time unchanged.
					if(value != null && value.Length > 0)
						entity.PageHistoryTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String PageHistorySize
			{
				get
				{
					System.Nullable<System.Int64> data = entity.PageHistorySize;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty leaves the size unchanged.
					if(value != null && value.Length > 0)
						entity.PageHistorySize = Convert.ToInt64(value);
				}
			}
				
			public System.String PageHistoryLoadTimeTicks
			{
				get
				{
					System.Nullable<System.Int64> data = entity.PageHistoryLoadTimeTicks;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty leaves the tick count unchanged.
					if(value != null && value.Length > 0)
						entity.PageHistoryLoadTimeTicks = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClient;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty clears IdClient to null.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String PageHistoryRequestSize
			{
				get
				{
					System.Nullable<System.Int64> data = entity.PageHistoryRequestSize;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty clears the request size to null.
					if(value == null || value.Length == 0)
						entity.PageHistoryRequestSize = null;
					else
						entity.PageHistoryRequestSize = Convert.ToInt64(value);
				}
			}
				
			public System.String PageHistorySubPath
			{
				get
				{
					System.String data = entity.PageHistorySubPath;
					return (data == null) ? String.Empty : (System.String)data;
				}
				
				set
				{
					// Empty text is stored as null. Reading str gives "" either way, but
					// PageHistorySubPathIsNull then becomes true.
					if(value == null || value.Length == 0)
						entity.PageHistorySubPath = null;
					else
						entity.PageHistorySubPath = Convert.ToString(value);
				}
			}
				
			public System.String PageHistoryUserComment
			{
				get
				{
					System.String data = entity.PageHistoryUserComment;
					return (data == null) ? String.Empty : (System.String)data;
				}
				
				set
				{
					// Empty text is stored as null, which makes PageHistoryUserCommentIsNull true.
					if(value == null || value.Length == 0)
						entity.PageHistoryUserComment = null;
					else
						entity.PageHistoryUserComment = Convert.ToString(value);
				}
			}
				
			public System.String PageRequestFromIP
			{
				get
				{
					System.String data = entity.PageRequestFromIP;
					return (data == null) ? String.Empty : (System.String)data;
				}
				
				set
				{
					// Empty text is stored as null, which makes PageRequestFromIPIsNull true.
					if(value == null || value.Length == 0)
						entity.PageRequestFromIP = null;
					else
						entity.PageRequestFromIP = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Owning entity that every conversion reads from and writes to.
			/// </summary>
			private esPageHistory entity;
		}
		
	}
	
}
