/*
 * Implements the entity for one UserClientRole row: typed get/set access to its six columns,
 * loading by primary key, and choosing a named connection. A new entity connects with the SQL1
 * tier and group 0; ForceDataBaseGroup recomputes the connection name. A primary-key load runs
 * either as a dynamic query forced to read/write with the same group, or through the stored
 * procedure named in the metadata, depending on the access type. SetProperty routes strings and
 * nulls through the esStrings wrapper, which parses them, and routes other values to the typed
 * properties, which raise change notifications. Load binds a query to the entity, runs it and logs
 * the elapsed time.
 */
using System;
using System.Collections;
using System.ComponentModel;
using BusinessObjects;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'UserClientRole' table
	/// </summary>

	[Serializable]
	public abstract class esUserClientRole : esEntity
	{		
		/// <summary>
		/// Database group passed to GetSqlConnName; it starts at 0 and changes only through
		/// ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup = 0;		
	
		public esUserClientRole()
		{
			// Entities start on the SQL1 tier, not the read-only SQL1RO tier used by a new query
			// object in the other file.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientRole", "Constructor");
		}
	
		#region SecurityRoleById_FK - Composite Many To One
		
		[System.CLSCompliant(false)]
		protected internal SecurityRole _UpToSecurityRoleByIdSecurityRole;
		
		#endregion
		
		#region UserClientByIdUserClient_FK - Composite Many To One
		
		[System.CLSCompliant(false)]
		protected internal UserClient _UpToUserClientByIdUserClient;
		
		#endregion
		
		#region Properties


        /// <summary>
        /// 1=db1, 2=db2, 3=db3, 4=db4, 5=db5
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The new group is stored before the name is recomputed, and LoadByPrimaryKeyDynamic
            // later reads it from the field.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientRole", "ForceDataBaseGroup");
        }        

		public object GetColumn(string columnName)
		{
			// Returns the base column value after passing it, with its name, through
			// GlobalMetadata.GetColumnCheck.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);	
		}
		#endregion
		
		#region Save & Delete Methods
		public virtual bool LoadByPrimaryKey(Int64 idUserClientRole)
        {		
			// The access type on this entity's connection decides between dynamic SQL and the
			// metadata's stored procedure.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idUserClientRole);
			else
 				return this.LoadByPrimaryKeyStoredProcedure(idUserClientRole);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idUserClientRole)
        {		
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idUserClientRole);
			else
 				return this.LoadByPrimaryKeyStoredProcedure(idUserClientRole);
		}		
		
		private bool LoadByPrimaryKeyDynamic(Int64 idUserClientRole)
		{
			UserClientRoleQuery query = new UserClientRoleQuery();
            // The group is applied before ReadWriteDb so the read/write name is built for that
            // group; copying the name to the entity keeps later operations on the same database.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdUserClientRole == idUserClientRole);			
			// Returns Load's result, which reports whether a row was loaded.
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idUserClientRole)
		{
			esParameters esParams = new esParameters();
			// The parameter name must match the stored procedure's parameter; this path keeps the
			// entity's current connection name and does not recompute it.
			esParams.Add("IdUserClientRole",idUserClientRole);		
            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, esParams);
		}
		#endregion
		
		#region Properties


		public override void SetProperties(IDictionary values)
		{
			// Each key goes through SetProperty in turn, so an unknown name throws only after
			// earlier keys have been applied.
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Nulls and strings go through the esStrings wrapper, which parses them; for
				// example "3" for UserClientRoleStatus becomes Convert.ToInt32("3") = 3.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{				
						case "IdUserClientRole": this.str.IdUserClientRole = (string)value; break;							
						case "IdUserClient": this.str.IdUserClient = (string)value; break;							
						case "UserClientRoleStatus": this.str.UserClientRoleStatus = (string)value; break;							
						case "IdSecurityRole": this.str.IdSecurityRole = (string)value; break;							
						case "UserClientRoleCreatedDate": this.str.UserClientRoleCreatedDate = (string)value; break;							
						case "UserClientRoleCreatedIdUser": this.str.UserClientRoleCreatedIdUser = (string)value; break;							
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdUserClientRole":
							// A value of the wrong CLR type, such as an Int32 here, skips the
							// assignment, yet the change notification is still raised.
							if (value == null || value is System.Int64)
								this.IdUserClientRole = (System.Int64)value;
							OnPropertyChanged("IdUserClientRole");
							break;						
						case "IdUserClient":
							if (value == null || value is System.Int64)
								this.IdUserClient = (System.Int64?)value;
							OnPropertyChanged("IdUserClient");
							break;						
						case "UserClientRoleStatus":
							if (value == null || value is System.Int32)
								this.UserClientRoleStatus = (System.Int32)value;
							OnPropertyChanged("UserClientRoleStatus");
							break;						
						case "IdSecurityRole":
							if (value == null || value is System.Int64)
								this.IdSecurityRole = (System.Int64?)value;
							OnPropertyChanged("IdSecurityRole");
							break;						
						case "UserClientRoleCreatedDate":
							if (value == null || value is System.DateTime)
								this.UserClientRoleCreatedDate = (System.DateTime)value;
							OnPropertyChanged("UserClientRoleCreatedDate");
							break;						
						case "UserClientRoleCreatedIdUser":
							if (value == null || value is System.Int64)
								this.UserClientRoleCreatedIdUser = (System.Int64)value;
							OnPropertyChanged("UserClientRoleCreatedIdUser");
							break;						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names missing from the metadata but present as a column are stored untyped;
				// anything else throws.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		public virtual Int64 IdUserClientRole
		{
			get
			{
				// Value throws InvalidOperationException if the column holds no value, such as
				// before a load.
				return base.GetSystemInt64(UserClientRoleMetadata.ColumnNames.IdUserClientRole).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(UserClientRoleMetadata.ColumnNames.IdUserClientRole, value))
					this.OnPropertyChanged("IdUserClientRole");
			}
		}		
		
		public virtual Int64? IdUserClient
		{
			get
			{
				return base.GetSystemInt64(UserClientRoleMetadata.ColumnNames.IdUserClient);
			}
			
			set
			{
				if(base.SetSystemInt64(UserClientRoleMetadata.ColumnNames.IdUserClient, value))
				{
					// Changing the foreign key drops the cached UserClient so it is fetched again
					// for the new id, and notifies listeners of both the relation and the id.
					this._UpToUserClientByIdUserClient = null;
					this.OnPropertyChanged("UpToUserClientByIdUserClient");
					this.OnPropertyChanged("IdUserClient");
				}
			}
		}		
		
		public virtual int UserClientRoleStatus
		{
			get
			{
				return base.GetSystemInt32(UserClientRoleMetadata.ColumnNames.UserClientRoleStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(UserClientRoleMetadata.ColumnNames.UserClientRoleStatus, value))
					this.OnPropertyChanged("UserClientRoleStatus");
			}
		}		
		
		public virtual Int64? IdSecurityRole
		{
			get
			{
				return base.GetSystemInt64(UserClientRoleMetadata.ColumnNames.IdSecurityRole);
			}
			
			set
			{
				if(base.SetSystemInt64(UserClientRoleMetadata.ColumnNames.IdSecurityRole, value))
				{
					this._UpToSecurityRoleByIdSecurityRole = null;
					this.OnPropertyChanged("UpToSecurityRoleByIdSecurityRole");
					this.OnPropertyChanged("IdSecurityRole");
				}
			}
		}		
		
		public virtual System.DateTime UserClientRoleCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(UserClientRoleMetadata.ColumnNames.UserClientRoleCreatedDate).Value;
				
				// Report the SqlDateTime min value as the DateTime min value
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					// Maps the SqlDateTime minimum (1 January 1753) back to DateTime.MinValue, so
					// a DateTime.MinValue that was clamped on set reads back unchanged.
					data = DateTime.MinValue;
				}
				
				return data;
			}
			
			set
			{
				// If the datetime is less then the min value, then set it to the absolute min,
				// otherwise user will be prompted to save every time the object is loaded
				if (DateTime.Compare(value, System.Data.SqlTypes.SqlDateTime.MinValue.Value) < 0)
				{
					// Values earlier than 1753 are raised to the SqlDateTime minimum, the smallest
					// date a SQL Server datetime column holds.
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(UserClientRoleMetadata.ColumnNames.UserClientRoleCreatedDate, value))
					this.OnPropertyChanged("UserClientRoleCreatedDate");
			}
		}		
		
		public virtual Int64 UserClientRoleCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(UserClientRoleMetadata.ColumnNames.UserClientRoleCreatedIdUser).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(UserClientRoleMetadata.ColumnNames.UserClientRoleCreatedIdUser, value))
					this.OnPropertyChanged("UserClientRoleCreatedIdUser");
			}
		}		
		#endregion

		#region String Properies

        [BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					// Created on first access; because esstrings is not serialized, it is null
					// again after deserialization and gets rebuilt here.
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esUserClientRole entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdUserClientRole
			{
				get
				{
					System.Int64? data = entity.IdUserClientRole;
					return data == null ? string.Empty : data.ToString();
	        	}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.IdUserClientRole = Convert.ToInt64(value);
				}
			}
				
			public System.String IdUserClient
			{
				get
				{
					System.Int64? data = entity.IdUserClient;
					return data == null ? string.Empty : data.ToString();
	        	}
				
				set
				{
					// For nullable columns, a null or empty string clears the value to null
					// instead of being ignored.
					if (value == null || value.Length == 0)
						entity.IdUserClient = null;
					else
						entity.IdUserClient = Convert.ToInt64(value);
				}
			}
				
			public System.String UserClientRoleStatus
			{
				get
				{
					System.Int32? data = entity.UserClientRoleStatus;
					return data == null ? string.Empty : data.ToString();
	        	}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.UserClientRoleStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String IdSecurityRole
			{
				get
				{
					System.Int64? data = entity.IdSecurityRole;
					return data == null ? string.Empty : data.ToString();
	        	}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IdSecurityRole = null;
					else
						entity.IdSecurityRole = Convert.ToInt64(value);
				}
			}
				
			public System.String UserClientRoleCreatedDate
			{
				get
				{
					System.DateTime? data = entity.UserClientRoleCreatedDate;
					return data == null ? string.Empty : data.ToString();
	        	}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.UserClientRoleCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String UserClientRoleCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.UserClientRoleCreatedIdUser;
					return data == null ? string.Empty : data.ToString();
	        	}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.UserClientRoleCreatedIdUser = Convert.ToInt64(value);
				}
			}
			

			private esUserClientRole entity;
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(UserClientRoleQuery query)
		{
			// Rows returned by the query are delivered through OnQueryLoaded, which fills this
			// entity.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A connection is attached only if the query has none, so a connection chosen earlier,
			// for example by ForceDataBaseGroup, is kept.
			if(!query.es2.HasConnection)
 			    query.es2.Connection = ((IEntity)this).Connection;			
		}

		public UserClientRoleQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new UserClientRoleQuery();
					// A lazily created query copies the entity's connection name before InitQuery
					// runs.
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(UserClientRoleQuery query)
		{
		    DateTime dtPreCall = DateTime.UtcNow;
			
			this.query = query;
			// Replacing the cached query and initialising it means Query below returns this same
			// query object.
			this.InitQuery(this.query);
			
			bool retVal = this.Query.Load();

            DateTime dtPostCall = DateTime.UtcNow;

            // Lets log how long this call took... 
            UserClientRole.LogDatabasePerformance(dtPreCall, dtPostCall,
                                                QueryTypes.Load, 1, this.Query.es.LastQuery);
            return retVal;
		}
		
		
		#endregion
		
		#region GetColumnLength Utility
		
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
			{
				// Looks the column up by property name; names not found give 0.
				return (int)col.CharacterMaxLength;
			}
			
			return 0;
		}
		#endregion

		#region Protected Properties
		override protected IMetadata Meta
		{
			// Returns the shared static UserClientRoleMetadata instance used by all UserClientRole
			// entities.
			get { return UserClientRoleMetadata.Meta(); }
		}	
		#endregion		
		
		/// <summary>
		/// Cached query returned by Query and replaced by each Load call.
		/// </summary>
		private UserClientRoleQuery query;
		[NonSerialized]
		private esStrings esstrings;
	}
	
}
