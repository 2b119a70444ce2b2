/*
 * Gives the StockServiceItemMap entity typed properties over the six columns in
 * StockServiceItemMapMetadata, string setters for binding, primary-key loading and a cached
 * dynamic query. Every load and query is tied to a connection name that DataAccess.SessionData
 * picks from a connection kind and the forceDatabaseGroup value, so ForceDataBaseGroup must be
 * called before loading if another group is needed. A load either builds a
 * StockServiceItemMapQuery, whose OnLoadDelegate feeds rows back into this entity, or calls the
 * stored procedure named in the metadata. Query-based loads log their timing through
 * StockServiceItemMap.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esStockServiceItemMap : esEntity
	{		
		/// <summary>
		/// Database group used when picking connection names; it stays 0 until ForceDataBaseGroup
		/// sets it.
		/// </summary>
		internal int forceDatabaseGroup;

		public esStockServiceItemMap()
		{
			// forceDatabaseGroup is still 0 here because nothing sets it before the constructor
			// body runs, so a new entity always starts on the SQL1 connection for group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "StockServiceItemMap", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Storing the group first means the name computed next, and any key load after it, use
			// the new group. A Query created earlier keeps the connection name it copied at that
			// time.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "StockServiceItemMap", "ForceDataBaseGroup");
		}	
	
		#region GetColumn
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion				
		
		#region LoadByPrimaryKey
		/// <summary>
		/// Chooses the path from the entity's current access type: DynamicSQL builds a query, and
		/// any other type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idStockServiceItemMap)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idStockServiceItemMap);
			else
                return this.LoadByPrimaryKeyStoredProcedure(idStockServiceItemMap);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idStockServiceItemMap)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idStockServiceItemMap);
			else
                return this.LoadByPrimaryKeyStoredProcedure(idStockServiceItemMap);
		}

		private bool LoadByPrimaryKeyDynamic(long idStockServiceItemMap)
		{
			// The query gets the entity's group and is then moved to the SQL1 connection by
			// ReadWriteDb, overriding the name its own constructor chose.
			StockServiceItemMapQuery query = new StockServiceItemMapQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();

			// Copying the name keeps the entity on the same connection the row was loaded from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdStockServiceItemMap == idStockServiceItemMap);
			return this.Load(query);		}

		private bool LoadByPrimaryKeyStoredProcedure(long idStockServiceItemMap)
		{
			// The parameter name must match the procedure's argument; the procedure name comes
			// from the esDefault provider map.
			esParameters parms = new esParameters();
			parms.Add("IdStockServiceItemMap",idStockServiceItemMap);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties
		/// <summary>
		/// Applies each key through SetProperty in dictionary order. An unknown key throws and
		/// stops the loop, leaving the earlier keys applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}	
		}

		///<summary>
		/// Sets the <see cref="esEntity"/> object property.
		///</summary>
		/// <param name="name">Name of the field corresponding to the property in the Database.</param>
		/// <param name="value">Value used to set the property <see cref="esEntity"/></param>
		public override void SetProperty(string name, object value)
		{
			// Names not found in the metadata are accepted only if the entity has such a column,
			// for example an extra column from a joined query. Those values are stored untyped
			// with SetColumn.
			if(this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if(this.ContainsColumn(name))
				{
					SetColumn(name, value);
					return;
				}
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}

			// Null and string values go through the esStrings converters, so "42" becomes 42L, and
			// null or "" clears a nullable column.
			if(value == null || value is string)
			{
				switch (name)
			{
					case "IdStockServiceItemMap" : this.str.IdStockServiceItemMap = (string)value; break;
					case "IdClient"                : this.str.IdClient = (string)value; break;
					case "IdStockServiceItem"      : this.str.IdStockServiceItem = (string)value; break;
					case "AgentIdClient"           : this.str.AgentIdClient = (string)value; break;
					case "CustomerIdClient"        : this.str.CustomerIdClient = (string)value; break;
					case "StockServiceItemMapStatus" : this.str.StockServiceItemMapStatus = (string)value; break;
				}
			}
			else 
			{
				// A typed value is assigned only when its runtime type is exactly long, or exactly
				// int for the status column.
				switch (name)
				{
					case "IdStockServiceItemMap" : if(value == null || value is long)
													this.IdStockServiceItemMap = (long)value;
												   OnPropertyChanged("IdStockServiceItemMap");
												   break;
					case "IdClient" : if(value == null || value is long)
													this.IdClient = (System.Nullable<long>)value;
												   OnPropertyChanged("IdClient");
												   break;
					case "IdStockServiceItem" : if(value == null || value is long)
													this.IdStockServiceItem = (System.Nullable<long>)value;
												   OnPropertyChanged("IdStockServiceItem");
												   break;
					case "AgentIdClient" : if(value == null || value is long)
													this.AgentIdClient = (System.Nullable<long>)value;
												   OnPropertyChanged("AgentIdClient");
												   break;
					case "CustomerIdClient" : if(value == null || value is long)
													this.CustomerIdClient = (System.Nullable<long>)value;
												   OnPropertyChanged("CustomerIdClient");
												   break;
					case "StockServiceItemMapStatus" : if(value == null || value is int)
													this.StockServiceItemMapStatus = (int)value;
												   OnPropertyChanged("StockServiceItemMapStatus");
												   break;
				}
			}
		}
		#endregion
		
		#region Properties	

		/// <summary>
		/// Maps to StockServiceItemMap.IdStockServiceItemMap
		/// </summary>
		virtual public long IdStockServiceItemMap
		{
			get
			{
				// Unwraps the nullable result with .Value, so a null stored value throws
				// InvalidOperationException.
				return base.GetSystemInt64(StockServiceItemMapMetadata.ColumnNames.IdStockServiceItemMap).Value;
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(StockServiceItemMapMetadata.ColumnNames.IdStockServiceItemMap, value))
					OnPropertyChanged("IdStockServiceItemMap");
			}
		}
		
		/// <summary>
		/// Maps to StockServiceItemMap.IdClient
		/// </summary>
		virtual public System.Nullable<long> IdClient
		{
			get
			{
				// Returns null when no value is present; the other three nullable id properties
				// follow the same pattern.
				return base.GetSystemInt64(StockServiceItemMapMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(StockServiceItemMapMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to StockServiceItemMap.IdStockServiceItem
		/// </summary>
		virtual public System.Nullable<long> IdStockServiceItem
		{
			get
			{
				return base.GetSystemInt64(StockServiceItemMapMetadata.ColumnNames.IdStockServiceItem);
			}
			
			set
			{
				if(base.SetSystemInt64(StockServiceItemMapMetadata.ColumnNames.IdStockServiceItem, value))
					OnPropertyChanged("IdStockServiceItem");
			}
		}
		
		/// <summary>
		/// Maps to StockServiceItemMap.AgentIdClient
		/// </summary>
		virtual public System.Nullable<long> AgentIdClient
		{
			get
			{
				return base.GetSystemInt64(StockServiceItemMapMetadata.ColumnNames.AgentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(StockServiceItemMapMetadata.ColumnNames.AgentIdClient, value))
					OnPropertyChanged("AgentIdClient");
			}
		}
		
		/// <summary>
		/// Maps to StockServiceItemMap.CustomerIdClient
		/// </summary>
		virtual public System.Nullable<long> CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64(StockServiceItemMapMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(StockServiceItemMapMetadata.ColumnNames.CustomerIdClient, value))
					OnPropertyChanged("CustomerIdClient");
			}
		}
		
		/// <summary>
		/// Maps to StockServiceItemMap.StockServiceItemMapStatus
		/// </summary>
		virtual public int StockServiceItemMapStatus
		{
			get
			{
				// As with the key, .Value throws if the stored status is null.
				return base.GetSystemInt32(StockServiceItemMapMetadata.ColumnNames.StockServiceItemMapStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(StockServiceItemMapMetadata.ColumnNames.StockServiceItemMapStatus, value))
					OnPropertyChanged("StockServiceItemMapStatus");
			}
		}
		
		#endregion

		#region String Properties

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
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esStockServiceItemMap entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdStockServiceItemMap
			{
				get
				{
					// Converted with Convert.ToString, so 42 gives "42" and a null value gives an
					// empty string.
					System.Int64? data = entity.IdStockServiceItemMap;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The key column cannot hold null, so empty input is ignored and the current
					// value is kept.
					if(value == null || value.Length == 0) return;
					
						// Convert.ToInt64 throws FormatException for non-numeric text and
						// OverflowException for values beyond the Int64 range.
						entity.IdStockServiceItemMap = System.Convert.ToInt64(value);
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
					// For this nullable column, empty or null text clears the value instead of
					// being ignored.
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else 
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdStockServiceItem
			{
				get
				{
					System.Int64? data = entity.IdStockServiceItem;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdStockServiceItem = null;
					else 
						entity.IdStockServiceItem = System.Convert.ToInt64(value);
				}
			}
				
			public System.String AgentIdClient
			{
				get
				{
					System.Int64? data = entity.AgentIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.AgentIdClient = null;
					else 
						entity.AgentIdClient = System.Convert.ToInt64(value);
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
					if(value == null || value.Length == 0) 
						entity.CustomerIdClient = null;
					else 
						entity.CustomerIdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String StockServiceItemMapStatus
			{
				get
				{
					System.Int32? data = entity.StockServiceItemMapStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Status is non-nullable like the key, so empty input is ignored, while text
					// such as "3" becomes 3.
					if(value == null || value.Length == 0) return;
					
						entity.StockServiceItemMapStatus = System.Convert.ToInt32(value);
				}
			}
			

			private esStockServiceItemMap entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		public StockServiceItemMapQuery Query
		{
			get
			{
				// Built once per entity. It copies the entity's connection name at that moment,
				// and InitQuery points its load callback at this entity.
				if(query == null)
				{
					query = new StockServiceItemMapQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}

		protected void InitQuery(StockServiceItemMapQuery query)
		{
			// OnQueryLoaded places the loaded rows into this entity. The entity's connection is
			// assigned only when the query has none yet.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		private StockServiceItemMapQuery query;		
		
		#region GetColumnLength
		public int GetColumnLength(string columnName)
		{
			// Looks the column up by property name and returns 0 when it is not found.
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if(column != null)
				return (int)column.CharacterMaxLength;
			return 0;
		}
		#endregion
		
		#region Metadata Config
		/// <summary>
		/// All instances share the singleton from StockServiceItemMapMetadata.Meta().
		/// </summary>
		protected override IMetadata Meta
		{
			get { return StockServiceItemMapMetadata.Meta(); }
		}
		#endregion
		#region Query - Advanced - Dynamic Only
		/// <summary>
		///  Used to execute a query using a fluent interface.
		///  Example:
		///</summary>
		/// <example>
		/// StockServiceItemMapQuery query = new StockServiceItemMapQuery();
        /// query.Where(query.SomeValue == 5, query.OrValue > 20);
        /// query.OrderBy(query.Name | query.Id) 
        /// StockServiceItemMapCollection coll = new StockServiceItemMapCollection();
        /// coll.Load(qry); 
		/// </example> 
		/// <param name="query">The DynamicQuery instance</param>
        /// <returns>True if success</returns>
		/// <seealso cref="esDynamicQuery"/> 
		public bool Load(StockServiceItemMapQuery query)
		{
            // Start and stop are UTC timestamps taken around the load and logged with a row count
            // of 1.
            DateTime start = new DateTime();
            start = DateTime.UtcNow; 
			
            // Replacing the cached query makes the Query property return the caller's query, so
            // the load and LastQuery both refer to it.
            this.query = query;
			InitQuery(this.query);
			bool intRetVal = Query.Load();

            DateTime stop = System.DateTime.UtcNow; 
		    StockServiceItemMap.LogDatabasePerformance( start, stop, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);

            return intRetVal;
        }
		#endregion
	}
}
