/*
 * Backs one row of the FtpServer table as an EntitySpaces entity. Typed properties read and write
 * the row's columns through the base class, and the nested esStrings wrapper lets the same columns
 * be read and set as text. The constructor and ForceDataBaseGroup pick the connection name from
 * SessionData using forceDatabaseGroup. Loading by key runs either a dynamic FtpServerQuery or the
 * base's stored procedure, depending on the access type, and Load stores the query in the shared
 * query field, runs it and logs its timing. Changing a foreign-key column clears the matching
 * cached related object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// The esstrings field is NonSerialized, so after deserialization the str getter builds a fresh
	/// wrapper on first use.
	/// </summary>
	[Serializable]
	abstract public class esFtpServer : esEntity
	{
		#region Convenience Accessors

		/// <summary>
		/// Cached related Client for IdClient; the IdClient setter resets it to null whenever the
		/// stored value actually changes.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		/// <summary>
		/// Cached related User for FtpServerCreatedIdUser; that property's setter resets it to null
		/// on a real change.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal User _UpToUserByFtpServerCreatedIdUser;

		#endregion

		/// <summary>
		/// Shared by the Query getter and Load; Load overwrites it with the query it is given, so
		/// later reads of Query return that query.
		/// </summary>
		private FtpServerQuery query;

		[NonSerialized]
		private esStrings esstrings;

		public esFtpServer()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here; a
			// different group takes effect only through a later ForceDataBaseGroup call.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,  "FtpServer", "Constructor");
		}

		/// <summary>
		/// Passed to SessionData when naming the connection and to each FtpServerQuery built in
		/// LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Call this before the first read of Query: that getter copies the connection name only
		/// when it creates the query, so a query created earlier keeps the old name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpServer", "ForceDataBaseGroup");
		}

		#region GetColumn
		
		public object GetColumn(string columnName)
		{
			// The raw base value and the column name go to GlobalMetadata.GetColumnCheck, and its
			// result is returned unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#endregion

		#region LoadByPrimaryKey LoadByPrimaryKeyDynamic LoadByPrimaryKeyStoredProcedure
		
		/// <summary>
		/// Loads an entity from the database using the database defined default sqlAccessType
		/// </summary>
		/// <param name="idFtpServer"></param>
		/// <returns>True if success, otherwise false</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idFtpServer)
		{
			// Any access type other than DynamicSQL, as configured on the connection, falls
			// through to the stored-procedure load.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idFtpServer);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idFtpServer);
			}
		}

		/// <summary>
		/// Loads an entity from the database using the passed in sqlAccessType
		/// </summary>
		/// <param name="sqlAccessType"></param>
		/// <param name="idFtpServer"></param>
		/// <returns>True if success, otherwise false</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idFtpServer)
		{
			// Same dispatch as the overload above, but driven by the caller's access type instead
			// of the connection's setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idFtpServer);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idFtpServer);
			}
		}

		/// <summary>
		/// Builds a new query on each call rather than reusing the Query field; Load then stores it
		/// in that field.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idFtpServer)
		{
			FtpServerQuery query = new FtpServerQuery();
			// ForceDataBaseGroup and ReadWriteDb run before the name is copied, so the entity
			// adopts the connection name those calls leave on the query and keeps it after
			// loading.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdFtpServer.Equal(idFtpServer));
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idFtpServer)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter; the procedure name
			// itself comes from es.spLoadByPrimaryKey.
			parms.Add("IdFtpServer",idFtpServer);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region SetProperties

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time in dictionary order; if one throws in SetProperty,
			// the keys already applied stay set and the rest are skipped.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// There are three routes: a mapped property with a null or string value goes through
			// the text wrapper; a mapped property with another value uses the typed setter; any
			// other name is tried as a raw column.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes this branch. For IdFtpServer, FtpServerCreated and
				// FtpServerStatus, the str setters ignore null, leaving the value unchanged, while
				// nullable and string columns are set to null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdFtpServer": this.str.IdFtpServer = (string)value; break;							
						case "FtpServerAddress": this.str.FtpServerAddress = (string)value; break;							
						case "FtpServerCreated": this.str.FtpServerCreated = (string)value; break;							
						case "FtpServerCreatedIdUser": this.str.FtpServerCreatedIdUser = (string)value; break;							
						case "FtpServerUser": this.str.FtpServerUser = (string)value; break;							
						case "FtpServerPwd": this.str.FtpServerPwd = (string)value; break;							
						case "FtpServerStatus": this.str.FtpServerStatus = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "FtpServerAction": this.str.FtpServerAction = (string)value; break;							
						case "FtpServerAccountValue": this.str.FtpServerAccountValue = (string)value; break;							
						case "FtpServerSubPath": this.str.FtpServerSubPath = (string)value; break;							
						case "FtpAs2PathInbound": this.str.FtpAs2PathInbound = (string)value; break;							
						case "FtpIsSftp": this.str.FtpIsSftp = (string)value; break;							
					}
				}
				else
				{
					// The runtime type must match exactly: a boxed int passed for IdClient fails
					// the Int64 test, so nothing is stored, yet OnPropertyChanged is still raised.
					// String columns have no case here, so non-string values for them are not
					// applied.
					switch (name)
					{
						case "IdFtpServer":
							if (value is System.Int64)
								this.IdFtpServer = (System.Int64)value;
							this.OnPropertyChanged("IdFtpServer");
							break;

						case "FtpServerCreated":
							if (value is System.DateTime)
								this.FtpServerCreated = (System.DateTime)value;
							this.OnPropertyChanged("FtpServerCreated");
							break;

						case "FtpServerCreatedIdUser":
							if (value is System.Int64)
								this.FtpServerCreatedIdUser = (System.Int64?)value;
							this.OnPropertyChanged("FtpServerCreatedIdUser");
							break;

						case "FtpServerStatus":
							if (value is System.Int32)
								this.FtpServerStatus = (System.Int32)value;
							this.OnPropertyChanged("FtpServerStatus");
							break;

						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							this.OnPropertyChanged("IdClient");
							break;

						case "FtpServerAccountValue":
							if (value is System.Int64)
								this.FtpServerAccountValue = (System.Int64?)value;
							this.OnPropertyChanged("FtpServerAccountValue");
							break;

						case "FtpIsSftp":
							if (value is System.Boolean)
								this.FtpIsSftp = (System.Boolean?)value;
							this.OnPropertyChanged("FtpIsSftp");
							break;
					}
				}
			}
			else
			{
				// A name that is not a mapped property may still be a column on the loaded row,
				// such as an extra column returned by a join query.
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}
		#endregion
		

		/// <summary>
		/// Maps to FtpServer.IdFtpServer
		/// </summary>
		virtual public System.Int64 IdFtpServer
		{
			get
			{
				// Reading .Value on a null column throws InvalidOperationException, so this getter
				// fails on a row whose key is not set.
				return base.GetSystemInt64("IdFtpServer").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdFtpServer", value))
					this.OnPropertyChanged("IdFtpServer");
			}
		}
		
		/// <summary>
		/// Maps to FtpServer.FtpServerAddress
		/// </summary>
		virtual public System.String FtpServerAddress
		{
			get
			{
				// A null column is returned as an empty string, so callers cannot tell null from
				// empty through this property.
				if (base.GetSystemString("FtpServerAddress") == null)
					return String.Empty;
				else	
					return base.GetSystemString("FtpServerAddress"); 
			}
			
			set
			{
				if (base.Meta.Columns.FindByPropertyName("FtpServerAddress") is esColumnMetadata col)
				{
					// A value longer than the column is truncated. For example, with a maximum of
					// 50, a 60-character value keeps its first 50 characters; a maximum of 0 or
					// less skips truncation.
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0,maxLen);
				}
				// The change event is raised only when SetSystemString returns true.
				if (base.SetSystemString("FtpServerAddress", value))
					this.OnPropertyChanged("FtpServerAddress");
			}
		}
		
		/// <summary>
		/// Maps to FtpServer.FtpServerCreated
		/// </summary>
		virtual public System.DateTime FtpServerCreated
		{
			get
			{
				System.DateTime retVal = base.GetSystemDateTime("FtpServerCreated").Value;
				// SqlDateTime.MinValue is reported as DateTime.MinValue, so setting
				// DateTime.MinValue, which the setter clamps, reads back as DateTime.MinValue.
				return (retVal == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : retVal;
			}
			
			set
			{
				// Dates earlier than the SQL Server datetime minimum are raised to that minimum
				// before they are stored.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if (base.SetSystemDateTime("FtpServerCreated", value))
					this.OnPropertyChanged("FtpServerCreated");
			}
		}
		
		/// <summary>
		/// Maps to FtpServer.FtpServerCreatedIdUser
		/// </summary>
		virtual public System.Int64? FtpServerCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("FtpServerCreatedIdUser");
			}
			
			set
			{
				// Only on a real change is the cached User dropped and both the relation and the
				// column reported as changed.
				if (base.SetSystemInt64("FtpServerCreatedIdUser", value))
				{
					this._UpToUserByFtpServerCreatedIdUser = null;
					this.OnPropertyChanged("UpToUserByFtpServerCreatedIdUser");
					this.OnPropertyChanged("FtpServerCreatedIdUser");
				}
			}
		}
		
		/// <summary>
		/// Maps to FtpServer.FtpServerUser
		/// </summary>
		virtual public System.String FtpServerUser
		{
			get
			{
				if (base.GetSystemString("FtpServerUser") == null)
					return String.Empty;
				else	
					return base.GetSystemString("FtpServerUser"); 
			}
			
			set
			{
				if (base.Meta.Columns.FindByPropertyName("FtpServerUser") is esColumnMetadata col)
				{
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0,maxLen);
				}
				if (base.SetSystemString("FtpServerUser", value))
					this.OnPropertyChanged("FtpServerUser");
			}
		}
		
		/// <summary>
		/// Maps to FtpServer.FtpServerPwd
		/// </summary>
		virtual public System.String FtpServerPwd
		{
			get
			{
				if (base.GetSystemString("FtpServerPwd") == null)
					return String.Empty;
				else	
					return base.GetSystemString("FtpServerPwd"); 
			}
			
			set
			{
				if (base.Meta.Columns.FindByPropertyName("FtpServerPwd") is esColumnMetadata col)
				{
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0,maxLen);
				}
				if (base.SetSystemString("FtpServerPwd", value))
					this.OnPropertyChanged("FtpServerPwd");
			}
		}
		
		/// <summary>
		/// Maps to FtpServer.FtpServerStatus
		/// </summary>
		virtual public System.Int32 FtpServerStatus
		{
			get
			{
				// As with IdFtpServer, .Value throws when the column holds null.
				return base.GetSystemInt32("FtpServerStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("FtpServerStatus", value))
					this.OnPropertyChanged("FtpServerStatus");
			}
		}
		
		/// <summary>
		/// Maps to FtpServer.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				// Only on a real change is the cached Client dropped, and both the relation name
				// and the column name are raised.
				if (base.SetSystemInt64("IdClient", value))
				{
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to FtpServer.FtpServerAction
		/// </summary>
		virtual public System.String FtpServerAction
		{
			get
			{
				if (base.GetSystemString("FtpServerAction") == null)
					return String.Empty;
				else	
					return base.GetSystemString("FtpServerAction"); 
			}
			
			set
			{
				if (base.Meta.Columns.FindByPropertyName("FtpServerAction") is esColumnMetadata col)
				{
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0,maxLen);
				}
				if (base.SetSystemString("FtpServerAction", value))
					this.OnPropertyChanged("FtpServerAction");
			}
		}
		
		/// <summary>
		/// Maps to FtpServer.FtpServerAccountValue
		/// </summary>
		virtual public System.Int64? FtpServerAccountValue
		{
			get
			{
				return base.GetSystemInt64("FtpServerAccountValue");
			}
			
			set
			{
				if(base.SetSystemInt64("FtpServerAccountValue", value))
					this.OnPropertyChanged("FtpServerAccountValue");
			}
		}
		
		virtual public System.String FtpServerSubPathOrDefaultValue(System.String defaultValue)
		{
			// The default is returned only for a true null; a stored empty string comes back as
			// empty.
			return base.GetSystemString("FtpServerSubPath") == null ? defaultValue : this.FtpServerSubPath;
		}

		/// <summary>
		/// Distinguishes null from empty, which the FtpServerSubPath getter collapses to an empty
		/// string.
		/// </summary>
		virtual public bool FtpServerSubPathIsNull
		{
			get
			{
				return null == base.GetSystemString("FtpServerSubPath");
			}
		}

		/// <summary>
		/// Maps to FtpServer.FtpServerSubPath
		/// </summary>
		virtual public System.String FtpServerSubPath
		{
			get
			{
				if (base.GetSystemString("FtpServerSubPath") == null)
					return String.Empty;
				else	
					return base.GetSystemString("FtpServerSubPath"); 
			}
			
			set
			{
				if (base.Meta.Columns.FindByPropertyName("FtpServerSubPath") is esColumnMetadata col)
				{
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0,maxLen);
				}
				if (base.SetSystemString("FtpServerSubPath", value))
					this.OnPropertyChanged("FtpServerSubPath");
			}
		}
		
		virtual public System.String FtpAs2PathInboundOrDefaultValue(System.String defaultValue)
		{
			// Works like FtpServerSubPathOrDefaultValue, but for the inbound path column.
			return base.GetSystemString("FtpAs2PathInbound") == null ? defaultValue : this.FtpAs2PathInbound;
		}

		/// <summary>
		/// True only for a null column, since the FtpAs2PathInbound getter returns empty for both
		/// null and empty.
		/// </summary>
		virtual public bool FtpAs2PathInboundIsNull
		{
			get
			{
				return null == base.GetSystemString("FtpAs2PathInbound");
			}
		}

		/// <summary>
		/// Maps to FtpServer.FtpAs2PathInbound
		/// </summary>
		virtual public System.String FtpAs2PathInbound
		{
			get
			{
				if (base.GetSystemString("FtpAs2PathInbound") == null)
					return String.Empty;
				else	
					return base.GetSystemString("FtpAs2PathInbound"); 
			}
			
			set
			{
				if (base.Meta.Columns.FindByPropertyName("FtpAs2PathInbound") is esColumnMetadata col)
				{
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0,maxLen);
				}
				if (base.SetSystemString("FtpAs2PathInbound", value))
					this.OnPropertyChanged("FtpAs2PathInbound");
			}
		}
		
		/// <summary>
		/// Maps to FtpServer.FtpIsSftp
		/// </summary>
		virtual public System.Boolean? FtpIsSftp
		{
			get
			{
				// Null passes through here, with no fallback, unlike the string getters.
				return base.GetSystemBoolean("FtpIsSftp");
			}
			
			set
			{
				if (base.SetSystemBoolean("FtpIsSftp", value))
					this.OnPropertyChanged("FtpIsSftp");
			}
		}
		
		#region String Properties

		/// <summary>
		/// Hidden from designers; the wrapper is created once per entity and reused.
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
		#endregion	
		
		#region Query Logic

		protected override IMetadata Meta
		{
			get
			{
				// This metadata supplies the column lookups used for truncation, SetProperty and
				// GetColumnLength.
				return FtpServerMetadata.Meta();
			}
		}
		
		public FtpServerQuery Query
		{
			get
			{
				// Created on first use. The connection name is copied only at creation, and
				// InitQuery ties loading back to this entity.
				if (this.query == null)
				{
					this.query = new FtpServerQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(FtpServerQuery query)
		{
			System.DateTime dbStart = DateTime.UtcNow;
			// The query is assigned before InitQuery, so the Query getter on the next line returns
			// this same object instead of creating a new one.
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			System.DateTime dbEnd = DateTime.UtcNow;
			// The row count is logged as 1 whatever was loaded, together with the last query text
			// the query recorded.
			FtpServer.LogDatabasePerformance(dbStart, dbEnd, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return success;
		}
		
		protected void InitQuery(FtpServerQuery query)
		{
			// Results loaded by the query are routed back to this entity. A query that already has
			// a connection keeps it; otherwise it shares the entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion

		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return (int)col.CharacterMaxLength;
			// An unknown column name returns 0, the same value the setters treat as no length
			// limit.
			return 0;
		}
			
		[System.Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// The wrapper reads and writes through the entity's typed properties, so truncation,
			/// clamping and change events still apply.
			/// </summary>
			public esStrings(esFtpServer entity)
			{
				this.entity = entity;
			}
			
			public System.String IdFtpServer
			{
				get
				{
					System.Int64? data = entity.IdFtpServer;
					// Numbers and dates are formatted with the current culture, so the same value
					// can produce different text under different cultures.
					return data.HasValue ? data.Value.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					// Null or empty text leaves the key unchanged. Convert.ToInt64 throws
					// FormatException for non-numeric text and OverflowException for values
					// outside Int64.
					if(!String.IsNullOrEmpty(value))
						entity.IdFtpServer = Convert.ToInt64(value);
				}
			}
				
			public System.String FtpServerAddress
			{
				get
				{
					System.String data = entity.FtpServerAddress;
					return data != null ? data.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					// Empty text is stored as null, and it reads back as an empty string through
					// the entity getter.
					entity.FtpServerAddress = String.IsNullOrEmpty(value) ? null :
						value;
				}
			}
				
			public System.String FtpServerCreated
			{
				get
				{
					System.DateTime? data = entity.FtpServerCreated;
					// Because the entity property is non-nullable, HasValue is true here; a null
					// column would already have thrown in the entity getter.
					return data.HasValue ? data.Value.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, matching the getter's
					// formatting on the same machine.
					if(!String.IsNullOrEmpty(value))
						entity.FtpServerCreated = Convert.ToDateTime(value);
				}
			}
				
			public System.String FtpServerCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.FtpServerCreatedIdUser;
					return data.HasValue ? data.Value.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					// Empty text clears the column to null; other text must parse as Int64 or
					// Convert throws.
					entity.FtpServerCreatedIdUser = String.IsNullOrEmpty(value) ? null :
						(System.Int64?)Convert.ToInt64(value);
				}
			}
				
			public System.String FtpServerUser
			{
				get
				{
					System.String data = entity.FtpServerUser;
					return data != null ? data.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					entity.FtpServerUser = String.IsNullOrEmpty(value) ? null :
						value;
				}
			}
				
			public System.String FtpServerPwd
			{
				get
				{
					System.String data = entity.FtpServerPwd;
					return data != null ? data.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					entity.FtpServerPwd = String.IsNullOrEmpty(value) ? null :
						value;
				}
			}
				
			public System.String FtpServerStatus
			{
				get
				{
					System.Int32? data = entity.FtpServerStatus;
					return data.HasValue ? data.Value.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					// Empty text is ignored because the column type is non-nullable; other text
					// must parse as Int32.
					if(!String.IsNullOrEmpty(value))
						entity.FtpServerStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data.HasValue ? data.Value.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					// As with FtpServerCreatedIdUser, empty text sets null, and the change also
					// drops the cached Client in the entity setter.
					entity.IdClient = String.IsNullOrEmpty(value) ? null :
						(System.Int64?)Convert.ToInt64(value);
				}
			}
				
			public System.String FtpServerAction
			{
				get
				{
					System.String data = entity.FtpServerAction;
					return data != null ? data.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					entity.FtpServerAction = String.IsNullOrEmpty(value) ? null :
						value;
				}
			}
				
			public System.String FtpServerAccountValue
			{
				get
				{
					System.Int64? data = entity.FtpServerAccountValue;
					return data.HasValue ? data.Value.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					// Empty text clears the column to null; other text must parse as Int64.
					entity.FtpServerAccountValue = String.IsNullOrEmpty(value) ? null :
						(System.Int64?)Convert.ToInt64(value);
				}
			}
				
			public System.String FtpServerSubPath
			{
				get
				{
					System.String data = entity.FtpServerSubPath;
					return data != null ? data.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					entity.FtpServerSubPath = String.IsNullOrEmpty(value) ? null :
						value;
				}
			}
				
			public System.String FtpAs2PathInbound
			{
				get
				{
					System.String data = entity.FtpAs2PathInbound;
					return data != null ? data.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					entity.FtpAs2PathInbound = String.IsNullOrEmpty(value) ? null :
						value;
				}
			}
				
			public System.String FtpIsSftp
			{
				get
				{
					System.Boolean? data = entity.FtpIsSftp;
					// Boolean values format as "True" or "False". Convert.ToBoolean accepts those
					// case-insensitively and throws FormatException for other text such as "1".
					return data.HasValue ? data.Value.ToString(global::System.Globalization.CultureInfo.CurrentCulture) : String.Empty;
				}
				
				set
				{
					entity.FtpIsSftp = String.IsNullOrEmpty(value) ? null :
						(System.Boolean?)Convert.ToBoolean(value);
				}
			}
			
			/// <summary>
			/// Set once by the constructor; every property of the wrapper reads and writes through
			/// it.
			/// </summary>
			private esFtpServer entity;
		}
	}
}
