/*
 * Defines the base entity for one CustomerServiceTicketWorked row: five typed column properties,
 * string views of them, and loading by primary key. Its connection name comes from
 * DataAccess.SessionData, keyed by SQL1 and a database group that ForceDataBaseGroup can change
 * after construction. LoadByPrimaryKey either builds a CustomerServiceTicketWorkedQuery or calls a
 * stored procedure. The query path goes through Load, which attaches the query with InitQuery,
 * runs it and logs the elapsed time. SetProperty sends untyped values to the esStrings wrapper
 * (strings and null) or to the typed properties, and uses SetColumn for names outside the
 * metadata.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esCustomerServiceTicketWorked : esEntity
	{		
		/// <summary>
		/// Holds 0 until ForceDataBaseGroup sets it; LoadByPrimaryKeyDynamic passes it to the query
		/// it builds, so the primary-key load uses the same group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private CustomerServiceTicketWorkedQuery query;
		/// <summary>
		/// The string wrapper is not serialized; after deserialization this field is null and str
		/// creates a new wrapper on first access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public esCustomerServiceTicketWorked()
		{
			// Field initializers run before this body, so the group here is always 0;
			// ForceDataBaseGroup recomputes the name with the chosen group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketWorked", "Constructor");
		}

		/// <summary>
		/// Call this before LoadByPrimaryKey, because the dynamic path reads forceDatabaseGroup
		/// when it builds its query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketWorked", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// The entity must be attached to an EntitySpaces esProviderFactory for loading to work, otherwise the load fails.
		/// Loading will use the esDefault esProviderFactory if available.
		/// </remarks>
		/// <param name="idCustomerServiceTicketWorked">PK value for CustomerServiceTicketWorked</param>
		public virtual bool LoadByPrimaryKey(System.Int64 idCustomerServiceTicketWorked)
		{
		    // The choice follows the connection's SqlAccessType; any value other than DynamicSQL
		    // takes the stored-procedure path.
		    if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idCustomerServiceTicketWorked);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idCustomerServiceTicketWorked);
			}
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="idCustomerServiceTicketWorked">PK value for CustomerServiceTicketWorked</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idCustomerServiceTicketWorked)
		{
			// Same choice as above, except the caller's sqlAccessType decides instead of the
			// connection setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idCustomerServiceTicketWorked);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idCustomerServiceTicketWorked);
			}
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idCustomerServiceTicketWorked)
		{
            CustomerServiceTicketWorkedQuery query = new CustomerServiceTicketWorkedQuery();
			// Both calls select the SQL1 key with this entity's group, replacing the SQL1RO key
			// the query's constructor chose. The row is therefore read through the same key as the
			// entity's own connection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity adopts the query's connection name, so its connection matches the one the
			// row is read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdCustomerServiceTicketWorked == idCustomerServiceTicketWorked);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idCustomerServiceTicketWorked)
		{
		    esParameters parms = new esParameters();
			parms.Add("IdCustomerServiceTicketWorked",idCustomerServiceTicketWorked);
			// The procedure name comes from es.spLoadByPrimaryKey, and the key is passed as a
			// parameter named IdCustomerServiceTicketWorked.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		
		#region SetProperties
		/// <summary>
		/// Keys are applied one at a time through SetProperty; an unknown key throws and leaves the
		/// keys before it already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}		
		#endregion
		
		#region SetProperty
		public override void SetProperty(string name, object value)
		{
			// There are three cases: a metadata property name, a column outside the metadata, or
			// neither, which throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the str setters, which parse the text and turn an
				// empty string into null. For example, "42" for IdCustomerServiceTicket becomes
				// 42L, while null for the primary key is ignored.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{
						case "IdCustomerServiceTicketWorked": this.str.IdCustomerServiceTicketWorked = (string)value; break;							
						case "IdCustomerServiceTicket": this.str.IdCustomerServiceTicket = (string)value; break;							
						case "CustomerServiceTicketWorkedIdUser": this.str.CustomerServiceTicketWorkedIdUser = (string)value; break;							
						case "CustomerServiceTicketWorkedDate": this.str.CustomerServiceTicketWorkedDate = (string)value; break;							
						case "CustomerServiceTicketWorkedMinutes": this.str.CustomerServiceTicketWorkedMinutes = (string)value; break;							
						default:
							break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches the column type
					// exactly. For example, an Int32 of 5 for IdCustomerServiceTicket is not
					// assigned, because it is not an Int64.
					switch (name)
					{
						case "IdCustomerServiceTicketWorked":
						
							if (value == null || value is System.Int64)
								this.IdCustomerServiceTicketWorked = (System.Int64)value;
							OnPropertyChanged("IdCustomerServiceTicketWorked");
							break;
						case "IdCustomerServiceTicket":
						
							if (value == null || value is System.Int64)
								this.IdCustomerServiceTicket = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdCustomerServiceTicket");
							break;
						case "CustomerServiceTicketWorkedIdUser":
						
							if (value == null || value is System.Int64)
								this.CustomerServiceTicketWorkedIdUser = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("CustomerServiceTicketWorkedIdUser");
							break;
						case "CustomerServiceTicketWorkedDate":
						
							if (value == null || value is System.DateTime)
								this.CustomerServiceTicketWorkedDate = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("CustomerServiceTicketWorkedDate");
							break;
						case "CustomerServiceTicketWorkedMinutes":
						
							if (value == null || value is System.Decimal)
								this.CustomerServiceTicketWorkedMinutes = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("CustomerServiceTicketWorkedMinutes");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name unknown to the metadata but present among the row's columns is stored
				// untyped.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		#endregion
		

		#region Properties
	
		public virtual System.Int64 IdCustomerServiceTicketWorked
		{
			get
			{
				// Reading .Value on the nullable result throws InvalidOperationException when the
				// column holds null.
				return base.GetSystemInt64("IdCustomerServiceTicketWorked").Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemInt64("IdCustomerServiceTicketWorked", value))
				{
					OnPropertyChanged("IdCustomerServiceTicketWorked");
				}
			}
		}
		
		public virtual System.Nullable<System.Int64> IdCustomerServiceTicket
		{
			get
			{
				return base.GetSystemInt64("IdCustomerServiceTicket");
			}
			
			set
			{
				if(base.SetSystemInt64("IdCustomerServiceTicket", value))
				{
					OnPropertyChanged("IdCustomerServiceTicket");
				}
			}
		}
		
		public virtual System.Nullable<System.Int64> CustomerServiceTicketWorkedIdUser
		{
			get
			{
				return base.GetSystemInt64("CustomerServiceTicketWorkedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerServiceTicketWorkedIdUser", value))
				{
					OnPropertyChanged("CustomerServiceTicketWorkedIdUser");
				}
			}
		}
		
		public virtual System.Nullable<System.DateTime> CustomerServiceTicketWorkedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("CustomerServiceTicketWorkedDate");
				// A stored SqlDateTime.MinValue is returned as DateTime.MinValue; null and all
				// other values are returned unchanged.
				return (data != null) ? ((((System.DateTime)data != System.Data.SqlTypes.SqlDateTime.MinValue.Value))? data : System.DateTime.MinValue) : data;
			}
			
			set
			{
				// Values earlier than SqlDateTime.MinValue, the lowest value SQL Server's datetime
				// type accepts, are raised to it. For example, DateTime.MinValue is stored as
				// SqlDateTime.MinValue, and the getter maps it back to DateTime.MinValue, so the
				// value round-trips.
				if (value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
				    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}			
			
				if(base.SetSystemDateTime("CustomerServiceTicketWorkedDate", value))
				{
					OnPropertyChanged("CustomerServiceTicketWorkedDate");
				}
			}
		}
		
		public virtual System.Nullable<System.Decimal> CustomerServiceTicketWorkedMinutes
		{
			get
			{
				return base.GetSystemDecimal("CustomerServiceTicketWorkedMinutes");
			}
			
			set
			{
				if(base.SetSystemDecimal("CustomerServiceTicketWorkedMinutes", value))
				{
					OnPropertyChanged("CustomerServiceTicketWorkedMinutes");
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
				// The wrapper is created on first use and then reused.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return (esStrings)esstrings;
			}
		}
		
		/// <summary>
		/// Presents each column as a string: getters return String.Empty for null, and setters
		/// treat null or empty as null and otherwise parse with Convert, which throws
		/// FormatException on text it cannot parse.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esCustomerServiceTicketWorked entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdCustomerServiceTicketWorked
			{
				get
				{
					System.Int64? data = entity.IdCustomerServiceTicketWorked;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// The primary key is not nullable, so null or empty input leaves it unchanged
					// instead of clearing it.
					if(value != null && value.Length > 0) 
						entity.IdCustomerServiceTicketWorked = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdCustomerServiceTicket
			{
				get
				{
					System.Int64? data = entity.IdCustomerServiceTicket;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdCustomerServiceTicket = null;
					else
						entity.IdCustomerServiceTicket = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketWorkedIdUser
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketWorkedIdUser;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CustomerServiceTicketWorkedIdUser = null;
					else
						entity.CustomerServiceTicketWorkedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerServiceTicketWorkedDate
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketWorkedDate;
					// Both ToString and Convert.ToDateTime use the current culture, so text from
					// this getter parses back under the same culture.
					return (data == null) ? String.Empty : data.ToString(); 
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CustomerServiceTicketWorkedDate = null;
					else
						entity.CustomerServiceTicketWorkedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String CustomerServiceTicketWorkedMinutes
			{
				get
				{
					System.Decimal? data = entity.CustomerServiceTicketWorkedMinutes;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CustomerServiceTicketWorkedMinutes = null;
					else
						entity.CustomerServiceTicketWorkedMinutes = Convert.ToDecimal(value);
				}
			}
			

			/// <summary>
			/// Every property reads and writes through this entity's typed properties, so the date
			/// clamping and change notifications still apply.
			/// </summary>
			private esCustomerServiceTicketWorked entity;
		}
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return CustomerServiceTicketWorkedMetadata.Meta(); }
		}

		/// <summary>
		/// The query is created on first access and given the entity's connection name before
		/// InitQuery, so conditions built on it run on the same connection key.
		/// </summary>
		public CustomerServiceTicketWorkedQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CustomerServiceTicketWorkedQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(CustomerServiceTicketWorkedQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;

			// Replaces the stored query so the Query getter returns this one. InitQuery runs
			// before the load so that results reach OnQueryLoaded and a query without a connection
			// uses the entity's.
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = Query.Load();
			System.DateTime end = System.DateTime.UtcNow;
			// Logged with a row count of 1 and the query's LastQuery text, whether or not a row
			// was found.
			CustomerServiceTicketWorked.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return retVal;
		}

		protected void InitQuery(CustomerServiceTicketWorkedQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection already on the query is kept, so a key or group chosen on the query
			// wins over the entity's.
			if(!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		#endregion

		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
			{
				// Returns the metadata CharacterMaxLength as an int; an unknown property name
				// gives 0.
				return (int)column.CharacterMaxLength;
			}
			return 0;
		}
	}
}
