/*
 * Abstract EntitySpaces entity base for one sent-email row: it resolves a named SQL connection
 * through the session singleton, loads a row by primary key through either a dynamic query or a
 * stored procedure, and exposes typed column properties plus a string view of them. Every
 * query-based load goes through Load(EmailSentQuery), which hooks the query to this entity with
 * InitQuery, runs it and logs its timing. The forceDatabaseGroup field links the entity to the
 * queries it builds, so ForceDataBaseGroup must be called before loading for the chosen group to
 * reach them. Setting a foreign-key property clears the cached related object.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEmailSent : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Group value passed to GetSqlConnName and copied into each dynamic primary-key query; it
		/// is 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;

		public esEmailSent()
		{
			// Nothing has set forceDatabaseGroup yet, so this name is resolved for group 0 and may
			// differ from the one ForceDataBaseGroup later picks.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EmailSent", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be stored before the lookup below, which reads it, and before any
			// load, which copies it into the query.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EmailSent", "ForceDataBaseGroup");			
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// The raw column value is passed through GlobalMetadata.GetColumnCheck together with its
		/// column name before it is returned.
		/// </summary>
		public object GetColumn(string columnName)
		{
			object GetColumnResult = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(GetColumnResult, columnName);
		}
		
		/// <summary>
		/// The path follows the connection's configured access type, and any type other than
		/// DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idEmailSent)
		{
		
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idEmailSent);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idEmailSent);
			}
		}

		/// <summary>
		/// Same choice as above, but the caller supplies the access type, so the connection's
		/// setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idEmailSent)
		{
		
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idEmailSent);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idEmailSent);
			}
		}
		
		private bool LoadByPrimaryKeyDynamic(long idEmailSent)
		{
			EmailSentQuery query = new EmailSentQuery();
			// The query gets the same group as this entity, so both resolve their connection from
			// one group value.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.ReadWriteDb();
			
			// Once the query has resolved its connection, the entity takes over its name, so later
			// operations on the entity use the same database as this load.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdEmailSent == idEmailSent);
			
			return this.Load(query);

		}
		
		/// <summary>
		/// A single IdEmailSent parameter is passed to the procedure named by es.spLoadByPrimaryKey
		/// on the entity's current connection.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idEmailSent)
		{
			esParameters parms = new esParameters();
			parms.Add("IdEmailSent", idEmailSent);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		
		#region SetPropertiesDictionary
		
		/// <summary>
		/// Keys are applied in enumeration order and cast to string; if a name is unknown,
		/// SetProperty throws and the keys applied before it stay set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		/// <summary>
		/// Known property names are routed by value type, extra columns found by ContainsColumn are
		/// set raw, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes the string path: through esStrings, null clears nullable columns but
				// leaves non-nullable ones such as IdEmailSent or EmailSentStatus unchanged.
				if (value == null || value is System.String)
					this.SetPropertyToString(name, (string)value);
				else
					this.SetPropertyToObject(name, value);
			}
			else
			{
				if(this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// A name with no case here is silently ignored.
		/// </summary>
		protected void SetPropertyToString(string name, string value)
		{
			switch (name)
			{	
				case "IdEmailSent":
					this.str.IdEmailSent = (string)value;
					break;	
				case "IdClient":
					this.str.IdClient = (string)value;
					break;	
				case "EmailSentStatus":
					this.str.EmailSentStatus = (string)value;
					break;	
				case "EmailSentCreatedDate":
					this.str.EmailSentCreatedDate = (string)value;
					break;	
				case "EmailSentCreatedIdUser":
					this.str.EmailSentCreatedIdUser = (string)value;
					break;	
				case "IdFileLocation":
					this.str.IdFileLocation = (string)value;
					break;	
				case "EmailSentBody":
					this.str.EmailSentBody = (string)value;
					break;	
				case "EmailSentTo":
					this.str.EmailSentTo = (string)value;
					break;	
				case "EmailSentSubject":
					this.str.EmailSentSubject = (string)value;
					break;	
				case "IdClientEmailSmtpMap":
					this.str.IdClientEmailSmtpMap = (string)value;
					break;	
				case "EmailSystemSmtpAccounts":
					this.str.EmailSystemSmtpAccounts = (string)value;
					break;	
			}
		}
		
		/// <summary>
		/// A value is assigned only when its runtime type matches exactly; for example, an Int32
		/// given for IdClient is skipped, yet OnPropertyChanged still fires. The three string
		/// columns have no case here.
		/// </summary>
		protected void SetPropertyToObject(string name, object value)
		{
			switch (name)
			{	
				case "IdEmailSent":

					if (value == null || value is System.Int64)
						this.IdEmailSent = (System.Int64)value;
					OnPropertyChanged("IdEmailSent");
					break;	
				case "IdClient":

					if (value == null || value is System.Int64)
						this.IdClient = (System.Int64?)value;
					OnPropertyChanged("IdClient");
					break;	
				case "EmailSentStatus":

					if (value == null || value is System.Int32)
						this.EmailSentStatus = (System.Int32)value;
					OnPropertyChanged("EmailSentStatus");
					break;	
				case "EmailSentCreatedDate":

					if (value == null || value is System.DateTime)
						this.EmailSentCreatedDate = (System.DateTime)value;
					OnPropertyChanged("EmailSentCreatedDate");
					break;	
				case "EmailSentCreatedIdUser":

					if (value == null || value is System.Int64)
						this.EmailSentCreatedIdUser = (System.Int64)value;
					OnPropertyChanged("EmailSentCreatedIdUser");
					break;	
				case "IdFileLocation":

					if (value == null || value is System.Int64)
						this.IdFileLocation = (System.Int64?)value;
					OnPropertyChanged("IdFileLocation");
					break;	
				case "IdClientEmailSmtpMap":

					if (value == null || value is System.Int64)
						this.IdClientEmailSmtpMap = (System.Int64?)value;
					OnPropertyChanged("IdClientEmailSmtpMap");
					break;	
				case "EmailSystemSmtpAccounts":

					if (value == null || value is System.Int32)
						this.EmailSystemSmtpAccounts = (System.Int32?)value;
					OnPropertyChanged("EmailSystemSmtpAccounts");
					break;	
			}
		}
		#endregion
	

		#region Properties


		/// <summary>
		/// The getter unwraps with .Value, so reading a null column throws
		/// InvalidOperationException; the same holds for EmailSentStatus, EmailSentCreatedDate and
		/// EmailSentCreatedIdUser.
		/// </summary>
		public virtual System.Int64 IdEmailSent
		{
			get
			{
				return base.GetSystemInt64(EmailSentMetadata.ColumnNames.IdEmailSent).Value;
			}

			set
			{
				// The change event is raised only when the base setter reports that the stored
				// value actually changed.
				if(base.SetSystemInt64(EmailSentMetadata.ColumnNames.IdEmailSent, value))
					OnPropertyChanged("IdEmailSent");
			}
		}
		
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(EmailSentMetadata.ColumnNames.IdClient);
			}

			set
			{
				if(base.SetSystemInt64(EmailSentMetadata.ColumnNames.IdClient, value))
				{
					// A new key makes the cached Client stale, so it is cleared and listeners are
					// told that both the key and the reference changed.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					OnPropertyChanged("IdClient");
				}
			}
		}
		
		public virtual System.Int32 EmailSentStatus
		{
			get
			{
				return base.GetSystemInt32(EmailSentMetadata.ColumnNames.EmailSentStatus).Value;
			}

			set
			{
				if(base.SetSystemInt32(EmailSentMetadata.ColumnNames.EmailSentStatus, value))
					OnPropertyChanged("EmailSentStatus");
			}
		}
		
		public virtual System.DateTime EmailSentCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(EmailSentMetadata.ColumnNames.EmailSentCreatedDate).Value;
				// On read, the SQL Server minimum date is mapped back to DateTime.MinValue, so
				// writing DateTime.MinValue and reading it back returns the same value.
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) data = DateTime.MinValue;
				return data;
			}

			set
			{
				// Any date below the SqlDateTime range is clamped up to its minimum, so SQL Server
				// can store it.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(EmailSentMetadata.ColumnNames.EmailSentCreatedDate, value))
					OnPropertyChanged("EmailSentCreatedDate");
			}
		}
		
		public virtual System.Int64 EmailSentCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(EmailSentMetadata.ColumnNames.EmailSentCreatedIdUser).Value;
			}

			set
			{
				if(base.SetSystemInt64(EmailSentMetadata.ColumnNames.EmailSentCreatedIdUser, value))
					OnPropertyChanged("EmailSentCreatedIdUser");
			}
		}
		
		public virtual System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(EmailSentMetadata.ColumnNames.IdFileLocation);
			}

			set
			{
				if(base.SetSystemInt64(EmailSentMetadata.ColumnNames.IdFileLocation, value))
				{
					this._UpToFileLocationByIdFileLocation = null;
					this.OnPropertyChanged("UpToFileLocationByIdFileLocation");
					OnPropertyChanged("IdFileLocation");
				}
			}
		}
		
		public virtual System.String EmailSentBody
		{
			get
			{
				System.String data = base.GetSystemString(EmailSentMetadata.ColumnNames.EmailSentBody);
				// A null column reads as an empty string, so callers cannot tell null from empty.
				return data == null ? System.String.Empty : data;
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(EmailSentMetadata.PropertyNames.EmailSentBody);
				if(colmeta != null)
				{ 
					// A length of 0 or less means no limit. For example, with max 50 a
					// 60-character value is cut to its first 50 characters; with max -1 it is
					// stored whole.
					int max = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				if(base.SetSystemString(EmailSentMetadata.ColumnNames.EmailSentBody, value))
					OnPropertyChanged("EmailSentBody");
			}
		}
		
		public virtual System.String EmailSentTo
		{
			get
			{
				System.String data = base.GetSystemString(EmailSentMetadata.ColumnNames.EmailSentTo);
				return data == null ? System.String.Empty : data;
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(EmailSentMetadata.PropertyNames.EmailSentTo);
				if(colmeta != null)
				{ 
					int max = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				if(base.SetSystemString(EmailSentMetadata.ColumnNames.EmailSentTo, value))
					OnPropertyChanged("EmailSentTo");
			}
		}
		
		public virtual System.String EmailSentSubject
		{
			get
			{
				System.String data = base.GetSystemString(EmailSentMetadata.ColumnNames.EmailSentSubject);
				return data == null ? System.String.Empty : data;
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(EmailSentMetadata.PropertyNames.EmailSentSubject);
				if(colmeta != null)
				{ 
					int max = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				if(base.SetSystemString(EmailSentMetadata.ColumnNames.EmailSentSubject, value))
					OnPropertyChanged("EmailSentSubject");
			}
		}
		
		public virtual System.Int64? IdClientEmailSmtpMap
		{
			get
			{
				return base.GetSystemInt64(EmailSentMetadata.ColumnNames.IdClientEmailSmtpMap);
			}

			set
			{
				if(base.SetSystemInt64(EmailSentMetadata.ColumnNames.IdClientEmailSmtpMap, value))
				{
					this._UpToClientEmailSmtpMapByIdClientEmailSmtpMap = null;
					this.OnPropertyChanged("UpToClientEmailSmtpMapByIdClientEmailSmtpMap");
					OnPropertyChanged("IdClientEmailSmtpMap");
				}
			}
		}
		
		public virtual System.Int32? EmailSystemSmtpAccounts
		{
			get
			{
				return base.GetSystemInt32(EmailSentMetadata.ColumnNames.EmailSystemSmtpAccounts);
			}

			set
			{
				if(base.SetSystemInt32(EmailSentMetadata.ColumnNames.EmailSystemSmtpAccounts, value))
					OnPropertyChanged("EmailSystemSmtpAccounts");
			}
		}

		/// <summary>
		/// These caches for related rows are cleared by the matching foreign-key setters whenever
		/// the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		internal protected ClientEmailSmtpMap _UpToClientEmailSmtpMapByIdClientEmailSmtpMap;
		[CLSCompliant(false)]
		internal protected FileLocation _UpToFileLocationByIdFileLocation;
		#endregion

		#region String Properties

		/// <summary>
		/// The string view is created on first use and, since its field is NonSerialized, is
		/// created again after deserialization.
		/// </summary>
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
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esEmailSent entity)
			{
				this.entity = entity;
			}
			/// <summary>
			/// The nullable wrapper is never null for this required column, so the getter always
			/// returns digits.
			/// </summary>
			public System.String IdEmailSent
			{
				get
				{
					System.Int64? data = entity.IdEmailSent;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Null or empty input is ignored rather than clearing this required column;
					// text that is not a valid Int64 makes Convert throw FormatException or
					// OverflowException.
					if(value != null && value.Length > 0)
						entity.IdEmailSent = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// For this nullable key, empty input clears the column, which also clears the
					// cached Client through the typed setter.
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String EmailSentStatus
			{
				get
				{
					System.Int32? data = entity.EmailSentStatus;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if(value != null && value.Length > 0)
						entity.EmailSentStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String EmailSentCreatedDate
			{
				get
				{
					System.DateTime? data = entity.EmailSentCreatedDate;
					// DateTime.ToString and Convert.ToDateTime both use the current culture, so
					// text produced under one culture may not parse under another.
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if(value != null && value.Length > 0)
						entity.EmailSentCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String EmailSentCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.EmailSentCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if(value != null && value.Length > 0)
						entity.EmailSentCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = Convert.ToInt64(value);
				}
			}
			
			public System.String EmailSentBody
			{
				get
				{
					System.String data = entity.EmailSentBody;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Empty input is stored as null, which the typed getter reads back as an empty
					// string; longer text is truncated by the typed setter.
					if (value == null || value.Length == 0)
						entity.EmailSentBody = null;
					else
						entity.EmailSentBody = Convert.ToString(value);
				}
			}
			
			public System.String EmailSentTo
			{
				get
				{
					System.String data = entity.EmailSentTo;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.EmailSentTo = null;
					else
						entity.EmailSentTo = Convert.ToString(value);
				}
			}
			
			public System.String EmailSentSubject
			{
				get
				{
					System.String data = entity.EmailSentSubject;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.EmailSentSubject = null;
					else
						entity.EmailSentSubject = Convert.ToString(value);
				}
			}
			
			public System.String IdClientEmailSmtpMap
			{
				get
				{
					System.Int64? data = entity.IdClientEmailSmtpMap;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.IdClientEmailSmtpMap = null;
					else
						entity.IdClientEmailSmtpMap = Convert.ToInt64(value);
				}
			}
			
			public System.String EmailSystemSmtpAccounts
			{
				get
				{
					System.Int32? data = entity.EmailSystemSmtpAccounts;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.EmailSystemSmtpAccounts = null;
					else
						entity.EmailSystemSmtpAccounts = Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// Back-reference to the entity whose typed properties every member of this view reads
			/// and writes.
			/// </summary>
			private esEmailSent entity;
		}
		#endregion
		
		#region IEsEntity Members

		/// <summary>
		/// Column lookups such as FindByPropertyName and GetColumnLength all read this metadata.
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return EmailSentMetadata.Meta();
			}
		}

		#endregion
		
		#region Query Logic
		
		public EmailSentQuery Query
		{
			get
			{
				// The query is created once with the entity's current connection name, so a later
				// ForceDataBaseGroup does not change a query that was already cached.
				if(this.query == null)
				{
					this.query = new EmailSentQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		public bool Load(EmailSentQuery query)
		{
		    // The load is timed in UTC and logged with a row count of 1 and the query's LastQuery
		    // text.
		    DateTime startTime = DateTime.UtcNow;

			// The given query replaces the cached one, so later calls to Query return the query
			// used here.
			this.query = query;
			this.InitQuery(this.query);
			bool ret = Query.Load();

		    DateTime endTime = DateTime.UtcNow;
		    EmailSent.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return ret;
		}
		
		protected void InitQuery(EmailSentQuery query)
		{
			// Results are routed into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection already set on the query is kept; only a query without one gets the
			// entity's connection.
			if(!query.es2.HasConnection)
                query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion

		
		#region Exposed public Properties

		public int GetColumnLength(string columnName)
		{
			esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName(columnName);
			// An unknown property name returns 0, the same value a column with no character limit
			// returns.
			return columnMeta != null ? (int)columnMeta.CharacterMaxLength : 0;
		}
		#endregion

		[NonSerialized]
		private esEmailSent.esStrings esstrings; // lazy loaded
		
		/// <summary>
		/// Cached query shared by the Query getter and Load, which replaces it.
		/// </summary>
		private EmailSentQuery query;
	}
}
