/*
 * Base entity for one WidgetLogin row, giving typed properties over its columns, loading by
 * primary key, and a string view (str). A load goes either through a dynamic WidgetLoginQuery on
 * the read-write connection or through a stored procedure, depending on the access type. String
 * setters cut input to the column length found in WidgetLoginMetadata, and getters turn a database
 * null into an empty string. IsNull and OrDefaultValue members let callers tell null from empty.
 * SetProperty routes untyped values by name, either through str, which parses text, or straight to
 * the typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWidgetLogin : esEntity
	{
        /// <summary>
        /// This group is used for this entity's connection lookups and handed to the query built in
        /// LoadByPrimaryKeyDynamic. It stays 0 until ForceDataBaseGroup runs.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		public esWidgetLogin()
		{
            // A new entity starts on the read-write connection (SQL1) with group 0, because field
            // initializers have already run.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetLogin", "Constructor");
        }
        
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetLogin", "ForceDataBaseGroup");
        }

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>Loads an entity instance from the datasource using the primary key values supplied. 
		/// If the primary key value does not exist in the datasource then the load will return false</remarks>
		public virtual bool LoadByPrimaryKey(System.Int64 idWidgetLogin)
		{
			// The load path is chosen from the entity's current connection setting, while the
			// overload below lets the caller choose it.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWidgetLogin);
			else
				return LoadByPrimaryKeyStoredProcedure(idWidgetLogin);
		}
		
        /// <summary>
        /// Loads an entity by primary key
        /// </summary>
        /// <remarks>Loads an entity instance from the datasource using the primary key values supplied. 
        /// If the primary key value does not exist in the datasource then the load will return false</remarks>
        /// <param name="sqlAccessType">An enum designating the access method to use, DynamicSQL or StoredProcedures</param>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idWidgetLogin)
        {
            if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWidgetLogin);
			else
				return LoadByPrimaryKeyStoredProcedure(idWidgetLogin);
        }
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idWidgetLogin)
		{
            // The query gets this entity's group before the read-write connection is chosen. Its
            // resulting connection name is then copied back so the entity and the query use the
            // same connection.
            WidgetLoginQuery query = new WidgetLoginQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdWidgetLogin == idWidgetLogin);

            return this.Load(query);
		}

        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWidgetLogin)
        {
            esParameters parms = new esParameters();
            // The parameter name IdWidgetLogin must match the parameter name of the stored
            // procedure.
            parms.Add("IdWidgetLogin", idWidgetLogin);

            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		
	
		
		public override void SetProperties(System.Collections.IDictionary values) 
		{
            // The foreach casts each key to string, so a non-string key throws
            // InvalidCastException. An unknown name throws from SetProperty and stops the loop,
            // leaving the earlier values already set.
            foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names known to the metadata are tried first. Next come columns the entity holds that
			// have no metadata property, and anything else is an error.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
                // Null and text go through str, which parses text for the numeric and date
                // columns. A null or empty value leaves IdWidgetLogin, WidgetRequestDate and
                // WidgetRequestStatus unchanged, but sets the five text columns to null.
                if (value == null || value is System.String)
                {
                    switch (name)
                    {
                        case "IdWidgetLogin": this.str.IdWidgetLogin = (string)value; break;                            
                        case "WidgetRequestDate": this.str.WidgetRequestDate = (string)value; break;                            
                        case "WidgetRequestIpAddress": this.str.WidgetRequestIpAddress = (string)value; break;                            
                        case "WidgetRequestLoginName": this.str.WidgetRequestLoginName = (string)value; break;                            
                        case "WidgetRequestFailedPassword": this.str.WidgetRequestFailedPassword = (string)value; break;                            
                        case "WidgetRequestStatus": this.str.WidgetRequestStatus = (string)value; break;                            
                        case "WidgetRequestAuthKey": this.str.WidgetRequestAuthKey = (string)value; break;                            
                        case "WidgetRedirectPath": this.str.WidgetRedirectPath = (string)value; break;                            
                    }
                }
                else
                {
                    // Here value is non-null and not a string. A value of the wrong type, such as
                    // a boxed Int32 for IdWidgetLogin, is not assigned, yet OnPropertyChanged
                    // still fires. A non-string value for a text column matches no case and is
                    // ignored.
                    switch (name)
                    {
                        case "IdWidgetLogin":

                            if (value == null || value is System.Int64)
                                this.IdWidgetLogin = (System.Int64)value;
                            OnPropertyChanged("IdWidgetLogin");
                            break;
                        case "WidgetRequestDate":

                            if (value == null || value is System.DateTime)
                                this.WidgetRequestDate = (System.DateTime)value;
                            OnPropertyChanged("WidgetRequestDate");
                            break;
                        case "WidgetRequestStatus":

                            if (value == null || value is System.Int32)
                                this.WidgetRequestStatus = (System.Int32)value;
                            OnPropertyChanged("WidgetRequestStatus");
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
		/// Maps to WidgetLogin.IdWidgetLogin
		/// </summary>
		virtual public System.Int64 IdWidgetLogin
		{
			get
			{
				return base.GetSystemInt64(WidgetLoginMetadata.ColumnNames.IdWidgetLogin).Value;
			}
			
			set
			{
				// As in every setter below, OnPropertyChanged is raised only when the base setter
				// returns true.
				if(base.SetSystemInt64(WidgetLoginMetadata.ColumnNames.IdWidgetLogin, value))
					OnPropertyChanged(WidgetLoginMetadata.PropertyNames.IdWidgetLogin);
			}
		}		
		
		/// <summary>
		/// Maps to WidgetLogin.WidgetRequestDate
		/// </summary>
		virtual public System.DateTime WidgetRequestDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(WidgetLoginMetadata.ColumnNames.WidgetRequestDate).Value;
				// SqlDateTime.MinValue is the lowest value the setter stores, and it reads back as
				// DateTime.MinValue. So setting DateTime.MinValue round-trips: it is stored as
				// SqlDateTime.MinValue and returned as DateTime.MinValue.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set 
			{
				// Values earlier than SqlDateTime.MinValue are raised to it, because the SQL
				// datetime type cannot hold them.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(WidgetLoginMetadata.ColumnNames.WidgetRequestDate, value))
					OnPropertyChanged(WidgetLoginMetadata.PropertyNames.WidgetRequestDate);
			}
		}		
		
		/// <summary>
		/// Maps to WidgetLogin.WidgetRequestIpAddress
		/// </summary>
		virtual public System.String WidgetRequestIpAddress
		{
			get
			{
				// A stored null reads as an empty string. This column has no IsNull member, so
				// null and empty look the same to callers.
				if (base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestIpAddress) == null)
					return System.String.Empty;
				return base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestIpAddress);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(WidgetLoginMetadata.PropertyNames.WidgetRequestIpAddress);
				if (colmeta != null)
				{
					// Truncates only when the column's CharacterMaxLength is positive. With a
					// limit of 15, a 20-character value keeps its first 15 characters. A limit of
					// 0 or less keeps the value whole, and null is passed on to be stored as null.
					int cml = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > cml && cml > 0) 
						value = value.Substring(0, cml);
				} 
				
				if(base.SetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestIpAddress, value))
					OnPropertyChanged(WidgetLoginMetadata.PropertyNames.WidgetRequestIpAddress);
			}
		}		
		
		/// <summary>
		/// Maps to WidgetLogin.WidgetRequestLoginName
		/// </summary>
		virtual public System.String WidgetRequestLoginName
		{
			get
			{
				if (base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestLoginName) == null)
					return System.String.Empty;
				return base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestLoginName);
			}
			
			set
			{
				// The same truncation rule applies as for WidgetRequestIpAddress.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(WidgetLoginMetadata.PropertyNames.WidgetRequestLoginName);
				if (colmeta != null)
				{
					int cml = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > cml && cml > 0) 
						value = value.Substring(0, cml);
				} 
				
				if(base.SetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestLoginName, value))
					OnPropertyChanged(WidgetLoginMetadata.PropertyNames.WidgetRequestLoginName);
			}
		}		
		
		/// <summary>
		/// Maps to WidgetLogin.WidgetRequestFailedPassword
		/// </summary>
		virtual public System.String WidgetRequestFailedPasswordOrDefaultValue(string defaultValue)
		{
			// defaultValue is returned only for a stored null. A stored empty string comes back as
			// empty.
			if (base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestFailedPassword) == null)
				return defaultValue;
			return this.WidgetRequestFailedPassword;
		}

		virtual public bool WidgetRequestFailedPasswordIsNull
		{
			get
			{
				// Reads the raw value, because the property getter turns null into an empty
				// string.
				return base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestFailedPassword) == null;
			}
		}

        
		/// <summary>
		/// Maps to WidgetLogin.WidgetRequestFailedPassword
		/// </summary>
		virtual public System.String WidgetRequestFailedPassword
		{
			get
			{
				if (base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestFailedPassword) == null)
					return System.String.Empty;
				return base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestFailedPassword);
			}
			
			set
			{
				// The column length is read from metadata on every set. If the property is missing
				// from the metadata, the value is stored untrimmed.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(WidgetLoginMetadata.PropertyNames.WidgetRequestFailedPassword);
				if (colmeta != null)
				{
					int cml = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > cml && cml > 0) 
						value = value.Substring(0, cml);
				} 
				
				if(base.SetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestFailedPassword, value))
					OnPropertyChanged(WidgetLoginMetadata.PropertyNames.WidgetRequestFailedPassword);
			}
		}		
		
		/// <summary>
		/// Maps to WidgetLogin.WidgetRequestStatus
		/// </summary>
		virtual public System.Int32 WidgetRequestStatus
		{
			get
			{
				return base.GetSystemInt32(WidgetLoginMetadata.ColumnNames.WidgetRequestStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(WidgetLoginMetadata.ColumnNames.WidgetRequestStatus, value))
					OnPropertyChanged(WidgetLoginMetadata.PropertyNames.WidgetRequestStatus);
			}
		}		
		
		/// <summary>
		/// Maps to WidgetLogin.WidgetRequestAuthKey
		/// </summary>
		virtual public System.String WidgetRequestAuthKeyOrDefaultValue(string defaultValue)
		{
			// Falls back to defaultValue only for a stored null, the same rule as
			// WidgetRequestFailedPasswordOrDefaultValue.
			if (base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestAuthKey) == null)
				return defaultValue;
			return this.WidgetRequestAuthKey;
		}

		virtual public bool WidgetRequestAuthKeyIsNull
		{
			get
			{
				return base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestAuthKey) == null;
			}
		}

        
		/// <summary>
		/// Maps to WidgetLogin.WidgetRequestAuthKey
		/// </summary>
		virtual public System.String WidgetRequestAuthKey
		{
			get
			{
				if (base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestAuthKey) == null)
					return System.String.Empty;
				return base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestAuthKey);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(WidgetLoginMetadata.PropertyNames.WidgetRequestAuthKey);
				if (colmeta != null)
				{
					int cml = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > cml && cml > 0) 
						value = value.Substring(0, cml);
				} 
				
				if(base.SetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRequestAuthKey, value))
					OnPropertyChanged(WidgetLoginMetadata.PropertyNames.WidgetRequestAuthKey);
			}
		}		
		
		/// <summary>
		/// Maps to WidgetLogin.WidgetRedirectPath
		/// </summary>
		virtual public System.String WidgetRedirectPathOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRedirectPath) == null)
				return defaultValue;
			return this.WidgetRedirectPath;
		}

		virtual public bool WidgetRedirectPathIsNull
		{
			get
			{
				return base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRedirectPath) == null;
			}
		}

        
		/// <summary>
		/// Maps to WidgetLogin.WidgetRedirectPath
		/// </summary>
		virtual public System.String WidgetRedirectPath
		{
			get
			{
				if (base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRedirectPath) == null)
					return System.String.Empty;
				return base.GetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRedirectPath);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(WidgetLoginMetadata.PropertyNames.WidgetRedirectPath);
				if (colmeta != null)
				{
					int cml = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > cml && cml > 0) 
						value = value.Substring(0, cml);
				} 
				
				if(base.SetSystemString(WidgetLoginMetadata.ColumnNames.WidgetRedirectPath, value))
					OnPropertyChanged(WidgetLoginMetadata.PropertyNames.WidgetRedirectPath);
			}
		}		


		#region String Properties

        [System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
			    // Created on first access. The backing field is NonSerialized, so it is null after
			    // deserialization and gets rebuilt here.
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
				public esStrings (esWidgetLogin entity)
			{
				this.entity = entity;
			}
			
		    public System.String IdWidgetLogin
			{
				get
				{
					// Numeric and date columns are turned into text with Convert.ToString, so the
					// date format follows the current culture.
					System.Int64? data = entity.IdWidgetLogin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored and the stored id is kept. Non-numeric text
					// makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0) 
						entity.IdWidgetLogin = System.Convert.ToInt64(value);
				}
			}

		    public System.String WidgetRequestDate
			{
				get
				{
					System.DateTime? data = entity.WidgetRequestDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed with Convert.ToDateTime, and the entity setter then raises anything
					// earlier than SqlDateTime.MinValue.
					if(value != null && value.Length > 0) 
						entity.WidgetRequestDate = System.Convert.ToDateTime(value);
				}
			}

		    public System.String WidgetRequestIpAddress
			{
				get
				{
					System.String data = entity.WidgetRequestIpAddress;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null. So "" set here reads back as "" through the
					// getters, while the row itself holds null.
					if(value == null || value.Length == 0) 
						entity.WidgetRequestIpAddress = null;
					else
						entity.WidgetRequestIpAddress = System.Convert.ToString(value);
				}
			}

		    public System.String WidgetRequestLoginName
			{
				get
				{
					System.String data = entity.WidgetRequestLoginName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.WidgetRequestLoginName = null;
					else
						entity.WidgetRequestLoginName = System.Convert.ToString(value);
				}
			}

		    public System.String WidgetRequestFailedPassword
			{
				get
				{
					System.String data = entity.WidgetRequestFailedPassword;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.WidgetRequestFailedPassword = null;
					else
						entity.WidgetRequestFailedPassword = System.Convert.ToString(value);
				}
			}

		    public System.String WidgetRequestStatus
			{
				get
				{
					System.Int32? data = entity.WidgetRequestStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text keeps the old status, and text that is not a number throws, as
					// for IdWidgetLogin.
					if(value != null && value.Length > 0) 
						entity.WidgetRequestStatus = System.Convert.ToInt32(value);
				}
			}

		    public System.String WidgetRequestAuthKey
			{
				get
				{
					System.String data = entity.WidgetRequestAuthKey;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.WidgetRequestAuthKey = null;
					else
						entity.WidgetRequestAuthKey = System.Convert.ToString(value);
				}
			}

		    public System.String WidgetRedirectPath
			{
				get
				{
					System.String data = entity.WidgetRedirectPath;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.WidgetRedirectPath = null;
					else
						entity.WidgetRedirectPath = System.Convert.ToString(value);
				}
			}

			/// <summary>
			/// Points back to the owning entity. Every property reads and writes through that
			/// entity's typed properties, so their truncation and date clamping also apply here.
			/// </summary>
			private esWidgetLogin entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion

        protected override IMetadata Meta
		{
			get
			{
				// Returns the shared WidgetLoginMetadata instance, which the setters, SetProperty
				// and GetColumnLength use to look up columns.
				return WidgetLoginMetadata.Meta();
			}
		}

		private WidgetLoginQuery query;
		
		public WidgetLoginQuery Query
		{
			get
			{
				// Built lazily with this entity's connection name, then wired to the entity by
				// InitQuery.
				if(this.query == null)
				{
					query = new WidgetLoginQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(WidgetLoginQuery query)
		{
		    DateTime queryStart = DateTime.UtcNow;

			// The passed query replaces any cached one, so the Query property returns it from now
			// on.
			this.query = query;
			this.InitQuery(this.query);

			bool result = this.Query.Load();

            DateTime queryStop = DateTime.UtcNow;
            // Logged with a row count of 1 whatever the result, including when no row matched.
            BusinessObjects.WidgetLogin.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);

            return result;
        }
		
		protected void InitQuery(WidgetLoginQuery query)
		{
			// The load callback sends loaded data to this entity's OnQueryLoaded. A query with no
			// connection borrows the entity's connection object, while one that already has a
			// connection keeps it.
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name, not column name. An unknown name returns 0, the same
			// value the setters treat as having no length limit.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if(colmeta != null)
				return (int)colmeta.CharacterMaxLength;
			else
				return 0;
		}
		
	}
}
