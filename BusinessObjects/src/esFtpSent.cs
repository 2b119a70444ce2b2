/*
 * An abstract EntitySpaces entity for one FtpSent row. Typed properties read and write columns
 * through the base getters and setters and raise change notifications. The nested esStrings facade
 * parses text into those typed properties. LoadByPrimaryKey chooses between a dynamic query and a
 * stored procedure based on the access type. The connection name comes from SessionData, is
 * resolved again whenever a database group is forced, and is then copied from the query that
 * loaded the row. Load caches the given query, wires it to this entity, runs it and logs its
 * timing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpSent : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// forceDatabaseGroup still holds its default 0 here, so the name is resolved for SQL1 with
		/// group 0 until ForceDataBaseGroup is called.
		/// </summary>
		public esFtpSent()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"FtpSent", "Constructor");
		}

		/// <summary>
		/// The group is passed to the query that LoadByPrimaryKeyDynamic builds; 0 means no group
		/// has been forced.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The name is resolved again at once, so later loads use the new group; setting only
			// the field would leave the constructor's group-0 name on the connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			// The base value goes through GlobalMetadata.GetColumnCheck along with its column name
			// before it is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// The choice uses the connection's configured access type: DynamicSQL builds a query, and
		/// any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idFtpSent)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idFtpSent);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idFtpSent);
		}
		
		/// <summary>
		/// Works the same way, but the caller's access type overrides the connection's setting for
		/// this one call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idFtpSent)
		{
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idFtpSent);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idFtpSent);
		}
		
		#endregion LoadByPrimaryKey
		
		#region LoadByPrimaryKeyDynamic
		
        private bool LoadByPrimaryKeyDynamic(System.Int64 idFtpSent)
        {
			FtpSentQuery query = new FtpSentQuery();
			// The group has to be set before ReadWriteDb, because ReadWriteDb resolves its SQL1
			// name from the group stored by this call.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
		    // After this, the entity's connection name matches the read-write name that the row is
		    // read through.
		    this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdFtpSent == idFtpSent);
			return this.Load(query);
		}
		#endregion

		#region LoadByPrimaryKeyStoredProcedure
		
        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idFtpSent)
        {
			esParameters parms = new esParameters();
			parms.Add("IdFtpSent", idFtpSent);
			// The parameter name IdFtpSent must match the procedure's parameter; the procedure
			// name comes from es.spLoadByPrimaryKey.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion LoadByPrimaryKeyStoredProcedure

		/// <summary>
		/// Each key goes through SetProperty in the dictionary's enumeration order; an unknown key
		/// throws and the remaining keys are not applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A known property is routed by the value's type: null or string goes through the str
		/// facade, which parses text, and any other value is assigned only if its boxed type
		/// matches the column. Column names without a generated property go to SetColumn, and any
		/// other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Example: ("FtpSentStatus", "3") reaches str.FtpSentStatus, which calls
				// Convert.ToInt32 and assigns 3; ("FtpSentStatus", null) reaches the same setter,
				// which ignores empty input.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdFtpSent": this.str.IdFtpSent = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "FtpSentStatus": this.str.FtpSentStatus = (string)value; break;							
						case "FtpSentCreatedDate": this.str.FtpSentCreatedDate = (string)value; break;							
						case "FtpSentCreatedIdUser": this.str.FtpSentCreatedIdUser = (string)value; break;							
						case "IdExportRule": this.str.IdExportRule = (string)value; break;							
						case "FtpServerSettings": this.str.FtpServerSettings = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdFtpSent":
						
							// The is test checks the exact boxed type, so a boxed Int32 such as 5
							// is not assigned here, yet the notification below is still raised.
							if (value == null || value is System.Int64)
								this.IdFtpSent = (System.Int64)value;

							this.OnPropertyChanged("IdFtpSent");
							break;
						
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;

							this.OnPropertyChanged("IdClient");
							break;
						
						case "FtpSentStatus":
						
							if (value == null || value is System.Int32)
								this.FtpSentStatus = (System.Int32)value;

							this.OnPropertyChanged("FtpSentStatus");
							break;
						
						case "FtpSentCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.FtpSentCreatedDate = (System.DateTime)value;

							this.OnPropertyChanged("FtpSentCreatedDate");
							break;
						
						case "FtpSentCreatedIdUser":
						
							if (value == null || value is System.Int64)
								this.FtpSentCreatedIdUser = (System.Int64?)value;

							this.OnPropertyChanged("FtpSentCreatedIdUser");
							break;
						
						case "IdExportRule":
						
							if (value == null || value is System.Int64)
								this.IdExportRule = (System.Int64?)value;

							this.OnPropertyChanged("IdExportRule");
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// The name is a column without a generated property, so the value is written
				// straight to that column.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#region Properties



		public virtual System.Int64 IdFtpSent
		{
			get
			{
				// The column is non-nullable here, so .Value throws InvalidOperationException when
				// the stored value is null.
				return base.GetSystemInt64(FtpSentMetadata.ColumnNames.IdFtpSent).Value;
			}

			set
			{
				if(base.SetSystemInt64(FtpSentMetadata.ColumnNames.IdFtpSent, value))
					this.OnPropertyChanged("IdFtpSent");
			}
		}		

		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(FtpSentMetadata.ColumnNames.IdClient);
			}

			set
			{
				if(base.SetSystemInt64(FtpSentMetadata.ColumnNames.IdClient, value))
				{
					// A new key clears the cached Client so it no longer belongs to the old id;
					// both the relation and the key raise notifications.
					this._UpToClientByIdClient = null;

					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}		

		public virtual System.Int32 FtpSentStatus
		{
			get
			{
				return base.GetSystemInt32(FtpSentMetadata.ColumnNames.FtpSentStatus).Value;
			}

			set
			{
				if(base.SetSystemInt32(FtpSentMetadata.ColumnNames.FtpSentStatus, value))
					this.OnPropertyChanged("FtpSentStatus");
			}
		}		

		public virtual System.DateTime FtpSentCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(FtpSentMetadata.ColumnNames.FtpSentCreatedDate);
				// The setter clamps early dates to SqlDateTime.MinValue, so reading that value
				// back gives DateTime.MinValue: setting DateTime.MinValue stores SqlDateTime's
				// minimum and returns DateTime.MinValue again. A null column throws at .Value.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}

			set
			{
				// Dates below the lowest value SqlDateTime can hold are raised to that minimum
				// before they are stored.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(FtpSentMetadata.ColumnNames.FtpSentCreatedDate, value))
					this.OnPropertyChanged("FtpSentCreatedDate");
			}
		}		

		public virtual System.Int64? FtpSentCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(FtpSentMetadata.ColumnNames.FtpSentCreatedIdUser);
			}

			set
			{
				if(base.SetSystemInt64(FtpSentMetadata.ColumnNames.FtpSentCreatedIdUser, value))
					this.OnPropertyChanged("FtpSentCreatedIdUser");
			}
		}		

		public virtual System.Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64(FtpSentMetadata.ColumnNames.IdExportRule);
			}

			set
			{
				if(base.SetSystemInt64(FtpSentMetadata.ColumnNames.IdExportRule, value))
				{
					// A new key clears the cached ExportRule, and both the relation and the key
					// raise notifications.
					this._UpToExportRuleByIdExportRule = null;

					this.OnPropertyChanged("UpToExportRuleByIdExportRule");
					this.OnPropertyChanged("IdExportRule");
				}
			}
		}		

		public virtual System.String FtpServerSettings
		{
			get
			{
				// Null is reported as an empty string; use FtpServerSettingsIsNull to tell a null
				// column from an empty one.
				return base.GetSystemString(FtpSentMetadata.ColumnNames.FtpServerSettings) ?? string.Empty;
			}

			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(FtpSentMetadata.PropertyNames.FtpServerSettings);
				if(colmeta != null)
				{
					if(value != null)
					{
						// The limit comes from the column metadata. Example: a limit of 10 and a
						// 15-character value keeps the first 10 characters; a limit of 0 or less
						// leaves the value whole, and null passes through to store null.
						int trimToSize = (int)colmeta.CharacterMaxLength;
						if (value.Length > trimToSize && trimToSize > 0)
						{
							value = value.Substring(0, trimToSize);
						}
					}
				}
				
				if(base.SetSystemString(FtpSentMetadata.ColumnNames.FtpServerSettings, value))
					this.OnPropertyChanged("FtpServerSettings");
			}
		}		
		
		/// <summary>
		/// Retrieve FtpServerSettings as string. If null, use default value.
		/// </summary>
		/// <param name="defaultValue">Value to use if db value is null</param>
		/// <returns>Retrieved value of FtpServerSettings. If null, defaultValue returned</returns>
		public virtual string FtpServerSettingsOrDefaultValue(string defaultValue)
		{
			return FtpServerSettingsIsNull ? defaultValue : FtpServerSettings;
		}
		
		/// <summary>
		/// Retrieve whether FtpServerSettings is null
		/// </summary>
		/// <returns>true if FtpServerSettings is null</returns>
		public virtual bool FtpServerSettingsIsNull
		{
			get {return base.GetSystemString(FtpSentMetadata.ColumnNames.FtpServerSettings) == null;}
		}
		#endregion
		
		#region String Properties


		/// <summary>
		/// The facade is built the first time it is read.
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
		/// The facade is not serialized, so after deserialization the str getter builds a new one
		/// on its next read.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// A text view of the entity: getters format the typed values with Convert.ToString, and
		/// setters parse with Convert and write through the entity's typed properties, so
		/// notifications and foreign-key cache resets still happen.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{		
			public esStrings(esFtpSent entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdFtpSent
			{
				get
				{
					System.Int64? data = entity.IdFtpSent;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text leaves the key unchanged instead of clearing it;
					// non-numeric text throws FormatException from Convert.ToInt64.
					if(!string.IsNullOrEmpty(value))
                        entity.IdFtpSent = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text clears the nullable foreign key, which also clears the
					// cached Client.
					if (string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String FtpSentStatus
			{
				get
				{
					System.Int32? data = entity.FtpSentStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
                        entity.FtpSentStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String FtpSentCreatedDate
			{
				get
				{
					System.DateTime? data = entity.FtpSentCreatedDate;
					// Convert uses the current culture, so both the text produced here and what
					// Convert.ToDateTime accepts below depend on the thread's culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
                        entity.FtpSentCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String FtpSentCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.FtpSentCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.FtpSentCreatedIdUser = null;
					else
						entity.FtpSentCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.IdExportRule = null;
					else
						entity.IdExportRule = System.Convert.ToInt64(value);
				}
			}
			
			public System.String FtpServerSettings
			{
				get
				{
					System.String data = entity.FtpServerSettings;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null rather than an empty string, so the entity setter
					// skips truncation.
					if (string.IsNullOrEmpty(value))
						entity.FtpServerSettings = null;
					else
						entity.FtpServerSettings = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The owning entity; every property reads and writes through it.
			/// </summary>
			private esFtpSent entity;
		}
		#endregion
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return FtpSentMetadata.Meta();
			}
		}

		#region Query Logic
		/// <summary>
		/// Load results come back to this entity through OnQueryLoaded, and the query is given this
		/// entity's connection only if it has none of its own.
		/// </summary>
		protected void InitQuery(FtpSentQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		public FtpSentQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    // The query is created on first use and starts with this entity's connection
                    // name, so it targets the same database as the entity.
                    this.query = new FtpSentQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(query);
                }
             
                return this.query; 
            }
        }

		/// <summary>
		/// The given query replaces any cached one and is wired before it runs; the log records
		/// type Load with a row count of 1 whether or not a row was found.
		/// </summary>
		public bool Load(FtpSentQuery query)
		{
            DateTime startDateTime = DateTime.UtcNow;
		    this.query = query;
			InitQuery(this.query);
			// Query now returns the query just supplied, since the field was set above.
			bool loadSuccessful = this.Query.Load();
            DateTime stopDateTime = DateTime.UtcNow;
            BusinessObjects.FtpSent.LogDatabasePerformance(startDateTime, stopDateTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            return loadSuccessful;
		}
		
		private FtpSentQuery query;		
		#endregion	

		#region Hierarchical properties
		
		/// <summary>
		/// The cached related rows; the IdClient and IdExportRule setters clear them when their key
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		internal protected ExportRule _UpToExportRuleByIdExportRule;
		#endregion

		/// <summary>
		/// Retreive the length of the corresponding column.
		/// </summary>
		/// <param name="columnName">Column name. Use FtpSentMetadata.ColumnNames.*</param>
		/// <returns>Value >= 0, or 0 for non-string columns</returns>
        public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, the same way the FtpServerSettings setter finds its
			// length limit; a name with no metadata gives 0.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			return colmeta != null ? (int)colmeta.CharacterMaxLength : 0;
		}
	}
}
