/*
 * Abstract EntitySpaces entity for one CustomerCreditBalance row. Typed properties read and write
 * column values through the base class and raise change notifications, esStrings offers the same
 * values as text, and SetProperty routes name and value pairs to one or the other. Loading by
 * primary key goes through either a dynamic query or the spLoadByPrimaryKey stored procedure,
 * chosen by the connection's SqlAccessType or by the caller. The connection name comes from
 * SessionData using the group in forceDatabaseGroup, and the Query property and Load share one
 * query object whose connection is aligned with the entity's.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'CustomerCreditBalance' table
	/// </summary>

	[Serializable]
	public abstract class esCustomerCreditBalance : esEntity
	{
		/// <summary>
		/// Database group used when resolving connection names. It is 0 until ForceDataBaseGroup is
		/// called, and it is passed on to the query built by LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup;

		public esCustomerCreditBalance()
		{
			// forceDatabaseGroup is still 0 here, so a new entity resolves the SQL1 name for group
			// 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerCreditBalance", "Constructor");
		}

	    public void ForceDataBaseGroup(int databaseGroupEnumVal)
	    {
            forceDatabaseGroup = databaseGroupEnumVal;
            // Resolves the connection name again so the new group takes effect for later
            // operations on this entity.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerCreditBalance", "ForceDataBaseGroup");
	    }

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(Int64 idCustomerCreditBalance)
		{
			// The entity's own connection setting picks the path; any access type other than
			// DynamicSQL uses the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerCreditBalance);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerCreditBalance);
		}	

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idCustomerCreditBalance)
		{
			// Same choice, but the caller supplies the access type instead of the connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerCreditBalance);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerCreditBalance);
		}

		private bool LoadByPrimaryKeyDynamic(Int64 idCustomerCreditBalance)
		{
            CustomerCreditBalanceQuery query = new CustomerCreditBalanceQuery();

            // The query gets this entity's group and is switched to read-write. Its resulting
            // connection name is then copied back onto the entity, so the load and any later work
            // on the entity use the same database.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
		    this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdCustomerCreditBalance == idCustomerCreditBalance);

			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idCustomerCreditBalance)
		{
			esParameters parms = new esParameters();
			parms.Add("IdCustomerCreditBalance",idCustomerCreditBalance);
			// Uses the stored procedure name held in the entity's provider metadata rather than
			// building SQL.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SqlClientHelper_Members
		
		public override void SetProperties(IDictionary values)
		{
			// Applies each key as a property name in the dictionary's enumeration order; an
			// unknown name throws and leaves the assignments made before it in place.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// A name with no property mapping is still accepted when the loaded data has a column
			// of that name, and is then written raw through SetColumn.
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
				// Null and string values go through the esStrings setters, which parse the text.
				// For example, an empty string clears IdClient to null but leaves
				// IdCustomerCreditBalance unchanged.
				switch (name)
				{
					case "IdCustomerCreditBalance": 	this.str.IdCustomerCreditBalance = (string)value; break;
					case "IdClient": 				this.str.IdClient = (string)value; break;
					case "CustomerIdClient": 				this.str.CustomerIdClient = (string)value; break;
					case "IdZone": 					this.str.IdZone = (string)value; break;
					case "CustomerCreditBalance": 		this.str.CustomerCreditBalance = (string)value; break;
					case "CustomerCreditBalanceStatus":	this.str.CustomerCreditBalanceStatus = (string)value; break;
					case "CustomerCreditLastUsed": 		this.str.CustomerCreditLastUsed = (string)value; break;
				}
			}
			else
			{
				// A non-string value is assigned only when its runtime type matches exactly; an
				// Int32 passed for IdClient is not assigned, yet OnPropertyChanged("IdClient") is
				// still raised. When the type matches and the setter reports a change, listeners
				// receive the notification twice.
				switch (name)
				{
					case "IdCustomerCreditBalance":
					
						if (value == null || value is System.Int64)
							this.IdCustomerCreditBalance = (System.Int64)value;
						OnPropertyChanged("IdCustomerCreditBalance");
						break;
					
					case "IdClient":
					
						if (value == null || value is System.Int64)
							this.IdClient = (System.Int64?)value;
						OnPropertyChanged("IdClient");
						break;
					
					case "CustomerIdClient":
					
						if (value == null || value is System.Int64)
							this.CustomerIdClient = (System.Int64?)value;
						OnPropertyChanged("CustomerIdClient");
						break;
					
					case "IdZone":
					
						if (value == null || value is System.Int64)
							this.IdZone = (System.Int64?)value;
						OnPropertyChanged("IdZone");
						break;
					
					case "CustomerCreditBalance":
					
						if (value == null || value is System.Decimal)
							this.CustomerCreditBalance = (System.Decimal)value;
						OnPropertyChanged("CustomerCreditBalance");
						break;
					
					case "CustomerCreditBalanceStatus":
					
						if (value == null || value is System.Int32)
							this.CustomerCreditBalanceStatus = (System.Int32)value;
						OnPropertyChanged("CustomerCreditBalanceStatus");
						break;
					
					case "CustomerCreditLastUsed":
					
						if (value == null || value is System.DateTime)
							this.CustomerCreditLastUsed = (System.DateTime?)value;
						OnPropertyChanged("CustomerCreditLastUsed");
						break;
					
					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// Maps to CustomerCreditBalance.IdCustomerCreditBalance
		/// </summary>
		virtual public Int64 IdCustomerCreditBalance
		{
			get
			{
				// Reading needs the column to hold a value, because .Value on a null Int64? throws
				// InvalidOperationException; the decimal and int properties below behave the same
				// way.
				return base.GetSystemInt64(CustomerCreditBalanceMetadata.ColumnNames.IdCustomerCreditBalance).Value;
			}
			
			set
			{
				// Each setter here raises the change notification only when the base setter
				// returns true.
				if(base.SetSystemInt64(CustomerCreditBalanceMetadata.ColumnNames.IdCustomerCreditBalance, value))
					OnPropertyChanged(CustomerCreditBalanceMetadata.PropertyNames.IdCustomerCreditBalance);
			}
		}		
		
		/// <summary>
		/// Maps to CustomerCreditBalance.IdClient
		/// </summary>
		virtual public Int64? IdClient
		{
			get
			{
				// Nullable, so a database null comes back as null instead of throwing.
				return base.GetSystemInt64(CustomerCreditBalanceMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCreditBalanceMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(CustomerCreditBalanceMetadata.PropertyNames.IdClient);
			}
		}		
		
		/// <summary>
		/// Maps to CustomerCreditBalance.CustomerIdClient
		/// </summary>
		virtual public Int64? CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64(CustomerCreditBalanceMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCreditBalanceMetadata.ColumnNames.CustomerIdClient, value))
					OnPropertyChanged(CustomerCreditBalanceMetadata.PropertyNames.CustomerIdClient);
			}
		}		
		
		/// <summary>
		/// Maps to CustomerCreditBalance.IdZone
		/// </summary>
		virtual public Int64? IdZone
		{
			get
			{
				return base.GetSystemInt64(CustomerCreditBalanceMetadata.ColumnNames.IdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCreditBalanceMetadata.ColumnNames.IdZone, value))
					OnPropertyChanged(CustomerCreditBalanceMetadata.PropertyNames.IdZone);
			}
		}		
		
		/// <summary>
		/// Maps to CustomerCreditBalance.CustomerCreditBalance
		/// </summary>
		virtual public decimal CustomerCreditBalance
		{
			get
			{
				return base.GetSystemDecimal(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalance).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalance, value))
					OnPropertyChanged(CustomerCreditBalanceMetadata.PropertyNames.CustomerCreditBalance);
			}
		}		
		
		/// <summary>
		/// Maps to CustomerCreditBalance.CustomerCreditBalanceStatus
		/// </summary>
		virtual public int CustomerCreditBalanceStatus
		{
			get
			{
				return base.GetSystemInt32(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalanceStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditBalanceStatus, value))
					OnPropertyChanged(CustomerCreditBalanceMetadata.PropertyNames.CustomerCreditBalanceStatus);
			}
		}		
		
		/// <summary>
		/// Maps to CustomerCreditBalance.CustomerCreditLastUsed
		/// </summary>
		virtual public DateTime? CustomerCreditLastUsed
		{
			get
			{
				// SQL Server's smallest datetime is reported as DateTime.MinValue, so a value
				// clamped by the setter reads back as DateTime.MinValue.
				DateTime? result = base.GetSystemDateTime(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditLastUsed);
				if (result != null && result == SqlDateTime.MinValue.Value)
					result = DateTime.MinValue;
				return result;
			}
			
			set
			{
				// Dates earlier than SqlDateTime's minimum are raised to it before storing,
				// because SqlDateTime cannot represent them; null passes through and clears the
				// column. For example, DateTime.MinValue is stored as SqlDateTime.MinValue.Value
				// and read back as DateTime.MinValue.
				if (value != null)
					if (value < SqlDateTime.MinValue.Value)
						value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(CustomerCreditBalanceMetadata.ColumnNames.CustomerCreditLastUsed, value))
					OnPropertyChanged(CustomerCreditBalanceMetadata.PropertyNames.CustomerCreditLastUsed);
			}
		}
		
		/// <summary>
		/// Provides access to the strongly typed columns for easier readability
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
		    get
		    {
		        // Created lazily and cached in esstrings; that field is NonSerialized, so after
		        // deserialization it is null and is rebuilt on first use.
		        if (esstrings == null)
		        {
		            esstrings = new esStrings(this);
		        }
		        return esstrings;
		    }
		}
		
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Every property reads and writes through the wrapped entity's typed properties, so
			/// clamping and change notifications still apply.
			/// </summary>
			public esStrings(esCustomerCreditBalance entity)
			{
				this.entity = entity;
			}
			
			public System.String IdCustomerCreditBalance
			{
				get
				{
					System.Int64? data = entity.IdCustomerCreditBalance;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    // Null or empty text leaves the non-nullable key unchanged; other text is
				    // parsed with Convert.ToInt64, which throws FormatException on non-numeric
				    // input.
				    if (value != null && value.Length > 0)
					{
						entity.IdCustomerCreditBalance = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears this nullable column to null, unlike the non-nullable
					// properties, which ignore it.
					if(value == null || value.Length == 0) entity.IdClient = null;
					else entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CustomerIdClient = null;
					else entity.CustomerIdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdZone
			{
				get
				{
					System.Int64? data = entity.IdZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.IdZone = null;
					else entity.IdZone = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerCreditBalance
			{
				get
				{
				    System.Decimal? data = entity.CustomerCreditBalance;
					// Formats with the current culture, and the setter parses with it too, so the
					// text round-trips only within one culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    if (value != null && value.Length > 0)
					{
						// Convert.ToDecimal follows the current culture's decimal separator.
						entity.CustomerCreditBalance = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String CustomerCreditBalanceStatus
			{
				get
				{
					System.Int32? data = entity.CustomerCreditBalanceStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    if (value != null && value.Length > 0)
					{
						entity.CustomerCreditBalanceStatus = System.Convert.ToInt32(value);
					}
				}
			}
			
			public System.String CustomerCreditLastUsed
			{
				get
				{
					System.DateTime? data = entity.CustomerCreditLastUsed;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed with Convert.ToDateTime under the current culture; the typed setter
					// then clamps early dates.
					if(value == null || value.Length == 0) entity.CustomerCreditLastUsed = null;
					else entity.CustomerCreditLastUsed = System.Convert.ToDateTime(value);
				}
			}			
			private esCustomerCreditBalance entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(CustomerCreditBalanceQuery query)
		{
			// Routes the query's loaded data back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;
			// The query takes the entity's connection only when the query has no connection
			// configured itself.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		/// <summary>
		/// Excluded from serialization and rebuilt lazily by the str property.
		/// </summary>
		[NonSerialized]
		private esCustomerCreditBalance.esStrings esstrings;

		/// <summary>
		/// Shared by Query and Load: Load replaces it with the caller's query, so Query returns
		/// that query afterwards.
		/// </summary>
		private CustomerCreditBalanceQuery query;
		public CustomerCreditBalanceQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new CustomerCreditBalanceQuery();
					// Copies the entity's connection name so the new query reads from the same
					// database; InitQuery then attaches the load callback.
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(CustomerCreditBalanceQuery query)
		{
            // Record Query Performance
            System.DateTime timerPerformanceStart = System.DateTime.UtcNow;

			// Stored before InitQuery so that the Query property below returns this same object
			// instead of creating a new one.
			this.query = query;
			InitQuery( this.query );
			bool result = Query.Load();

            // Record Query Performance
            System.DateTime timerPerformanceStop = System.DateTime.UtcNow;
            // Logs the elapsed UTC interval with a fixed record count of 1 and the last generated
            // query text.
            BusinessObjects.CustomerCreditBalance.LogDatabasePerformance(timerPerformanceStart, timerPerformanceStop, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);

            return result;

		}		

		protected override IMetadata Meta
		{
			get
			{
				return CustomerCreditBalanceMetadata.Meta();
			}
		}
	 
		public int GetColumnLength(string columnName)
		{
		    // Looks the name up as a property name; an unknown name yields 0.
		    esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(columnName);
		    return colMeta != null ? (int)colMeta.CharacterMaxLength : 0;
		}
	}
}
