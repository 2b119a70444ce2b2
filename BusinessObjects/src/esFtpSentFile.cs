/*
 * Base entity for one FtpSentFile row. Typed properties read and write columns through
 * EntitySpaces esEntity storage, a string view (str) parses and formats the same values, and
 * SetProperty routes untyped input to one or the other. Each instance picks a read-write
 * connection name from SessionData at construction, and LoadByPrimaryKey loads either by dynamic
 * query or by the stored procedure named in metadata. Queries are bound to the entity through
 * InitQuery so their results come back to it, and Load times each query and logs it. Changing a
 * foreign-key property drops the cached parent object held in the matching _UpTo field.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpSentFile : esEntity
	{
        /// <summary>
        /// Database group passed to SessionData when choosing a connection name; starts at 0 and
        /// ForceDataBaseGroup changes it.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		public esFtpSentFile()
		{
            // The field initializer has already run, so the group is 0 here; SQL1 selects the
            // read-write name, whereas the query class starts on SQL1RO.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSentFile", "Constructor");
		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The field is set before the name is recomputed, and LoadByPrimaryKeyDynamic passes
            // it on to its query.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSentFile", "ForceDataBaseGroup");
        }

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		public virtual bool LoadByPrimaryKey(Int64 idFtpSentFile)
		{
			// The route follows the connection's configured access type; the overload below lets
			// the caller pick it instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idFtpSentFile);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idFtpSentFile);		
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idFtpSentFile)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idFtpSentFile);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idFtpSentFile);		
		}

		private bool LoadByPrimaryKeyDynamic(Int64 idFtpSentFile)
		{
			// The query starts on the read-only name; ForceDataBaseGroup and ReadWriteDb move it
			// to the SQL1 name for this entity's group, and copying that name back keeps the
			// entity on the connection the row was loaded from.
			FtpSentFileQuery query = new FtpSentFileQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdFtpSentFile == idFtpSentFile);
		
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idFtpSentFile)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the procedure's parameter; the procedure name comes
			// from the provider metadata.
			parms.Add("IdFtpSentFile",idFtpSentFile);
		
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

        public override void SetProperties(IDictionary values)
        {
            // The foreach casts each key to string, so a non-string key throws
            // InvalidCastException; values are applied one at a time.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

		public override void SetProperty(string name, object value)
		{
            // There are three paths: a property known to the metadata, an extra column the entity
            // holds outside the metadata, or an unknown name, which throws.
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
			    // Null and string values go through str, which parses them. For example,
			    // SetProperty("IdFtpSent", "42") stores 42 and SetProperty("IdFtpSent", null)
			    // clears it. Null or empty input for IdFtpSentFile or FtpSentFileComplete leaves
			    // the value unchanged.
			    if (value == null || value is System.String)
			    {
				    switch (name)
				    {
					    case "IdFtpSentFile": this.str.IdFtpSentFile = (string)value; break;							
					    case "IdFtpSent": this.str.IdFtpSent = (string)value; break;							
					    case "IdFileLocation": this.str.IdFileLocation = (string)value; break;							
					    case "FtpSentFileComplete": this.str.FtpSentFileComplete = (string)value; break;							
					    case "FtpSentOverrideFileName": this.str.FtpSentOverrideFileName = (string)value; break;							
					    default:
						    break;
				    }
			    }
			    else
			    {	
				    // Typed values are assigned only when their runtime type matches exactly; a
				    // boxed Int32 given for IdFtpSent is not an Int64, so nothing is stored, yet
				    // OnPropertyChanged still fires.
				    switch (name)
				    {
					    case "IdFtpSentFile":

						    if (value == null || value is System.Int64)
							    this.IdFtpSentFile = (System.Int64)value;
    						
						    this.OnPropertyChanged("IdFtpSentFile");							
						    break;
					    case "IdFtpSent":

						    if (value == null || value is System.Int64)
							    this.IdFtpSent = (System.Int64?)value;
    						
						    this.OnPropertyChanged("IdFtpSent");							
						    break;
					    case "IdFileLocation":

						    if (value == null || value is System.Int64)
							    this.IdFileLocation = (System.Int64?)value;
    						
						    this.OnPropertyChanged("IdFileLocation");							
						    break;
					    case "FtpSentFileComplete":

						    if (value == null || value is System.Boolean)
							    this.FtpSentFileComplete = (System.Boolean)value;
    						
						    this.OnPropertyChanged("FtpSentFileComplete");							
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
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
		}
		
        public virtual Int64 IdFtpSentFile
        {
            get
            {
                // Reading .Value throws InvalidOperationException when the column holds null.
                return base.GetSystemInt64(FtpSentFileMetadata.ColumnNames.IdFtpSentFile).Value;
            }

            set
            {
                // PropertyChanged is raised only when SetSystemInt64 returns true.
                if(base.SetSystemInt64(FtpSentFileMetadata.ColumnNames.IdFtpSentFile, value))
                    this.OnPropertyChanged("IdFtpSentFile");
            }
        }		
		
        public virtual Int64? IdFtpSent
        {
            get
            {
                return base.GetSystemInt64(FtpSentFileMetadata.ColumnNames.IdFtpSent);
            }

            set
            {
				if(base.SetSystemInt64(FtpSentFileMetadata.ColumnNames.IdFtpSent, value))
				{
					// Dropping the cached FtpSent keeps it from standing for the old key; both the
					// parent and the key raise change notifications.
					this._UpToFtpSentByIdFtpSent = null;
					this.OnPropertyChanged("UpToFtpSentByIdFtpSent");
                    this.OnPropertyChanged("IdFtpSent");
				}
            }
        }		
		
        public virtual Int64? IdFileLocation
        {
            get
            {
                return base.GetSystemInt64(FtpSentFileMetadata.ColumnNames.IdFileLocation);
            }

            set
            {
				if(base.SetSystemInt64(FtpSentFileMetadata.ColumnNames.IdFileLocation, value))
				{
					this._UpToFileLocationByIdFileLocation = null;
					this.OnPropertyChanged("UpToFileLocationByIdFileLocation");
                    this.OnPropertyChanged("IdFileLocation");
				}
            }
        }		
		
        public virtual Boolean FtpSentFileComplete
        {
            get
            {
                return base.GetSystemBoolean(FtpSentFileMetadata.ColumnNames.FtpSentFileComplete).Value;
            }

            set
            {
                if(base.SetSystemBoolean(FtpSentFileMetadata.ColumnNames.FtpSentFileComplete, value))
                    this.OnPropertyChanged("FtpSentFileComplete");
            }
        }		
		
		///<summary>
		/// If the Value Is Null then Return the defaultValue.
		/// </summary>
		/// <param name="defaultValue">Value to use if Value is null.</param>
        /// <returns>
        ///		System.String
        /// </returns>
		public virtual System.String FtpSentOverrideFileNameOrDefaultValue(System.String defaultValue) 
		{
			// Checks the raw column, because the FtpSentOverrideFileName getter turns null into an
			// empty string and cannot tell the two apart.
			if(base.GetSystemString(FtpSentFileMetadata.ColumnNames.FtpSentOverrideFileName) == null)
			{
				return defaultValue;
			}
	
			return this.FtpSentOverrideFileName;
		}
		
		///<summary>
		/// Tests the underlying Value for DBNull.Value.
		/// </summary>
		public virtual bool FtpSentOverrideFileNameIsNull
		{
			get { return base.GetSystemString(FtpSentFileMetadata.ColumnNames.FtpSentOverrideFileName) == null; }
		}
		
        public virtual System.String FtpSentOverrideFileName
        {
            get
            {
				// Null is reported as string.Empty; FtpSentOverrideFileNameIsNull is the way to
				// detect null.
				if(base.GetSystemString(FtpSentFileMetadata.ColumnNames.FtpSentOverrideFileName) == null)
					return string.Empty;
					
                return base.GetSystemString(FtpSentFileMetadata.ColumnNames.FtpSentOverrideFileName);
            }

            set
            {
				// Use the Column Metadata Information To Validate The Data
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(FtpSentFileMetadata.PropertyNames.FtpSentOverrideFileName);
				if(col != null)
				{
					// Values longer than the column length are cut; with a limit of 10, a
					// 14-character name keeps its first 10 characters. A limit of 0 or less, or a
					// column missing from metadata, skips the cut.
					int colCharMaxLen = (int)col.CharacterMaxLength;
					if(value != null && value.Length > colCharMaxLen && colCharMaxLen > 0)
					{
						value = value.Substring(0, colCharMaxLen);
					}
				}
			
                if(base.SetSystemString(FtpSentFileMetadata.ColumnNames.FtpSentOverrideFileName, value))
                    this.OnPropertyChanged("FtpSentOverrideFileName");
            }
        }		

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily; the backing field is NonSerialized, so after deserialization it
				// is rebuilt here on first use.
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
			/// <summary>
			/// Holds only the entity; each property reads and writes through it.
			/// </summary>
			public esStrings(esFtpSentFile entity)
			{
				this.entity = entity;
			}
			
			public System.String IdFtpSentFile
			{
				get
				{
					// Null becomes string.Empty here, whereas the typed IdFtpSentFile property
					// would throw.
					System.Int64? data = entity.GetSystemInt64(FtpSentFileMetadata.ColumnNames.IdFtpSentFile);
					return data == null ? string.Empty : data.Value.ToString();
				}
				
				set
				{
                    // Null or empty input is ignored because the key is not nullable; non-numeric
                    // text makes Convert.ToInt64 throw FormatException.
                    if (value != null && value.Length > 0)
						entity.IdFtpSentFile = Convert.ToInt64(value);
				}
			}
			
			public System.String IdFtpSent
			{
				get
				{
					System.Int64? data = entity.IdFtpSent;
					return data == null ? string.Empty : data.Value.ToString();
				}
				
				set
				{
                    // Empty text clears the nullable key through the typed property, which also
                    // drops the cached parent.
                    if (value != null && value.Length > 0)
						entity.IdFtpSent = Convert.ToInt64(value);
					else
						entity.IdFtpSent = null;
				}
			}
			
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? string.Empty : data.Value.ToString();
				}
				
				set
				{
                    if (value != null && value.Length > 0)
						entity.IdFileLocation = Convert.ToInt64(value);
					else
						entity.IdFileLocation = null;
				}
			}
			
			public System.String FtpSentFileComplete
			{
				get
				{
					System.Boolean? data = entity.GetSystemBoolean(FtpSentFileMetadata.ColumnNames.FtpSentFileComplete);
					return data == null ? string.Empty : data.Value.ToString();
				}
				
				set
				{
                    // Convert.ToBoolean accepts "True" or "False" in any case and throws
                    // FormatException for other text.
                    if (value != null && value.Length > 0)
						entity.FtpSentFileComplete = Convert.ToBoolean(value);
				}
			}
			
			public System.String FtpSentOverrideFileName
			{
				get
				{
					System.String data = entity.FtpSentOverrideFileName;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
                    // Empty text stores null rather than an empty string, so
                    // FtpSentOverrideFileNameIsNull becomes true.
                    if (value != null && value.Length > 0)
						entity.FtpSentOverrideFileName = Convert.ToString(value);
					else
						entity.FtpSentOverrideFileName = null;
				}
			}
			

			private esFtpSentFile entity;
		}
		
		/// <summary>
		/// Last query bound to this entity, set by Load or created lazily by Query.
		/// </summary>
		private FtpSentFileQuery query;		

		override protected IMetadata Meta
		{
			get { return FtpSentFileMetadata.Meta(); }
		}
		
		public FtpSentFileQuery Query
		{
			get
			{
				// A new query takes the entity's connection name, replacing the read-only default
				// chosen by the query constructor.
				if (this.query == null)
				{
					this.query = new FtpSentFileQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public bool Load(FtpSentFileQuery query)
		{
            DateTime before = DateTime.UtcNow;
            // Storing the query first makes this.Query below return it instead of creating a new
            // one.
            this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
            DateTime after = DateTime.UtcNow;

            // Logs the elapsed time with a row count of 1 and the SQL text of the last query.
            FtpSentFile.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

            return retVal;
		}
		
		protected void InitQuery(FtpSentFileQuery query)
		{
			// Hooks the query's load callback to this entity's OnQueryLoaded, so the results land
			// in this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one gets the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		public int GetColumnLength(string columnName)
		{
			// Returns 0 for an unknown name, the same value the FtpSentOverrideFileName setter
			// treats as no limit.
			esColumnMetadata colData = Meta.Columns.FindByPropertyName(columnName);
			if(colData != null)
				return (int)colData.CharacterMaxLength;
			else
				return 0;
		}
		#region UpTo FtpSent By IdFtpSent - FK_FtpSentFile_FtpSent
        /// <summary>
        /// Cached parent row, reset to null by the IdFtpSent setter whenever the key changes; a
        /// visible name starting with an underscore is not CLS-compliant, hence the attribute.
        /// </summary>
        [CLSCompliant(false)]
		protected internal FtpSent _UpToFtpSentByIdFtpSent;
		#endregion
		
		#region UpTo FileLocation By IdFileLocation - FK_FtpSentFile_FileLocation
        /// <summary>
        /// Cached FileLocation, reset by the IdFileLocation setter whenever that key changes.
        /// </summary>
        [CLSCompliant(false)]
		protected internal FileLocation _UpToFileLocationByIdFileLocation;
		#endregion
	}
}
