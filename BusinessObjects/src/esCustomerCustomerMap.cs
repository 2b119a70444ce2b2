/*
 * Defines an entity, a collection, a query and a metadata class for a five-column table: a 64-bit
 * auto-increment key, three nullable 64-bit columns and a nullable 32-bit status. The entity and
 * the collection load rows either through a dynamic query or through stored procedures, depending
 * on the connection's access type. Each Load records UTC start and stop times and passes them,
 * with a row count and the last query, to CustomerCustomerMap.LogDatabasePerformance. Connection
 * names come from SessionData.GetSqlConnName using a database-group number, which the collection
 * copies into its query and into every entity it loads. The metadata is one static instance, built
 * during type initialization, that also registers the provider map "esDefault".
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Single-row entity. Its connection name is set in the constructor and set again by
	/// ForceDataBaseGroup; the str wrapper and the Query object are created lazily on first use.
	/// </summary>
	[Serializable]
	abstract public class esCustomerCustomerMap : esEntity
	{
		/// <summary>
		/// Passed as the group argument to every GetSqlConnName call made by this entity, and
		/// copied into the query built by LoadByPrimaryKeyDynamic. It is 0 until ForceDataBaseGroup
		/// is called.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Holds the query last passed to Load, or the one Query created lazily. Load replaces it,
		/// so Query afterwards returns the query that actually ran, together with its LastQuery.
		/// </summary>
		CustomerCustomerMapQuery query;
				
		/// <summary>
		/// Not serialized, so after deserialization it is null; the str getter's null check then
		/// builds a new wrapper on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public esCustomerCustomerMap()
		{			
			// Field initializers run before the constructor body, so forceDatabaseGroup is 0 here
			// and the first connection name is always computed for group 0 with SQL1.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCustomerMap", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and recomputes the connection name with SQL1. Call it before loading
		/// for the change to reach the load; the collection's Load calls it on every entity it
		/// loads when its own group is above 0.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCustomerMap", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Given a string representing one of the fields in the associated table this method returns
		/// the value contained in that field.
		/// </summary>
		/// <param name="columnName">Name of column to get the value from</param>
		/// <returns></returns>
		public object GetColumn(string columnName)
		{
			// The raw base value and the column name both go to GlobalMetadata.GetColumnCheck, and
			// its result is returned unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		
		/// <summary>
		/// The path is picked from the access type set on this entity's connection; the overload
		/// below lets the caller pick it instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idCustomerCustomerMap)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idCustomerCustomerMap);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idCustomerCustomerMap);
		}
		
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idCustomerCustomerMap)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idCustomerCustomerMap);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idCustomerCustomerMap);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idCustomerCustomerMap)
		{
		
			// A fresh query is used instead of this.query, so any conditions already placed on
			// Query are not mixed into the key lookup.
			CustomerCustomerMapQuery query = new CustomerCustomerMapQuery();
			// Order matters: the query constructor chose SQL1RO with group 0, ForceDataBaseGroup
			// then switches to SQL1 with this entity's group, and ReadWriteDb recomputes SQL1 with
			// that same group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();

			// The entity takes over the query's connection name, so later operations on the loaded
			// row use the connection it was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdCustomerCustomerMap == idCustomerCustomerMap);
			
			// Goes through Load, which stores the query in this.query, runs it and logs the
			// timing.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idCustomerCustomerMap)
		{
			// The key is passed as a single parameter named after the key column, for the
			// procedure named by es.spLoadByPrimaryKey.
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdCustomerCustomerMap", idCustomerCustomerMap);		
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties	
		
		/// <summary>
		/// Override of base SetProperties to add strong typed named properties for this business entity.
		/// </summary>		
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one by one in dictionary enumeration order; an unknown key throws
			// from SetProperty, and the keys applied before it stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Three-way dispatch: a mapped property name goes through the typed switches, a name
			// known only to the base as a column goes to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the str wrappers, which parse text, e.g. "42" for
				// IdClient becomes 42L and "" clears it to null. Because null always takes this
				// branch, the typed branch below only sees non-null, non-string values.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// Null or empty text leaves the key unchanged, because its string setter
						// assigns only when the text is non-empty.
						case "IdCustomerCustomerMap": this.str.IdCustomerCustomerMap = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "CustomerIdClient": this.str.CustomerIdClient = (string)value; break;
						case "CustomerIdClient2": this.str.CustomerIdClient2 = (string)value; break;
						case "CustomerCustomerMapStatus": this.str.CustomerCustomerMapStatus = (string)value; break;					
						default:
							break;
					}
				}
				
				else
				{
					// A value of a different CLR type, e.g. a boxed int 5 for IdClient, which
					// expects Int64, skips the assignment but still raises OnPropertyChanged.
					// After a successful assignment the property setter may already have raised
					// it, so listeners can see the event twice.
					switch (name)
					{
						case "IdCustomerCustomerMap":
							if (value == null || value is System.Int64)
								this.IdCustomerCustomerMap = (System.Int64)value;							
							this.OnPropertyChanged("IdCustomerCustomerMap");						
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;							
							this.OnPropertyChanged("IdClient");						
							break;
						case "CustomerIdClient":
							if (value == null || value is System.Int64)
								this.CustomerIdClient = (System.Int64?)value;							
							this.OnPropertyChanged("CustomerIdClient");						
							break;
						case "CustomerIdClient2":
							if (value == null || value is System.Int64)
								this.CustomerIdClient2 = (System.Int64?)value;							
							this.OnPropertyChanged("CustomerIdClient2");						
							break;
						case "CustomerCustomerMapStatus":
							// Status alone expects Int32; a boxed long is not assigned here.
							if (value == null || value is System.Int32)
								this.CustomerCustomerMapStatus = (System.Int32?)value;							
							this.OnPropertyChanged("CustomerCustomerMapStatus");						
							break;					
						default:
							break;
					}
				}				
			}			
			else if (base.ContainsColumn(name))
			{
				// Columns outside the metadata, e.g. extra columns from a custom select, are
				// stored as raw values without any type check.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached when the name is neither a mapped property nor a column the base knows.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		
		/// <summary>
		/// Maps to CustomerCustomerMap.IdCustomerCustomerMap
		/// </summary>
		virtual public System.Int64 IdCustomerCustomerMap
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds no value, e.g. on
				// a new entity before the key has been set.
				return base.GetSystemInt64(CustomerCustomerMapMetadata.ColumnNames.IdCustomerCustomerMap).Value;
			}
			
			set
			{
				// The change event is raised only when SetSystemInt64 reports true.
				if(base.SetSystemInt64(CustomerCustomerMapMetadata.ColumnNames.IdCustomerCustomerMap, value))
					this.OnPropertyChanged("IdCustomerCustomerMap");
			}
		}		
		
		/// <summary>
		/// Maps to CustomerCustomerMap.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Returns null when the column holds no value, unlike the key getter above.
				return base.GetSystemInt64(CustomerCustomerMapMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCustomerMapMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}		
		
		/// <summary>
		/// Maps to CustomerCustomerMap.CustomerIdClient
		/// </summary>
		virtual public System.Int64? CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64(CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient, value))
					this.OnPropertyChanged("CustomerIdClient");
			}
		}		
		
		/// <summary>
		/// Maps to CustomerCustomerMap.CustomerIdClient2
		/// </summary>
		virtual public System.Int64? CustomerIdClient2
		{
			get
			{
				return base.GetSystemInt64(CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient2);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient2, value))
					this.OnPropertyChanged("CustomerIdClient2");
			}
		}		
		
		/// <summary>
		/// Maps to CustomerCustomerMap.CustomerCustomerMapStatus
		/// </summary>
		virtual public System.Int32? CustomerCustomerMapStatus
		{
			get
			{
				return base.GetSystemInt32(CustomerCustomerMapMetadata.ColumnNames.CustomerCustomerMapStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(CustomerCustomerMapMetadata.ColumnNames.CustomerCustomerMapStatus, value))
					this.OnPropertyChanged("CustomerCustomerMapStatus");
			}
		}		
		#endregion
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created once per entity instance; later calls return the same wrapper.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// A string view over the entity. Getters format values with Convert.ToString and turn null
		/// into an empty string; setters parse with Convert.ToInt64 or Convert.ToInt32, which throw
		/// FormatException on non-numeric text and OverflowException when the number is out of
		/// range.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esCustomerCustomerMap entity)
			{
				this.entity = entity;
			}
			
			public System.String IdCustomerCustomerMap
			{
				get
				{
					// The key property is non-nullable, so data is never null here, and reading an
					// unset key throws from the entity's getter.
					System.Int64? data = entity.IdCustomerCustomerMap;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Unlike the other setters, empty text does not clear the key: "" leaves it as
					// it was, and "17" sets it to 17.
					if(value != null && value.Length > 0)				
						entity.IdCustomerCustomerMap = System.Convert.ToInt64(value);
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
					// Examples: null or "" sets IdClient to null, "123" sets 123L, and "12a"
					// throws FormatException.
					if(value == null || value.Length == 0)				
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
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
			
			public System.String CustomerIdClient2
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)				
						entity.CustomerIdClient2 = null;
					else
						entity.CustomerIdClient2 = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerCustomerMapStatus
			{
				get
				{
					System.Int32? data = entity.CustomerCustomerMapStatus;
					// Example: a status of 3 reads as "3", and no status reads as "".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Int32 parsing, so "3000000000" is above 2,147,483,647 and throws
					// OverflowException; the 64-bit columns accept it.
					if(value == null || value.Length == 0)				
						entity.CustomerCustomerMapStatus = null;
					else
						entity.CustomerCustomerMapStatus = System.Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Back-reference only: the wrapper holds no values of its own, and every read and
			/// write goes through the entity.
			/// </summary>
			private esCustomerCustomerMap entity;
		}
		#endregion
		
		#region IMetadata

		/// <summary>
		/// Returns the single static metadata instance created by RegisterDelegateesDefault, the
		/// same one the collection and the query return.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return CustomerCustomerMapMetadata.Meta(); }
		}
		
		#endregion		
		
		#region Query Logic
		
		/// <summary>
		/// Lazily creates a query and copies the entity's current connection name into it. A later
		/// ForceDataBaseGroup on the entity does not change a query that already exists.
		/// </summary>
		public CustomerCustomerMapQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CustomerCustomerMapQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
				return this.query;
			}			
		}
		
		/// <summary>
		/// Loads an entity instance using the given <code>CustomerCustomerMapQuery</code> query instance.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>		        
		public bool Load(CustomerCustomerMapQuery query)
		{
			// The row count logged below is always 1, whether or not a row was found.
			DateTime queryStart = DateTime.UtcNow;
			
			// Storing the caller's query first makes this.Query return that same object in the
			// next two lines.
			this.query = query;
			this.InitQuery(this.query);
			// Runs the caller's query, now bound to this entity by InitQuery.
			bool r = this.Query.Load();
			
			DateTime queryStop = DateTime.UtcNow;
			CustomerCustomerMap.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return r;
		}
		
		protected void InitQuery(CustomerCustomerMapQuery query)
		{
			// Attaches this entity's OnQueryLoaded as the query's load callback; a query reused by
			// another entity is rebound to whichever called InitQuery last.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// Reads this.Query, which is the same object as the parameter in both callers because
			// this.query is assigned first. That assignment also keeps the Query getter from
			// recursing.
			if (!this.Query.es2.HasConnection)
			{
				// A connection is filled in only when missing, so a query that already has one
				// keeps its group or ReadWriteDb choice.
				this.Query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
  		/// <summary>
		/// Gets the Column Size given a property name string.
		/// Returns 0 if the columnName is not found.
		/// </summary>		
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name; here property names and column names are identical
			// strings.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if(col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			else
			{
				// 0 for an unknown name, so callers cannot tell an unknown name from a length of
				// zero.
				return 0;
			}
		}
	}



	/// <summary>
	/// Collection of entities. Its group number is merged with the query's group in Load and then
	/// pushed down to every entity that was loaded.
	/// </summary>
	[Serializable]
	abstract public class esCustomerCustomerMapCollection : esEntityCollection<CustomerCustomerMap>
	{
		public esCustomerCustomerMapCollection()
		{
			// forceDatabaseGroup is declared below, but its initializer still runs before this
			// body, so the group is 0 here.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCustomerMap", "Constructor");
		}

		internal int forceDatabaseGroup = 0;
		
		private CustomerCustomerMapQuery query;
		
		/// <summary>
		/// Changes only the collection's own connection name; a query already held in this.query
		/// keeps its name, while Load copies this group into queries that have none.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCustomerMap", "ForceDataBaseGroup");
		}
		
		#region IMetadata
		
		protected override IMetadata Meta
		{
			get { return CustomerCustomerMapMetadata.Meta(); }
		}
		
		#endregion
		
		#region Overides
		
		protected override string GetCollectionName() 
		{ 
			return "CustomerCustomerMapCollection"; 
		}

		#endregion		

		#region Query Logic		
		
		/// <summary>
		/// Loads a collection of CustomerCustomerMap objects from the current datasource.
		/// </summary>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page to start returning rows</param>
		/// <param name="orderByItem">OrderByItem object used to sort the query that is a variable number of esOrderByItem objects</param>
		/// <returns>Returns true on success, false upon failure and check esError in that case.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query starts on SQL1RO with group 0; Load then applies this collection's
			// group if one has been forced.
			CustomerCustomerMapQuery query = new CustomerCustomerMapQuery();
			
			// The page values are handed to the query unchecked; zero or negative values are not
			// rejected here.
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items, no ordering is added.
			if(orderByItem.Length != 0)
					query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of CustomerCustomerMap objects from the current datasource.
		/// </summary>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page to start returning rows</param>
		/// <param name="columnName">The name of the column you want to sort the collection by</param>
		/// <param name="direction">One of the esOrderByDirection enumerated values, use esOrderByDirection.Ascending for lowest at top or esOrderByDirection.Descending for descending.</param>
		/// <returns>Returns true on success, false upon failure and check esError in that case.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerCustomerMapQuery query = new CustomerCustomerMapQuery();
			
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only an empty string skips ordering; null is not equal to string.Empty and reaches
			// OrderBy.
			if(columnName != string.Empty)
					query.OrderBy(columnName, direction);

			return this.Load(query);
		}
		
		/// <summary>
		/// Gets row count.
		/// The query is logged for db performance monitoring.
		/// </summary>
		/// <returns>row count for the query used in the collection's load method</returns>
		public virtual int GetRecordCount()
		{
			// Counts through a fresh query with no filter, so the count covers the whole table
			// rather than the filter last used in Load.
			DateTime queryStart = DateTime.UtcNow;
			
			CustomerCustomerMapQuery query = new CustomerCustomerMapQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.CountAll = true;
			int r = (int)query.ExecuteScalar();
			
			DateTime queryStop = DateTime.UtcNow;
			CustomerCustomerMap.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, r, this.Query.es.LastQuery);
			
			return r;
		}
		
		/// <summary>
		/// Paged version of LoadByIdClientCustomerIdClient.
		/// Loads a collection of CustomerCustomerMap objects from the current datasource.
		/// </summary>
		/// <param name="idClient">System.Int64</param>
		/// <param name="customerIdClient">System.Int64</param>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page to start returning rows</param>
		/// <param name="orderByItem">OrderByItem object used to sort the query that is a variable number of esOrderByItem objects</param>
		/// <returns>Returns true on success, false upon failure and check esError in that case.</returns>
		public virtual bool LoadPageByIdClientCustomerIdClient(System.Int64 idClient, System.Int64 customerIdClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Same as LoadPageBy, with filters on IdClient and CustomerIdClient; the group is
			// applied later by Load.
			CustomerCustomerMapQuery query = new CustomerCustomerMapQuery();
			
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length != 0)
					query.OrderBy(orderByItem);

			// Both equality conditions are passed in a single Where call.
			query.Where(query.IdClient == idClient, query.CustomerIdClient == customerIdClient);
			return this.Load(query);
		}
		
		/// <summary>
		/// Gets row count filtered by IdClient and CustomerIdClient.
		/// The query is logged for db performance monitoring.
		/// </summary>
		/// <param name="idClient">System.Int64</param>
		/// <param name="customerIdClient">System.Int64</param>
		/// <returns>row count for the filtered query</returns>
		public virtual int GetRecordCountByIdClientCustomerIdClient(System.Int64 idClient, System.Int64 customerIdClient)
		{
			// The count query is run directly and does not go through Load, so it keeps the
			// default SQL1RO name with group 0 even when this collection has a forced group.
			DateTime queryStart = DateTime.UtcNow;
			
			CustomerCustomerMapQuery query = new CustomerCustomerMapQuery();
			
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.CustomerIdClient == customerIdClient);
			
			int r = (int)query.ExecuteScalar();
			
			DateTime queryStop = DateTime.UtcNow;
			CustomerCustomerMap.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, r, this.Query.es.LastQuery);
			
			return r;
		}
		
		/// <summary>
		/// Paged version of LoadByIdClientCustomerIdClient.
		/// Loads a collection of CustomerCustomerMap objects from the current datasource.
		/// </summary>
		/// <param name="idClient">System.Int64</param>
		/// <param name="customerIdClient">System.Int64</param>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page to start returning rows</param>
		/// <param name="columnName">The name of the column you want to sort the collection by</param>
		/// <param name="direction">One of the esOrderByDirection enumerated values, use esOrderByDirection.Ascending for lowest at top or esOrderByDirection.Descending for descending.</param>
		/// <returns>Returns true on success, false upon failure and check esError in that case.</returns>
		public virtual bool LoadPageByIdClientCustomerIdClient(System.Int64 idClient, System.Int64 customerIdClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerCustomerMapQuery query = new CustomerCustomerMapQuery();
			
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
					query.OrderBy(columnName, direction);

			query.Where(query.IdClient == idClient, query.CustomerIdClient == customerIdClient);
			return this.Load(query);
		}
		
		#region LoadByIdClientCustomerIdClient
		
		/// <summary>
		/// Dispatches on the collection connection's access type in the same way as the entity's
		/// LoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByIdClientCustomerIdClient(System.Int64 idClient, System.Int64 customerIdClient)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientCustomerIdClientDynamic(idClient, customerIdClient);
			else
				return LoadByIdClientCustomerIdClientStoredProcedure(idClient, customerIdClient);
		}
		
		private bool LoadByIdClientCustomerIdClientDynamic(System.Int64 idClient, System.Int64 customerIdClient)
		{
			// A fresh query; Load later applies this collection's forced group if the query has
			// none.
			CustomerCustomerMapQuery query = new CustomerCustomerMapQuery();

			query.Where(query.IdClient == idClient, query.CustomerIdClient == customerIdClient);
			return this.Load(query);
		}
		
		private bool LoadByIdClientCustomerIdClientStoredProcedure(System.Int64 idClient, System.Int64 customerIdClient)
		{
			// Passes two named parameters, one for each filter column.
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdClient", idClient);			parms.Add("CustomerIdClient", customerIdClient);			
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		
		#endregion By Methods
		#region Custom Properties
		
		/// <summary>
		/// Created lazily. Unlike the entity's Query, it does not copy a connection name; InitQuery
		/// fills in a missing connection from the collection.
		/// </summary>
		[BrowsableAttribute( false )]
		public CustomerCustomerMapQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CustomerCustomerMapQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		
		
		/// <summary>
		/// Loads a collection of CustomerCustomerMap objects from the current datasource.
		/// </summary>
		/// <param name="query">Query containing the Dynamic SQL used to load the collection.</param>
		/// <returns>Returns true upon success, false upon failure (check esError Property).</returns>
        public bool Load(CustomerCustomerMapQuery query)
        {
            DateTime queryStart = DateTime.UtcNow;

            this.query = query;
			// Merge rule: collection 2 with query 0 gives both 2; collection 0 with query 3 makes
			// the collection 3; collection 2 with query 3 leaves the query at 3 and makes the
			// collection 3.
			if (this.forceDatabaseGroup > 0 && query.forceDatabaseGroup == 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = query.forceDatabaseGroup;

            this.InitQuery(this.query);
            // Runs the query that was just stored and initialized.
            bool r = this.Query.Load();

            DateTime queryStop = DateTime.UtcNow;
            // Logs the number of entities in the collection after the load.
            CustomerCustomerMap.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Each loaded entity gets the group, so its later operations use a connection name for
			// the same group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(CustomerCustomerMap obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return r;
		}
				        
		
		/// <summary>
		/// Gives the base collection the current query, creating and initializing one on first use
		/// just as Query does.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CustomerCustomerMapQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		
		/// <summary>
		/// Same as the entity's InitQuery, except that a missing connection is taken from the
		/// collection.
		/// </summary>
		protected void InitQuery(CustomerCustomerMapQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!this.Query.es2.HasConnection)
			{
				this.Query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The base hands a query over for wiring; the cast throws InvalidCastException for any
		/// other query type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CustomerCustomerMapQuery)query);
		}
		
		#endregion
		
	}
	
	/// <summary>
	/// Query class. Its connection name starts on SQL1RO with group 0, and each method below
	/// recomputes the name; the last one called decides which name is used.
	/// </summary>
	[Serializable]
	abstract public class esCustomerCustomerMapQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

		public esCustomerCustomerMapQuery()
		{
			// forceDatabaseGroup is still 0 here, so the default name is always computed for group
			// 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "CustomerCustomerMap", "Constructor");
		}

		/// <summary>
		/// Uses the current group, so calling it after ForceDataBaseGroup keeps that group, as
		/// LoadByPrimaryKeyDynamic does.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCustomerMap", "ReadWriteDb");
		}

		/// <summary>
		/// Uses SQL1RO_Force with the current group; a later ForceDataBaseGroup call replaces the
		/// name with SQL1.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "CustomerCustomerMap", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Always selects SQL1, so it overrides the SQL1RO default or a name set earlier by
		/// ReadOnlyForceDb.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerCustomerMap", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever forceDatabaseGroup holds, and leaves the field unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "CustomerCustomerMap", "ForceSQL1CAREWHENUSED");
		}

		#region IMetadata
		
		protected override IMetadata Meta
		{
			get { return CustomerCustomerMapMetadata.Meta(); }
		}
		
		#endregion
		
   		/// <summary>
		/// Gets row count.
		/// The query is logged for db performance monitoring.
		/// </summary>
		/// <returns>row count for the query</returns>
        public int GetRecordCount()
        {
            DateTime queryStart = DateTime.UtcNow;

            // CountAll is turned off again afterwards so the same query can still be loaded
            // normally; if ExecuteScalar throws, the reset is not reached and the flag stays set.
            this.es.CountAll = true;
            int r = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime queryStop = DateTime.UtcNow;
            // Unlike the collection's count methods, this logs this query's own LastQuery.
            CustomerCustomerMap.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, r, this.es.LastQuery);

            return r;
        }

		
		#region ColumnItem Properties

		/// <summary>
		/// Each access builds a new item bound to this query, typed to match the column metadata.
		/// </summary>
		public esQueryItem IdCustomerCustomerMap
		{
			get { return new esQueryItem(this, CustomerCustomerMapMetadata.ColumnNames.IdCustomerCustomerMap, esSystemType.Int64); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, CustomerCustomerMapMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}
		
		public esQueryItem CustomerIdClient
		{
			get { return new esQueryItem(this, CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient, esSystemType.Int64); }
		}
		
		public esQueryItem CustomerIdClient2
		{
			get { return new esQueryItem(this, CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient2, esSystemType.Int64); }
		}
		
		public esQueryItem CustomerCustomerMapStatus
		{
			get { return new esQueryItem(this, CustomerCustomerMapMetadata.ColumnNames.CustomerCustomerMapStatus, esSystemType.Int32); }
		}

		#endregion
	}

	/// <summary>
	/// Holds the column definitions, name constants and provider map for the table; one static
	/// instance serves the entity, the collection and the query.
	/// </summary>
	[Serializable]
	public class CustomerCustomerMapMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Starts empty; MergeFieldList returns this same list, so changes made through either are
		/// shared.
		/// </summary>
		public List <string> mergeFieldList = new List<string>();
		
		#region Protected Compiler Generated Members
		
		/// <summary>
		/// Assigned only inside RegisterDelegateesDefault.
		/// </summary>
		private static CustomerCustomerMapMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;	
		/// <summary>
		/// This static initializer runs RegisterDelegateesDefault during type initialization, which
		/// happens before Meta() can read meta, so Meta() returns a built instance.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();

		#endregion
		
		/// <summary>
		/// Columns are added in ordinal order 0 to 4; only the key is primary and auto-increment,
		/// the rest are nullable, with precision 19 for the 64-bit columns and 10 for status.
		/// </summary>
		public CustomerCustomerMapMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(CustomerCustomerMapMetadata.ColumnNames.IdCustomerCustomerMap, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerCustomerMapMetadata.PropertyNames.IdCustomerCustomerMap;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(CustomerCustomerMapMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerCustomerMapMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerCustomerMapMetadata.PropertyNames.CustomerIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CustomerCustomerMapMetadata.ColumnNames.CustomerIdClient2, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerCustomerMapMetadata.PropertyNames.CustomerIdClient2;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CustomerCustomerMapMetadata.ColumnNames.CustomerCustomerMapStatus, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CustomerCustomerMapMetadata.PropertyNames.CustomerCustomerMapStatus;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the shared instance and never creates one.
		/// </summary>
		public static CustomerCustomerMapMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false for this table.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		public List <string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}
	
		#region ColumnNames

		/// <summary>
		/// ColumnNames and PropertyNames hold the same strings, so lookups by either kind of name
		/// match.
		/// </summary>
		public class ColumnNames
		{ 
			
			public const string IdCustomerCustomerMap = "IdCustomerCustomerMap";
			public const string IdClient = "IdClient";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string CustomerIdClient2 = "CustomerIdClient2";
			public const string CustomerCustomerMapStatus = "CustomerCustomerMapStatus";
		}
		#endregion	
	
		#region PropertyNames
		
		public class PropertyNames
		{
			
			public const string IdCustomerCustomerMap = "IdCustomerCustomerMap";
			public const string IdClient = "IdClient";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string CustomerIdClient2 = "CustomerIdClient2";
			public const string CustomerCustomerMapStatus = "CustomerCustomerMapStatus";
		}
		#endregion	
		
		#region ColumnDataTypes
		
		/// <summary>
		/// CLR type name of each column, as the change log records it.
		/// </summary>
		public class ColumnDataTypes
		{
			public const string IdCustomerCustomerMap = "System.Int64";
			public const string IdClient = "System.Int64";
			public const string CustomerIdClient = "System.Int64";
			public const string CustomerIdClient2 = "System.Int64";
			public const string CustomerCustomerMapStatus = "System.Int32";
		}
		#endregion	
		
		/// <summary>
		/// Looks up the registered mapper by name and calls it; "esDefault" is the only name this
		/// class registers.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the static initializer, under a lock on the type object; it creates the
		/// delegate table and the singleton if they are missing.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CustomerCustomerMapMetadata))
			{	
				if(CustomerCustomerMapMetadata.mapDelegates == null)
				{
					CustomerCustomerMapMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CustomerCustomerMapMetadata.meta == null)
				{
					CustomerCustomerMapMetadata.meta = new CustomerCustomerMapMetadata();
				}
				
				// The delegate is bound to the singleton, so the provider metadata it builds is
				// cached on that instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling it once builds and caches the "esDefault" provider metadata up front.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds only when nothing is cached for mapName; the result is stored and returned
			// under "esDefault".
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each column name is paired with its SQL type name and its CLR type name.
				meta.AddTypeMap("IdCustomerCustomerMap", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("CustomerIdClient2", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("CustomerCustomerMapStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source and Destination are the same table, so reads and writes target one table.
				meta.Source = "CustomerCustomerMap";
				meta.Destination = "CustomerCustomerMap";
				
				// Procedure names used when the connection's access type is not DynamicSQL.
				meta.spInsert = "proc_CustomerCustomerMapInsert";				
				meta.spUpdate = "proc_CustomerCustomerMapUpdate";		
				meta.spDelete = "proc_CustomerCustomerMapDelete";
				meta.spLoadAll = "proc_CustomerCustomerMapLoadAll";	
				meta.spLoadByPrimaryKey = "proc_CustomerCustomerMapLoadByPrimaryKey";
										
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
	}
}
