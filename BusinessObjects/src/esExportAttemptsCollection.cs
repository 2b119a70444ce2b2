/*
 * Provides data access for the ExportAttempts table through EntitySpaces. It has an abstract
 * collection that loads pages, filtered sets and row counts, and an abstract query type that picks
 * a named connection and exposes one query item per column. A metadata class describes the ten
 * columns and their provider mapping. Each collection load builds a fresh query and ends in
 * Load(ExportAttemptsQuery), which reconciles the database group between collection and query,
 * times and logs the load, and passes the group to each loaded entity. The count methods run their
 * own scalar query and log it the same way. Connection names all come from
 * DataAccess.SessionData.Instance.GetSqlConnName, keyed by a connection kind, the forced database
 * group and a caller label.
 */
using BusinessObjects;
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using BusinessObjects;







namespace BusinessObjects
{

	/// <summary>
	/// Abstract base for the ExportAttempts collection; the forced group and the current query are
	/// the state shared by its load and count methods.
	/// </summary>
	[Serializable]
	abstract public class esExportAttemptsCollection : esEntityCollection<ExportAttempts>
	{
		/// <summary>
		/// Database group used for connection names; 0 means none is forced. Load and the filtered
		/// counts only push it onto queries or entities when it is above 0, and Load overwrites it
		/// with the group of each query it runs.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esExportAttemptsCollection()
		{
  			// The field initializer has already run, so the name is resolved for group 0 here; a
  			// group only takes effect through ForceDataBaseGroup.
  			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ExportAttempts", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and re-resolves the collection's read-write connection name for it;
		/// Load then hands this group to any query that has none of its own.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ExportAttempts", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Hands EntitySpaces the shared static metadata instance instead of building one per
		/// collection.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ExportAttemptsMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Name the collection reports to EntitySpaces for this table.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "ExportAttemptsCollection";
		}
		
