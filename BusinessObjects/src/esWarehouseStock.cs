/*
 * Maps one warehouse stock row onto typed properties that read and write through the EntitySpaces
 * base getters and setters, and raise a change notice only when the base reports the value
 * changed. The connection name is resolved through SessionData from forceDatabaseGroup, first in
 * the constructor and again whenever ForceDataBaseGroup is called. LoadByPrimaryKey picks either a
 * dynamic WarehouseStockQuery or a stored procedure. The dynamic path passes through Load, which
 * binds the query with InitQuery, runs it and logs the elapsed UTC time. SetProperty sends strings
 * and nulls through the esStrings wrapper, which parses them, and sends other values straight to
 * the typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esWarehouseStock : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to the key query. It holds the int default
		/// of 0 until ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup;
		#region Constructor

		public esWarehouseStock()
		{
			// Field initialisers run before this body, but no caller can set forceDatabaseGroup
			// yet, so this name is always resolved with group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStock", "Constructor");

		}
        /// <summary>
        /// Stores the group and resolves the connection name again. Call it before the first read
        /// of Query, because Query copies the connection name only when it creates its cached
        /// query.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStock", "ForceDataBaseGroup");
        }

		#endregion
		
		#region GetColumn Private Method

		public object GetColumn(string columnName)
		{
			// Returns what GlobalMetadata.GetColumnCheck makes of the base column value for this
			// column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#endregion

		#region LoadBy... Methods
		
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(long idWarehouseStock)
		{
			// Any access type other than DynamicSQL, whatever its value, takes the stored
			// procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idWarehouseStock);
            else
                return LoadByPrimaryKeyStoredProcedure(idWarehouseStock);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idWarehouseStock)
		{
			// The caller's access type decides the path, and the connection's own SqlAccessType is
			// ignored.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idWarehouseStock);
            else
                return LoadByPrimaryKeyStoredProcedure(idWarehouseStock);
		}
		
		private bool LoadByPrimaryKeyDynamic(long idWarehouseStock)
		{
            WarehouseStockQuery query = new WarehouseStockQuery();
            // The query gets the same database group, and ReadWriteDb is applied before its
            // connection name is copied onto the entity. Later work on this entity therefore uses
            // the same connection as the load.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdWarehouseStock == idWarehouseStock);
				
			// The query already has a connection here, so InitQuery inside Load leaves that
			// connection in place.
			return Load(query);
		}

        private bool LoadByPrimaryKeyStoredProcedure(long idWarehouseStock)
        {
            esParameters parms = new esParameters();
            // The parameter name must match the one the procedure named by es.spLoadByPrimaryKey
            // expects.
            parms.Add("IdWarehouseStock", idWarehouseStock);

            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		#endregion
		
		#endregion
		
		#region SetParameters
		
		public override void SetProperties(IDictionary values)
		{
			// Every key must be a string or the cast in foreach throws. If SetProperty throws part
			// way through, the keys already handled stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(name);
			if (column != null)
			{
				// A null value takes this branch too. For IdWarehouseStock, WarehouseStockStatus
				// and WarehouseStockCreatedDate the string setters ignore null, so those values
				// stay unchanged. The nullable columns are set to null. For example, "12.5" for
				// WarehouseStockOnShelfQty becomes decimal 12.5.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdWarehouseStock": 	this.str.IdWarehouseStock = (string)value; break;							
						case "IdClient": 	this.str.IdClient = (string)value; break;							
						case "IdWarehouse": 	this.str.IdWarehouse = (string)value; break;							
						case "IdStockServiceItem": 	this.str.IdStockServiceItem = (string)value; break;							
						case "WarehouseStockStatus": 	this.str.WarehouseStockStatus = (string)value; break;							
						case "WarehouseStockCreatedDate": 	this.str.WarehouseStockCreatedDate = (string)value; break;							
						case "WarehouseStockCreatedByIdUser": 	this.str.WarehouseStockCreatedByIdUser = (string)value; break;							
						case "WarehouseStockOnShelfQty": 	this.str.WarehouseStockOnShelfQty = (string)value; break;							
						case "WarehouseStockCommitedQty": 	this.str.WarehouseStockCommitedQty = (string)value; break;							
						case "WarehouseStockOnHoldQty": 	this.str.WarehouseStockOnHoldQty = (string)value; break;							
						case "WarehouseStockOnOrderQty": 	this.str.WarehouseStockOnOrderQty = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdWarehouseStock":
							// A value of the wrong type, such as an int 5 here, skips the
							// assignment but still raises the change notice.
							if (value == null || value is System.Int64)
								this.IdWarehouseStock = (System.Int64)value;
							OnPropertyChanged("IdWarehouseStock");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "IdWarehouse":
							if (value == null || value is System.Int64)
								this.IdWarehouse = (System.Int64?)value;
							OnPropertyChanged("IdWarehouse");
							break;
						case "IdStockServiceItem":
							if (value == null || value is System.Int64)
								this.IdStockServiceItem = (System.Int64?)value;
							OnPropertyChanged("IdStockServiceItem");
							break;
						case "WarehouseStockStatus":
							if (value == null || value is System.Int32)
								this.WarehouseStockStatus = (System.Int32)value;
							OnPropertyChanged("WarehouseStockStatus");
							break;
						case "WarehouseStockCreatedDate":
							if (value == null || value is System.DateTime)
								this.WarehouseStockCreatedDate = (System.DateTime)value;
							OnPropertyChanged("WarehouseStockCreatedDate");
							break;
						case "WarehouseStockCreatedByIdUser":
							if (value == null || value is System.Int64)
								this.WarehouseStockCreatedByIdUser = (System.Int64?)value;
							OnPropertyChanged("WarehouseStockCreatedByIdUser");
							break;
						case "WarehouseStockOnShelfQty":
							if (value == null || value is System.Decimal)
								this.WarehouseStockOnShelfQty = (System.Decimal?)value;
							OnPropertyChanged("WarehouseStockOnShelfQty");
							break;
						case "WarehouseStockCommitedQty":
							if (value == null || value is System.Decimal)
								this.WarehouseStockCommitedQty = (System.Decimal?)value;
							OnPropertyChanged("WarehouseStockCommitedQty");
							break;
						case "WarehouseStockOnHoldQty":
							if (value == null || value is System.Decimal)
								this.WarehouseStockOnHoldQty = (System.Decimal?)value;
							OnPropertyChanged("WarehouseStockOnHoldQty");
							break;
						case "WarehouseStockOnOrderQty":
							if (value == null || value is System.Decimal)
								this.WarehouseStockOnOrderQty = (System.Decimal?)value;
							OnPropertyChanged("WarehouseStockOnOrderQty");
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
				// Thrown for a name found in neither the metadata nor the row's columns.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties
	
		public virtual System.Int64 IdWarehouseStock
		{
			get
			{
				// Reading .Value on a null column throws InvalidOperationException, so this getter
				// requires the key to be set.
				return base.GetSystemInt64("IdWarehouseStock").Value;
			}
			
			set
			{
				// The base setter returns true only when the stored value changed, so assigning
				// the same id raises no notice.
				if(base.SetSystemInt64("IdWarehouseStock", value))
				{
					OnPropertyChanged("IdWarehouseStock");
				}
			}
		}
		
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					OnPropertyChanged("IdClient");
				}
			}
		}
		
		[CLSCompliant(false)]
		internal protected Warehouse _UpToWarehouseByIdWarehouse;
		public virtual System.Int64? IdWarehouse
		{
			get
			{
				return base.GetSystemInt64("IdWarehouse");
			}
			
			set
			{
				if(base.SetSystemInt64("IdWarehouse", value))
				{
					// A new foreign key makes the cached parent stale, so it is cleared and its
					// own change notice is raised before the id's notice.
					this._UpToWarehouseByIdWarehouse = null;
					this.OnPropertyChanged("UpToWarehouseByIdWarehouse");
					OnPropertyChanged("IdWarehouse");
				}
			}
		}
		
		public virtual System.Int64? IdStockServiceItem
		{
			get
			{
				return base.GetSystemInt64("IdStockServiceItem");
			}
			
			set
			{
				if(base.SetSystemInt64("IdStockServiceItem", value))
				{
					OnPropertyChanged("IdStockServiceItem");
				}
			}
		}
		
		public virtual System.Int32 WarehouseStockStatus
		{
			get
			{
				// This is not nullable: a null status throws from .Value.
				return base.GetSystemInt32("WarehouseStockStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("WarehouseStockStatus", value))
				{
					OnPropertyChanged("WarehouseStockStatus");
				}
			}
		}
		
		public virtual System.DateTime WarehouseStockCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime("WarehouseStockCreatedDate").Value;
				// The smallest SQL Server datetime is reported as DateTime.MinValue. Together with
				// the setter clamp this round-trips: setting DateTime.MinValue stores the SQL
				// minimum, and reading gives back DateTime.MinValue.
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Values below the SQL Server datetime range are raised to its minimum so they can
				// be stored.
				if (value < SqlDateTime.MinValue.Value)
				{
					value = SqlDateTime.MinValue.Value;
				} 
				
				if(base.SetSystemDateTime("WarehouseStockCreatedDate", value))
				{
					OnPropertyChanged("WarehouseStockCreatedDate");
				}
			}
		}
		
		public virtual System.Int64? WarehouseStockCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64("WarehouseStockCreatedByIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("WarehouseStockCreatedByIdUser", value))
				{
					OnPropertyChanged("WarehouseStockCreatedByIdUser");
				}
			}
		}
		
		/// <summary>
		/// The four quantity columns are independent nullable decimals, and nothing here relates or
		/// checks them against each other.
		/// </summary>
		public virtual System.Decimal? WarehouseStockOnShelfQty
		{
			get
			{
				return base.GetSystemDecimal("WarehouseStockOnShelfQty");
			}
			
			set
			{
				if(base.SetSystemDecimal("WarehouseStockOnShelfQty", value))
				{
					OnPropertyChanged("WarehouseStockOnShelfQty");
				}
			}
		}
		
		public virtual System.Decimal? WarehouseStockCommitedQty
		{
			get
			{
				return base.GetSystemDecimal("WarehouseStockCommitedQty");
			}
			
			set
			{
				if(base.SetSystemDecimal("WarehouseStockCommitedQty", value))
				{
					OnPropertyChanged("WarehouseStockCommitedQty");
				}
			}
		}
		
		public virtual System.Decimal? WarehouseStockOnHoldQty
		{
			get
			{
				return base.GetSystemDecimal("WarehouseStockOnHoldQty");
			}
			
			set
			{
				if(base.SetSystemDecimal("WarehouseStockOnHoldQty", value))
				{
					OnPropertyChanged("WarehouseStockOnHoldQty");
				}
			}
		}
		
		public virtual System.Decimal? WarehouseStockOnOrderQty
		{
			get
			{
				return base.GetSystemDecimal("WarehouseStockOnOrderQty");
			}
			
			set
			{
				if(base.SetSystemDecimal("WarehouseStockOnOrderQty", value))
				{
					OnPropertyChanged("WarehouseStockOnOrderQty");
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
				// Created on first use and not serialized, so it is rebuilt after deserialization.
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
			public esStrings(esWarehouseStock entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdWarehouseStock
			{
				get
				{
					System.Int64? data = entity.IdWarehouseStock;
					// The entity property throws on a null key before this test, so an empty
					// string is never returned here.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored rather than clearing the key. Text that is not
					// a number throws FormatException, and a value outside the Int64 range throws
					// OverflowException.
					if(value != null && value.Length > 0) entity.IdWarehouseStock = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text clears the nullable column, unlike the setters for the
					// key, status and date.
					if(value == null || value.Length == 0) entity.IdClient = null;
					else entity.IdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdWarehouse
			{
				get
				{
					System.Int64? data = entity.IdWarehouse;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.IdWarehouse = null;
					else entity.IdWarehouse = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdStockServiceItem
			{
				get
				{
					System.Int64? data = entity.IdStockServiceItem;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.IdStockServiceItem = null;
					else entity.IdStockServiceItem = System.Convert.ToInt64(value);
				}
			}
				
			public System.String WarehouseStockStatus
			{
				get
				{
					System.Int32? data = entity.WarehouseStockStatus;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) entity.WarehouseStockStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String WarehouseStockCreatedDate
			{
				get
				{
					System.DateTime? data = entity.WarehouseStockCreatedDate;
					// Formatting and the parsing in the setter both follow the current culture, so
					// text written under one culture may not parse under another.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) entity.WarehouseStockCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String WarehouseStockCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.WarehouseStockCreatedByIdUser;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.WarehouseStockCreatedByIdUser = null;
					else entity.WarehouseStockCreatedByIdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String WarehouseStockOnShelfQty
			{
				get
				{
					System.Decimal? data = entity.WarehouseStockOnShelfQty;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.WarehouseStockOnShelfQty = null;
					else entity.WarehouseStockOnShelfQty = System.Convert.ToDecimal(value);
				}
			}
				
			public System.String WarehouseStockCommitedQty
			{
				get
				{
					System.Decimal? data = entity.WarehouseStockCommitedQty;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.WarehouseStockCommitedQty = null;
					else entity.WarehouseStockCommitedQty = System.Convert.ToDecimal(value);
				}
			}
				
			public System.String WarehouseStockOnHoldQty
			{
				get
				{
					System.Decimal? data = entity.WarehouseStockOnHoldQty;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.WarehouseStockOnHoldQty = null;
					else entity.WarehouseStockOnHoldQty = System.Convert.ToDecimal(value);
				}
			}
				
			public System.String WarehouseStockOnOrderQty
			{
				get
				{
					System.Decimal? data = entity.WarehouseStockOnOrderQty;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.WarehouseStockOnOrderQty = null;
					else entity.WarehouseStockOnOrderQty = System.Convert.ToDecimal(value);
				}
			}
			/// <summary>
			/// Back reference that every string property reads and writes through.
			/// </summary>
			private esWarehouseStock entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			// Column metadata that SetProperty and GetColumnLength look properties up in.
			get { return WarehouseStockMetadata.Meta(); }
		}		
		
		public WarehouseStockQuery Query
		{
			get
			{
				// Created on first read, taking the entity's connection name at that moment. A
				// later ForceDataBaseGroup does not change an existing query.
				if (this.query == null)
				{
					this.query = new WarehouseStockQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(WarehouseStockQuery query)
		{					
			// Timing wraps only the query's own Load call.
			DateTime start;
			DateTime stop;
			start = DateTime.UtcNow;

			// Replaces any cached query, so later reads of Query return this one and create
			// nothing new.
			this.query = query;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
			stop = DateTime.UtcNow;
    		// Logged as a Load of one row, with the SQL text the query last ran.
    		WarehouseStock.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return ret;
		}
		
		private WarehouseStockQuery query;		
		
		protected void InitQuery(WarehouseStockQuery query)
		{
			// Attaches the entity's OnQueryLoaded as the query's load callback.
			query.OnLoadDelegate = OnQueryLoaded;
			
				
			// A query that already has a connection, such as the key query, keeps it, and only a
			// query without one takes the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
			
		}
		
		#endregion
		
	    #region Reserved Properties and Methods
        
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
            // Returns 0 for an unknown property name. Otherwise CharacterMaxLength is cast to int.
            return (column == null ? 0 : (int)column.CharacterMaxLength);
		}

		#endregion

	}
}
