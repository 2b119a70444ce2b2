using System;
using System.Xml.Serialization;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates a strongly typed collection of ExportConsignment objects.
	/// </summary>
	[Serializable]
	abstract public class esExportConsignmentCollection : esEntityCollection<ExportConsignment>
	{
		#region Statics
		/// <summary>
		/// Zero means no forced database group. Load gives it to a query that has none, then copies
		/// the query's value, and it only pushes the group onto loaded entities when it is above zero.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		#endregion Statics

		#region Constructors
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is always still zero here
		/// and the first connection name is the default choice for a new collection.
		/// </summary>
		public esExportConsignmentCollection()
		{
			((IEntityCollection)this).Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportConsignment", "Constructor");
		}
		#endregion Constructors

		#region ForceDataBaseGroup
		/// <summary>
		/// For sharding, forces the data to come from a specific database based on the enum values of a DatabaseGroup enumeration
		/// 
		/// This overrides any and all of the Session, Hardcoded, and Default behavior
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is stored before the connection name is resolved, so GetRecordCount and
			// later loads see the same group as the connection.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// This re-resolves the name because the one set in the constructor was worked out with
			// group zero.
			this.es.Connection.Name = global::DataAccess.SessionData.Instance.GetSqlConnName(global::DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportConsignment", "ForceDataBaseGroup");
		}
		#endregion ForceDataBaseGroup

		#region Object
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return BusinessObjects.ExportConsignmentMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "ExportConsignmentCollection";
		}

		#endregion Object

		#region LoadPageBy
		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database.
		/// </summary>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="orderByItem">
		///		Variable list of Columns to sort the collection.
		///		Use <see cref="ExportConsignmentQuery.Asc"/> and <see cref="ExportConsignmentQuery.Desc"/> convenience method
		///		to reference each column and append this list of columns.
		///		<example>ExportConsignmentQuery.Asc(ExportConsignmentQuery.Id)</example>
		/// </param>
		/// <remarks>
		///		LoadPageBy uses the standard .NET dynamic query pattern that allows the SQL ORDER BY clause to
		///		be specified either in ascending or descending order, and also allows you to specify this ORDER
		///		BY clause in a variable number of arguments. The names you specify in the list of ORDER BY clause
		///		columns need to be columns that are found in your CollectionQuery object. The CollectionQuery object
		///		needs to include all of the columns returned by the specified the ORDER BY clause columns otherwise
		///		you'll get an error from the database because you've defined an ORDER BY clause but didn't explicitly
		///		SELECT it in the WHERE clause.<br/><br/>
		///
		///		To remove a previously defined ORDER BY clause you would use this multi-argument version of LoadPageBy
		///		and pass no arguments. For example, collection.LoadPageBy() which would then remove any dynamically
		///		specified ORDER BY clause you had previously specified.
		/// </remarks>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A new query is built on every call, so no filter or order from an earlier load
			// carries over.
			ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize	 = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items the query stays unordered. Calling LoadPageBy() this way is how
			// a previous ORDER BY is cleared.
			if(orderByItem.Length > 0)
			{
			   ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}
			
			// Load replaces the collection's current query and contents with this page.
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database.
		/// </summary>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="columnName">
		///		Column to sort the collection.
		///		<seealso cref="esSqlAccessType"/>
		/// </param>
		/// <param name="direction">
		///		Sort order, either ascending or descending using the direction enumeration.
		///		<seealso cref="esOrderByDirection"/>
		/// </param>
		/// <remarks>
		///		LoadPageBy uses the standard .NET dynamic query pattern that allows the SQL ORDER BY clause to
		///		be specified either in ascending or descending order, and also allows you to specify this ORDER
		///		BY clause in a variable number of arguments. The names you specify in the list of ORDER BY clause
		///		columns need to be columns that are found in your CollectionQuery object. The CollectionQuery object
		///		needs to include all of the columns returned by the specified the ORDER BY clause columns otherwise
		///		you'll get an error from the database because you've defined an ORDER BY clause but didn't explicitly
		///		SELECT it in the WHERE clause.<br/><br/>
		/// </remarks>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;

			// Only the exact empty string skips ordering. A null column name is not equal to
			// String.Empty and is passed on to OrderBy.
			if (columnName != String.Empty) query.OrderBy(columnName, direction);

			return this.Load(query);
		}

		/// <summary>
		/// 	Gets the total number of ExportConsignment objects in the database.
		/// </summary>
		/// <remarks>
		///		This can be useful for calling PageCount on the collection.
		/// </remarks>
		public virtual int GetRecordCount()
		{
			// UtcNow is used for both ends of the timing so that local clock changes do not skew
			// the measured duration.
			DateTime start = DateTime.UtcNow;
			ExportConsignmentQuery query = new ExportConsignmentQuery();
			// Only this count routes to the forced group. The query is separate from this
			// collection, so it would not pick up the group otherwise.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll turns the query into a row count, so ExecuteScalar returns a single value
			// instead of rows.
			query.es.CountAll = true;
            // Unboxing needs the scalar to be exactly an Int32. A result of any other boxed type
            // throws InvalidCastException.
            int val = (int) query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			// The logged SQL comes from this collection's own Query, not from the count query that
			// just ran.
			ExportConsignment.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, val, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return val;
		}
		#endregion

        #region LoadPageByIdConsignment

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="idConsignment">
		/// Filter by: Id_Consignment
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdConsignment"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="orderByItem">
		///		Variable list of Columns to sort the collection.
		///		Use <see cref="ExportConsignmentQuery.Asc"/> and <see cref="ExportConsignmentQuery.Desc"/> convenience method
		///		to reference each column and append this list of columns.
		///		<example>ExportConsignmentQuery.Asc(ExportConsignmentQuery.Id)</example>
		/// </param>
		public virtual bool LoadPageByIdConsignment(System.Int64 idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize	 = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
			   ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}

            // The filter is added after paging and ordering are set. The order does not matter to
            // the query, because everything is applied when Load runs.
            query.Where(query.IdConsignment.Equal(idConsignment));
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="idConsignment">
		/// Filter by: Id_Consignment
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdConsignment"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="columnName">
		///		Column to sort the collection.
		///		<seealso cref="esSqlAccessType"/>
		/// </param>
		/// <param name="direction">
		///		Sort order, either ascending or descending using the direction enumeration.
		///		<seealso cref="esOrderByDirection"/>
		/// </param>
		/// <remarks>
		///		LoadPageBy uses the standard .NET dynamic query pattern that allows the SQL ORDER BY clause to
		///		be specified either in ascending or descending order, and also allows you to specify this ORDER
		///		BY clause in a variable number of arguments. The names you specify in the list of ORDER BY clause
		///		columns need to be columns that are found in your CollectionQuery object. The CollectionQuery object
		///		needs to include all of the columns returned by the specified the ORDER BY clause columns otherwise
		///		you'll get an error from the database because you've defined an ORDER BY clause but didn't explicitly
		///		SELECT it in the WHERE clause.<br/><br/>
		/// </remarks>
		public virtual bool LoadPageByIdConsignment(System.Int64 idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) query.OrderBy(columnName, direction);

            query.Where(query.IdConsignment.Equal(idConsignment));
			return this.Load(query);
		}

		/// <summary>
		/// 	Gets the total number of ExportConsignment objects in the database 
		///		based on the current WHERE criteria using pageSIze and pageNumber
		///     <see cref="ExportConsignmentQuery.IdConsignment"/>.
		/// </summary>
		/// <param name="idConsignment">
		/// Filter by: Id_Consignment
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdConsignment"/>.
		/// </param>
		/// <remarks>
		///		This can be useful for calling PageCount on the collection.
		/// </remarks>
		public virtual int GetRecordCountByIdConsignment(System.Int64 idConsignment)
		{
			DateTime start = DateTime.UtcNow;
            ExportConsignmentQuery query = new ExportConsignmentQuery();
            query.es.CountAll = true;
            // This count has no page size or page number, so it counts every matching row.
            // Dividing that count by the page size gives the number of pages, for example 45 rows
            // at 20 per page make 3 pages.
            query.Where(query.IdConsignment.Equal(idConsignment));
            int val = (int) query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			ExportConsignment.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, val, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return val;
		}
		#endregion

        #region LoadByIdConsignment
		/// <summary>
		///		Loads the rows pertaining to the specified criteria into this ExportConsignmentCollection.
		///		It loads a Read-Only <see cref="ExportConsignmentCollection"/> because all entities returned
		///		from this method are not available for lazy loading.
		///		<para>AccessingThis method requires that this collection not be a Read-Only collection.</para>
		/// </summary>
		/// <param name="idConsignment">
		/// Filter by: Id_Consignment
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdConsignment"/>.</param>
		/// <returns><c>bool</c></returns>
		/// <remarks>
		///		Generated by MyGeneration using the EntitySpaces CSharp Template.
		///		This pattern allows you to load a collection of entities to memory
		///		and explictly specify query criteria.<br/><br/>
		///		OnLoad is called after the member collection is loaded.
		///	</remarks>
		public virtual bool LoadByIdConsignment(System.Int64 idConsignment)
		{
			// The access type of the collection's connection decides the path. Anything other than
			// DynamicSQL goes to the stored procedure.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdConsignmentDynamic(idConsignment);
			else
				return LoadByIdConsignmentStoredProcedure(idConsignment);
		}	
		#endregion
		
		#region LoadByIdConsignment - DynamicSQL
		private bool LoadByIdConsignmentDynamic(System.Int64 idConsignment)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			// The == operator here builds a query condition and not a boolean, so it becomes a
			// WHERE clause on IdConsignment.
			query.Where(query.IdConsignment == idConsignment);
			return Load(query);				        
		}
		#endregion 

		#region LoadByIdConsignment - StoredProcedure
		private bool LoadByIdConsignmentStoredProcedure(System.Int64 idConsignment)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name must match the stored procedure's parameter name, because the
			// value is bound by name.
			parms.Add("IdConsignment",idConsignment);
			// The procedure name comes from the collection's es metadata and not from this
			// method's filter.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
        #region LoadPageByExportConsignmentComplete

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="orderByItem">
		///		Variable list of Columns to sort the collection.
		///		Use <see cref="ExportConsignmentQuery.Asc"/> and <see cref="ExportConsignmentQuery.Desc"/> convenience method
		///		to reference each column and append this list of columns.
		///		<example>ExportConsignmentQuery.Asc(ExportConsignmentQuery.Id)</example>
		/// </param>
		public virtual bool LoadPageByExportConsignmentComplete(System.Boolean exportConsignmentComplete, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize	 = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
			   ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}

            // Equal on a boolean column matches only rows whose value is exactly the given true or
            // false.
            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete));
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="columnName">
		///		Column to sort the collection.
		///		<seealso cref="esSqlAccessType"/>
		/// </param>
		/// <param name="direction">
		///		Sort order, either ascending or descending using the direction enumeration.
		///		<seealso cref="esOrderByDirection"/>
		/// </param>
		/// <remarks>
		///		LoadPageBy uses the standard .NET dynamic query pattern that allows the SQL ORDER BY clause to
		///		be specified either in ascending or descending order, and also allows you to specify this ORDER
		///		BY clause in a variable number of arguments. The names you specify in the list of ORDER BY clause
		///		columns need to be columns that are found in your CollectionQuery object. The CollectionQuery object
		///		needs to include all of the columns returned by the specified the ORDER BY clause columns otherwise
		///		you'll get an error from the database because you've defined an ORDER BY clause but didn't explicitly
		///		SELECT it in the WHERE clause.<br/><br/>
		/// </remarks>
		public virtual bool LoadPageByExportConsignmentComplete(System.Boolean exportConsignmentComplete, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) query.OrderBy(columnName, direction);

            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete));
			return this.Load(query);
		}

		/// <summary>
		/// 	Gets the total number of ExportConsignment objects in the database 
		///		based on the current WHERE criteria using pageSIze and pageNumber
		///     <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <remarks>
		///		This can be useful for calling PageCount on the collection.
		/// </remarks>
		public virtual int GetRecordCountByExportConsignmentComplete(System.Boolean exportConsignmentComplete)
		{
			DateTime start = DateTime.UtcNow;
            ExportConsignmentQuery query = new ExportConsignmentQuery();
            query.es.CountAll = true;
            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete));
            int val = (int) query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			ExportConsignment.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, val, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return val;
		}
		#endregion

        #region LoadByExportConsignmentComplete
		/// <summary>
		///		Loads the rows pertaining to the specified criteria into this ExportConsignmentCollection.
		///		It loads a Read-Only <see cref="ExportConsignmentCollection"/> because all entities returned
		///		from this method are not available for lazy loading.
		///		<para>AccessingThis method requires that this collection not be a Read-Only collection.</para>
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.</param>
		/// <returns><c>bool</c></returns>
		/// <remarks>
		///		Generated by MyGeneration using the EntitySpaces CSharp Template.
		///		This pattern allows you to load a collection of entities to memory
		///		and explictly specify query criteria.<br/><br/>
		///		OnLoad is called after the member collection is loaded.
		///	</remarks>
		public virtual bool LoadByExportConsignmentComplete(System.Boolean exportConsignmentComplete)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByExportConsignmentCompleteDynamic(exportConsignmentComplete);
			else
				return LoadByExportConsignmentCompleteStoredProcedure(exportConsignmentComplete);
		}	
		#endregion
		
		#region LoadByExportConsignmentComplete - DynamicSQL
		private bool LoadByExportConsignmentCompleteDynamic(System.Boolean exportConsignmentComplete)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			// This uses the same single condition as the paged version, but with no page size, so
			// every matching row is loaded.
			query.Where(query.ExportConsignmentComplete == exportConsignmentComplete);
			return Load(query);				        
		}
		#endregion 

		#region LoadByExportConsignmentComplete - StoredProcedure
		private bool LoadByExportConsignmentCompleteStoredProcedure(System.Boolean exportConsignmentComplete)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("ExportConsignmentComplete",exportConsignmentComplete);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
        #region LoadPageByExportConsignmentCompleteExportConsignmentSucessDate

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentSucessDate">
		/// Filter by: export_consignment_sucess_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentSucessDate"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="orderByItem">
		///		Variable list of Columns to sort the collection.
		///		Use <see cref="ExportConsignmentQuery.Asc"/> and <see cref="ExportConsignmentQuery.Desc"/> convenience method
		///		to reference each column and append this list of columns.
		///		<example>ExportConsignmentQuery.Asc(ExportConsignmentQuery.Id)</example>
		/// </param>
		public virtual bool LoadPageByExportConsignmentCompleteExportConsignmentSucessDate(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize	 = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
			   ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}

            // Here & joins the two conditions into an SQL AND and does not act as a bitwise
            // operator. A row must match both values.
            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentSucessDate.Equal(exportConsignmentSucessDate));
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentSucessDate">
		/// Filter by: export_consignment_sucess_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentSucessDate"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="columnName">
		///		Column to sort the collection.
		///		<seealso cref="esSqlAccessType"/>
		/// </param>
		/// <param name="direction">
		///		Sort order, either ascending or descending using the direction enumeration.
		///		<seealso cref="esOrderByDirection"/>
		/// </param>
		/// <remarks>
		///		LoadPageBy uses the standard .NET dynamic query pattern that allows the SQL ORDER BY clause to
		///		be specified either in ascending or descending order, and also allows you to specify this ORDER
		///		BY clause in a variable number of arguments. The names you specify in the list of ORDER BY clause
		///		columns need to be columns that are found in your CollectionQuery object. The CollectionQuery object
		///		needs to include all of the columns returned by the specified the ORDER BY clause columns otherwise
		///		you'll get an error from the database because you've defined an ORDER BY clause but didn't explicitly
		///		SELECT it in the WHERE clause.<br/><br/>
		/// </remarks>
		public virtual bool LoadPageByExportConsignmentCompleteExportConsignmentSucessDate(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) query.OrderBy(columnName, direction);

            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentSucessDate.Equal(exportConsignmentSucessDate));
			return this.Load(query);
		}

		/// <summary>
		/// 	Gets the total number of ExportConsignment objects in the database 
		///		based on the current WHERE criteria using pageSIze and pageNumber
		///     <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.<see cref="ExportConsignmentQuery.ExportConsignmentSucessDate"/>.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentSucessDate">
		/// Filter by: export_consignment_sucess_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentSucessDate"/>.
		/// </param>
		/// <remarks>
		///		This can be useful for calling PageCount on the collection.
		/// </remarks>
		public virtual int GetRecordCountByExportConsignmentCompleteExportConsignmentSucessDate(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate)
		{
			DateTime start = DateTime.UtcNow;
            ExportConsignmentQuery query = new ExportConsignmentQuery();
            query.es.CountAll = true;
            // These are the same conditions as the paged load, so this count agrees with the rows
            // those pages would return in total.
            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentSucessDate.Equal(exportConsignmentSucessDate));
            int val = (int) query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			ExportConsignment.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, val, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return val;
		}
		#endregion

        #region LoadByExportConsignmentCompleteExportConsignmentSucessDate
		/// <summary>
		///		Loads the rows pertaining to the specified criteria into this ExportConsignmentCollection.
		///		It loads a Read-Only <see cref="ExportConsignmentCollection"/> because all entities returned
		///		from this method are not available for lazy loading.
		///		<para>AccessingThis method requires that this collection not be a Read-Only collection.</para>
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.</param>
		/// <param name="exportConsignmentSucessDate">
		/// Filter by: export_consignment_sucess_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentSucessDate"/>.</param>
		/// <returns><c>bool</c></returns>
		/// <remarks>
		///		Generated by MyGeneration using the EntitySpaces CSharp Template.
		///		This pattern allows you to load a collection of entities to memory
		///		and explictly specify query criteria.<br/><br/>
		///		OnLoad is called after the member collection is loaded.
		///	</remarks>
		public virtual bool LoadByExportConsignmentCompleteExportConsignmentSucessDate(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByExportConsignmentCompleteExportConsignmentSucessDateDynamic(exportConsignmentComplete,exportConsignmentSucessDate);
			else
				return LoadByExportConsignmentCompleteExportConsignmentSucessDateStoredProcedure(exportConsignmentComplete,exportConsignmentSucessDate);
		}	
		#endregion
		
		#region LoadByExportConsignmentCompleteExportConsignmentSucessDate - DynamicSQL
		private bool LoadByExportConsignmentCompleteExportConsignmentSucessDateDynamic(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			// Several conditions passed to one Where call are combined with AND, which matches the
			// & form used in the paged methods.
			query.Where(query.ExportConsignmentComplete == exportConsignmentComplete, query.ExportConsignmentSucessDate == exportConsignmentSucessDate);
			return Load(query);				        
		}
		#endregion 

		#region LoadByExportConsignmentCompleteExportConsignmentSucessDate - StoredProcedure
		private bool LoadByExportConsignmentCompleteExportConsignmentSucessDateStoredProcedure(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameters are added in the same order as the method's arguments, and each name
			// matches its column property.
			parms.Add("ExportConsignmentComplete",exportConsignmentComplete);
			parms.Add("ExportConsignmentSucessDate",exportConsignmentSucessDate);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
        #region LoadPageByIdConsignmentIdExportRuleExportConsignmentReqKey

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="idConsignment">
		/// Filter by: Id_Consignment
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdConsignment"/>.
		/// </param>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </param>
		/// <param name="exportConsignmentReqKey">
		/// Filter by: export_consignment_req_key
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentReqKey"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="orderByItem">
		///		Variable list of Columns to sort the collection.
		///		Use <see cref="ExportConsignmentQuery.Asc"/> and <see cref="ExportConsignmentQuery.Desc"/> convenience method
		///		to reference each column and append this list of columns.
		///		<example>ExportConsignmentQuery.Asc(ExportConsignmentQuery.Id)</example>
		/// </param>
		public virtual bool LoadPageByIdConsignmentIdExportRuleExportConsignmentReqKey(System.Int64 idConsignment, System.Int64 idExportRule, System.String exportConsignmentReqKey, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize	 = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
			   ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}

            // All three values must match a row for it to be loaded. Matching the consignment and
            // rule alone is not enough.
            query.Where(query.IdConsignment.Equal(idConsignment) &
                        query.IdExportRule.Equal(idExportRule) &
                        query.ExportConsignmentReqKey.Equal(exportConsignmentReqKey));
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="idConsignment">
		/// Filter by: Id_Consignment
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdConsignment"/>.
		/// </param>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </param>
		/// <param name="exportConsignmentReqKey">
		/// Filter by: export_consignment_req_key
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentReqKey"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="columnName">
		///		Column to sort the collection.
		///		<seealso cref="esSqlAccessType"/>
		/// </param>
		/// <param name="direction">
		///		Sort order, either ascending or descending using the direction enumeration.
		///		<seealso cref="esOrderByDirection"/>
		/// </param>
		/// <remarks>
		///		LoadPageBy uses the standard .NET dynamic query pattern that allows the SQL ORDER BY clause to
		///		be specified either in ascending or descending order, and also allows you to specify this ORDER
		///		BY clause in a variable number of arguments. The names you specify in the list of ORDER BY clause
		///		columns need to be columns that are found in your CollectionQuery object. The CollectionQuery object
		///		needs to include all of the columns returned by the specified the ORDER BY clause columns otherwise
		///		you'll get an error from the database because you've defined an ORDER BY clause but didn't explicitly
		///		SELECT it in the WHERE clause.<br/><br/>
		/// </remarks>
		public virtual bool LoadPageByIdConsignmentIdExportRuleExportConsignmentReqKey(System.Int64 idConsignment, System.Int64 idExportRule, System.String exportConsignmentReqKey, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) query.OrderBy(columnName, direction);

            query.Where(query.IdConsignment.Equal(idConsignment) &
                        query.IdExportRule.Equal(idExportRule) &
                        query.ExportConsignmentReqKey.Equal(exportConsignmentReqKey));
			return this.Load(query);
		}

		/// <summary>
		/// 	Gets the total number of ExportConsignment objects in the database 
		///		based on the current WHERE criteria using pageSIze and pageNumber
		///     <see cref="ExportConsignmentQuery.IdConsignment"/>.<see cref="ExportConsignmentQuery.IdExportRule"/>.<see cref="ExportConsignmentQuery.ExportConsignmentReqKey"/>.
		/// </summary>
		/// <param name="idConsignment">
		/// Filter by: Id_Consignment
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdConsignment"/>.
		/// </param>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </param>
		/// <param name="exportConsignmentReqKey">
		/// Filter by: export_consignment_req_key
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentReqKey"/>.
		/// </param>
		/// <remarks>
		///		This can be useful for calling PageCount on the collection.
		/// </remarks>
		public virtual int GetRecordCountByIdConsignmentIdExportRuleExportConsignmentReqKey(System.Int64 idConsignment, System.Int64 idExportRule, System.String exportConsignmentReqKey)
		{
			DateTime start = DateTime.UtcNow;
            ExportConsignmentQuery query = new ExportConsignmentQuery();
            query.es.CountAll = true;
            query.Where(query.IdConsignment.Equal(idConsignment) &
                        query.IdExportRule.Equal(idExportRule) &
                        query.ExportConsignmentReqKey.Equal(exportConsignmentReqKey));
            int val = (int) query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			ExportConsignment.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, val, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return val;
		}
		#endregion

        #region LoadByIdConsignmentIdExportRuleExportConsignmentReqKey
		/// <summary>
		///		Loads the rows pertaining to the specified criteria into this ExportConsignmentCollection.
		///		It loads a Read-Only <see cref="ExportConsignmentCollection"/> because all entities returned
		///		from this method are not available for lazy loading.
		///		<para>AccessingThis method requires that this collection not be a Read-Only collection.</para>
		/// </summary>
		/// <param name="idConsignment">
		/// Filter by: Id_Consignment
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdConsignment"/>.</param>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.</param>
		/// <param name="exportConsignmentReqKey">
		/// Filter by: export_consignment_req_key
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentReqKey"/>.</param>
		/// <returns><c>bool</c></returns>
		/// <remarks>
		///		Generated by MyGeneration using the EntitySpaces CSharp Template.
		///		This pattern allows you to load a collection of entities to memory
		///		and explictly specify query criteria.<br/><br/>
		///		OnLoad is called after the member collection is loaded.
		///	</remarks>
		public virtual bool LoadByIdConsignmentIdExportRuleExportConsignmentReqKey(System.Int64 idConsignment, System.Int64 idExportRule, System.String exportConsignmentReqKey)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdConsignmentIdExportRuleExportConsignmentReqKeyDynamic(idConsignment,idExportRule,exportConsignmentReqKey);
			else
				return LoadByIdConsignmentIdExportRuleExportConsignmentReqKeyStoredProcedure(idConsignment,idExportRule,exportConsignmentReqKey);
		}	
		#endregion
		
		#region LoadByIdConsignmentIdExportRuleExportConsignmentReqKey - DynamicSQL
		private bool LoadByIdConsignmentIdExportRuleExportConsignmentReqKeyDynamic(System.Int64 idConsignment, System.Int64 idExportRule, System.String exportConsignmentReqKey)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			// This is the unpaged form of the three-key filter and loads every row that matches
			// all three values.
			query.Where(query.IdConsignment == idConsignment, query.IdExportRule == idExportRule, query.ExportConsignmentReqKey == exportConsignmentReqKey);
			return Load(query);				        
		}
		#endregion 

		#region LoadByIdConsignmentIdExportRuleExportConsignmentReqKey - StoredProcedure
		private bool LoadByIdConsignmentIdExportRuleExportConsignmentReqKeyStoredProcedure(System.Int64 idConsignment, System.Int64 idExportRule, System.String exportConsignmentReqKey)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdConsignment",idConsignment);
			parms.Add("IdExportRule",idExportRule);
			parms.Add("ExportConsignmentReqKey",exportConsignmentReqKey);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
        #region LoadPageByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDate

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentCancelledReason">
		/// Filter by: Export_Consignment_Cancelled_Reason
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCancelledReason"/>.
		/// </param>
		/// <param name="exportConsignmentCreatedDate">
		/// Filter by: export_consignment_created_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCreatedDate"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="orderByItem">
		///		Variable list of Columns to sort the collection.
		///		Use <see cref="ExportConsignmentQuery.Asc"/> and <see cref="ExportConsignmentQuery.Desc"/> convenience method
		///		to reference each column and append this list of columns.
		///		<example>ExportConsignmentQuery.Asc(ExportConsignmentQuery.Id)</example>
		/// </param>
		public virtual bool LoadPageByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDate(System.Boolean exportConsignmentComplete, System.String exportConsignmentCancelledReason, System.DateTime exportConsignmentCreatedDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize	 = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
			   ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}

            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentCancelledReason.Equal(exportConsignmentCancelledReason) &
                        query.ExportConsignmentCreatedDate.Equal(exportConsignmentCreatedDate));
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentCancelledReason">
		/// Filter by: Export_Consignment_Cancelled_Reason
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCancelledReason"/>.
		/// </param>
		/// <param name="exportConsignmentCreatedDate">
		/// Filter by: export_consignment_created_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCreatedDate"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="columnName">
		///		Column to sort the collection.
		///		<seealso cref="esSqlAccessType"/>
		/// </param>
		/// <param name="direction">
		///		Sort order, either ascending or descending using the direction enumeration.
		///		<seealso cref="esOrderByDirection"/>
		/// </param>
		/// <remarks>
		///		LoadPageBy uses the standard .NET dynamic query pattern that allows the SQL ORDER BY clause to
		///		be specified either in ascending or descending order, and also allows you to specify this ORDER
		///		BY clause in a variable number of arguments. The names you specify in the list of ORDER BY clause
		///		columns need to be columns that are found in your CollectionQuery object. The CollectionQuery object
		///		needs to include all of the columns returned by the specified the ORDER BY clause columns otherwise
		///		you'll get an error from the database because you've defined an ORDER BY clause but didn't explicitly
		///		SELECT it in the WHERE clause.<br/><br/>
		/// </remarks>
		public virtual bool LoadPageByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDate(System.Boolean exportConsignmentComplete, System.String exportConsignmentCancelledReason, System.DateTime exportConsignmentCreatedDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) query.OrderBy(columnName, direction);

            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentCancelledReason.Equal(exportConsignmentCancelledReason) &
                        query.ExportConsignmentCreatedDate.Equal(exportConsignmentCreatedDate));
			return this.Load(query);
		}

		/// <summary>
		/// 	Gets the total number of ExportConsignment objects in the database 
		///		based on the current WHERE criteria using pageSIze and pageNumber
		///     <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.<see cref="ExportConsignmentQuery.ExportConsignmentCancelledReason"/>.<see cref="ExportConsignmentQuery.ExportConsignmentCreatedDate"/>.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentCancelledReason">
		/// Filter by: Export_Consignment_Cancelled_Reason
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCancelledReason"/>.
		/// </param>
		/// <param name="exportConsignmentCreatedDate">
		/// Filter by: export_consignment_created_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCreatedDate"/>.
		/// </param>
		/// <remarks>
		///		This can be useful for calling PageCount on the collection.
		/// </remarks>
		public virtual int GetRecordCountByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDate(System.Boolean exportConsignmentComplete, System.String exportConsignmentCancelledReason, System.DateTime exportConsignmentCreatedDate)
		{
			DateTime start = DateTime.UtcNow;
            ExportConsignmentQuery query = new ExportConsignmentQuery();
            query.es.CountAll = true;
            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentCancelledReason.Equal(exportConsignmentCancelledReason) &
                        query.ExportConsignmentCreatedDate.Equal(exportConsignmentCreatedDate));
            int val = (int) query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			ExportConsignment.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, val, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return val;
		}
		#endregion

        #region LoadByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDate
		/// <summary>
		///		Loads the rows pertaining to the specified criteria into this ExportConsignmentCollection.
		///		It loads a Read-Only <see cref="ExportConsignmentCollection"/> because all entities returned
		///		from this method are not available for lazy loading.
		///		<para>AccessingThis method requires that this collection not be a Read-Only collection.</para>
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.</param>
		/// <param name="exportConsignmentCancelledReason">
		/// Filter by: Export_Consignment_Cancelled_Reason
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCancelledReason"/>.</param>
		/// <param name="exportConsignmentCreatedDate">
		/// Filter by: export_consignment_created_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCreatedDate"/>.</param>
		/// <returns><c>bool</c></returns>
		/// <remarks>
		///		Generated by MyGeneration using the EntitySpaces CSharp Template.
		///		This pattern allows you to load a collection of entities to memory
		///		and explictly specify query criteria.<br/><br/>
		///		OnLoad is called after the member collection is loaded.
		///	</remarks>
		public virtual bool LoadByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDate(System.Boolean exportConsignmentComplete, System.String exportConsignmentCancelledReason, System.DateTime exportConsignmentCreatedDate)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDateDynamic(exportConsignmentComplete,exportConsignmentCancelledReason,exportConsignmentCreatedDate);
			else
				return LoadByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDateStoredProcedure(exportConsignmentComplete,exportConsignmentCancelledReason,exportConsignmentCreatedDate);
		}	
		#endregion
		
		#region LoadByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDate - DynamicSQL
		private bool LoadByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDateDynamic(System.Boolean exportConsignmentComplete, System.String exportConsignmentCancelledReason, System.DateTime exportConsignmentCreatedDate)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			// All three conditions are combined with AND. The date again has to match its full
			// stored time.
			query.Where(query.ExportConsignmentComplete == exportConsignmentComplete, query.ExportConsignmentCancelledReason == exportConsignmentCancelledReason, query.ExportConsignmentCreatedDate == exportConsignmentCreatedDate);
			return Load(query);				        
		}
		#endregion 

		#region LoadByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDate - StoredProcedure
		private bool LoadByExportConsignmentCompleteExportConsignmentCancelledReasonExportConsignmentCreatedDateStoredProcedure(System.Boolean exportConsignmentComplete, System.String exportConsignmentCancelledReason, System.DateTime exportConsignmentCreatedDate)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("ExportConsignmentComplete",exportConsignmentComplete);
			parms.Add("ExportConsignmentCancelledReason",exportConsignmentCancelledReason);
			parms.Add("ExportConsignmentCreatedDate",exportConsignmentCreatedDate);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
        #region LoadPageByIdExportRule

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="orderByItem">
		///		Variable list of Columns to sort the collection.
		///		Use <see cref="ExportConsignmentQuery.Asc"/> and <see cref="ExportConsignmentQuery.Desc"/> convenience method
		///		to reference each column and append this list of columns.
		///		<example>ExportConsignmentQuery.Asc(ExportConsignmentQuery.Id)</example>
		/// </param>
		public virtual bool LoadPageByIdExportRule(System.Int64 idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize	 = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
			   ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}

            // This filters only on the export rule, so it can return many consignments for one
            // rule.
            query.Where(query.IdExportRule.Equal(idExportRule));
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="columnName">
		///		Column to sort the collection.
		///		<seealso cref="esSqlAccessType"/>
		/// </param>
		/// <param name="direction">
		///		Sort order, either ascending or descending using the direction enumeration.
		///		<seealso cref="esOrderByDirection"/>
		/// </param>
		/// <remarks>
		///		LoadPageBy uses the standard .NET dynamic query pattern that allows the SQL ORDER BY clause to
		///		be specified either in ascending or descending order, and also allows you to specify this ORDER
		///		BY clause in a variable number of arguments. The names you specify in the list of ORDER BY clause
		///		columns need to be columns that are found in your CollectionQuery object. The CollectionQuery object
		///		needs to include all of the columns returned by the specified the ORDER BY clause columns otherwise
		///		you'll get an error from the database because you've defined an ORDER BY clause but didn't explicitly
		///		SELECT it in the WHERE clause.<br/><br/>
		/// </remarks>
		public virtual bool LoadPageByIdExportRule(System.Int64 idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) query.OrderBy(columnName, direction);

            query.Where(query.IdExportRule.Equal(idExportRule));
			return this.Load(query);
		}

		/// <summary>
		/// 	Gets the total number of ExportConsignment objects in the database 
		///		based on the current WHERE criteria using pageSIze and pageNumber
		///     <see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </summary>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </param>
		/// <remarks>
		///		This can be useful for calling PageCount on the collection.
		/// </remarks>
		public virtual int GetRecordCountByIdExportRule(System.Int64 idExportRule)
		{
			DateTime start = DateTime.UtcNow;
            ExportConsignmentQuery query = new ExportConsignmentQuery();
            query.es.CountAll = true;
            // This counts every row for the rule regardless of paging, for use in working out the
            // page count.
            query.Where(query.IdExportRule.Equal(idExportRule));
            int val = (int) query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			ExportConsignment.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, val, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return val;
		}
		#endregion

        #region LoadByIdExportRule
		/// <summary>
		///		Loads the rows pertaining to the specified criteria into this ExportConsignmentCollection.
		///		It loads a Read-Only <see cref="ExportConsignmentCollection"/> because all entities returned
		///		from this method are not available for lazy loading.
		///		<para>AccessingThis method requires that this collection not be a Read-Only collection.</para>
		/// </summary>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.</param>
		/// <returns><c>bool</c></returns>
		/// <remarks>
		///		Generated by MyGeneration using the EntitySpaces CSharp Template.
		///		This pattern allows you to load a collection of entities to memory
		///		and explictly specify query criteria.<br/><br/>
		///		OnLoad is called after the member collection is loaded.
		///	</remarks>
		public virtual bool LoadByIdExportRule(System.Int64 idExportRule)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdExportRuleDynamic(idExportRule);
			else
				return LoadByIdExportRuleStoredProcedure(idExportRule);
		}	
		#endregion
		
		#region LoadByIdExportRule - DynamicSQL
		private bool LoadByIdExportRuleDynamic(System.Int64 idExportRule)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.Where(query.IdExportRule == idExportRule);
			return Load(query);				        
		}
		#endregion 

		#region LoadByIdExportRule - StoredProcedure
		private bool LoadByIdExportRuleStoredProcedure(System.Int64 idExportRule)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdExportRule",idExportRule);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
        #region LoadPageByExportConsignmentCompleteExportConsignmentSucessDateIdExportRule

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentSucessDate">
		/// Filter by: export_consignment_sucess_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentSucessDate"/>.
		/// </param>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="orderByItem">
		///		Variable list of Columns to sort the collection.
		///		Use <see cref="ExportConsignmentQuery.Asc"/> and <see cref="ExportConsignmentQuery.Desc"/> convenience method
		///		to reference each column and append this list of columns.
		///		<example>ExportConsignmentQuery.Asc(ExportConsignmentQuery.Id)</example>
		/// </param>
		public virtual bool LoadPageByExportConsignmentCompleteExportConsignmentSucessDateIdExportRule(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate, System.Int64 idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize	 = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
			   ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}

            // All three conditions must hold. The success date is matched exactly, including its
            // time.
            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentSucessDate.Equal(exportConsignmentSucessDate) &
                        query.IdExportRule.Equal(idExportRule));
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentSucessDate">
		/// Filter by: export_consignment_sucess_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentSucessDate"/>.
		/// </param>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="columnName">
		///		Column to sort the collection.
		///		<seealso cref="esSqlAccessType"/>
		/// </param>
		/// <param name="direction">
		///		Sort order, either ascending or descending using the direction enumeration.
		///		<seealso cref="esOrderByDirection"/>
		/// </param>
		/// <remarks>
		///		LoadPageBy uses the standard .NET dynamic query pattern that allows the SQL ORDER BY clause to
		///		be specified either in ascending or descending order, and also allows you to specify this ORDER
		///		BY clause in a variable number of arguments. The names you specify in the list of ORDER BY clause
		///		columns need to be columns that are found in your CollectionQuery object. The CollectionQuery object
		///		needs to include all of the columns returned by the specified the ORDER BY clause columns otherwise
		///		you'll get an error from the database because you've defined an ORDER BY clause but didn't explicitly
		///		SELECT it in the WHERE clause.<br/><br/>
		/// </remarks>
		public virtual bool LoadPageByExportConsignmentCompleteExportConsignmentSucessDateIdExportRule(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate, System.Int64 idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) query.OrderBy(columnName, direction);

            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentSucessDate.Equal(exportConsignmentSucessDate) &
                        query.IdExportRule.Equal(idExportRule));
			return this.Load(query);
		}

		/// <summary>
		/// 	Gets the total number of ExportConsignment objects in the database 
		///		based on the current WHERE criteria using pageSIze and pageNumber
		///     <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.<see cref="ExportConsignmentQuery.ExportConsignmentSucessDate"/>.<see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentSucessDate">
		/// Filter by: export_consignment_sucess_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentSucessDate"/>.
		/// </param>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.
		/// </param>
		/// <remarks>
		///		This can be useful for calling PageCount on the collection.
		/// </remarks>
		public virtual int GetRecordCountByExportConsignmentCompleteExportConsignmentSucessDateIdExportRule(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate, System.Int64 idExportRule)
		{
			DateTime start = DateTime.UtcNow;
            ExportConsignmentQuery query = new ExportConsignmentQuery();
            query.es.CountAll = true;
            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentSucessDate.Equal(exportConsignmentSucessDate) &
                        query.IdExportRule.Equal(idExportRule));
            int val = (int) query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			ExportConsignment.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, val, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return val;
		}
		#endregion

        #region LoadByExportConsignmentCompleteExportConsignmentSucessDateIdExportRule
		/// <summary>
		///		Loads the rows pertaining to the specified criteria into this ExportConsignmentCollection.
		///		It loads a Read-Only <see cref="ExportConsignmentCollection"/> because all entities returned
		///		from this method are not available for lazy loading.
		///		<para>AccessingThis method requires that this collection not be a Read-Only collection.</para>
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.</param>
		/// <param name="exportConsignmentSucessDate">
		/// Filter by: export_consignment_sucess_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentSucessDate"/>.</param>
		/// <param name="idExportRule">
		/// Filter by: Id_Export_Rule
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.IdExportRule"/>.</param>
		/// <returns><c>bool</c></returns>
		/// <remarks>
		///		Generated by MyGeneration using the EntitySpaces CSharp Template.
		///		This pattern allows you to load a collection of entities to memory
		///		and explictly specify query criteria.<br/><br/>
		///		OnLoad is called after the member collection is loaded.
		///	</remarks>
		public virtual bool LoadByExportConsignmentCompleteExportConsignmentSucessDateIdExportRule(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate, System.Int64 idExportRule)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByExportConsignmentCompleteExportConsignmentSucessDateIdExportRuleDynamic(exportConsignmentComplete,exportConsignmentSucessDate,idExportRule);
			else
				return LoadByExportConsignmentCompleteExportConsignmentSucessDateIdExportRuleStoredProcedure(exportConsignmentComplete,exportConsignmentSucessDate,idExportRule);
		}	
		#endregion
		
		#region LoadByExportConsignmentCompleteExportConsignmentSucessDateIdExportRule - DynamicSQL
		private bool LoadByExportConsignmentCompleteExportConsignmentSucessDateIdExportRuleDynamic(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate, System.Int64 idExportRule)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			// This is the unpaged version of the same three-way AND filter.
			query.Where(query.ExportConsignmentComplete == exportConsignmentComplete, query.ExportConsignmentSucessDate == exportConsignmentSucessDate, query.IdExportRule == idExportRule);
			return Load(query);				        
		}
		#endregion 

		#region LoadByExportConsignmentCompleteExportConsignmentSucessDateIdExportRule - StoredProcedure
		private bool LoadByExportConsignmentCompleteExportConsignmentSucessDateIdExportRuleStoredProcedure(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentSucessDate, System.Int64 idExportRule)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("ExportConsignmentComplete",exportConsignmentComplete);
			parms.Add("ExportConsignmentSucessDate",exportConsignmentSucessDate);
			parms.Add("IdExportRule",idExportRule);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
        #region LoadPageByExportConsignmentCompleteExportConsignmentCreatedDate

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentCreatedDate">
		/// Filter by: export_consignment_created_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCreatedDate"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="orderByItem">
		///		Variable list of Columns to sort the collection.
		///		Use <see cref="ExportConsignmentQuery.Asc"/> and <see cref="ExportConsignmentQuery.Desc"/> convenience method
		///		to reference each column and append this list of columns.
		///		<example>ExportConsignmentQuery.Asc(ExportConsignmentQuery.Id)</example>
		/// </param>
		public virtual bool LoadPageByExportConsignmentCompleteExportConsignmentCreatedDate(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentCreatedDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize	 = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
			   ((esDynamicQuerySerializable)query).OrderBy(orderByItem);
			}

            // Both the completion flag and the exact created date and time must match.
            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentCreatedDate.Equal(exportConsignmentCreatedDate));
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads a collection of ExportConsignment objects from a page of records in the database
		///		that match the filter criteria.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentCreatedDate">
		/// Filter by: export_consignment_created_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCreatedDate"/>.
		/// </param>
		/// <param name="pageSize">
		/// 	Size of the page to return.
		/// </param>
		/// <param name="pageNumber">
		/// 	Number of the page to return.
		/// </param>
		/// <param name="columnName">
		///		Column to sort the collection.
		///		<seealso cref="esSqlAccessType"/>
		/// </param>
		/// <param name="direction">
		///		Sort order, either ascending or descending using the direction enumeration.
		///		<seealso cref="esOrderByDirection"/>
		/// </param>
		/// <remarks>
		///		LoadPageBy uses the standard .NET dynamic query pattern that allows the SQL ORDER BY clause to
		///		be specified either in ascending or descending order, and also allows you to specify this ORDER
		///		BY clause in a variable number of arguments. The names you specify in the list of ORDER BY clause
		///		columns need to be columns that are found in your CollectionQuery object. The CollectionQuery object
		///		needs to include all of the columns returned by the specified the ORDER BY clause columns otherwise
		///		you'll get an error from the database because you've defined an ORDER BY clause but didn't explicitly
		///		SELECT it in the WHERE clause.<br/><br/>
		/// </remarks>
		public virtual bool LoadPageByExportConsignmentCompleteExportConsignmentCreatedDate(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentCreatedDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.es.PageSize   = pageSize;
			query.es.PageNumber = pageNumber;

            if (columnName != String.Empty) query.OrderBy(columnName, direction);

            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentCreatedDate.Equal(exportConsignmentCreatedDate));
			return this.Load(query);
		}

		/// <summary>
		/// 	Gets the total number of ExportConsignment objects in the database 
		///		based on the current WHERE criteria using pageSIze and pageNumber
		///     <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.<see cref="ExportConsignmentQuery.ExportConsignmentCreatedDate"/>.
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.
		/// </param>
		/// <param name="exportConsignmentCreatedDate">
		/// Filter by: export_consignment_created_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCreatedDate"/>.
		/// </param>
		/// <remarks>
		///		This can be useful for calling PageCount on the collection.
		/// </remarks>
		public virtual int GetRecordCountByExportConsignmentCompleteExportConsignmentCreatedDate(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentCreatedDate)
		{
			DateTime start = DateTime.UtcNow;
            ExportConsignmentQuery query = new ExportConsignmentQuery();
            query.es.CountAll = true;
            query.Where(query.ExportConsignmentComplete.Equal(exportConsignmentComplete) &
                        query.ExportConsignmentCreatedDate.Equal(exportConsignmentCreatedDate));
            int val = (int) query.ExecuteScalar();

			DateTime stop = DateTime.UtcNow;
			ExportConsignment.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, val, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return val;
		}
		#endregion

        #region LoadByExportConsignmentCompleteExportConsignmentCreatedDate
		/// <summary>
		///		Loads the rows pertaining to the specified criteria into this ExportConsignmentCollection.
		///		It loads a Read-Only <see cref="ExportConsignmentCollection"/> because all entities returned
		///		from this method are not available for lazy loading.
		///		<para>AccessingThis method requires that this collection not be a Read-Only collection.</para>
		/// </summary>
		/// <param name="exportConsignmentComplete">
		/// Filter by: Export Consignment Caputure Complete
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentComplete"/>.</param>
		/// <param name="exportConsignmentCreatedDate">
		/// Filter by: export_consignment_created_date
		///		Column Description:
		/// <see cref="ExportConsignmentQuery.ExportConsignmentCreatedDate"/>.</param>
		/// <returns><c>bool</c></returns>
		/// <remarks>
		///		Generated by MyGeneration using the EntitySpaces CSharp Template.
		///		This pattern allows you to load a collection of entities to memory
		///		and explictly specify query criteria.<br/><br/>
		///		OnLoad is called after the member collection is loaded.
		///	</remarks>
		public virtual bool LoadByExportConsignmentCompleteExportConsignmentCreatedDate(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentCreatedDate)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByExportConsignmentCompleteExportConsignmentCreatedDateDynamic(exportConsignmentComplete,exportConsignmentCreatedDate);
			else
				return LoadByExportConsignmentCompleteExportConsignmentCreatedDateStoredProcedure(exportConsignmentComplete,exportConsignmentCreatedDate);
		}	
		#endregion
		
		#region LoadByExportConsignmentCompleteExportConsignmentCreatedDate - DynamicSQL
		private bool LoadByExportConsignmentCompleteExportConsignmentCreatedDateDynamic(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentCreatedDate)
		{
            ExportConsignmentQuery query = new ExportConsignmentQuery();
			// This is the unpaged two-condition AND filter used for the full load.
			query.Where(query.ExportConsignmentComplete == exportConsignmentComplete, query.ExportConsignmentCreatedDate == exportConsignmentCreatedDate);
			return Load(query);				        
		}
		#endregion 

		#region LoadByExportConsignmentCompleteExportConsignmentCreatedDate - StoredProcedure
		private bool LoadByExportConsignmentCompleteExportConsignmentCreatedDateStoredProcedure(System.Boolean exportConsignmentComplete, System.DateTime exportConsignmentCreatedDate)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("ExportConsignmentComplete",exportConsignmentComplete);
			parms.Add("ExportConsignmentCreatedDate",exportConsignmentCreatedDate);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// The property is hidden from designer property grids so it does not appear as an editable
		/// value there.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ExportConsignmentQuery Query
		{
			get
			{
				// The query is created lazily and kept. Repeated reads return the same instance
				// until Load replaces it.
				if(this.query == null)
				{
					this.query = new ExportConsignmentQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(ExportConsignmentQuery query)
		{
			DateTime start = DateTime.UtcNow;

            // The query must become the collection's query before InitQuery and Load. This is
            // because this.Query reads the field and would otherwise create a fresh query that has
            // no filter.
            this.query = query;  
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			// InitQuery only fills in the connection when the query has none. A query already tied
			// to a connection keeps it.
			this.InitQuery(this.query);
			// this.Query now returns the query assigned above, because the field is not null, so
			// no new query is built here.
			bool val = this.Query.Load();

			DateTime stop = DateTime.UtcNow;
			// This logs the elapsed time and the number of rows now in the collection, together
			// with the SQL text the query last ran.
			ExportConsignment.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			// Each loaded entity is given the same group, so work done later through a single
			// entity is routed the same way as the load that produced it.
			if(forceDatabaseGroup > 0)
			{
				// The enumerator is disposed by the using block even if ForceDataBaseGroup throws
				// partway through.
				using (IEnumerator<BusinessObjects.ExportConsignment> iter = this.GetEnumerator())
				{
					while (iter.MoveNext())
					{
						iter.Current.ForceDataBaseGroup(forceDatabaseGroup);
					}
				}
			}
			return val;
		}

		/// <summary>
		/// This holds the current query. It stays null until the first access or Load, and Load
		/// overwrites it each time.
		/// </summary>
		private ExportConsignmentQuery query = null;

		protected override esDynamicQuery GetDynamicQuery()
		{
			// This follows the same lazy rule as the Query property, so the framework and callers
			// share one query object.
			if(this.query == null)
			{
				this.query = new ExportConsignmentQuery();
				this.InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(ExportConsignmentQuery query)
		{
			// The delegate is set again on every query, so rows are always delivered into this
			// collection, whichever collection built the query.
			query.OnLoadDelegate = this.OnQueryLoaded;  
			// This keeps an existing connection. Overwriting it would drop a group that was forced
			// on the query itself.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast assumes the framework only hands over ExportConsignmentQuery instances. Any
		/// other query type throws InvalidCastException.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// This runs the same setup as Load, so framework-driven loads also get the load
			// delegate and a connection.
			this.InitQuery((ExportConsignmentQuery)query);
		}

		#endregion
	}
}