		#region Query Logic
		/// <summary>
		/// Loads one page of rows from the whole table; pageSize 20 and pageNumber 3 asks
		/// EntitySpaces for page 3 of 20-row pages, and an empty orderByItem list leaves the order
		/// to the database.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;						
			// A call with no order items passes an empty params array, so ordering is only added
			// when items were given.
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}			
			// Goes through Load so the collection's forced group and the performance log apply to
			// the page.
			return this.Load(query);
		}
		
		/// <summary>
		/// Same page load ordered by one named column; an empty column name skips ordering.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;						
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}				
			return this.Load(query);
		} 
		
		
		/// <summary>
		/// Counts every row of the table with a separate query; the rows already in the collection
		/// are not changed.
		/// </summary>
		virtual public int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;
			
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			// Unlike the filtered counts, this forces the group even when it is 0, which also
			// moves the count query from its read-only constructor name to the read-write one.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			// CountAll makes ExecuteScalar return the row count, and the cast expects that scalar
			// as an int.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			
			System.DateTime end = System.DateTime.UtcNow;
			
			// Logs the time between start and end with the row count as the record figure.
			ExportAttempts.LogDatabasePerformance(start, 
			                                    end, 
			                                    DataAccess.QueryTypes.RecordCount, 
			                                    count, 
			                                    Query.es.LastQuery);
			
			return count;		
		}
		#endregion
		
		#region Modifications - 19Dec11
		#region LoadPageByExportAttemptProgressStateIdExportRule
		
		/// <summary>
		/// Loads a page of rows whose progress state and export rule both equal the given values;
		/// paging and ordering work as in LoadPageBy.
		/// </summary>
		virtual public bool LoadPageByExportAttemptProgressStateIdExportRule(int exportAttemptProgressState, long idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;						
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}			

			// Both conditions passed to Where must hold, so state 2 with rule 15 loads only rows
			// that have exactly those two values.
			query.Where(query.ExportAttemptProgressState.Equal(exportAttemptProgressState), query.IdExportRule.Equal(idExportRule));

			return Load(query);
		}
		
		/// <summary>
		/// Counts all rows matching the same filter as the paged loads, without paging; with 45
		/// matches and pageSize 20 the paged load has 3 pages, the last holding 5 rows.
		/// </summary>
		virtual public int GetRecordCountByExportAttemptProgressStateIdExportRule(int exportAttemptProgressState, long idExportRule)
		{
			System.DateTime start = System.DateTime.UtcNow;
			
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			// Count queries do not pass through Load, so the group is applied here; with group 0
			// the query keeps its read-only constructor connection name.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.CountAll = true;
			query.Where(query.ExportAttemptProgressState.Equal(exportAttemptProgressState), query.IdExportRule.Equal(idExportRule)); 

			int count = (int)query.ExecuteScalar();
			
			System.DateTime end = System.DateTime.UtcNow;
			
			ExportAttempts.LogDatabasePerformance(start, 
			                                    end, 
			                                    DataAccess.QueryTypes.RecordCount, 
			                                    count, 
			                                    Query.es.LastQuery);
			
			return count;		
		} 

		/// <summary>
		/// Same filtered page, ordered by one named column instead of order items.
		/// </summary>
		virtual public bool LoadPageByExportAttemptProgressStateIdExportRule(int exportAttemptProgressState, long idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;						
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}				

			query.Where(query.ExportAttemptProgressState.Equal(exportAttemptProgressState), query.IdExportRule.Equal(idExportRule));

			return Load(query);
		}

		
		/// <summary>
		/// Loads a collection of ExportAttempts object from the current data source. Automatically determines the type of loading to be used.
		/// </summary>
		/// <param name="exportAttemptProgressState">Progress state to select.</param>
		/// <param name="idExportRule">Export rule to select.</param>
		/// <returns>Success.</returns>
		virtual public bool LoadByExportAttemptProgressStateIdExportRule(int exportAttemptProgressState, long idExportRule)
		{
			// Either access type ends in the same dynamic query, as no stored procedure loads by
			// these columns.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByExportAttemptProgressStateIdExportRuleDynamic(exportAttemptProgressState, idExportRule);
			else
				return this.LoadByExportAttemptProgressStateIdExportRuleStoredProcedure(exportAttemptProgressState, idExportRule);
		}
		
		/// <summary>
		/// Runs the dynamic query, as no stored procedure loads by these columns.
		/// </summary>
		/// <param name="exportAttemptProgressState">Progress state to select.</param>
		/// <param name="idExportRule">Export rule to select.</param>
		/// <returns>Success.</returns>
		private bool LoadByExportAttemptProgressStateIdExportRuleStoredProcedure(int exportAttemptProgressState, long idExportRule)
		{
			// Both access types share this one query, so a change to the filter in the dynamic
			// method changes it for both.
			return this.LoadByExportAttemptProgressStateIdExportRuleDynamic(exportAttemptProgressState, idExportRule);
		}
		
		/// <summary>
		/// Loads a collection of ExportAttempts object from the current data source using dynamic SQL.
		/// </summary>
		/// <param name="exportAttemptProgressState">Progress state to select.</param>
		/// <param name="idExportRule">Export rule to select.</param>
		/// <returns>Success.</returns>
		private bool LoadByExportAttemptProgressStateIdExportRuleDynamic(int exportAttemptProgressState, long idExportRule)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			// The == operator on query items builds the same equality conditions as Equal in the
			// paged loads; no paging or ordering is set, so every match is loaded.
			query.Where(query.ExportAttemptProgressState == exportAttemptProgressState, query.IdExportRule == idExportRule);
			return Load(query);
		}
		
		#endregion
		
		#region LoadPageByExportDataTypeExportAttemptCreated
		
		/// <summary>
		/// Loads a page of rows whose data type and creation time both match; the time is compared
		/// exactly, so only rows stored with that same DateTime value come back, not the whole day.
		/// </summary>
		virtual public bool LoadPageByExportDataTypeExportAttemptCreated(int exportDataType, System.DateTime exportAttemptCreated, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;						
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}			

			query.Where(query.ExportDataType.Equal(exportDataType), query.ExportAttemptCreated.Equal(exportAttemptCreated));

			return Load(query);
		}
		
		/// <summary>
		/// Counts rows matching the data type and exact creation time without paging, applying the
		/// group by the same rule as the other filtered counts.
		/// </summary>
		virtual public int GetRecordCountByExportDataTypeExportAttemptCreated(int exportDataType, System.DateTime exportAttemptCreated)
		{
			System.DateTime start = System.DateTime.UtcNow;
			
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.CountAll = true;
			query.Where(query.ExportDataType.Equal(exportDataType), query.ExportAttemptCreated.Equal(exportAttemptCreated)); 

			int count = (int)query.ExecuteScalar();
			
			System.DateTime end = System.DateTime.UtcNow;
			
			ExportAttempts.LogDatabasePerformance(start, 
			                                    end, 
			                                    DataAccess.QueryTypes.RecordCount, 
			                                    count, 
			                                    Query.es.LastQuery);
			
			return count;		
		} 

		/// <summary>
		/// Same filter ordered by one named column; an empty name leaves the order unset.
		/// </summary>
		virtual public bool LoadPageByExportDataTypeExportAttemptCreated(int exportDataType, System.DateTime exportAttemptCreated, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;						
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}				

			query.Where(query.ExportDataType.Equal(exportDataType), query.ExportAttemptCreated.Equal(exportAttemptCreated));

			return Load(query);
		}

		
		/// <summary>
		/// Loads a collection of ExportAttempts object from the current data source. Automatically determines the type of loading to be used.
		/// </summary>
		/// <param name="exportDataType">Data type to select.</param>
		/// <param name="exportAttemptCreated">Creation time to select.</param>
		/// <returns>Success.</returns>
		virtual public bool LoadByExportDataTypeExportAttemptCreated(int exportDataType, System.DateTime exportAttemptCreated)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByExportDataTypeExportAttemptCreatedDynamic(exportDataType, exportAttemptCreated);
			else
				return this.LoadByExportDataTypeExportAttemptCreatedStoredProcedure(exportDataType, exportAttemptCreated);
		}
		
		/// <summary>
		/// Runs the dynamic query, as no stored procedure loads by these columns.
		/// </summary>
		/// <param name="exportDataType">Data type to select.</param>
		/// <param name="exportAttemptCreated">Creation time to select.</param>
		/// <returns>Success.</returns>
		private bool LoadByExportDataTypeExportAttemptCreatedStoredProcedure(int exportDataType, System.DateTime exportAttemptCreated)
		{
			return this.LoadByExportDataTypeExportAttemptCreatedDynamic(exportDataType, exportAttemptCreated);
		}
		
		/// <summary>
		/// Loads a collection of ExportAttempts object from the current data source using dynamic SQL.
		/// </summary>
		/// <param name="exportDataType">Data type to select.</param>
		/// <param name="exportAttemptCreated">Creation time to select.</param>
		/// <returns>Success.</returns>
		private bool LoadByExportDataTypeExportAttemptCreatedDynamic(int exportDataType, System.DateTime exportAttemptCreated)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			// Filters on data type and exact creation time with no paging, loading every match
			// through Load.
			query.Where(query.ExportDataType == exportDataType, query.ExportAttemptCreated == exportAttemptCreated);
			return Load(query);
		}
		
		#endregion
		
		#region LoadPageByExportDataTypeExportLastAttempt
		
		/// <summary>
		/// Loads a page of rows whose data type and last attempt time both match exactly; like the
		/// other paged loads it leaves the group to Load.
		/// </summary>
		virtual public bool LoadPageByExportDataTypeExportLastAttempt(int exportDataType, System.DateTime exportLastAttempt, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;						
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}			

			query.Where(query.ExportDataType.Equal(exportDataType), query.ExportLastAttempt.Equal(exportLastAttempt));

			return Load(query);
		}
		
		/// <summary>
		/// Counts matches for data type and last attempt time; the result is not limited by any
		/// page size.
		/// </summary>
		virtual public int GetRecordCountByExportDataTypeExportLastAttempt(int exportDataType, System.DateTime exportLastAttempt)
		{
			System.DateTime start = System.DateTime.UtcNow;
			
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.es.CountAll = true;
			query.Where(query.ExportDataType.Equal(exportDataType), query.ExportLastAttempt.Equal(exportLastAttempt)); 

			int count = (int)query.ExecuteScalar();
			
			System.DateTime end = System.DateTime.UtcNow;
			
			ExportAttempts.LogDatabasePerformance(start, 
			                                    end, 
			                                    DataAccess.QueryTypes.RecordCount, 
			                                    count, 
			                                    Query.es.LastQuery);
			
			return count;		
		} 

		virtual public bool LoadPageByExportDataTypeExportLastAttempt(int exportDataType, System.DateTime exportLastAttempt, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;						
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}				

			query.Where(query.ExportDataType.Equal(exportDataType), query.ExportLastAttempt.Equal(exportLastAttempt));

			return Load(query);
		}

		
		/// <summary>
		/// Loads a collection of ExportAttempts object from the current data source. Automatically determines the type of loading to be used.
		/// </summary>
		/// <param name="exportDataType">Data type to select.</param>
		/// <param name="exportLastAttempt">Last attempt time to select.</param>
		/// <returns>Success.</returns>
		virtual public bool LoadByExportDataTypeExportLastAttempt(int exportDataType, System.DateTime exportLastAttempt)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByExportDataTypeExportLastAttemptDynamic(exportDataType, exportLastAttempt);
			else
				return this.LoadByExportDataTypeExportLastAttemptStoredProcedure(exportDataType, exportLastAttempt);
		}
		
		/// <summary>
		/// Runs the dynamic query, as no stored procedure loads by these columns.
		/// </summary>
		/// <param name="exportDataType">Data type to select.</param>
		/// <param name="exportLastAttempt">Last attempt time to select.</param>
		/// <returns>Success.</returns>
		private bool LoadByExportDataTypeExportLastAttemptStoredProcedure(int exportDataType, System.DateTime exportLastAttempt)
		{
			return this.LoadByExportDataTypeExportLastAttemptDynamic(exportDataType, exportLastAttempt);
		}
		
		/// <summary>
		/// Loads a collection of ExportAttempts object from the current data source using dynamic SQL.
		/// </summary>
		/// <param name="exportDataType">Data type to select.</param>
		/// <param name="exportLastAttempt">Last attempt time to select.</param>
		/// <returns>Success.</returns>
		private bool LoadByExportDataTypeExportLastAttemptDynamic(int exportDataType, System.DateTime exportLastAttempt)
		{
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			// Filters on data type and exact last attempt time with no paging, loading every match
			// through Load.
			query.Where(query.ExportDataType == exportDataType, query.ExportLastAttempt == exportLastAttempt);
			return Load(query);
		}
		
		#endregion
				
		#endregion ========================================

		/// <summary>
		/// Hidden from designers by Browsable(false). Lazily creates and wires the collection's
		/// current query; Load replaces the field with each query it runs, so after a load this
		/// returns that query.
		/// </summary>
		[BrowsableAttribute( false )]
		public ExportAttemptsQuery Query
		{
			get
			{
				// The same lazy creation as GetDynamicQuery; both fill the one private field.
				if (null == query)
				{
					query = new ExportAttemptsQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		#region Fluent Query
		
		/// <summary>
		/// This is the single load path that every other load method ends in. It adopts the query,
		/// shares its group with the query, times the load, and pushes the group down to the entities.
		/// </summary>
		public bool Load(ExportAttemptsQuery query)
		{
		    // Taken before any setup, so the logged time covers the wiring as well as the load
		    // itself.
		    System.DateTime start = System.DateTime.UtcNow;
			
			// Replacing the field makes the Query property return this query, so Query.Load()
			// below runs it.
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// A query's own group wins: collection 3 with query 0 gives both 3, collection 0 with
			// query 5 gives both 5, and collection 3 with query 5 leaves both at 5.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Hooks the load callback and lends the collection's connection if the query has none;
			// this has to happen before Query.Load().
			this.InitQuery(this.query); 
			// Query returns the field set above, not a new query.
			bool retVal = Query.Load();
			System.DateTime end = System.DateTime.UtcNow;
			
			// Logs the elapsed time with the number of rows now in the collection.
			ExportAttempts.LogDatabasePerformance(start, 
			                                    end, 
			                                    DataAccess.QueryTypes.Load, 
			                                    this.Count, 
			                                    Query.es.LastQuery);
			
			// Each loaded entity gets the same group through its own ForceDataBaseGroup; with
			// group 0 this step is skipped.
			if (forceDatabaseGroup > 0)
			{
				foreach (ExportAttempts entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			// Returns the load result as EntitySpaces reports it, after logging and group
			// propagation.
			return retVal;
		}
		#endregion
		
		#region Dynamic Query

		/// <summary>
		/// EntitySpaces asks for the query through this override; it creates and wires one only
		/// when none exists yet.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new ExportAttemptsQuery();
				this.InitQuery(query);
			}
			return query;
		}

		#endregion

		/// <summary>
		/// Current query shared by Query, GetDynamicQuery and Load; it stays null until one of them
		/// sets it.
		/// </summary>
		private ExportAttemptsQuery query;
		
		/// <summary>
		/// Wires a query to this collection. The load callback OnQueryLoaded is always set, while
		/// the collection's connection is only lent when the query has none, so a connection the
		/// query already holds stays in place.
		/// </summary>
		protected void InitQuery(ExportAttemptsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded; 
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// EntitySpaces passes queries back through here; because of the cast, only
		/// ExportAttemptsQuery instances can be hooked, and any other type throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ExportAttemptsQuery)query);
		}
	}

}
namespace BusinessObjects
{

	/// <summary>
	/// Abstract query base for the table; it carries its own forced group, chooses the named
	/// connection it runs on and exposes one query item per column.
	/// </summary>
	[Serializable]
	abstract public class esExportAttemptsQuery : esDynamicQuery
	{
		/// <summary>
		/// Group used when resolving this query's connection names; 0 means none is forced. The
		/// collection's Load reads and sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esExportAttemptsQuery()
		{
			// A new query starts on the read-only connection kind for group 0; the methods below
			// switch it.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, forceDatabaseGroup, "ExportAttempts", "Constructor");
		}
	    
		/// <summary>
		/// Switches to the read-write connection kind and keeps the stored group. These methods
		/// overwrite one another's names, so the last one called before running decides the
		/// connection.
		/// </summary>
		public void ReadWriteDb()
		{
  			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ExportAttempts", "ReadWriteDb");
		}
		
		/// <summary>
		/// Switches to the forced read-only kind for the stored group; calling ForceDataBaseGroup
		/// after this moves the query back to the read-write kind.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, forceDatabaseGroup, "ExportAttempts", "ReadOnlyForceDb");
		}
				
		/// <summary>
		/// Stores the group and selects the read-write kind; to read a forced group on the forced
		/// read-only kind, call ReadOnlyForceDb after this.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ExportAttempts", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Resolves the name from the SQL1RO_Force kind with group 0 and leaves the stored
			// group unchanged, so a later ForceDataBaseGroup or ReadWriteDb call replaces it.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ExportAttempts", "ForceSQL1CAREWHENUSED");
		}
				
		override protected IMetadata Meta
		{
			get
			{
				return ExportAttemptsMetadata.Meta();
			}
		}	

		/// <summary>
		/// Counts the rows this query's conditions match, then times and logs the count.
		/// </summary>
		public int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;
			
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// CountAll is reset so the same query can afterwards load rows instead of a count.
			this.es.CountAll = false;
			
			System.DateTime end = System.DateTime.UtcNow;
			
			ExportAttempts.LogDatabasePerformance(start, 
			                                    end, 
			                                    DataAccess.QueryTypes.RecordCount, 
			                                    count, 
			                                    this.es.LastQuery);
			
			return count;
		}
	
		/// <summary>
		/// Each column property returns a new esQueryItem bound to this query with the column name
		/// and type, for use in Where and OrderBy; nothing is cached.
		/// </summary>
		public esQueryItem IdExportAttempts
		{
			get { return new esQueryItem(this, ExportAttemptsMetadata.ColumnNames.IdExportAttempts, esSystemType.Int64); }
		} 
		
		public esQueryItem IdExportId
		{
			get { return new esQueryItem(this, ExportAttemptsMetadata.ColumnNames.IdExportId, esSystemType.Int64); }
		} 
		
		public esQueryItem ExportDataType
		{
			get { return new esQueryItem(this, ExportAttemptsMetadata.ColumnNames.ExportDataType, esSystemType.Int32); }
		} 
		
		public esQueryItem ExportAttemptCreated
		{
			get { return new esQueryItem(this, ExportAttemptsMetadata.ColumnNames.ExportAttemptCreated, esSystemType.DateTime); }
		} 
		
		public esQueryItem ExportLastAttempt
		{
			get { return new esQueryItem(this, ExportAttemptsMetadata.ColumnNames.ExportLastAttempt, esSystemType.DateTime); }
		} 
		
		public esQueryItem ExportAttemptProgressState
		{
			get { return new esQueryItem(this, ExportAttemptsMetadata.ColumnNames.ExportAttemptProgressState, esSystemType.Int32); }
		} 
		
		public esQueryItem ExportAttemptCount
		{
			get { return new esQueryItem(this, ExportAttemptsMetadata.ColumnNames.ExportAttemptCount, esSystemType.Int32); }
		} 
		
		public esQueryItem ExportNextAttempt
		{
			get { return new esQueryItem(this, ExportAttemptsMetadata.ColumnNames.ExportNextAttempt, esSystemType.DateTime); }
		} 
		
		public esQueryItem ExportLastAttemptNotes
		{
			get { return new esQueryItem(this, ExportAttemptsMetadata.ColumnNames.ExportLastAttemptNotes, esSystemType.String); }
		} 
		
		public esQueryItem IdExportRule
		{
			get { return new esQueryItem(this, ExportAttemptsMetadata.ColumnNames.IdExportRule, esSystemType.Int64); }
		} 
		
	}
	

	/// <summary>
	/// Describes the ExportAttempts columns and their provider mapping for EntitySpaces; one static
	/// instance is built when the type initializes, and the collection and query Meta properties
	/// share it.
	/// </summary>
	[Serializable]
	public class ExportAttemptsMetadata : esMetadata, IMetadata
	{
		#region Protected declarations

		/// <summary>
		/// Single shared instance, set once by RegisterDelegateesDefault.
		/// </summary>
		private	static	ExportAttemptsMetadata	meta;
		/// <summary>
		/// Maps a map name to its builder delegate; only "esDefault" is registered here.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Per-instance list exposed through MergeFieldList; nothing in this class fills it.
		/// </summary>
		public		  List<string>			mergeFieldList = new List<string>();
		#endregion

		public ExportAttemptsMetadata()
		{
			// Columns are added with ordinals 0 to 9 in table order; the ordinal is the second
			// constructor argument.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata column;

			column = new esColumnMetadata(ExportAttemptsMetadata.ColumnNames.IdExportAttempts, 0, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = ExportAttemptsMetadata.PropertyNames.IdExportAttempts;
			// IdExportAttempts is the only key column and is marked auto-increment.
			column.IsInPrimaryKey = true;
			column.IsAutoIncrement = true;
			// Precision 19 matches the digits of the largest 64-bit integer; the Int32 columns use
			// 10 for the same reason.
			column.NumericPrecision = 19;
			m_columns.Add(column);

			column = new esColumnMetadata(ExportAttemptsMetadata.ColumnNames.IdExportId, 1, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = ExportAttemptsMetadata.PropertyNames.IdExportId;
			column.NumericPrecision = 19;
			m_columns.Add(column);

			column = new esColumnMetadata(ExportAttemptsMetadata.ColumnNames.ExportDataType, 2, typeof(System.Int32), esSystemType.Int32);
			column.PropertyName = ExportAttemptsMetadata.PropertyNames.ExportDataType;
			column.NumericPrecision = 10;
			m_columns.Add(column);

			column = new esColumnMetadata(ExportAttemptsMetadata.ColumnNames.ExportAttemptCreated, 3, typeof(System.DateTime), esSystemType.DateTime);
			column.PropertyName = ExportAttemptsMetadata.PropertyNames.ExportAttemptCreated;
			m_columns.Add(column);

			column = new esColumnMetadata(ExportAttemptsMetadata.ColumnNames.ExportLastAttempt, 4, typeof(System.DateTime), esSystemType.DateTime);
			column.PropertyName = ExportAttemptsMetadata.PropertyNames.ExportLastAttempt;
			column.Description = "-nl-";
			m_columns.Add(column);

			column = new esColumnMetadata(ExportAttemptsMetadata.ColumnNames.ExportAttemptProgressState, 5, typeof(System.Int32), esSystemType.Int32);
			column.PropertyName = ExportAttemptsMetadata.PropertyNames.ExportAttemptProgressState;
			column.NumericPrecision = 10;
			m_columns.Add(column);

			column = new esColumnMetadata(ExportAttemptsMetadata.ColumnNames.ExportAttemptCount, 6, typeof(System.Int32), esSystemType.Int32);
			column.PropertyName = ExportAttemptsMetadata.PropertyNames.ExportAttemptCount;
			column.NumericPrecision = 10;
			column.Description = "-nl-";
			m_columns.Add(column);

			column = new esColumnMetadata(ExportAttemptsMetadata.ColumnNames.ExportNextAttempt, 7, typeof(System.DateTime), esSystemType.DateTime);
			column.PropertyName = ExportAttemptsMetadata.PropertyNames.ExportNextAttempt;
			column.Description = "-nl-";
			m_columns.Add(column);

			column = new esColumnMetadata(ExportAttemptsMetadata.ColumnNames.ExportLastAttemptNotes, 8, typeof(System.String), esSystemType.String);
			column.PropertyName = ExportAttemptsMetadata.PropertyNames.ExportLastAttemptNotes;
			// Notes are capped at 500 characters and, with IdExportRule, are the only columns
			// marked nullable.
			column.CharacterMaxLength = 500;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ExportAttemptsMetadata.ColumnNames.IdExportRule, 9, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = ExportAttemptsMetadata.PropertyNames.IdExportRule;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);
		}

		#region Initialize

		/// <summary>
		/// Returns the static instance, which is already built because reading the static field
		/// first runs the type's static initializers, including _esDefault.
		/// </summary>
		static public ExportAttemptsMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
				
		public List<string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}

		/// <summary>
		/// Looks up the named map's builder. An unregistered name makes the dictionary indexer
		/// throw KeyNotFoundException before the null check is reached, so only "esDefault"
		/// succeeds.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
			
		#endregion
		
		#region ProviderMapping

		/// <summary>
		/// Runs once from the _esDefault initializer. Under a lock on the type it creates the
		/// dictionary and shared instance if absent, registers the esDefault builder and invokes it
		/// once so the map is cached before first use. A second call would throw, as Dictionary.Add
		/// rejects the existing key.
		/// </summary>
		static int RegisterDelegateesDefault()
		{
			lock (typeof(ExportAttemptsMetadata))
			{
				if(ExportAttemptsMetadata.mapDelegates == null)
				{
					ExportAttemptsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if (ExportAttemptsMetadata.meta == null)
				{
					ExportAttemptsMetadata.meta = new ExportAttemptsMetadata();
				}

				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
		
		/// <summary>
		/// Builds the provider map on first call and caches it; the check uses mapName, but the
		/// store and the return use "esDefault", and the two agree because that is the only
		/// registered name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// DataFilter Maps
				meta.AddTypeMap("IdExportAttempts", new esTypeMap("bigint", "System.Int64"));
				// Each type map pairs a database type name with the CLR type for a property.
				meta.AddTypeMap("IdExportId", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExportDataType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ExportAttemptCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportLastAttempt", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportAttemptProgressState", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ExportAttemptCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ExportNextAttempt", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportLastAttemptNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));			
				

				// Source and Destination both name the ExportAttempts table, for reads and writes
				// alike.
				meta.Source = "ExportAttempts";
				meta.Destination = "ExportAttempts";
				
				// Stored procedure names for insert, update, delete, load all and load by key;
				// none is listed for the filtered loads in the collection.
				meta.spInsert = "proc_ExportAttemptsInsert";				
				meta.spUpdate = "proc_ExportAttemptsUpdate";		
				meta.spDelete = "proc_ExportAttemptsDelete";
				meta.spLoadAll = "proc_ExportAttemptsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportAttemptsLoadByPrimaryKey";
				
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Static initializer that runs RegisterDelegateesDefault when the type initializes.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();


		/// <summary>
		/// Database column names used by the query items and the column metadata.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdExportAttempts = "IdExportAttempts";
			public const string IdExportId = "IdExportId";
			public const string ExportDataType = "ExportDataType";
			public const string ExportAttemptCreated = "ExportAttemptCreated";
			public const string ExportLastAttempt = "ExportLastAttempt";
			public const string ExportAttemptProgressState = "ExportAttemptProgressState";
			public const string ExportAttemptCount = "ExportAttemptCount";
			public const string ExportNextAttempt = "ExportNextAttempt";
			public const string ExportLastAttemptNotes = "ExportLastAttemptNotes";
			public const string IdExportRule = "IdExportRule";

		}
		
		/// <summary>
		/// Property names attached to the columns; each equals its column name here.
		/// </summary>
		public class PropertyNames
		{
			public const string IdExportAttempts = "IdExportAttempts";
			public const string IdExportId = "IdExportId";
			public const string ExportDataType = "ExportDataType";
			public const string ExportAttemptCreated = "ExportAttemptCreated";
			public const string ExportLastAttempt = "ExportLastAttempt";
			public const string ExportAttemptProgressState = "ExportAttemptProgressState";
			public const string ExportAttemptCount = "ExportAttemptCount";
			public const string ExportNextAttempt = "ExportNextAttempt";
			public const string ExportLastAttemptNotes = "ExportLastAttemptNotes";
			public const string IdExportRule = "IdExportRule";

		}
	}
}
