using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'CustomerClientMap' table
	/// </summary>

	[Serializable]
	public abstract class esCustomerClientMap : esEntity
	{
		public esCustomerClientMap()
		{
		
			// The connection name is picked at construction with forceDatabaseGroup still 0, so
			// the default database group is used until ForceDataBaseGroup is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "Constructor");
		}

		/// <summary>
		/// Used internally by the entity and should not be called by your code.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Stores the group and re-resolves the connection name at once, so it must be called
		/// before any load for that load to reach the chosen group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "ForceDataBaseGroup");
		}
		
		// Access to properties via strings, necessary for Interop support
		#region Access to Properties By String (Interop Support)
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Load an entity by primary key. Method will automatically determine which 
		/// Load method approach to use. If you wish to programmatically use the dynamic query or
		/// stored procedure approach please use the more explicit provided methods.
		/// </remarks>
		/// <returns>Returns true on success, false on failure or no row found.</returns>
		public virtual bool LoadByPrimaryKey(long idCustomerClientMap)
		{
	if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerClientMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerClientMap);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key. Method will use the dynamic query or
		/// stored procedure approach as specfied in the sqlAccessType paramater.
		/// </remarks>
		/// <returns>Returns true on success, false on failure or no row found.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idCustomerClientMap)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerClientMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerClientMap);
		}

		/// <summary>
		/// Loads an entity by primary key using dynamic SQL. To be used only if the Connection.SqlAccessType is set to DynamicSQL
		/// </summary>
		/// <returns>Returns true on success, false on failure or no row found.</returns>
		private bool LoadByPrimaryKeyDynamic(long idCustomerClientMap)
		{
			// A fresh query is built here so the forced database group carries into the query
			// rather than the default one from the constructor.
			CustomerClientMapQuery query = new CustomerClientMapQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// The primary key load is sent to the read-write database, and the entity then copies
			// the query's connection name so later saves go to the same connection.
			query.ReadWriteDb();
			
			this.es.Connection.Name = query.es2.Connection.Name;
		
			query.Where(query.IdCustomerClientMap == idCustomerClientMap);
			return Load(query);
		}
		
		/// <summary>
		/// Loads an entity by primary key using a stored procedure. To be used only if the Connection.SqlAccessType is set to StoreProcedure
		/// </summary>
		/// <returns>Returns true on success, false on failure or no row found.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idCustomerClientMap)
		{
			esParameters parms = new esParameters();
			parms.Add("IdCustomerClientMap", idCustomerClientMap);
			// The stored procedure path passes only the key; the forced group applies only through
			// the connection name already set on this entity.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);		
		}
		#endregion

		#region SetProperties, SetProperty (Internal Use)
		/// <summary>
		/// Useful during serialization operations. Takes a IDictionary collection of strings (column names) and objects (values).
		/// and applies them using the column name as a key but without setting the dirty bit.
		/// This method is used internally, and is not considered type safe. If you call 
		/// this method or the associated SetProperty method do so with caution.
		/// </summary>
		/// <param name="values">IDictionary collection of strings (column names) and objects (values)</param>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the column value in the columns collection. This method is used internally, and is not considered type safe. If you call 
		/// this method or the associated SetProperties method do so only with caution.
		/// </summary>
		public override void SetProperty(string name, object value)
		{	
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null) 
			{
				// Null and string values go through the string properties, which parse text into
				// the typed columns; an empty string leaves IdCustomerClientMap and Status
				// unchanged but sets the nullable columns to null.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{ 
						case "IdCustomerClientMap": 
							this.str.IdCustomerClientMap = (string)value;
							break; 
						case "CustomerIdClient": 
							this.str.CustomerIdClient = (string)value;
							break; 
						case "IdClient": 
							this.str.IdClient = (string)value;
							break; 
						case "Status": 
							this.str.Status = (string)value;
							break; 
						case "CustomerClientCreatedDate": 
							this.str.CustomerClientCreatedDate = (string)value;
							break; 
						case "CustomerClientCreatedIdUser": 
							this.str.CustomerClientCreatedIdUser = (string)value;
							break; 
						case "ClientLinkDortanixIdClient": 
							this.str.ClientLinkDortanixIdClient = (string)value;
							break; 
					}
				}
				else
				{
					// Typed values are assigned only when they are null or match the column's type
					// exactly, so an Int32 given for an Int64 column is skipped without error,
					// though OnPropertyChanged is still raised.
					switch (name)
					{
						case "IdCustomerClientMap":
					
							if (value == null || value is System.Int64)
								this.IdCustomerClientMap = (System.Int64)value;
							OnPropertyChanged("IdCustomerClientMap");
							break;
						case "CustomerIdClient":
					
							if (value == null || value is System.Int64)
								this.CustomerIdClient = (System.Int64?)value;
							OnPropertyChanged("CustomerIdClient");
							break;
						case "IdClient":
					
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "Status":
					
							if (value == null || value is System.Int32)
								this.Status = (System.Int32)value;
							OnPropertyChanged("Status");
							break;
						case "CustomerClientCreatedDate":
					
							if (value == null || value is System.DateTime)
								this.CustomerClientCreatedDate = (System.DateTime?)value;
							OnPropertyChanged("CustomerClientCreatedDate");
							break;
						case "CustomerClientCreatedIdUser":
					
							if (value == null || value is System.Int64)
								this.CustomerClientCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("CustomerClientCreatedIdUser");
							break;
						case "ClientLinkDortanixIdClient":
					
							if (value == null || value is System.Int64)
								this.ClientLinkDortanixIdClient = (System.Int64?)value;
							OnPropertyChanged("ClientLinkDortanixIdClient");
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
				// Any other name is an error, so callers must pass property names, not arbitrary
				// keys.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}		
		}
		#endregion		
		
		#region Properties

		/// <summary>
		/// Maps to CustomerClientMap.IdCustomerClientMap
		/// </summary>

		public virtual  long IdCustomerClientMap
		{
			get				
			{
				// .Value throws when the column is null, such as on a new entity before the key is
				// assigned.
				return base.GetSystemInt64(CustomerClientMapMetadata.ColumnNames.IdCustomerClientMap).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerClientMapMetadata.ColumnNames.IdCustomerClientMap, value))
					this.OnPropertyChanged("IdCustomerClientMap");
			}
		}		

		/// <summary>
		/// Maps to CustomerClientMap.CustomerIdClient
		/// </summary>

		public virtual  long? CustomerIdClient
		{
			get				
			{
				return base.GetSystemInt64(CustomerClientMapMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				// The cached related Client is dropped only when the stored value actually
				// changes, so the lazy property reloads against the new key.
				if(base.SetSystemInt64(CustomerClientMapMetadata.ColumnNames.CustomerIdClient, value))
				{
					this._UpToClientByCustomerIdClient = null;
					this.OnPropertyChanged("UpToClientByCustomerIdClient");
					this.OnPropertyChanged("CustomerIdClient");
				}
			}
		}		

		/// <summary>
		/// Maps to CustomerClientMap.IdClient
		/// </summary>

		public virtual  long? IdClient
		{
			get				
			{
				return base.GetSystemInt64(CustomerClientMapMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerClientMapMetadata.ColumnNames.IdClient, value))
				{
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}		

		/// <summary>
		/// Maps to CustomerClientMap.Status
		/// </summary>

		public virtual  int Status
		{
			get				
			{
				return base.GetSystemInt32(CustomerClientMapMetadata.ColumnNames.Status).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerClientMapMetadata.ColumnNames.Status, value))
					this.OnPropertyChanged("Status");
			}
		}		

		/// <summary>
		/// Maps to CustomerClientMap.CustomerClientCreatedDate
		/// </summary>

		public virtual  DateTime? CustomerClientCreatedDate
		{
			get	
			{
				System.DateTime? data = base.GetSystemDateTime(CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedDate);
				// A stored SQL minimum date is returned as DateTime.MinValue, the reverse of the
				// clamping done in the setter.
				if (data != null)
					if (data.Value == SqlDateTime.MinValue.Value)
						data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Dates earlier than the SQL minimum, for example DateTime.MinValue, are raised to
				// SqlDateTime.MinValue because SQL datetime cannot store them.
				if(value != null)
					if(value < (DateTime)SqlDateTime.MinValue)
						value = (DateTime)SqlDateTime.MinValue;
				
				if(base.SetSystemDateTime(CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedDate, value))
					this.OnPropertyChanged("CustomerClientCreatedDate");
			}
		}		

		/// <summary>
		/// Maps to CustomerClientMap.CustomerClientCreatedIdUser
		/// </summary>

		public virtual  long? CustomerClientCreatedIdUser
		{
			get				
			{
				return base.GetSystemInt64(CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedIdUser, value))
					this.OnPropertyChanged("CustomerClientCreatedIdUser");
			}
		}		

		/// <summary>
		/// Maps to CustomerClientMap.ClientLinkDortanixIdClient
		/// </summary>

		public virtual  long? ClientLinkDortanixIdClient
		{
			get				
			{
				return base.GetSystemInt64(CustomerClientMapMetadata.ColumnNames.ClientLinkDortanixIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerClientMapMetadata.ColumnNames.ClientLinkDortanixIdClient, value))
					this.OnPropertyChanged("ClientLinkDortanixIdClient");
			}
		}		

		#endregion

		#region String Properties (for Interop Support)
		[System.ComponentModel.BrowsableAttribute( false )]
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
			public esStrings(esCustomerClientMap entity)
			{
				this.entity = entity;
			}
			
			public System.String IdCustomerClientMap
			{
				get
				{
					System.Int64? data = entity.IdCustomerClientMap;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					// An empty string is ignored rather than cleared, because this column is not
					// nullable.
					if(value != null && value.Length > 0)
						entity.IdCustomerClientMap = Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerIdClient = null;
					else
					{
						entity.CustomerIdClient = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
					{
						entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String Status
			{
				get
				{
					System.Int32? data = entity.Status;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.Status = Convert.ToInt32(value);
				}
			}
			
			public System.String CustomerClientCreatedDate
			{
				get
				{
					System.DateTime? data = entity.CustomerClientCreatedDate;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerClientCreatedDate = null;
					else
					{
						// Convert.ToDateTime parses with the current culture, so the same text can
						// give different dates on machines with different settings.
						entity.CustomerClientCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String CustomerClientCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.CustomerClientCreatedIdUser;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerClientCreatedIdUser = null;
					else
					{
						entity.CustomerClientCreatedIdUser = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ClientLinkDortanixIdClient
			{
				get
				{
					System.Int64? data = entity.ClientLinkDortanixIdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ClientLinkDortanixIdClient = null;
					else
					{
						entity.ClientLinkDortanixIdClient = Convert.ToInt64(value);
					}
				}
			}
			

			private esCustomerClientMap entity;
		}
		#endregion
	
		#region Source Foreign Key Lazy Loaded Properties
		[CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;
		
		[CLSCompliant(false)]
		internal protected Client _UpToClientByCustomerIdClient;
		#endregion
		

		/// <summary>
		/// Used internally by the entity object for maintaining state. Should not be modified or used for any other purpose.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return CustomerClientMapMetadata.Meta(); }
		}

		/// <summary>
		/// The string wrapper is not serialized; the str getter rebuilds it on first use after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Used internally by the entity object for maintaining state. Should not be modified or used for any other purpose.
		/// </summary>
		private CustomerClientMapQuery query;
		public CustomerClientMapQuery Query 
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CustomerClientMapQuery();
					// The lazily created query takes the entity's current connection name, so it
					// follows any forced database group set earlier.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			
				return this.query; 
			}
		}

		public bool Load(CustomerClientMapQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;
			
			// The given query replaces the cached one, so Query and LastQuery refer to this load
			// afterwards.
			this.query = query;
			this.InitQuery(query);
			bool success = this.Query.Load();
			
			DateTime timeEnd = System.DateTime.UtcNow;
			// Timing is logged with a row count of 1 whether or not a row was found.
			CustomerClientMap.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return success;
		}
		
		protected void InitQuery(CustomerClientMapQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
	
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for unknown names; the cast truncates CharacterMaxLength if it exceeds int
			// range.
			if (colMetadata != null)
				return (int)colMetadata.CharacterMaxLength;
			
			return 0;
		}
	}
}
