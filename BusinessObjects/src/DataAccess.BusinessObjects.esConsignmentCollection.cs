using System;
using System.Data;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the Consignment collection. It wraps each load and count with UTC timing
	/// and a performance log entry, and can pin all database calls to one database group.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentCollection : esEntityCollection<Consignment>
	{
		#region Internal Configuration
		/// <summary>
		/// Zero means no database group is pinned. Load gives it to a query that has none, copies
		/// the query's value back, and pushes it down to loaded entities only when it is above zero.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endregion

		/// <summary>
		/// Sets the connection name at construction with the group still at its initial zero. A
		/// later ForceDataBaseGroup call must reset it.
		/// </summary>
		public esConsignmentCollection()
		{
			// The two string arguments name the table and the calling step. They go to
			// GetSqlConnName along with the group, which returns the connection name.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Consignment", "Constructor");
		}

		/// <summary>
		/// Pins this collection to a database group and reselects the connection name for that
		/// group. Call it before any load or count, because the connection name is only read when a
		/// call runs.
		/// </summary>
		public	void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Reassigns the connection name. Without this, the new group number would be stored
			// but calls would keep using the name picked in the constructor.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Consignment", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentMetadata.Meta();
			}
		}

		/// <summary>
		/// This name identifies the collection to EntitySpaces, for example during serialization.
		/// Changing it breaks anything keyed on the existing name.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "ConsignmentCollection";
		}

		#region Query Logic
		/// <summary>
		/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
		/// </summary>
		/// <param name="pageSize">set 0 to all records</param>
		/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
		/// <returns></returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
		    // Builds a new query, so nothing set earlier on Query carries over, including a
		    // database group forced on it.
		    ConsignmentQuery qry = new ConsignmentQuery();
		
		    // A page size of 0 loads all rows, per the summary above. Page number and page size
		    // together pick the slice. For example, size 50 and page 3 would cover rows 101 to 150
		    // if pages count from 1.
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
		    // An explicit null passed for the params array throws a NullReferenceException here.
		    // An empty array leaves the order to the database, which can make pages unstable
		    // between calls.
		    if(orderByItem.Length > 0)
		    {
		    	qry.OrderBy(orderByItem);
		    }
		
		    // This goes through Load(ConsignmentQuery), so the query becomes this.Query and the
		    // call is timed and logged.
		    return this.Load(qry);	
		}
		
		/// <summary>
		/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
		/// </summary>
		/// <param name="pageSize">set 0 to all records</param>
		/// <param name="pageNumber">current page index</param>
		/// <param name="columnName">column name e.g MyTable.MyColumn</param>
		/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
		/// <returns></returns>		
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
		    // Only an exact empty string skips ordering. A null column name still reaches OrderBy.
		    if(columnName != string.Empty)
		    {
		    	qry.OrderBy(columnName, direction);
		    }
		
		    return this.Load(qry);	
		}
		#endregion
		
    	#region GetRecordCount
    	
    	/// <summary>
    	/// Gets count values from  database using 'Count All'. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCount()
    	{
    		// The clock starts before the query is built, so the logged time covers building and
    		// executing the query.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
	        // Applies the collection's forced group. The filtered counts below do the same when a
	        // group is forced.
	        qry.ForceDataBaseGroup(this.forceDatabaseGroup);
    		// CountAll turns the query into a single COUNT aggregate, so ExecuteScalar returns one
    		// value instead of rows.
    		qry.es2.CountAll = true;
    		
			// Unboxing needs the scalar to be exactly Int32. A null or a value of another numeric
			// type, such as Int64, throws at this cast.
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			// The count is logged with the last SQL text recorded on this.Query, not on the local
			// qry.
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
    	
    	#endregion
    
    	#region Load(s) by Foreign Keys
    	
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByReceiverIdAddressPoint(System.Int64 receiverIdAddressPoint, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load filtered on a single receiver field. Ordering is applied before the
    		// filter, but both end up in the same query, so the order of the calls has no effect
    		// on the result.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		// Equal builds a parameterised equality test on the column. Only rows with exactly
    		// this value are loaded.
    		qry.Where(qry.ReceiverIdAddressPoint.Equal(receiverIdAddressPoint));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByReceiverIdAddressPoint(System.Int64 receiverIdAddressPoint)
    	{
    		// Counts rows for one receiver value. It uses the same equality filter as the paged
    		// loads, so the count can be used to work out the number of pages. For example, 230
    		// rows at page size 50 gives 5 pages.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.ReceiverIdAddressPoint.Equal(receiverIdAddressPoint));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			// This cast has the same Int32 requirement as in GetRecordCount.
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByReceiverIdAddressPoint(System.Int64 receiverIdAddressPoint, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.ReceiverIdAddressPoint.Equal(receiverIdAddressPoint));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByReceiverIdAddressPoint(System.Int64 receiverIdAddressPoint)
    	{
            // The connection's access type picks the path. DynamicSQL builds an equality query;
            // any other setting runs the stored procedure named by spLoadByPrimaryKey.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByReceiverIdAddressPointDynamic(receiverIdAddressPoint);
            else
                return this.LoadByReceiverIdAddressPointStoredProcedure(receiverIdAddressPoint);
    	}
    	
    	/// <summary>
    	/// Dynamic path. The == operator on the column item builds the same equality condition as
    	/// Equal.
    	/// </summary>
    	private bool LoadByReceiverIdAddressPointDynamic(System.Int64 receiverIdAddressPoint)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.ReceiverIdAddressPoint == receiverIdAddressPoint);
		    return this.Load(qry);
    	}
    	
    	/// <summary>
    	/// Stored procedure path. Parameter names are passed as literal strings and must match the
    	/// procedure's parameter names exactly, or the call fails at the database.
    	/// </summary>
    	private bool LoadByReceiverIdAddressPointStoredProcedure(System.Int64 receiverIdAddressPoint)
    	{
			esParameters parms = new esParameters();
			parms.Add("ReceiverIdAddressPoint", receiverIdAddressPoint);

			// This calls base.Load directly, not Load(ConsignmentQuery). This path therefore has
			// no timing log and no pushing of the database group to the loaded entities.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentServiceStatus(System.Int32 consignmentServiceStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load filtered on the service status value.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		// Status is compared as an Int32, so only exact numeric matches are loaded.
    		qry.Where(qry.ConsignmentServiceStatus.Equal(consignmentServiceStatus));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByConsignmentServiceStatus(System.Int32 consignmentServiceStatus)
    	{
    		// Counts rows with the given service status. The timing and logging steps are the same
    		// as in GetRecordCount.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.ConsignmentServiceStatus.Equal(consignmentServiceStatus));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentServiceStatus(System.Int32 consignmentServiceStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.ConsignmentServiceStatus.Equal(consignmentServiceStatus));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByConsignmentServiceStatus(System.Int32 consignmentServiceStatus)
    	{
            // Chooses between the dynamic query and the stored procedure, based on the
            // connection's access type.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByConsignmentServiceStatusDynamic(consignmentServiceStatus);
            else
                return this.LoadByConsignmentServiceStatusStoredProcedure(consignmentServiceStatus);
    	}
    	
    	private bool LoadByConsignmentServiceStatusDynamic(System.Int32 consignmentServiceStatus)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.ConsignmentServiceStatus == consignmentServiceStatus);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByConsignmentServiceStatusStoredProcedure(System.Int32 consignmentServiceStatus)
    	{
			esParameters parms = new esParameters();
			// The parameter name must match the name the procedure declares.
			parms.Add("ConsignmentServiceStatus", consignmentServiceStatus);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentExportCheckReq(System.Boolean consignmentExportCheckReq, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load on a Boolean flag. A single flag usually matches a large share of the
    		// table, so a page size of 0 here can load very many rows.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.ConsignmentExportCheckReq.Equal(consignmentExportCheckReq));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByConsignmentExportCheckReq(System.Boolean consignmentExportCheckReq)
    	{
    		// Counts rows where the export-check flag equals the given value.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.ConsignmentExportCheckReq.Equal(consignmentExportCheckReq));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentExportCheckReq(System.Boolean consignmentExportCheckReq, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.ConsignmentExportCheckReq.Equal(consignmentExportCheckReq));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByConsignmentExportCheckReq(System.Boolean consignmentExportCheckReq)
    	{
            // Chooses between the dynamic query and the stored procedure for the flag filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByConsignmentExportCheckReqDynamic(consignmentExportCheckReq);
            else
                return this.LoadByConsignmentExportCheckReqStoredProcedure(consignmentExportCheckReq);
    	}
    	
    	private bool LoadByConsignmentExportCheckReqDynamic(System.Boolean consignmentExportCheckReq)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.ConsignmentExportCheckReq == consignmentExportCheckReq);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByConsignmentExportCheckReqStoredProcedure(System.Boolean consignmentExportCheckReq)
    	{
			esParameters parms = new esParameters();
			parms.Add("ConsignmentExportCheckReq", consignmentExportCheckReq);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByLinkedIdManifest(System.Int64 linkedIdManifest, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load of the consignments that share one manifest value.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.LinkedIdManifest.Equal(linkedIdManifest));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByLinkedIdManifest(System.Int64 linkedIdManifest)
    	{
    		// Counts the consignments linked to one manifest value.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.LinkedIdManifest.Equal(linkedIdManifest));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByLinkedIdManifest(System.Int64 linkedIdManifest, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.LinkedIdManifest.Equal(linkedIdManifest));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByLinkedIdManifest(System.Int64 linkedIdManifest)
    	{
            // Chooses between the dynamic query and the stored procedure for the manifest filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByLinkedIdManifestDynamic(linkedIdManifest);
            else
                return this.LoadByLinkedIdManifestStoredProcedure(linkedIdManifest);
    	}
    	
    	private bool LoadByLinkedIdManifestDynamic(System.Int64 linkedIdManifest)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.LinkedIdManifest == linkedIdManifest);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByLinkedIdManifestStoredProcedure(System.Int64 linkedIdManifest)
    	{
			esParameters parms = new esParameters();
			parms.Add("LinkedIdManifest", linkedIdManifest);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageBySenderIdAddressPoint(System.Int64 senderIdAddressPoint, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load filtered on the sender field.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.SenderIdAddressPoint.Equal(senderIdAddressPoint));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountBySenderIdAddressPoint(System.Int64 senderIdAddressPoint)
    	{
    		// Counts the consignments for one sender value.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.SenderIdAddressPoint.Equal(senderIdAddressPoint));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageBySenderIdAddressPoint(System.Int64 senderIdAddressPoint, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.SenderIdAddressPoint.Equal(senderIdAddressPoint));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadBySenderIdAddressPoint(System.Int64 senderIdAddressPoint)
    	{
            // Chooses between the dynamic query and the stored procedure for the sender filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadBySenderIdAddressPointDynamic(senderIdAddressPoint);
            else
                return this.LoadBySenderIdAddressPointStoredProcedure(senderIdAddressPoint);
    	}
    	
    	private bool LoadBySenderIdAddressPointDynamic(System.Int64 senderIdAddressPoint)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.SenderIdAddressPoint == senderIdAddressPoint);
		    return this.Load(qry);
    	}
    	
    	private bool LoadBySenderIdAddressPointStoredProcedure(System.Int64 senderIdAddressPoint)
    	{
			esParameters parms = new esParameters();
			parms.Add("SenderIdAddressPoint", senderIdAddressPoint);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentPriceCheck(System.Int64 idClient
											, System.Boolean consignmentPriceCheck, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Two-field filter. Both conditions are joined with &, which EntitySpaces turns into
    		// an SQL AND, so a row must match both.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		// Operator & here combines query conditions. It is not a bitwise AND of values.
    		qry.Where(qry.IdClient.Equal(idClient) 
					 & qry.ConsignmentPriceCheck.Equal(consignmentPriceCheck));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIdClientConsignmentPriceCheck(System.Int64 idClient
											, System.Boolean consignmentPriceCheck)
    	{
    		// Counts the rows matching both the client and the price-check flag.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentPriceCheck.Equal(consignmentPriceCheck));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentPriceCheck(System.Int64 idClient
											, System.Boolean consignmentPriceCheck, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentPriceCheck.Equal(consignmentPriceCheck));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIdClientConsignmentPriceCheck(System.Int64 idClient
											, System.Boolean consignmentPriceCheck)
    	{
            // Chooses the access path. Both paths pass the two values in the same order as the
            // method's parameters.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientConsignmentPriceCheckDynamic(idClient, consignmentPriceCheck);
            else
                return this.LoadByIdClientConsignmentPriceCheckStoredProcedure(idClient, consignmentPriceCheck);
    	}
    	
    	private bool LoadByIdClientConsignmentPriceCheckDynamic(System.Int64 idClient
											, System.Boolean consignmentPriceCheck)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IdClient == idClient
					 & qry.ConsignmentPriceCheck == consignmentPriceCheck);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIdClientConsignmentPriceCheckStoredProcedure(System.Int64 idClient
											, System.Boolean consignmentPriceCheck)
    	{
			esParameters parms = new esParameters();
			// Parameters are added in the same order as the method arguments. Procedures that bind
			// by position depend on this order.
			parms.Add("IdClient", idClient);
			parms.Add("ConsignmentPriceCheck", consignmentPriceCheck);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentDate(System.DateTime consignmentDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// DateTime equality compares the full value, time included. A date with a midnight
    		// time only matches rows stored at exactly midnight.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.ConsignmentDate.Equal(consignmentDate));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByConsignmentDate(System.DateTime consignmentDate)
    	{
    		// Counts rows whose consignment date equals the given value exactly, down to the time
    		// part.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.ConsignmentDate.Equal(consignmentDate));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentDate(System.DateTime consignmentDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.ConsignmentDate.Equal(consignmentDate));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByConsignmentDate(System.DateTime consignmentDate)
    	{
            // Chooses the access path for the date filter. The exact-match rule above applies on
            // both paths.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByConsignmentDateDynamic(consignmentDate);
            else
                return this.LoadByConsignmentDateStoredProcedure(consignmentDate);
    	}
    	
    	private bool LoadByConsignmentDateDynamic(System.DateTime consignmentDate)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.ConsignmentDate == consignmentDate);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByConsignmentDateStoredProcedure(System.DateTime consignmentDate)
    	{
			esParameters parms = new esParameters();
			parms.Add("ConsignmentDate", consignmentDate);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignExpectedDeliveryDate(System.DateTime consignExpectedDeliveryDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load on the expected delivery date. It is an exact-match filter, not a range.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.ConsignExpectedDeliveryDate.Equal(consignExpectedDeliveryDate));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByConsignExpectedDeliveryDate(System.DateTime consignExpectedDeliveryDate)
    	{
    		// Counts rows with exactly this expected delivery date and time.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.ConsignExpectedDeliveryDate.Equal(consignExpectedDeliveryDate));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignExpectedDeliveryDate(System.DateTime consignExpectedDeliveryDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.ConsignExpectedDeliveryDate.Equal(consignExpectedDeliveryDate));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByConsignExpectedDeliveryDate(System.DateTime consignExpectedDeliveryDate)
    	{
            // Chooses the access path for the expected delivery date filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByConsignExpectedDeliveryDateDynamic(consignExpectedDeliveryDate);
            else
                return this.LoadByConsignExpectedDeliveryDateStoredProcedure(consignExpectedDeliveryDate);
    	}
    	
    	private bool LoadByConsignExpectedDeliveryDateDynamic(System.DateTime consignExpectedDeliveryDate)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.ConsignExpectedDeliveryDate == consignExpectedDeliveryDate);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByConsignExpectedDeliveryDateStoredProcedure(System.DateTime consignExpectedDeliveryDate)
    	{
			esParameters parms = new esParameters();
			parms.Add("ConsignExpectedDeliveryDate", consignExpectedDeliveryDate);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientIdQuote(System.Int64 idClient
											, System.Int64 idQuote, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load of one client's consignments for one quote. Both values must match.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					 & qry.IdQuote.Equal(idQuote));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIdClientIdQuote(System.Int64 idClient
											, System.Int64 idQuote)
    	{
    		// Counts the rows for one client and quote pair.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.IdQuote.Equal(idQuote));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientIdQuote(System.Int64 idClient
											, System.Int64 idQuote, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.IdQuote.Equal(idQuote));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIdClientIdQuote(System.Int64 idClient
											, System.Int64 idQuote)
    	{
            // Chooses the access path for the client and quote filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientIdQuoteDynamic(idClient, idQuote);
            else
                return this.LoadByIdClientIdQuoteStoredProcedure(idClient, idQuote);
    	}
    	
    	private bool LoadByIdClientIdQuoteDynamic(System.Int64 idClient
											, System.Int64 idQuote)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IdClient == idClient
					 & qry.IdQuote == idQuote);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIdClientIdQuoteStoredProcedure(System.Int64 idClient
											, System.Int64 idQuote)
    	{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("IdQuote", idQuote);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIsPickupRequest(System.Boolean isPickupRequest, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load on the pickup-request flag.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.IsPickupRequest.Equal(isPickupRequest));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIsPickupRequest(System.Boolean isPickupRequest)
    	{
    		// Counts rows where the pickup-request flag equals the given value.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IsPickupRequest.Equal(isPickupRequest));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIsPickupRequest(System.Boolean isPickupRequest, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IsPickupRequest.Equal(isPickupRequest));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIsPickupRequest(System.Boolean isPickupRequest)
    	{
            // Chooses the access path for the pickup-request filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIsPickupRequestDynamic(isPickupRequest);
            else
                return this.LoadByIsPickupRequestStoredProcedure(isPickupRequest);
    	}
    	
    	private bool LoadByIsPickupRequestDynamic(System.Boolean isPickupRequest)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IsPickupRequest == isPickupRequest);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIsPickupRequestStoredProcedure(System.Boolean isPickupRequest)
    	{
			esParameters parms = new esParameters();
			parms.Add("IsPickupRequest", isPickupRequest);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentParentIdConsignment(System.Int64 consignmentParentIdConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load of the consignments whose parent field equals the given id.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.ConsignmentParentIdConsignment.Equal(consignmentParentIdConsignment));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByConsignmentParentIdConsignment(System.Int64 consignmentParentIdConsignment)
    	{
    		// Counts the consignments under one parent id.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.ConsignmentParentIdConsignment.Equal(consignmentParentIdConsignment));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentParentIdConsignment(System.Int64 consignmentParentIdConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.ConsignmentParentIdConsignment.Equal(consignmentParentIdConsignment));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByConsignmentParentIdConsignment(System.Int64 consignmentParentIdConsignment)
    	{
            // Chooses the access path for the parent filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByConsignmentParentIdConsignmentDynamic(consignmentParentIdConsignment);
            else
                return this.LoadByConsignmentParentIdConsignmentStoredProcedure(consignmentParentIdConsignment);
    	}
    	
    	private bool LoadByConsignmentParentIdConsignmentDynamic(System.Int64 consignmentParentIdConsignment)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.ConsignmentParentIdConsignment == consignmentParentIdConsignment);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByConsignmentParentIdConsignmentStoredProcedure(System.Int64 consignmentParentIdConsignment)
    	{
			esParameters parms = new esParameters();
			parms.Add("ConsignmentParentIdConsignment", consignmentParentIdConsignment);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentNumberIdClient(System.String consignmentNumber
											, System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load by consignment number within one client. The string comparison follows
    		// the database column's collation.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		// A string condition is sent as a parameter value, so characters in the number are not
    		// treated as SQL.
    		qry.Where(qry.ConsignmentNumber.Equal(consignmentNumber) 
					 & qry.IdClient.Equal(idClient));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByConsignmentNumberIdClient(System.String consignmentNumber
											, System.Int64 idClient)
    	{
    		// Counts rows matching both the consignment number and the client.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.ConsignmentNumber.Equal(consignmentNumber) 
					& qry.IdClient.Equal(idClient));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentNumberIdClient(System.String consignmentNumber
											, System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.ConsignmentNumber.Equal(consignmentNumber) 
					& qry.IdClient.Equal(idClient));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByConsignmentNumberIdClient(System.String consignmentNumber
											, System.Int64 idClient)
    	{
            // Chooses the access path for the number and client filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByConsignmentNumberIdClientDynamic(consignmentNumber, idClient);
            else
                return this.LoadByConsignmentNumberIdClientStoredProcedure(consignmentNumber, idClient);
    	}
    	
    	private bool LoadByConsignmentNumberIdClientDynamic(System.String consignmentNumber
											, System.Int64 idClient)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.ConsignmentNumber == consignmentNumber
					 & qry.IdClient == idClient);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByConsignmentNumberIdClientStoredProcedure(System.String consignmentNumber
											, System.Int64 idClient)
    	{
			esParameters parms = new esParameters();
			parms.Add("ConsignmentNumber", consignmentNumber);
			parms.Add("IdClient", idClient);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentCreatedDateConsignCustomerIdClient(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.Int64 consignCustomerIdClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Three-field filter joined with AND. The created date must match exactly, time
    		// included.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					 & qry.ConsignmentCreatedDate.Equal(consignmentCreatedDate) 
					 & qry.ConsignCustomerIdClient.Equal(consignCustomerIdClient));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIdClientConsignmentCreatedDateConsignCustomerIdClient(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.Int64 consignCustomerIdClient)
    	{
    		// Counts rows matching all three values, with the created date compared exactly.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentCreatedDate.Equal(consignmentCreatedDate) 
					& qry.ConsignCustomerIdClient.Equal(consignCustomerIdClient));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentCreatedDateConsignCustomerIdClient(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.Int64 consignCustomerIdClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentCreatedDate.Equal(consignmentCreatedDate) 
					& qry.ConsignCustomerIdClient.Equal(consignCustomerIdClient));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIdClientConsignmentCreatedDateConsignCustomerIdClient(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.Int64 consignCustomerIdClient)
    	{
            // Chooses the access path for the three-field filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientConsignmentCreatedDateConsignCustomerIdClientDynamic(idClient, consignmentCreatedDate, consignCustomerIdClient);
            else
                return this.LoadByIdClientConsignmentCreatedDateConsignCustomerIdClientStoredProcedure(idClient, consignmentCreatedDate, consignCustomerIdClient);
    	}
    	
    	private bool LoadByIdClientConsignmentCreatedDateConsignCustomerIdClientDynamic(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.Int64 consignCustomerIdClient)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IdClient == idClient
					 & qry.ConsignmentCreatedDate == consignmentCreatedDate
					 & qry.ConsignCustomerIdClient == consignCustomerIdClient);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIdClientConsignmentCreatedDateConsignCustomerIdClientStoredProcedure(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.Int64 consignCustomerIdClient)
    	{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			// The DateTime goes to the procedure unchanged, so any time part is part of the match.
			parms.Add("ConsignmentCreatedDate", consignmentCreatedDate);
			parms.Add("ConsignCustomerIdClient", consignCustomerIdClient);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentParentIdConsignmentConsignmentDateConsignmentStatus(System.Int64 idClient
											, System.Int64 consignmentParentIdConsignment
											, System.DateTime consignmentDate
											, System.String consignmentStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Four-field filter joined with AND: client, parent id, exact date and status text.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					 & qry.ConsignmentParentIdConsignment.Equal(consignmentParentIdConsignment) 
					 & qry.ConsignmentDate.Equal(consignmentDate) 
					 & qry.ConsignmentStatus.Equal(consignmentStatus));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIdClientConsignmentParentIdConsignmentConsignmentDateConsignmentStatus(System.Int64 idClient
											, System.Int64 consignmentParentIdConsignment
											, System.DateTime consignmentDate
											, System.String consignmentStatus)
    	{
    		// Counts rows matching all four values.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentParentIdConsignment.Equal(consignmentParentIdConsignment) 
					& qry.ConsignmentDate.Equal(consignmentDate) 
					& qry.ConsignmentStatus.Equal(consignmentStatus));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentParentIdConsignmentConsignmentDateConsignmentStatus(System.Int64 idClient
											, System.Int64 consignmentParentIdConsignment
											, System.DateTime consignmentDate
											, System.String consignmentStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentParentIdConsignment.Equal(consignmentParentIdConsignment) 
					& qry.ConsignmentDate.Equal(consignmentDate) 
					& qry.ConsignmentStatus.Equal(consignmentStatus));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIdClientConsignmentParentIdConsignmentConsignmentDateConsignmentStatus(System.Int64 idClient
											, System.Int64 consignmentParentIdConsignment
											, System.DateTime consignmentDate
											, System.String consignmentStatus)
    	{
            // Chooses the access path for the four-field filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientConsignmentParentIdConsignmentConsignmentDateConsignmentStatusDynamic(idClient, consignmentParentIdConsignment, consignmentDate, consignmentStatus);
            else
                return this.LoadByIdClientConsignmentParentIdConsignmentConsignmentDateConsignmentStatusStoredProcedure(idClient, consignmentParentIdConsignment, consignmentDate, consignmentStatus);
    	}
    	
    	private bool LoadByIdClientConsignmentParentIdConsignmentConsignmentDateConsignmentStatusDynamic(System.Int64 idClient
											, System.Int64 consignmentParentIdConsignment
											, System.DateTime consignmentDate
											, System.String consignmentStatus)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IdClient == idClient
					 & qry.ConsignmentParentIdConsignment == consignmentParentIdConsignment
					 & qry.ConsignmentDate == consignmentDate
					 & qry.ConsignmentStatus == consignmentStatus);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIdClientConsignmentParentIdConsignmentConsignmentDateConsignmentStatusStoredProcedure(System.Int64 idClient
											, System.Int64 consignmentParentIdConsignment
											, System.DateTime consignmentDate
											, System.String consignmentStatus)
    	{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ConsignmentParentIdConsignment", consignmentParentIdConsignment);
			parms.Add("ConsignmentDate", consignmentDate);
			parms.Add("ConsignmentStatus", consignmentStatus);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentRemoteUniqueId(System.Int64 idClient
											, System.String consignmentRemoteUniqueId, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load by client and the remote unique id string.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					 & qry.ConsignmentRemoteUniqueId.Equal(consignmentRemoteUniqueId));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIdClientConsignmentRemoteUniqueId(System.Int64 idClient
											, System.String consignmentRemoteUniqueId)
    	{
    		// Counts rows for one client and remote unique id.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentRemoteUniqueId.Equal(consignmentRemoteUniqueId));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentRemoteUniqueId(System.Int64 idClient
											, System.String consignmentRemoteUniqueId, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentRemoteUniqueId.Equal(consignmentRemoteUniqueId));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIdClientConsignmentRemoteUniqueId(System.Int64 idClient
											, System.String consignmentRemoteUniqueId)
    	{
            // Chooses the access path for the client and remote id filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientConsignmentRemoteUniqueIdDynamic(idClient, consignmentRemoteUniqueId);
            else
                return this.LoadByIdClientConsignmentRemoteUniqueIdStoredProcedure(idClient, consignmentRemoteUniqueId);
    	}
    	
    	private bool LoadByIdClientConsignmentRemoteUniqueIdDynamic(System.Int64 idClient
											, System.String consignmentRemoteUniqueId)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IdClient == idClient
					 & qry.ConsignmentRemoteUniqueId == consignmentRemoteUniqueId);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIdClientConsignmentRemoteUniqueIdStoredProcedure(System.Int64 idClient
											, System.String consignmentRemoteUniqueId)
    	{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ConsignmentRemoteUniqueId", consignmentRemoteUniqueId);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentIsSubconsignment(System.Boolean consignmentIsSubconsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load on the sub-consignment flag.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.ConsignmentIsSubconsignment.Equal(consignmentIsSubconsignment));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByConsignmentIsSubconsignment(System.Boolean consignmentIsSubconsignment)
    	{
    		// Counts rows where the sub-consignment flag equals the given value.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.ConsignmentIsSubconsignment.Equal(consignmentIsSubconsignment));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByConsignmentIsSubconsignment(System.Boolean consignmentIsSubconsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.ConsignmentIsSubconsignment.Equal(consignmentIsSubconsignment));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByConsignmentIsSubconsignment(System.Boolean consignmentIsSubconsignment)
    	{
            // Chooses the access path for the sub-consignment filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByConsignmentIsSubconsignmentDynamic(consignmentIsSubconsignment);
            else
                return this.LoadByConsignmentIsSubconsignmentStoredProcedure(consignmentIsSubconsignment);
    	}
    	
    	private bool LoadByConsignmentIsSubconsignmentDynamic(System.Boolean consignmentIsSubconsignment)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.ConsignmentIsSubconsignment == consignmentIsSubconsignment);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByConsignmentIsSubconsignmentStoredProcedure(System.Boolean consignmentIsSubconsignment)
    	{
			esParameters parms = new esParameters();
			parms.Add("ConsignmentIsSubconsignment", consignmentIsSubconsignment);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentDate(System.Int64 idClient
											, System.DateTime consignmentDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load by client and exact consignment date.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					 & qry.ConsignmentDate.Equal(consignmentDate));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIdClientConsignmentDate(System.Int64 idClient
											, System.DateTime consignmentDate)
    	{
    		// Counts one client's rows with exactly this consignment date.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentDate.Equal(consignmentDate));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentDate(System.Int64 idClient
											, System.DateTime consignmentDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentDate.Equal(consignmentDate));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIdClientConsignmentDate(System.Int64 idClient
											, System.DateTime consignmentDate)
    	{
            // Chooses the access path for the client and date filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientConsignmentDateDynamic(idClient, consignmentDate);
            else
                return this.LoadByIdClientConsignmentDateStoredProcedure(idClient, consignmentDate);
    	}
    	
    	private bool LoadByIdClientConsignmentDateDynamic(System.Int64 idClient
											, System.DateTime consignmentDate)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IdClient == idClient
					 & qry.ConsignmentDate == consignmentDate);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIdClientConsignmentDateStoredProcedure(System.Int64 idClient
											, System.DateTime consignmentDate)
    	{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ConsignmentDate", consignmentDate);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientSenderReference(System.Int64 idClient
											, System.String senderReference, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load by client and sender reference text.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					 & qry.SenderReference.Equal(senderReference));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIdClientSenderReference(System.Int64 idClient
											, System.String senderReference)
    	{
    		// Counts one client's rows with the given sender reference.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.SenderReference.Equal(senderReference));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientSenderReference(System.Int64 idClient
											, System.String senderReference, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.SenderReference.Equal(senderReference));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIdClientSenderReference(System.Int64 idClient
											, System.String senderReference)
    	{
            // Chooses the access path for the client and sender reference filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientSenderReferenceDynamic(idClient, senderReference);
            else
                return this.LoadByIdClientSenderReferenceStoredProcedure(idClient, senderReference);
    	}
    	
    	private bool LoadByIdClientSenderReferenceDynamic(System.Int64 idClient
											, System.String senderReference)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IdClient == idClient
					 & qry.SenderReference == senderReference);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIdClientSenderReferenceStoredProcedure(System.Int64 idClient
											, System.String senderReference)
    	{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("SenderReference", senderReference);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentStatus(System.Int64 idClient
											, System.String consignmentStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Paged load by client and status text.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					 & qry.ConsignmentStatus.Equal(consignmentStatus));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIdClientConsignmentStatus(System.Int64 idClient
											, System.String consignmentStatus)
    	{
    		// Counts one client's rows with the given status.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentStatus.Equal(consignmentStatus));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentStatus(System.Int64 idClient
											, System.String consignmentStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentStatus.Equal(consignmentStatus));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIdClientConsignmentStatus(System.Int64 idClient
											, System.String consignmentStatus)
    	{
            // Chooses the access path for the client and status filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientConsignmentStatusDynamic(idClient, consignmentStatus);
            else
                return this.LoadByIdClientConsignmentStatusStoredProcedure(idClient, consignmentStatus);
    	}
    	
    	private bool LoadByIdClientConsignmentStatusDynamic(System.Int64 idClient
											, System.String consignmentStatus)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IdClient == idClient
					 & qry.ConsignmentStatus == consignmentStatus);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIdClientConsignmentStatusStoredProcedure(System.Int64 idClient
											, System.String consignmentStatus)
    	{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ConsignmentStatus", consignmentStatus);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientIsPickupRequestConsignmentStatusConsignmentPickupBookingTimeConsignmentCreatedType(System.Int64 idClient
											, System.Boolean isPickupRequest
											, System.String consignmentStatus
											, System.DateTime consignmentPickupBookingTime
											, System.Int32 consignmentCreatedType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Five-field filter joined with AND. The pickup booking time must match to the exact
    		// instant.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					 & qry.IsPickupRequest.Equal(isPickupRequest) 
					 & qry.ConsignmentStatus.Equal(consignmentStatus) 
					 & qry.ConsignmentPickupBookingTime.Equal(consignmentPickupBookingTime) 
					 & qry.ConsignmentCreatedType.Equal(consignmentCreatedType));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIdClientIsPickupRequestConsignmentStatusConsignmentPickupBookingTimeConsignmentCreatedType(System.Int64 idClient
											, System.Boolean isPickupRequest
											, System.String consignmentStatus
											, System.DateTime consignmentPickupBookingTime
											, System.Int32 consignmentCreatedType)
    	{
    		// Counts rows matching all five values.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.IsPickupRequest.Equal(isPickupRequest) 
					& qry.ConsignmentStatus.Equal(consignmentStatus) 
					& qry.ConsignmentPickupBookingTime.Equal(consignmentPickupBookingTime) 
					& qry.ConsignmentCreatedType.Equal(consignmentCreatedType));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientIsPickupRequestConsignmentStatusConsignmentPickupBookingTimeConsignmentCreatedType(System.Int64 idClient
											, System.Boolean isPickupRequest
											, System.String consignmentStatus
											, System.DateTime consignmentPickupBookingTime
											, System.Int32 consignmentCreatedType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.IsPickupRequest.Equal(isPickupRequest) 
					& qry.ConsignmentStatus.Equal(consignmentStatus) 
					& qry.ConsignmentPickupBookingTime.Equal(consignmentPickupBookingTime) 
					& qry.ConsignmentCreatedType.Equal(consignmentCreatedType));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIdClientIsPickupRequestConsignmentStatusConsignmentPickupBookingTimeConsignmentCreatedType(System.Int64 idClient
											, System.Boolean isPickupRequest
											, System.String consignmentStatus
											, System.DateTime consignmentPickupBookingTime
											, System.Int32 consignmentCreatedType)
    	{
            // Chooses the access path for the five-field filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientIsPickupRequestConsignmentStatusConsignmentPickupBookingTimeConsignmentCreatedTypeDynamic(idClient, isPickupRequest, consignmentStatus, consignmentPickupBookingTime, consignmentCreatedType);
            else
                return this.LoadByIdClientIsPickupRequestConsignmentStatusConsignmentPickupBookingTimeConsignmentCreatedTypeStoredProcedure(idClient, isPickupRequest, consignmentStatus, consignmentPickupBookingTime, consignmentCreatedType);
    	}
    	
    	private bool LoadByIdClientIsPickupRequestConsignmentStatusConsignmentPickupBookingTimeConsignmentCreatedTypeDynamic(System.Int64 idClient
											, System.Boolean isPickupRequest
											, System.String consignmentStatus
											, System.DateTime consignmentPickupBookingTime
											, System.Int32 consignmentCreatedType)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IdClient == idClient
					 & qry.IsPickupRequest == isPickupRequest
					 & qry.ConsignmentStatus == consignmentStatus
					 & qry.ConsignmentPickupBookingTime == consignmentPickupBookingTime
					 & qry.ConsignmentCreatedType == consignmentCreatedType);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIdClientIsPickupRequestConsignmentStatusConsignmentPickupBookingTimeConsignmentCreatedTypeStoredProcedure(System.Int64 idClient
											, System.Boolean isPickupRequest
											, System.String consignmentStatus
											, System.DateTime consignmentPickupBookingTime
											, System.Int32 consignmentCreatedType)
    	{
			// The five parameters are added in the same order as the method arguments, and each
			// name must match the procedure.
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("IsPickupRequest", isPickupRequest);
			parms.Add("ConsignmentStatus", consignmentStatus);
			parms.Add("ConsignmentPickupBookingTime", consignmentPickupBookingTime);
			parms.Add("ConsignmentCreatedType", consignmentCreatedType);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	/// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
    	/// </summary>
    	/// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
		/// <param name="orderByItem">e.g <code>params esOrderByItem[] orderBy</code> </param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentCreatedDateConsignmentStatus(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.String consignmentStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    	{
    		// Three-field filter on client, exact created date and status.
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(orderByItem.Length > 0)
            {
            	qry.OrderBy(orderByItem);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					 & qry.ConsignmentCreatedDate.Equal(consignmentCreatedDate) 
					 & qry.ConsignmentStatus.Equal(consignmentStatus));
            return this.Load(qry);
        }
        
        /// <summary>
    	/// Gets the record count using 'Count All' aggregate. 
    	/// </summary>
    	/// <returns>System.Int32</returns>
    	virtual public int GetRecordCountByIdClientConsignmentCreatedDateConsignmentStatus(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.String consignmentStatus)
    	{
    		// Counts rows matching the client, the exact created date and the status.
    		DateTime dtStart = DateTime.UtcNow;
    		
    	    ConsignmentQuery qry = new ConsignmentQuery();
    		qry.es2.CountAll = true;
    		
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentCreatedDate.Equal(consignmentCreatedDate) 
					& qry.ConsignmentStatus.Equal(consignmentStatus));
			if (this.forceDatabaseGroup > 0) qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			int count = (int)qry.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, this.Query.es2.LastQuery);
			
			return count;
    	}
        
        /// <summary>
    	/// Check before using this method. Use	Query.es2.PageNumber and Query.es2.PageSize to set and get current page information
        /// </summary>
        /// <param name="pageSize">set 0 to all records</param>
    	/// <param name="pageNumber">current page index</param>
        /// <param name="columnName">column name e.g MyTable.MyColumn</param>
    	/// <param name="direction">esOrderByDirection.Asc|esOrderByDirection.Desc</param>
    	/// <returns></returns>
    	virtual public bool LoadPageByIdClientConsignmentCreatedDateConsignmentStatus(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.String consignmentStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		
		    qry.es2.PageSize = pageSize;
		    qry.es2.PageNumber = pageNumber;
		
            if(columnName != string.Empty)
            {
            	qry.OrderBy(columnName, direction);
            }
    		qry.Where(qry.IdClient.Equal(idClient) 
					& qry.ConsignmentCreatedDate.Equal(consignmentCreatedDate) 
					& qry.ConsignmentStatus.Equal(consignmentStatus));
    		
            return this.Load(qry);
        }
        
    	/// <summary>
    	/// Loads a collection of  based on a the key(s).
    	/// </summary>
    	/// <returns>'True' on success, 'False' on failure.</returns>
    	virtual public bool LoadByIdClientConsignmentCreatedDateConsignmentStatus(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.String consignmentStatus)
    	{
            // Chooses the access path for the three-field filter.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByIdClientConsignmentCreatedDateConsignmentStatusDynamic(idClient, consignmentCreatedDate, consignmentStatus);
            else
                return this.LoadByIdClientConsignmentCreatedDateConsignmentStatusStoredProcedure(idClient, consignmentCreatedDate, consignmentStatus);
    	}
    	
    	private bool LoadByIdClientConsignmentCreatedDateConsignmentStatusDynamic(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.String consignmentStatus)
    	{
    		ConsignmentQuery qry = new ConsignmentQuery();
		    qry.Where(qry.IdClient == idClient
					 & qry.ConsignmentCreatedDate == consignmentCreatedDate
					 & qry.ConsignmentStatus == consignmentStatus);
		    return this.Load(qry);
    	}
    	
    	private bool LoadByIdClientConsignmentCreatedDateConsignmentStatusStoredProcedure(System.Int64 idClient
											, System.DateTime consignmentCreatedDate
											, System.String consignmentStatus)
    	{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ConsignmentCreatedDate", consignmentCreatedDate);
			parms.Add("ConsignmentStatus", consignmentStatus);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
    
    	#endregion		
        
		#region "Dynamic Query"
		/// <summary>
		/// Browsable(false) keeps the property out of designer property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ConsignmentQuery Query
		{
			get
			{
				// Created lazily on first access. InitQuery wires the load callback and the
				// connection before the query is handed out.
				if(this.query == null)
				{
					this.query = new ConsignmentQuery();
					this.InitQuery(query);
				}
				return this.query; 
			}
		}
		
		/// <summary>
		/// Every paged and dynamic load funnels through here. The passed query replaces the stored
		/// one, so later reads of Query and its LastQuery refer to this query.
		/// </summary>
		public bool Load(ConsignmentQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			// Assigned before InitQuery and before the load. Query then returns this instance, not
			// a lazily created one.
			this.query = query;
			// A query built without a group first takes the collection's group, so it reads from
			// that group's database. The database group then comes from the query.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			// Sets OnLoadDelegate so the loaded rows reach this collection. Without it, Query.Load
			// would have nowhere to put them.
			this.InitQuery(this.query);
			bool result = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			
			// Logs the number of entities now held, after the load. A failed load still logs with
			// whatever Count is at that point.
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, this.Count, this.Query.es2.LastQuery);
			
			// Each entity is pinned to the same group, so that its own later calls use that group.
			// A group of zero skips this step.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(Consignment obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return result;
		}

		/// <summary>
		/// EntitySpaces calls this when it needs the collection's query. It shares the lazy
		/// creation rule of the Query property.
		/// </summary>
		override protected esDynamicQuery  GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ConsignmentQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// Runs every time a query is attached. It keeps a connection the query already has and
		/// only fills in the collection's connection when none is set.
		/// </summary>
		protected void InitQuery(ConsignmentQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

           	if (!query.es2.HasConnection)
           	{
           		// The cast to IEntityCollection reaches the explicitly implemented Connection
           		// member.
           		query.es2.Connection = ((IEntityCollection)this).Connection;
           	}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the query passed in is not a ConsignmentQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ConsignmentQuery)query);
		}

		#endregion
		
        /// <summary>
        /// Null until the Query property, GetDynamicQuery or Load first sets it.
        /// </summary>
        private ConsignmentQuery query;
	};
}
