/*
 * Holds one row of the EmailSentLog table as an EntitySpaces entity. Typed properties read and
 * write column values through the base class, the nested esStrings wrapper converts them to and
 * from text, and SetProperty routes loosely typed values to one or the other. Loading by primary
 * key uses dynamic SQL or a stored procedure, depending on the access type. The dynamic path
 * builds an EmailSentLogQuery, and Load hooks any query to this entity and logs its timing.
 * SessionData picks the connection name from the database group kept in forceDatabaseGroup.
 */
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Collections;
using System.Data;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'EmailSentLog' table
	/// </summary>
	[Serializable]
	abstract public class esEmailSentLog : esEntity
	{
		/// <summary>
		/// Database group handed to SessionData when naming the connection; it stays 0 unless
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic passes it on to its query.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Cached related EmailSent row; the IdEmailSent setter resets it to null whenever that key
		/// actually changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal EmailSent _UpToEmailSentByIdEmailSent;

		public esEmailSentLog()
		{
			// Field initializers run first, so the group passed here is always 0 and the SQL1
			// selector names this entity's connection.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailSentLog", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is set first because the next line reads it to recompute the connection
			// name.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailSentLog", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// 	Used internally by esImageWrapper only
		/// </summary>
		/// <remarks>
		/// </remarks>	
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// 	Loads a single row from the DataSource based on the Primary Key 
		/// </summary>
		/// <remarks>
		///		<code>
		///		EmailSentLog obj = new EmailSentLog();
		///		obj.LoadByPrimaryKey(primaryKeyValue);
		///		</code>
		/// </remarks>	
		/// <param name="idEmailSentLog">  </param>
		/// <returns>True if successful</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idEmailSentLog)
		{
			// Any access type other than DynamicSQL falls through to the stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEmailSentLog);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEmailSentLog);
		}

		/// <summary>
		/// 	Loads a single row from the DataSource based on the Primary Key 
		/// </summary>
		/// <remarks>
		///		<code>
		///		EmailSentLog obj = new EmailSentLog();
		///		obj.LoadByPrimaryKey(primaryKeyValue);
		///		</code>
		/// </remarks>	
		/// <returns>True if successful</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idEmailSentLog)
		{
			// Same split as the overload above, but the caller picks the path and the connection's
			// access type is not consulted.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEmailSentLog);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEmailSentLog);
		}


        /// <summary>
        /// 	Loads an esEmailSentLog object from the database based on the current query.
        /// </summary>
        /// <param name="query"></param>
        /// <returns>True if successful</returns>
        public bool Load(EmailSentLogQuery query)
		{
			// Timing wraps only the query's load, and the log entry records a row count of 1
			// whatever the outcome.
			DateTime start = DateTime.UtcNow;
			// The given query replaces any cached one, so Query returns it afterwards and its
			// LastQuery text is what gets logged.
			this.query = query;
			this.InitQuery(this.query);
			
			bool success = this.Query.Load();
			
			DateTime stop = DateTime.UtcNow;
			EmailSentLog.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return (success);
		}

		protected void InitQuery(EmailSentLogQuery query)
		{
			// Loaded rows reach this entity through OnQueryLoaded; a query that already has a
			// connection keeps it, otherwise it borrows the entity's.
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		#region Properties


		public virtual System.Int64 IdEmailSentLog
		{
			get
			{
				// Unwraps the nullable value with .Value, so reading before the column holds a
				// value throws InvalidOperationException.
				return base.GetSystemInt64(EmailSentLogMetadata.ColumnNames.IdEmailSentLog).Value;
			}
			
			set
			{
				// The change notification is raised only when the base setter reports that the
				// stored value actually changed.
				if(base.SetSystemInt64(EmailSentLogMetadata.ColumnNames.IdEmailSentLog, value))
				{
					this.OnPropertyChanged(EmailSentLogMetadata.PropertyNames.IdEmailSentLog);
				}
			}
		}

		public virtual System.Int64? IdEmailSent
		{
			get
			{
				return base.GetSystemInt64(EmailSentLogMetadata.ColumnNames.IdEmailSent);
			}
			
			set
			{
				if(base.SetSystemInt64(EmailSentLogMetadata.ColumnNames.IdEmailSent, value))
				{
					// A new foreign key invalidates the cached EmailSent, and listeners are told
					// about both the related entity and the key.
					this._UpToEmailSentByIdEmailSent = null;
					this.OnPropertyChanged("UpToEmailSentByIdEmailSent");
					this.OnPropertyChanged(EmailSentLogMetadata.PropertyNames.IdEmailSent);
				}
			}
		}

		public virtual System.DateTime EmailSentLogDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(EmailSentLogMetadata.ColumnNames.EmailSentLogDate).Value;
				// The setter raises early dates to SqlDateTime.MinValue (1 January 1753), so that
				// value is mapped back here: setting DateTime.MinValue and reading it returns
				// DateTime.MinValue again.
				if (data == SqlDateTime.MinValue.Value) return System.DateTime.MinValue;
				return data;
			}
			
			set
			{
		    	// Dates before the SQL Server datetime range are raised to its minimum before they
		    	// are stored.
		    	if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(EmailSentLogMetadata.ColumnNames.EmailSentLogDate, value))
				{
					this.OnPropertyChanged(EmailSentLogMetadata.PropertyNames.EmailSentLogDate);
				}
			}
		}

		public virtual System.String EmailSentLogNotes
		{
			get
			{
				// A null column reads as an empty string.
				return (System.String)(base.GetSystemString(EmailSentLogMetadata.ColumnNames.EmailSentLogNotes) ?? string.Empty);
			}
			
			set
			{
				if (value != null)
				{
					// Truncates to the metadata's CharacterMaxLength. With a max of 10, a
					// 15-character note keeps its first 10 characters; a max of 0 or less, missing
					// metadata or a null value leaves the value whole.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(EmailSentLogMetadata.ColumnNames.EmailSentLogNotes);
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value.Length > max && max > 0) value = value.Substring(0, max);
					}
				}
				if(base.SetSystemString(EmailSentLogMetadata.ColumnNames.EmailSentLogNotes, value))
				{
					this.OnPropertyChanged(EmailSentLogMetadata.PropertyNames.EmailSentLogNotes);
				}
			}
		}

		#endregion	


        #region String Properties

        /// <summary>
        /// Created on first access and cached in esstrings.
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
     	/// Text view over the entity's typed properties: getters format with Convert.ToString, and
     	/// setters parse with Convert.ToInt64 or Convert.ToDateTime, which throw FormatException on
     	/// text that does not parse.
     	/// </summary>
     	[SerializableAttribute]
        public sealed class esStrings
        {
        	public esStrings(esEmailSentLog entity)
        	{
        		this.entity = entity;
        	}
        	
        	private esEmailSentLog entity;
			public System.String IdEmailSentLog
			{
				get
				{
					System.Int64? data = entity.IdEmailSentLog;
					return (data == null ? String.Empty : Convert.ToString(data));
				}
			
				set
				{
					// Null or empty text leaves the key unchanged, since the column's type cannot
					// hold null.
					if (!string.IsNullOrEmpty(value))
						entity.IdEmailSentLog = Convert.ToInt64(value);
				}
			}
        
			public System.String IdEmailSent
			{
				get
				{
					System.Int64? data = entity.IdEmailSent;
					return (data == null ? String.Empty : Convert.ToString(data));
				}
			
				set
				{
					// Empty text clears the nullable foreign key.
					if(string.IsNullOrEmpty(value))
						entity.IdEmailSent = null;
					else
						entity.IdEmailSent = Convert.ToInt64(value);
				}
			}
        
			public System.String EmailSentLogDate
			{
				get
				{
					System.DateTime? data = entity.EmailSentLogDate;
					if (data == null)
						return String.Empty;
					else
						return Convert.ToString(data);
				}
			
				set
				{
					// Empty text is ignored and keeps the current date.
					if (!string.IsNullOrEmpty(value))
						entity.EmailSentLogDate = Convert.ToDateTime(value);
				}
			}
        
			public System.String EmailSentLogNotes
			{
				get
				{
					System.String data = entity.EmailSentLogNotes;
					return (data == null ? String.Empty : Convert.ToString(data));
				}
			
				set
				{
					// Empty text stores null, which the entity getter reads back as an empty
					// string.
					if (string.IsNullOrEmpty(value))
						entity.EmailSentLogNotes = null;
					else
						entity.EmailSentLogNotes = Convert.ToString(value);
				}
			}
		}
		
		
        /// <summary>
        /// Not serialized; after deserialization it is null and str rebuilds it on demand.
        /// </summary>
        [NonSerialized]
        private esStrings esstrings = null;

        #endregion
	
		#region Related Entities

		#endregion		

		/// <summary>
		/// Query last used for loading, shared by Load, Query and InitQuery.
		/// </summary>
		private EmailSentLogQuery query;

		#region IEntity Members

		protected override IMetadata Meta
		{
			get
			{
				return EmailSentLogMetadata.Meta();
			}
		}

		/// <summary>
		/// 	Used internally by EntitySpaces. Returns an empty query object of type <c>esEntityCollection</c>. 
		/// 	Normally this is controlled internally by EntitySpaces and is never used by a user.
		/// </summary>
		public EmailSentLogQuery Query
		{
			get
			{
				// A lazily built query copies this entity's connection name so both use the same
				// connection.
				if(this.query == null)
				{
					this.query = new EmailSentLogQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}


		#region Object Load Stuff


		private bool LoadByPrimaryKeyDynamic(System.Int64 idEmailSentLog)
		{
			// Builds a fresh query rather than reusing the cached one; ForceDataBaseGroup comes
			// before ReadWriteDb because ReadWriteDb reads the group to pick the SQL1 connection.
			EmailSentLogQuery query = new EmailSentLogQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);	
			query.ReadWriteDb();
			// The entity adopts the query's connection name so later work on it uses the same
			// connection.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdEmailSentLog == idEmailSentLog);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idEmailSentLog)
		{
			esParameters parms = new esParameters();
			parms.Add("IdEmailSentLog", idEmailSentLog);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		///////////////////////////////////////////////////////////////////////////////////
		// SETPROPERTY HELPERS - Soft typed on purpose					
		///////////////////////////////////////////////////////////////////////////////////

		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are applied in enumeration order, so an unknown name throws partway and leaves
			// the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}		

		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null or text goes through the str wrapper for parsing; for example, "42" for
				// IdEmailSent becomes 42L and null clears it.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdEmailSentLog" : this.str.IdEmailSentLog = (string)value; break;							
						case "IdEmailSent" : this.str.IdEmailSent = (string)value; break;							
						case "EmailSentLogDate" : this.str.EmailSentLogDate = (string)value; break;							
						case "EmailSentLogNotes" : this.str.EmailSentLogNotes = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						// Typed values are stored only when their runtime type matches exactly, so
						// an Int32 for IdEmailSentLog is not stored, yet the change notification
						// still fires.
						case "IdEmailSentLog":
						
							if (value == null || value is System.Int64)
								this.IdEmailSentLog = (System.Int64)value;
							OnPropertyChanged("IdEmailSentLog");
							break;
						case "IdEmailSent":
						
							if (value == null || value is System.Int64)
								this.IdEmailSent = (System.Int64?)value;
							OnPropertyChanged("IdEmailSent");
							break;
						case "EmailSentLogDate":
						
							if (value == null || value is System.DateTime)
								this.EmailSentLogDate = (System.DateTime)value;
							OnPropertyChanged("EmailSentLogDate");
							break;
						// EmailSentLogNotes with a non-string value ends here and is ignored.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names absent from metadata but present as columns are set raw, without
				// conversion.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		public int GetColumnLength(string columnName)
		{
			// Returns the metadata's character maximum, or 0 when the name is not found.
			esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);
			if (meta != null)
			{
				return (int)meta.CharacterMaxLength;
			}
			return 0;
		}

		#endregion	//IEntity Members

	}
}
