/*
 * Abstract entity for one SecurityValue row, with typed and string views of its six columns,
 * loading by primary key and setting of properties by name. The constructor and ForceDataBaseGroup
 * take the connection name from DataAccess.SessionData for the current group. LoadByPrimaryKey
 * picks dynamic SQL or the stored procedure. The dynamic path builds a SecurityValueQuery, copies
 * its connection name back onto the entity and runs it through Load, which wires, times and logs
 * the query. SetProperty sends strings and nulls through the esStrings view and typed values to
 * the typed properties.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.CodeDom.Compiler;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'SecurityValue' table
	/// </summary>

	[Serializable]
	abstract public class esSecurityValue : esEntity
	{
		override protected IMetadata Meta
		{
			get
			{
				return SecurityValueMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Group passed to GetSqlConnName; 0 until ForceDataBaseGroup sets it, and handed on to the
		/// query built by LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Cached related rows for the three foreign keys; each is set to null by the matching key
		/// setter when that key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal SecurityControl _UpToSecurityControlByIdSecurityControl;
		
		[CLSCompliant(false)]
		protected internal SecurityRole _UpToSecurityRoleByIdSecurityRole;
		
		[CLSCompliant(false)]
		protected internal UserClient _UpToUserClientByIdUserClient;
		
        /// <summary>
        /// Field initializers run first, so the group passed here is always 0; a forced group takes
        /// effect only through a later ForceDataBaseGroup call.
        /// </summary>
        public esSecurityValue()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"SecurityValue", "Constructor");;

        }

        /// <summary>
        /// Stores the group and recomputes the connection name from it; a query already held in the
        /// query field keeps its own connection.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SecurityValue", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Chooses the load path from the connection's configured access type; the overload below
        /// lets the caller choose instead.
        /// </summary>
        public virtual bool LoadByPrimaryKey(long idSecurityValue)
        {
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idSecurityValue);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idSecurityValue);
        }

        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idSecurityValue)
        {
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idSecurityValue);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idSecurityValue);
        }
		
		/// <summary>
		/// The group is forced on the query before ReadWriteDb is called. The entity then takes the
		/// query's final connection name, so both use the same database.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idSecurityValue)
		{
            SecurityValueQuery query = new SecurityValueQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdSecurityValue == idSecurityValue);
			return this.Load(query);
		}

		/// <summary>
		/// Runs the procedure named by spLoadByPrimaryKey with one parameter, IdSecurityValue.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idSecurityValue)
        {
            esParameters parms = new esParameters();
			parms.Add("IdSecurityValue",idSecurityValue);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		#region IEntitySetProperties Members

        /// <summary>
        /// Applies each key through SetProperty in the dictionary's enumeration order; an unknown
        /// name throws, and the names already applied stay set.
        /// </summary>
        override public void SetProperties(System.Collections.IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Lookup is by property name. Strings and null go through str, which parses them:
        /// SetProperty("IdSecurityControl", "42") stores 42. Null or "" clears the nullable keys
        /// but leaves IdSecurityValue, SecurityValue and SecurityValueEnabled unchanged. Other
        /// values must match the column's exact type; an Int32 given for an Int64 column skips the
        /// assignment yet still raises the change event.
        /// </summary>
        override public void SetProperty(string name, object value)
        {
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (col != null)
            {
                if (value == null || value is System.String)
                {
                    switch (name)
                    {
                        case "IdSecurityValue": this.str.IdSecurityValue = (string)value; break;
                        case "IdSecurityControl": this.str.IdSecurityControl = (string)value; break;
                        case "SecurityValue": this.str.SecurityValue = (string)value; break;
                        case "IdUserClient": this.str.IdUserClient = (string)value; break;
                        case "IdSecurityRole": this.str.IdSecurityRole = (string)value; break;
                        case "SecurityValueEnabled": this.str.SecurityValueEnabled = (string)value; break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (name)
                    {
                        case "IdSecurityValue":
							
								// When the typed setter changes the value it raises the event
								// itself, so this explicit call makes it fire a second time.
								if (value == null || value is System.Int64)
									this.IdSecurityValue = (System.Int64)value;
								this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.IdSecurityValue);
							
							break;
						
                        case "IdSecurityControl":
							
								if (value == null || value is System.Int64)
									this.IdSecurityControl = (System.Int64?)value;
								this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.IdSecurityControl);
							
							break;
						
                        case "SecurityValue":
							
								if (value == null || value is System.Int32)
									this.SecurityValue = (System.Int32)value;
								this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.SecurityValue);
							
							break;
						
                        case "IdUserClient":
							
								if (value == null || value is System.Int64)
									this.IdUserClient = (System.Int64?)value;
								this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.IdUserClient);
							
							break;
						
                        case "IdSecurityRole":
							
								if (value == null || value is System.Int64)
									this.IdSecurityRole = (System.Int64?)value;
								this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.IdSecurityRole);
							
							break;
						
                        case "SecurityValueEnabled":
							
								if (value == null || value is System.Boolean)
									this.SecurityValueEnabled = (System.Boolean)value;
								this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.SecurityValueEnabled);
							
							break;
						
                        default:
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

		#endregion

		#region IEntityEnhancedMethods Members

		/// <summary>
		/// Reads the raw column and passes it, with its name, through GlobalMetadata.GetColumnCheck
		/// before returning it.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion

		#region Parameters Members
		
		/// <summary>
		/// Reading .Value on the nullable result throws InvalidOperationException when the column
		/// holds null; the same holds for SecurityValue and SecurityValueEnabled.
		/// </summary>
		public virtual System.Int64 IdSecurityValue
		{
			get
			{
				return base.GetSystemInt64(SecurityValueMetadata.ColumnNames.IdSecurityValue).Value;
			}
			
			set
			{
				// The event fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(SecurityValueMetadata.ColumnNames.IdSecurityValue, value))
				{
					this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.IdSecurityValue);
				}
			}
		}			
		
		public virtual System.Int64? IdSecurityControl
		{
			get
			{
				return base.GetSystemInt64(SecurityValueMetadata.ColumnNames.IdSecurityControl);
			}
			
			set
			{
				// On a key change the cached SecurityControl is dropped and two events fire: one
				// for the related-object property name, one for the key.
				if(base.SetSystemInt64(SecurityValueMetadata.ColumnNames.IdSecurityControl, value))
				{
					this._UpToSecurityControlByIdSecurityControl = null;
					this.OnPropertyChanged("UpToSecurityControlByIdSecurityControl");		
					this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.IdSecurityControl);
				}
			}
		}			
		
		public virtual System.Int32 SecurityValue
		{
			get
			{
				return base.GetSystemInt32(SecurityValueMetadata.ColumnNames.SecurityValue).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(SecurityValueMetadata.ColumnNames.SecurityValue, value))
				{
					this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.SecurityValue);
				}
			}
		}			
		
		public virtual System.Int64? IdUserClient
		{
			get
			{
				return base.GetSystemInt64(SecurityValueMetadata.ColumnNames.IdUserClient);
			}
			
			set
			{
				if(base.SetSystemInt64(SecurityValueMetadata.ColumnNames.IdUserClient, value))
				{
					this._UpToUserClientByIdUserClient = null;
					this.OnPropertyChanged("UpToUserClientByIdUserClient");		
					this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.IdUserClient);
				}
			}
		}			
		
		public virtual System.Int64? IdSecurityRole
		{
			get
			{
				return base.GetSystemInt64(SecurityValueMetadata.ColumnNames.IdSecurityRole);
			}
			
			set
			{
				if(base.SetSystemInt64(SecurityValueMetadata.ColumnNames.IdSecurityRole, value))
				{
					this._UpToSecurityRoleByIdSecurityRole = null;
					this.OnPropertyChanged("UpToSecurityRoleByIdSecurityRole");		
					this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.IdSecurityRole);
				}
			}
		}			
		
		public virtual System.Boolean SecurityValueEnabled
		{
			get
			{
				return base.GetSystemBoolean(SecurityValueMetadata.ColumnNames.SecurityValueEnabled).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(SecurityValueMetadata.ColumnNames.SecurityValueEnabled, value))
				{
					this.OnPropertyChanged(SecurityValueMetadata.PropertyNames.SecurityValueEnabled);
				}
			}
		}			
		
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first access and reused. The backing field is NonSerialized, so after
		/// deserialization it is null and is rebuilt here.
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
		/// String view of the entity. Getters return "" for null and ToString otherwise. Setters
		/// parse with Int64.Parse, Int32.Parse or Boolean.Parse, which throw FormatException on
		/// text such as "abc".
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esSecurityValue entity)
			{
				this.entity = entity;
			}
			
			public System.String IdSecurityValue
			{
				get
				{
					System.Int64? data = entity.IdSecurityValue;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				// For the non-nullable properties, null or empty input is ignored; the nullable
				// key properties below set null instead.
				set
				{
					if(value != null && value.Length > 0)
						entity.IdSecurityValue = System.Int64.Parse(value);
				}
			}
				
			public System.String IdSecurityControl
			{
				get
				{
					System.Int64? data = entity.IdSecurityControl;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdSecurityControl = null;
					else
						entity.IdSecurityControl = System.Int64.Parse(value);
				}
			}
				
			public System.String SecurityValue
			{
				get
				{
					System.Int32? data = entity.SecurityValue;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.SecurityValue = System.Int32.Parse(value);
				}
			}
				
			public System.String IdUserClient
			{
				get
				{
					System.Int64? data = entity.IdUserClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdUserClient = null;
					else
						entity.IdUserClient = System.Int64.Parse(value);
				}
			}
				
			public System.String IdSecurityRole
			{
				get
				{
					System.Int64? data = entity.IdSecurityRole;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdSecurityRole = null;
					else
						entity.IdSecurityRole = System.Int64.Parse(value);
				}
			}
				
			public System.String SecurityValueEnabled
			{
				get
				{
					// Boolean.ToString gives "True" or "False"; Boolean.Parse in the setter
					// accepts either casing.
					System.Boolean? data = entity.SecurityValueEnabled;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.SecurityValueEnabled = System.Boolean.Parse(value);
				}
			}
			
		
			private esSecurityValue entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes the query's load results to OnQueryLoaded and, when the query has no connection
		/// yet, gives it the entity's connection.
		/// </summary>
		protected void InitQuery(SecurityValueQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
		
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// The passed query replaces any held one before wiring, so the Query property returns it
		/// afterwards. The performance log records 1 as the row count, whatever the load returned.
		/// </summary>
		public bool Load(SecurityValueQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool loaded = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			BusinessObjects.SecurityValue.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return loaded;
		}		
		
		/// <summary>
		/// Lazily creates a query carrying the entity's connection name, then wires it with
		/// InitQuery.
		/// </summary>
		public SecurityValueQuery Query
		{
			get
			{ 
				if (query == null)
				{
					query = new SecurityValueQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return query;
			}
		}
		#endregion
		
  		private SecurityValueQuery query;
		
		#region esTypedDataReader
		
		/// <summary>
		/// Looks the column up by property name; an unknown name yields 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
				return (int)column.CharacterMaxLength;
			else
				return 0;
		}		

		[NonSerialized]
		private esSecurityValue.esStrings esstrings;

		#endregion
	}
}
