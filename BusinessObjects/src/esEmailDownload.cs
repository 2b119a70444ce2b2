/*
 * Maps one row of the EmailDownload table onto an abstract entity base on the EntitySpaces
 * framework, with typed properties, string-form access and loading by primary key. Each instance
 * picks a named SQL connection from SessionData using a database group, which ForceDataBaseGroup
 * can change; loads copy that group and connection name into the query so both use the same
 * connection. Typed setters write through the base column store and raise change notifications
 * only when the base setter reports a change. Setting a foreign key clears the cached related
 * entity. The nested esStrings class and SetProperty turn string input into these typed setters,
 * so text from a form or dictionary reaches the same checks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEmailDownload : esEntity
	{
        /// <summary>
        /// Database group passed to GetSqlConnName; it is still 0 when the constructor runs and
        /// changes only through ForceDataBaseGroup.
        /// </summary>
        internal int forceDatabaseGroup;

		/// <summary>
		/// Cached related account; the IdEmailAccount setter sets it to null whenever the key value
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal EmailAccount _UpToEmailAccountByIdEmailAccount;

		/// <summary>
		/// Cached related file location; the IdFileLocation setter sets it to null whenever the key
		/// value changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal FileLocation _UpToFileLocationByIdFileLocation;

		public esEmailDownload()
		{
			// Runs with forceDatabaseGroup still 0, so a new entity starts on the group-0
			// connection until ForceDataBaseGroup is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EmailDownload", "Constructor");
		}

        /// <summary>
        /// Call this before loading: it stores the group and picks the connection name again, and
        /// LoadByPrimaryKeyDynamic passes the stored group on to its query.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EmailDownload", "ForceDataBaseGroup");
            return;
        }

		public object GetColumn(string columnName)
		{
			// Passes the base column value and the column name to GlobalMetadata.GetColumnCheck
			// and returns its result.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Picks dynamic SQL or the stored procedure from this entity's own connection setting; the
		/// overload below lets the caller choose instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idEmailDownload)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEmailDownload);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEmailDownload);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idEmailDownload)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEmailDownload);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEmailDownload);
		}

		private bool LoadByPrimaryKeyDynamic(long idEmailDownload)
		{
			// A fresh query gets the same database group, and the entity then takes the query's
			// connection name, so the load runs on the connection the query picked.
			EmailDownloadQuery query = new EmailDownloadQuery();
			query.ForceDataBaseGroup( this.forceDatabaseGroup );
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			((esDynamicQuerySerializable)query).Where(query.IdEmailDownload == idEmailDownload);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idEmailDownload)
		{
			esParameters parms = new esParameters();
			parms.Add("IdEmailDownload", idEmailDownload);
			// Runs the stored procedure named by es.spLoadByPrimaryKey with a single parameter
			// named IdEmailDownload.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Applies each entry in key order through SetProperty, so an unknown key throws
			// partway and leaves earlier entries already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Three routes: a mapped property name, an extra column known only to the base entity,
			// or an exception for any other name.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str wrappers, which parse text: "42" for
				// IdEmailAccount stores 42, and "" stores null.
				if(value == null || value is string)
				{
					switch (name)
					{
						case "IdEmailDownload": this.str.IdEmailDownload = (string)value; break;							
						case "EmailDownloadDate": this.str.EmailDownloadDate = (string)value; break;							
						case "IdEmailAccount": this.str.IdEmailAccount = (string)value; break;							
						case "EmailDownloadStatus": this.str.EmailDownloadStatus = (string)value; break;							
						case "IdFileLocation": this.str.IdFileLocation = (string)value; break;							
						case "EmailTo": this.str.EmailTo = (string)value; break;							
						case "EmailDownloadType": this.str.EmailDownloadType = (string)value; break;							
						case "EmailFrom": this.str.EmailFrom = (string)value; break;							
						case "EmailSubject": this.str.EmailSubject = (string)value; break;							
					}
				}
				else
				{
					// A typed value is assigned only when its boxed type matches exactly; for
					// example an Int32 given for IdEmailDownload is not assigned, but the change
					// notification is still raised.
					switch (name)
					{
						case "IdEmailDownload":
							if (value == null || value is System.Int64)
								this.IdEmailDownload = (System.Int64)value;
							this.OnPropertyChanged("IdEmailDownload");
							break;
						case "EmailDownloadDate":
							if (value == null || value is System.DateTime)
								this.EmailDownloadDate = (System.DateTime)value;
							this.OnPropertyChanged("EmailDownloadDate");
							break;
						case "IdEmailAccount":
							if (value == null || value is System.Int64)
								this.IdEmailAccount = (System.Int64?)value;
							this.OnPropertyChanged("IdEmailAccount");
							break;
						case "EmailDownloadStatus":
							if (value == null || value is System.Int32)
								this.EmailDownloadStatus = (System.Int32)value;
							this.OnPropertyChanged("EmailDownloadStatus");
							break;
						case "IdFileLocation":
							if (value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							this.OnPropertyChanged("IdFileLocation");
							break;
						case "EmailDownloadType":
							if (value == null || value is System.Int32)
								this.EmailDownloadType = (System.Int32?)value;
							this.OnPropertyChanged("EmailDownloadType");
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

		#region Esplicit Properties

		
		virtual public System.Int64 IdEmailDownload
		{
			get
			{
				// The column is read as a nullable Int64 and .Value is taken, so reading while the
				// column is null throws InvalidOperationException.
				return base.GetSystemInt64(EmailDownloadMetadata.ColumnNames.IdEmailDownload).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(EmailDownloadMetadata.ColumnNames.IdEmailDownload, value))
					this.OnPropertyChanged("IdEmailDownload");
			}
		}
		
		virtual public System.DateTime EmailDownloadDate
		{
			get
			{
				// The setter stores SqlDateTime.MinValue in place of earlier dates, so the getter
				// maps that value back to DateTime.MinValue and DateTime.MinValue round-trips.
				if(base.GetSystemDateTime(EmailDownloadMetadata.ColumnNames.EmailDownloadDate).Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
				{
					return System.DateTime.MinValue;
				}
				else
				{
					return base.GetSystemDateTime(EmailDownloadMetadata.ColumnNames.EmailDownloadDate).Value;				
				}
			}
			
			set
			{
				// Clamps any date earlier than SqlDateTime.MinValue up to it; assigning
				// DateTime.MinValue stores SqlDateTime.MinValue.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(EmailDownloadMetadata.ColumnNames.EmailDownloadDate, value))
					this.OnPropertyChanged("EmailDownloadDate");
			}
		}
		
		virtual public System.Int64? IdEmailAccount
		{
			get
			{
				return base.GetSystemInt64(EmailDownloadMetadata.ColumnNames.IdEmailAccount);
			}
			
			set
			{
				// The cached account is cleared only when the base setter reports a change, and
				// listeners hear about both the navigation property and the key.
				if(base.SetSystemInt64(EmailDownloadMetadata.ColumnNames.IdEmailAccount, value))
				{
					this._UpToEmailAccountByIdEmailAccount = null;
					this.OnPropertyChanged("UpToEmailAccountByIdEmailAccount");
					this.OnPropertyChanged("IdEmailAccount");
				}
			}
		}
		
		virtual public System.Int32 EmailDownloadStatus
		{
			get
			{
				// Like IdEmailDownload, .Value makes this getter throw when the column is null.
				return base.GetSystemInt32(EmailDownloadMetadata.ColumnNames.EmailDownloadStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(EmailDownloadMetadata.ColumnNames.EmailDownloadStatus, value))
					this.OnPropertyChanged("EmailDownloadStatus");
			}
		}
		
		virtual public System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(EmailDownloadMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				// Same pattern as IdEmailAccount: a changed key drops the cached file location and
				// raises both notifications.
				if(base.SetSystemInt64(EmailDownloadMetadata.ColumnNames.IdFileLocation, value))
				{
					this._UpToFileLocationByIdFileLocation = null;
					this.OnPropertyChanged("UpToFileLocationByIdFileLocation");
					this.OnPropertyChanged("IdFileLocation");
				}
			}
		}
		
		virtual public System.String EmailToOrDefaultValue(System.String defaultValue)
		{
			// Tests the raw column, so null gives defaultValue while a stored empty string comes
			// back as empty.
			if(base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailTo) == null)
				return defaultValue;
			return this.EmailTo;
		}
		
		virtual public bool EmailToIsNull
		{
			get
			{
				// The EmailTo getter hides null as String.Empty, so use this to tell null apart
				// from an empty string.
				return base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailTo) == null;
			}
		}
		
		virtual public System.String EmailTo
		{
			get
			{
				if(base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailTo) == null)
					return String.Empty;
				return base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailTo);
			}
			
			set
			{
				esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName("EmailTo");
				if (columnMeta != null)
				{
					// CharacterMaxLength from metadata limits the text: with a maximum of 50, a
					// 60-character address keeps its first 50 characters, and a maximum of 0 means
					// no cutting.
					int maxLength = (int)columnMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(EmailDownloadMetadata.ColumnNames.EmailTo, value))
					this.OnPropertyChanged("EmailTo");
			}
		}
		
		virtual public System.Int32? EmailDownloadType
		{
			get
			{
				return base.GetSystemInt32(EmailDownloadMetadata.ColumnNames.EmailDownloadType);
			}
			
			set
			{
				if(base.SetSystemInt32(EmailDownloadMetadata.ColumnNames.EmailDownloadType, value))
					this.OnPropertyChanged("EmailDownloadType");
			}
		}
		
		virtual public System.String EmailFromOrDefaultValue(System.String defaultValue)
		{
			// Null column gives defaultValue; otherwise the stored text is returned as is.
			if(base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailFrom) == null)
				return defaultValue;
			return this.EmailFrom;
		}
		
		virtual public bool EmailFromIsNull
		{
			get
			{
				return base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailFrom) == null;
			}
		}
		
		virtual public System.String EmailFrom
		{
			get
			{
				if(base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailFrom) == null)
					return String.Empty;
				return base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailFrom);
			}
			
			set
			{
				// Same truncation rule as EmailTo, using the EmailFrom column's
				// CharacterMaxLength.
				esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName("EmailFrom");
				if (columnMeta != null)
				{
					int maxLength = (int)columnMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(EmailDownloadMetadata.ColumnNames.EmailFrom, value))
					this.OnPropertyChanged("EmailFrom");
			}
		}
		
		virtual public System.String EmailSubjectOrDefaultValue(System.String defaultValue)
		{
			// Null column gives defaultValue; otherwise the stored text is returned as is.
			if(base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailSubject) == null)
				return defaultValue;
			return this.EmailSubject;
		}
		
		virtual public bool EmailSubjectIsNull
		{
			get
			{
				return base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailSubject) == null;
			}
		}
		
		virtual public System.String EmailSubject
		{
			get
			{
				if(base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailSubject) == null)
					return String.Empty;
				return base.GetSystemString(EmailDownloadMetadata.ColumnNames.EmailSubject);
			}
			
			set
			{
				// Same truncation rule as EmailTo, using the EmailSubject column's
				// CharacterMaxLength.
				esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName("EmailSubject");
				if (columnMeta != null)
				{
					int maxLength = (int)columnMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(EmailDownloadMetadata.ColumnNames.EmailSubject, value))
					this.OnPropertyChanged("EmailSubject");
			}
		}
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Created on first use and held in a NonSerialized field, so after deserialization a new
		/// wrapper is built on the next access.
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
		
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Text view over the entity: each getter formats the typed value with Convert, and each
		/// setter parses text and assigns the typed property, so truncation, clamping and
		/// notifications still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esEmailDownload entity)
			{
				this.entity = entity;
			}
			public System.String IdEmailDownload
			{
				get
				{
					System.Int64? data = entity.IdEmailDownload;
					if (data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Non-nullable column: null or empty text is ignored and leaves the value
					// unchanged; text that is not a number makes Convert.ToInt64 throw
					// FormatException.
					if(value != null && value.Length > 0) 
						entity.IdEmailDownload = Convert.ToInt64(value);				
				}
			}
				
			public System.String EmailDownloadDate
			{
				get
				{
					System.DateTime? data = entity.EmailDownloadDate;
					if (data == null)
						return String.Empty;
					// Convert.ToString and Convert.ToDateTime use the current culture, so text
					// written on one culture may not parse on another.
					return Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0) 
						entity.EmailDownloadDate = Convert.ToDateTime(value);				
				}
			}
				
			public System.String IdEmailAccount
			{
				get
				{
					System.Int64? data = entity.IdEmailAccount;
					if (data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Nullable column: empty or null text clears the key, which also drops the
					// cached account in the typed setter.
					if(value == null || value.Length == 0) 
						entity.IdEmailAccount = null;
					else
						entity.IdEmailAccount = Convert.ToInt64(value);				
				}
			}
				
			public System.String EmailDownloadStatus
			{
				get
				{
					System.Int32? data = entity.EmailDownloadStatus;
					if (data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Non-nullable column: empty text is ignored rather than stored.
					if(value != null && value.Length > 0) 
						entity.EmailDownloadStatus = Convert.ToInt32(value);				
				}
			}
				
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					if (data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Nullable column: empty text clears the key and the cached file location.
					if(value == null || value.Length == 0) 
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = Convert.ToInt64(value);				
				}
			}
				
			public System.String EmailTo
			{
				get
				{
					System.String data = entity.EmailTo;
					if (data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, so EmailToIsNull becomes true, not an empty
					// string.
					if(value == null || value.Length == 0) 
						entity.EmailTo = null;
					else
						entity.EmailTo = Convert.ToString(value);				
				}
			}
				
			public System.String EmailDownloadType
			{
				get
				{
					System.Int32? data = entity.EmailDownloadType;
					if (data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Nullable column: empty text stores null; other text must parse as Int32.
					if(value == null || value.Length == 0) 
						entity.EmailDownloadType = null;
					else
						entity.EmailDownloadType = Convert.ToInt32(value);				
				}
			}
				
			public System.String EmailFrom
			{
				get
				{
					System.String data = entity.EmailFrom;
					if (data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, so EmailFromIsNull becomes true.
					if(value == null || value.Length == 0) 
						entity.EmailFrom = null;
					else
						entity.EmailFrom = Convert.ToString(value);				
				}
			}
				
			public System.String EmailSubject
			{
				get
				{
					System.String data = entity.EmailSubject;
					if (data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, so EmailSubjectIsNull becomes true.
					if(value == null || value.Length == 0) 
						entity.EmailSubject = null;
					else
						entity.EmailSubject = Convert.ToString(value);				
				}
			}
			

			private esEmailDownload entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Sets OnLoadDelegate to this entity's OnQueryLoaded and gives the query this entity's
		/// connection only if it has none, so a connection already on the query is kept.
		/// </summary>
		protected void InitQuery(EmailDownloadQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		#region Query - Private Founders
		/// <summary>
		/// Query cached by the Query property; Load replaces it with the query passed in.
		/// </summary>
		private EmailDownloadQuery query;
		protected override IMetadata Meta
		{
			get	{ return EmailDownloadMetadata.Meta(); }
		}
		#endregion
		
		#region Public In-Line Query functions

		/// <summary>
		/// Created on first access with the entity's connection name copied in before InitQuery, so
		/// the connection check in InitQuery then keeps that connection.
		/// </summary>
		public EmailDownloadQuery Query 
		{
			get
			{
				if (this.query == null)
				{
					this.query = new EmailDownloadQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public bool Load(EmailDownloadQuery query)
		{
			DateTime logDbStartTime = System.DateTime.UtcNow;
			// The given query becomes the cached Query, so later reads of Query and LastQuery
			// refer to this load.
			this.query = query;
			this.InitQuery(this.query);
			bool success = Query.Load();
			DateTime logDbFinishTime = System.DateTime.UtcNow;
			// Logs UTC start and finish times, a count of 1 and the last query text, taken after
			// the load has run.
			EmailDownload.LogDatabasePerformance(logDbStartTime, logDbFinishTime, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return success;
		}
		#endregion
		#endregion
          		 		
        #region GetColumnLength methods 

        /// <summary>
        /// Looks up the column by property name and returns its CharacterMaxLength, the same limit
        /// the string setters cut to; an unknown name gives 0.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName(columnName);
            if (columnMeta != null)
            {
               return (int)columnMeta.CharacterMaxLength;
            }
            return 0;
        }
        
        #endregion
		
	}
}
