/*
 * Maps one FtpDownload row onto typed properties backed by EntitySpaces column storage, with loads
 * by primary key, setting of values by property name, and a cached query that loads rows into the
 * entity. Every connection choice goes through SessionData.GetSqlConnName with a database group.
 * The constructor uses the default group, and ForceDataBaseGroup or a dynamic primary-key load can
 * point the entity elsewhere. Loads run through Load(FtpDownloadQuery), which binds the query to
 * this entity with InitQuery and records timing with FtpDownload.LogDatabasePerformance. Setters
 * for the three foreign-key columns clear the matching cached related object and raise a change
 * notice for it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpDownload : esEntity
	{
		
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays zero until ForceDataBaseGroup sets it,
		/// and it is handed to the query in a dynamic primary-key load.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Cached related objects for the three foreign keys. Each key's setter nulls its field
		/// when the stored value actually changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected FileLocation _UpToFileLocationByIdFileLocation;
		[CLSCompliant(false)]
		internal protected FtpServer _UpToFtpServerByIdFtpServer;
		[CLSCompliant(false)]
		internal protected ImportRule _UpToImportRuleByIdImportRule;
		

		#region Constructor
		public esFtpDownload()
		{	
			// Field initialisers run before any group can be forced, so forceDatabaseGroup is
			// still 0 here and this picks the read-write connection of the default group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpDownload", "Constructor");
		}
		#endregion
        
        /// <summary>
        /// Stores the group and renames the connection at once, so only loads started after this
        /// call use it. A query already cached in Query keeps the connection name it copied when it
        /// was created.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpDownload", "ForceDataBaseGroup");
        }

		#region Performance LogEntry Methods

		public object GetColumn(string columnName)
		{
			// Passes the raw column value and its name through GlobalMetadata.GetColumnCheck
			// before returning it.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// The connection's SqlAccessType decides whether Dynamic SQL or a stored procedure is used
		/// </summary>
		/// <param name="idFtpDownload"></param>
		/// <returns>True if the entity is found, False if not found.</returns>
        public virtual bool LoadByPrimaryKey(System.Int64 idFtpDownload)
		{
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idFtpDownload);
            else
                return LoadByPrimaryKeyStoredProcedure(idFtpDownload);
		}

		/// <summary>
		/// Loads an entity by primary key using the given SqlAccessType
		/// </summary>
		/// <param name="sqlAccessType">DynamicSQL uses Dynamic SQL, anything else a stored procedure</param>
		/// <param name="idFtpDownload"></param>
		/// <returns>True if the entity is found, False if not found.</returns>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType,  System.Int64 idFtpDownload)
		{
            if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idFtpDownload);
            else
                return LoadByPrimaryKeyStoredProcedure(idFtpDownload);
		}
		
		/// <summary>
		/// Loads an entity by primary key using Dynamic SQL 
		/// This is a dynamically generated SQL statement
		/// </summary>
		/// <param name="idFtpDownload"></param>
		/// <returns>True if the entity is found, False if not found.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idFtpDownload)
		{			
			// A new query starts on the read-only connection. Forcing the group and then calling
			// ReadWriteDb moves it to the read-write connection of this entity's group. Copying
			// that name back keeps the entity on the database the row was read from.
			FtpDownloadQuery query = new FtpDownloadQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdFtpDownload == idFtpDownload);
			
			// Load binds the query to this entity, runs it and logs the timing. The result is true
			// only when a row matched.
			return this.Load(query);
		}
				
		/// <summary>
		/// Loads an entity by primary key using a stored procedure.
		/// </summary>
		/// <param name="idFtpDownload"></param>
		/// <returns>True if the entity is found, False if not found.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idFtpDownload)
		{
			// Unlike the dynamic path, this path leaves the connection name and group as they are.
			esParameters parms = new esParameters();
			parms.Add("IdFtpDownload", idFtpDownload);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SetProperties
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time through SetProperty. If a key is unknown, the
			// exception stops the loop part way, and keys applied before it stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A name that is not a mapped property can still be set as a raw column if the row
			// holds such a column. Otherwise an exception is raised.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{	
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			else if (value == null || value is System.String)
			{
				// Null and string values go through the str wrapper, which parses text into the
				// typed property. For example, "42" for IdFtpDownload becomes 42. Null or empty
				// text leaves a non-nullable column unchanged but clears a nullable key.
				switch (name)
				{
					case "IdFtpDownload": this.str.IdFtpDownload = (System.String)value; break;
					case "FtpDownloadDate": this.str.FtpDownloadDate = (System.String)value; break;
					case "IdFileLocation": this.str.IdFileLocation = (System.String)value; break;
					case "FtpDownloadStatus": this.str.FtpDownloadStatus = (System.String)value; break;
					case "IdFtpServer": this.str.IdFtpServer = (System.String)value; break;
					case "IdImportRule": this.str.IdImportRule = (System.String)value; break;
					case "FtpDownloadOriginalFileName": this.str.FtpDownloadOriginalFileName = (System.String)value; break;
				}
			}
			else
			{
				// A typed value is assigned only when its runtime type matches the column. A value
				// of another type leaves the column unchanged but still raises the change notice.
				// FtpDownloadOriginalFileName has no case here because any string takes the branch
				// above.
				switch (name)
				{
					case "IdFtpDownload": if(value == null || value is System.Int64)
												this.IdFtpDownload = (System.Int64)value;
											OnPropertyChanged("IdFtpDownload");
											break; 
					case "FtpDownloadDate": if(value == null || value is System.DateTime)
												this.FtpDownloadDate = (System.DateTime)value;
											OnPropertyChanged("FtpDownloadDate");
											break; 
					case "IdFileLocation": if(value == null || value is System.Int64)
												this.IdFileLocation = (System.Int64?)value;
											OnPropertyChanged("IdFileLocation");
											break; 
					case "FtpDownloadStatus": if(value == null || value is System.Int32)
												this.FtpDownloadStatus = (System.Int32)value;
											OnPropertyChanged("FtpDownloadStatus");
											break; 
					case "IdFtpServer": if(value == null || value is System.Int64)
												this.IdFtpServer = (System.Int64?)value;
											OnPropertyChanged("IdFtpServer");
											break; 
					case "IdImportRule": if(value == null || value is System.Int64)
												this.IdImportRule = (System.Int64?)value;
											OnPropertyChanged("IdImportRule");
											break; 
				}
			}
		}
		#endregion
		
		#region Properties
	
		public virtual System.Int64 IdFtpDownload
		{
			get
			{
				// Reads .Value, so this throws InvalidOperationException while the column is null,
				// for instance on a new entity before a key is set.
				return base.GetSystemInt64(FtpDownloadMetadata.ColumnNames.IdFtpDownload).Value;
			}
			
			set
			{
                if (base.SetSystemInt64(FtpDownloadMetadata.ColumnNames.IdFtpDownload, value)) 
                {
                    OnPropertyChanged(FtpDownloadMetadata.PropertyNames.IdFtpDownload);
                }
			}
		}
		
		public virtual System.DateTime FtpDownloadDate
		{
			get
			{
				// The stored minimum is reported as DateTime.MinValue, which undoes the clamping
				// in the setter.
				System.DateTime fieldOperator01 = (System.DateTime)base.GetSystemDateTime(FtpDownloadMetadata.ColumnNames.FtpDownloadDate).Value;
                if (fieldOperator01 == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    return System.DateTime.MinValue;
                return fieldOperator01;
			}
			
			set
			{	if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

                if (base.SetSystemDateTime(FtpDownloadMetadata.ColumnNames.FtpDownloadDate, value)) 
                {
                    OnPropertyChanged(FtpDownloadMetadata.PropertyNames.FtpDownloadDate);
                }
			}
		}
		
		public virtual System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(FtpDownloadMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				// Only when the key really changes is the cached FileLocation dropped and a change
				// notice raised for it as well as for the key. IdFtpServer and IdImportRule follow
				// the same rule.
				if (base.SetSystemInt64(FtpDownloadMetadata.ColumnNames.IdFileLocation, value))
				{
					this._UpToFileLocationByIdFileLocation = null;
					this.OnPropertyChanged("UpToFileLocationByIdFileLocation");
					OnPropertyChanged(FtpDownloadMetadata.PropertyNames.IdFileLocation);
				}
			}
		}
		
		public virtual System.Int32 FtpDownloadStatus
		{
			get
			{
				return base.GetSystemInt32(FtpDownloadMetadata.ColumnNames.FtpDownloadStatus).Value;
			}
			
			set
			{
                if (base.SetSystemInt32(FtpDownloadMetadata.ColumnNames.FtpDownloadStatus, value)) 
                {
                    OnPropertyChanged(FtpDownloadMetadata.PropertyNames.FtpDownloadStatus);
                }
			}
		}
		
		public virtual System.Int64? IdFtpServer
		{
			get
			{
				return base.GetSystemInt64(FtpDownloadMetadata.ColumnNames.IdFtpServer);
			}
			
			set
			{
				if (base.SetSystemInt64(FtpDownloadMetadata.ColumnNames.IdFtpServer, value))
				{
					this._UpToFtpServerByIdFtpServer = null;
					this.OnPropertyChanged("UpToFtpServerByIdFtpServer");
					OnPropertyChanged(FtpDownloadMetadata.PropertyNames.IdFtpServer);
				}
			}
		}
		
		public virtual System.Int64? IdImportRule
		{
			get
			{
				return base.GetSystemInt64(FtpDownloadMetadata.ColumnNames.IdImportRule);
			}
			
			set
			{
				if (base.SetSystemInt64(FtpDownloadMetadata.ColumnNames.IdImportRule, value))
				{
					this._UpToImportRuleByIdImportRule = null;
					this.OnPropertyChanged("UpToImportRuleByIdImportRule");
					OnPropertyChanged(FtpDownloadMetadata.PropertyNames.IdImportRule);
				}
			}
		}

		public virtual System.String FtpDownloadOriginalFileNameOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw column because the property below turns null into an empty string, so
			// it cannot tell null from empty.
			if (base.GetSystemString(FtpDownloadMetadata.ColumnNames.FtpDownloadOriginalFileName) == null)
				return defaultValue;
			return this.FtpDownloadOriginalFileName;
		}

		public virtual bool FtpDownloadOriginalFileNameIsNull
		{
			get
			{
				return base.GetSystemString(FtpDownloadMetadata.ColumnNames.FtpDownloadOriginalFileName) == null;
			}
		}
		
		/// <summary>
		/// Maps to FtpDownload.FtpDownloadOriginalFileName
		/// </summary>
		virtual public System.String FtpDownloadOriginalFileName
		{
			get
			{
				if (base.GetSystemString(FtpDownloadMetadata.ColumnNames.FtpDownloadOriginalFileName) == null)
					return System.String.Empty;
				return base.GetSystemString(FtpDownloadMetadata.ColumnNames.FtpDownloadOriginalFileName);
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength when that length is positive. With
				// a limit of 5, "report.csv" is stored as "repor". A limit of 0 or less means no
				// truncation.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FtpDownloadOriginalFileName");
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
                if (base.SetSystemString(FtpDownloadMetadata.ColumnNames.FtpDownloadOriginalFileName, value)) 
                {
                    OnPropertyChanged(FtpDownloadMetadata.PropertyNames.FtpDownloadOriginalFileName);
                }
			}
		}		
		
		#endregion

		#region String Properties

		/// <summary>
		/// The wrapper is created on first use and is not serialized, so a deserialized entity
		/// builds a new one.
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
		/// Text view of every column. Getters format the typed value with Convert.ToString. Setters
		/// parse with Convert, so unparseable text throws FormatException and out-of-range numbers
		/// throw OverflowException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esFtpDownload entity)
			{
				this.entity = entity;
			}
			
		
			public System.String IdFtpDownload
			{
				get
				{
					System.Int64? data = entity.IdFtpDownload;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is ignored for non-nullable columns instead of being stored,
					// since they cannot hold null.
					if(value == null || value.Length == 0) return;
					System.Int64? data = Convert.ToInt64(value);
					entity.IdFtpDownload = (System.Int64)data;
				}
			}
		
			public System.String FtpDownloadDate
			{
				get
				{
					System.DateTime? data = entity.FtpDownloadDate;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) return;
					System.DateTime? data = Convert.ToDateTime(value);
					entity.FtpDownloadDate = (System.DateTime)data;
				}
			}
		
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For nullable keys, empty text clears the key, which also drops the cached
					// related object.
					if(value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
					{
						System.Int64? data = Convert.ToInt64(value);
						entity.IdFileLocation = (System.Int64?)data;
					}
				}
			}
		
			public System.String FtpDownloadStatus
			{
				get
				{
					System.Int32? data = entity.FtpDownloadStatus;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) return;
					System.Int32? data = Convert.ToInt32(value);
					entity.FtpDownloadStatus = (System.Int32)data;
				}
			}
		
			public System.String IdFtpServer
			{
				get
				{
					System.Int64? data = entity.IdFtpServer;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdFtpServer = null;
					else
					{
						System.Int64? data = Convert.ToInt64(value);
						entity.IdFtpServer = (System.Int64?)data;
					}
				}
			}
		
			public System.String IdImportRule
			{
				get
				{
					System.Int64? data = entity.IdImportRule;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdImportRule = null;
					else
					{
						System.Int64? data = Convert.ToInt64(value);
						entity.IdImportRule = (System.Int64?)data;
					}
				}
			}
		
			public System.String FtpDownloadOriginalFileName
			{
				get
				{
					System.String data = entity.FtpDownloadOriginalFileName;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FtpDownloadOriginalFileName = null;
					else
					{
						System.String data = Convert.ToString(value);
						entity.FtpDownloadOriginalFileName = (System.String)data;
					}
				}
			}
			

			private esFtpDownload entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region IMetadata Members

		/// <summary>
		/// Column and property metadata shared by entity, collection and query. Here it serves
		/// property-name lookups and string length limits.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return FtpDownloadMetadata.Meta();
			}
		}
		#endregion
		
		#region Query Accessor

		private FtpDownloadQuery query;	

		public FtpDownloadQuery Query
		{
			get
			{
				// The lazily built query takes this entity's connection name at that moment. A
				// later ForceDataBaseGroup does not change the name held by the query.
				if (this.query == null)
				{
					this.query = new FtpDownloadQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}

        public bool Load(FtpDownloadQuery query)
		{
			DateTime startTime = DateTime.UtcNow;

			// Replaces any cached query, so later reads of Query return this one. The performance
			// log always records one row, whatever was found.
			this.query = query; 
			this.InitQuery(this.query);
			bool ret = this.Query.Load();

			DateTime stopTime = DateTime.UtcNow;
			FtpDownload.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, 1, this.Query.es.LastQuery);

			return ret;
		}

		protected void InitQuery(FtpDownloadQuery query)
		{
			// The delegate routes the load result back to this entity's OnQueryLoaded. The
			// entity's connection is lent only when the query has none of its own.
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion

		#region ColumnAttributes
		
		public int GetColumnLength(String columnName)
        {
            // Returns CharacterMaxLength for a property name, or 0 when the name is not a mapped
            // property.
            esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
            if (colmeta != null)
                return (int)colmeta.CharacterMaxLength;
            return 0;
        }

		#endregion

	}
}
