/*
 * Maps one row of the CustomerInstalledPackageLogin table onto an EntitySpaces entity with typed
 * properties, a string view and primary-key loading. The connection name comes from
 * SessionData.GetSqlConnName with the SQL1 name and a database group, first at construction and
 * again whenever ForceDataBaseGroup is called. LoadByPrimaryKey picks dynamic SQL or the stored
 * procedure. The dynamic path builds a CustomerInstalledPackageLoginQuery, copies its connection
 * name onto the entity and runs it through Load, which times the call and logs it. SetProperty and
 * the nested esStrings class let callers set columns from names and text, converting to the typed
 * properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerInstalledPackageLogin : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it,
		/// and LoadByPrimaryKeyDynamic hands it on to the query it builds.
		/// </summary>
		internal Int32 forceDatabaseGroup = 0;

		/// <summary>
		/// Query built lazily by the Query property; Load replaces it with the caller's query.
		/// </summary>
		private CustomerInstalledPackageLoginQuery query;

		#region Constructor

		public esCustomerInstalledPackageLogin()
		{
			// Field initializers run before this body, so forceDatabaseGroup is always 0 here; a
			// group is only applied by a later ForceDataBaseGroup call.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerInstalledPackageLogin", "Constructor");

		}
        
		
		#endregion

		/// <summary>
		/// Stores the group and rebuilds the connection name at once, so it must be called before a
		/// load for that load to use the group.
		/// </summary>
		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerInstalledPackageLogin", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The base column value is passed through GlobalMetadata.GetColumnCheck with the
			// column name, and callers get that result rather than the raw value.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		virtual public bool LoadByPrimaryKey(System.Int64 idCustomerInstalledPackageLogin)
		{
			// Picks the load path from the entity's own connection setting; the overload below
			// takes the access type from the caller instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerInstalledPackageLogin);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerInstalledPackageLogin);	
		}
		
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idCustomerInstalledPackageLogin)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerInstalledPackageLogin);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerInstalledPackageLogin);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idCustomerInstalledPackageLogin)
		{
			CustomerInstalledPackageLoginQuery query = new CustomerInstalledPackageLoginQuery();
			// The forced group is set before ReadWriteDb so the read-write connection name is
			// built with that group. The name is then copied to the entity so it keeps the
			// connection the row was read from.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
			// Filters on the key column; Load's result is returned unchanged.
			query.Where(query.IdCustomerInstalledPackageLogin == idCustomerInstalledPackageLogin);
			
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idCustomerInstalledPackageLogin)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter;
			// es.spLoadByPrimaryKey supplies the procedure name.
			parms.Add("IdCustomerInstalledPackageLogin",idCustomerInstalledPackageLogin);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties

	
		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string, so a non-string key throws InvalidCastException. Keys
			// are applied one at a time, so a bad name throws after earlier keys have already been
			// set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names are matched against the metadata's property names first. A name that only
			// matches a column goes to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and text go through the esStrings setters, which parse the text. For
				// example, "42" for IdClient becomes 42. Null or "" clears IdClient but leaves the
				// non-nullable IdCustomerInstalledPackageLogin and CustomerLoginUsernameStatus
				// unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdCustomerInstalledPackageLogin":
							this.str.IdCustomerInstalledPackageLogin = (string)value; break;
						case "IdClient":
							this.str.IdClient = (string)value; break;
						case "CustomerLoginUsername":
							this.str.CustomerLoginUsername = (string)value; break;
						case "CustomerLoginUsernameStatus":
							this.str.CustomerLoginUsernameStatus = (string)value; break;
						case "CustomerLoginEquipmentControlEnabledInWeek":
							this.str.CustomerLoginEquipmentControlEnabledInWeek = (string)value; break;
						case "CustomerLoginVehicleMonitorControlEnabledInWeek":
							this.str.CustomerLoginVehicleMonitorControlEnabledInWeek = (string)value; break;
						case "CustomerLoginRouteOptimizeEnabledInWeek":
							this.str.CustomerLoginRouteOptimizeEnabledInWeek = (string)value; break;
					}
				}
				else
				{
					// Typed values are assigned only when their runtime type matches the column
					// exactly, so an Int32 given for IdClient is dropped, yet OnPropertyChanged is
					// still raised. CustomerLoginUsername has no case here, so a non-string value
					// for it is ignored.
					switch (name)
					{
						case "IdCustomerInstalledPackageLogin":
							if (value == null || value is System.Int64)
								this.IdCustomerInstalledPackageLogin = (System.Int64)value;
							OnPropertyChanged("IdCustomerInstalledPackageLogin");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdClient");
							break;
						case "CustomerLoginUsernameStatus":
							if (value == null || value is System.Int32)
								this.CustomerLoginUsernameStatus = (System.Int32)value;
							OnPropertyChanged("CustomerLoginUsernameStatus");
							break;
						case "CustomerLoginEquipmentControlEnabledInWeek":
							if (value == null || value is System.Boolean)
								this.CustomerLoginEquipmentControlEnabledInWeek = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("CustomerLoginEquipmentControlEnabledInWeek");
							break;
						case "CustomerLoginVehicleMonitorControlEnabledInWeek":
							if (value == null || value is System.Boolean)
								this.CustomerLoginVehicleMonitorControlEnabledInWeek = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("CustomerLoginVehicleMonitorControlEnabledInWeek");
							break;
						case "CustomerLoginRouteOptimizeEnabledInWeek":
							if (value == null || value is System.Boolean)
								this.CustomerLoginRouteOptimizeEnabledInWeek = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("CustomerLoginRouteOptimizeEnabledInWeek");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Reached only when the name has no property metadata but the entity still holds a
				// column of that name.
				SetColumn(name, value);
			}
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}	
		
		/// <summary>
		/// Maps to CustomerInstalledPackageLogin.IdCustomerInstalledPackageLogin
		/// </summary>
		virtual public System.Int64 IdCustomerInstalledPackageLogin
		{
			get
			{
				// .Value on the nullable result throws InvalidOperationException when the column
				// is null.
				return base.GetSystemInt64(CustomerInstalledPackageLoginMetadata.ColumnNames.IdCustomerInstalledPackageLogin).Value;
			}
			
			set
			{
				// The change event fires only when SetSystemInt64 returns true; every setter below
				// follows the same pattern.
				if(base.SetSystemInt64(CustomerInstalledPackageLoginMetadata.ColumnNames.IdCustomerInstalledPackageLogin, value))
				{
					OnPropertyChanged("IdCustomerInstalledPackageLogin");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CustomerInstalledPackageLogin.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(CustomerInstalledPackageLoginMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerInstalledPackageLoginMetadata.ColumnNames.IdClient, value))
				{
					OnPropertyChanged("IdClient");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CustomerInstalledPackageLogin.CustomerLoginUsername
		/// </summary>
		virtual public System.String CustomerLoginUsername
		{
			get
			{
				// A null column reads as String.Empty, so callers cannot tell null from an empty
				// name through this property.
				if (base.GetSystemString(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsername) == null)
				{
					return String.Empty;
				}

				return base.GetSystemString(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsername);
			}
			
			set
			{
				// Truncates to the column's metadata length before storing: with a length of 20, a
				// 25-character name keeps its first 20 characters. A length of 0, or no metadata,
				// leaves the value as given.
				esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName("CustomerLoginUsername");

				if (columnMeta != null)
				{
					int maxLength = (int)columnMeta.CharacterMaxLength;

					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}

				if(base.SetSystemString(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsername, value))
				{
					OnPropertyChanged("CustomerLoginUsername");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CustomerInstalledPackageLogin.CustomerLoginUsernameStatus
		/// </summary>
		virtual public System.Int32 CustomerLoginUsernameStatus
		{
			get
			{
				// As with the key, a null status makes .Value throw InvalidOperationException.
				return base.GetSystemInt32(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsernameStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsernameStatus, value))
				{
					OnPropertyChanged("CustomerLoginUsernameStatus");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CustomerInstalledPackageLogin.CustomerLoginEquipmentControlEnabledInWeek
		/// </summary>
		virtual public System.Nullable<System.Boolean> CustomerLoginEquipmentControlEnabledInWeek
		{
			get
			{
				// The three flags stay nullable, so null is stored and read back as null.
				return base.GetSystemBoolean(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginEquipmentControlEnabledInWeek);
			}
			
			set
			{
				if(base.SetSystemBoolean(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginEquipmentControlEnabledInWeek, value))
				{
					OnPropertyChanged("CustomerLoginEquipmentControlEnabledInWeek");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CustomerInstalledPackageLogin.CustomerLoginVehicleMonitorControlEnabledInWeek
		/// </summary>
		virtual public System.Nullable<System.Boolean> CustomerLoginVehicleMonitorControlEnabledInWeek
		{
			get
			{
				return base.GetSystemBoolean(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginVehicleMonitorControlEnabledInWeek);
			}
			
			set
			{
				if(base.SetSystemBoolean(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginVehicleMonitorControlEnabledInWeek, value))
				{
					OnPropertyChanged("CustomerLoginVehicleMonitorControlEnabledInWeek");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CustomerInstalledPackageLogin.CustomerLoginRouteOptimizeEnabledInWeek
		/// </summary>
		virtual public System.Nullable<System.Boolean> CustomerLoginRouteOptimizeEnabledInWeek
		{
			get
			{
				return base.GetSystemBoolean(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginRouteOptimizeEnabledInWeek);
			}
			
			set
			{
				if(base.SetSystemBoolean(CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginRouteOptimizeEnabledInWeek, value))
				{
					OnPropertyChanged("CustomerLoginRouteOptimizeEnabledInWeek");
				}
			}
		}		
		#endregion
		
		#region String Properties
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The backing field is not serialized, so after
				// deserialization a new wrapper is built here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}		
		
		/// <summary>
		/// Text view of the entity: each getter formats the typed property, and each setter parses
		/// text and writes through the typed property, so truncation and change events still apply.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esCustomerInstalledPackageLogin entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdCustomerInstalledPackageLogin
			{
				get
				{
					System.Int64? data = entity.IdCustomerInstalledPackageLogin;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
                    // Null or empty text is ignored because the key cannot be null. Other text
                    // must parse as Int64, or Convert.ToInt64 throws FormatException.
                    if (value != null && value.Length > 0) {
                        entity.IdCustomerInstalledPackageLogin = Convert.ToInt64(value);
					}
				}
			}
					
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Null or empty text clears the nullable column; for example, "" sets IdClient
					// to null, and this getter then returns "".
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
					{
						entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
					
			public System.String CustomerLoginUsername
			{
				get
				{
					System.String data = entity.CustomerLoginUsername;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null; reading it back through the entity property
					// gives String.Empty again.
					if (value == null || value.Length == 0)
						entity.CustomerLoginUsername = null;
					else
					{
						entity.CustomerLoginUsername = Convert.ToString(value);
					}
				}
			}
					
			public System.String CustomerLoginUsernameStatus
			{
				get
				{
					System.Int32? data = entity.CustomerLoginUsernameStatus;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
                    // As with the key, empty text leaves the status unchanged, and non-numeric
                    // text throws FormatException.
                    if (value != null && value.Length > 0) {
                        entity.CustomerLoginUsernameStatus = Convert.ToInt32(value);
					}
				}
			}
					
			public System.String CustomerLoginEquipmentControlEnabledInWeek
			{
				get
				{
					System.Boolean? data = entity.CustomerLoginEquipmentControlEnabledInWeek;
					// Boolean.ToString yields "True" or "False", which Convert.ToBoolean parses
					// back without regard to case.
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CustomerLoginEquipmentControlEnabledInWeek = null;
					else
					{
						// Text other than true or false, in any case, makes Convert.ToBoolean
						// throw FormatException.
						entity.CustomerLoginEquipmentControlEnabledInWeek = Convert.ToBoolean(value);
					}
				}
			}
					
			public System.String CustomerLoginVehicleMonitorControlEnabledInWeek
			{
				get
				{
					System.Boolean? data = entity.CustomerLoginVehicleMonitorControlEnabledInWeek;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CustomerLoginVehicleMonitorControlEnabledInWeek = null;
					else
					{
						entity.CustomerLoginVehicleMonitorControlEnabledInWeek = Convert.ToBoolean(value);
					}
				}
			}
					
			public System.String CustomerLoginRouteOptimizeEnabledInWeek
			{
				get
				{
					System.Boolean? data = entity.CustomerLoginRouteOptimizeEnabledInWeek;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CustomerLoginRouteOptimizeEnabledInWeek = null;
					else
					{
						entity.CustomerLoginRouteOptimizeEnabledInWeek = Convert.ToBoolean(value);
					}
				}
			}
			

			private esCustomerInstalledPackageLogin entity;
		}
		
		#endregion

		#region IMetadata MetaData
		
		protected override IMetadata Meta
		{
			get
			{
				// Entity, collection and query all take their column metadata from
				// CustomerInstalledPackageLoginMetadata.Meta().
				return CustomerInstalledPackageLoginMetadata.Meta();
			}	
		}		
		#endregion
		
		#region Query Logic

		public CustomerInstalledPackageLoginQuery Query
		{
			get
			{			
				// Built on first use. The entity's connection name is copied onto it before
				// InitQuery hooks it to this entity.
				if(this.query == null)
				{
					this.query = new CustomerInstalledPackageLoginQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(query);
				}
				
				return this.query;
			}
		}
        		
		public bool Load(CustomerInstalledPackageLoginQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;
			
			// The caller's query replaces any stored one, so the Query property then returns it
			// and its LastQuery is the one logged.
			this.query = query;
			this.InitQuery(this.query);

			// this.Query returns the query just stored, not a new one.
			bool success = this.Query.Load();
			
			DateTime timeEnd = DateTime.UtcNow;
            // Logs a count of 1 whatever the outcome, with the elapsed UTC time and the last SQL
            // run.
            CustomerInstalledPackageLogin.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}
		
		protected void InitQuery(CustomerInstalledPackageLoginQuery query)
		{
			// OnQueryLoaded receives the query's load results. The entity's connection is assigned
			// only when the query reports none of its own.
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}		
		
		#endregion
		
	
		#region Utility Functions
	
		public int GetColumnLength(string columnName)
		{
			// Returns 0 when the property name has no metadata or the column reports no character
			// length.
			esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);
			
			int characterMaxLength = 0;
			
			if (meta != null)
			{
				characterMaxLength = (int)meta.CharacterMaxLength;
			}
			
			return characterMaxLength;
		}
		#endregion
		
		#region Protected Members

		/// <summary>
		/// Not serialized; the str property rebuilds it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		
		#endregion
	}
}
