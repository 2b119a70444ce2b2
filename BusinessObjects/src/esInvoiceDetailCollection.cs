/*
 * Loads and counts InvoiceDetail rows by building an InvoiceDetailQuery and handing it to Load,
 * either by page or filtered on IdPrice or on IdInvoice with InvoiceDetailStatus. Load keeps the
 * given query as the collection's current one and settles the forced database group between query
 * and collection. It then runs the query, logs its timing and pushes any forced group onto each
 * loaded entity. The count methods run separate queries through ExecuteScalar and log a
 * RecordCount entry. Call ForceDataBaseGroup before loading or counting so that later queries pick
 * up the group.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esInvoiceDetailCollection : esEntityCollection<InvoiceDetail>
	{	
		/// <summary>
		/// The field is still 0 here, so the collection starts on the SQL1 connection name with no
		/// forced group.
		/// </summary>
		public esInvoiceDetailCollection()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "InvoiceDetail", "Constructor");
		}
		
		/// <summary>
		/// Zero means no forced group. Load overwrites it with the group of the query it is given
		/// when that group is greater than 0, and otherwise passes this value on to the query.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Current query, created lazily by Query or GetDynamicQuery and replaced by every call to
		/// Load.
		/// </summary>
		private InvoiceDetailQuery query;
        		
        /// <summary>
        /// Sets the group and recomputes this collection's connection name, always with SQL1; a
        /// query already stored in the query field is not updated here.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
			// WE HAVE TO RESET THE CONNECTION NAME NOW
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "InvoiceDetail", "ForceDataBaseGroup");
        }
		
        /// <summary>
		/// 	Used internally by esInvoiceDetailCollection.Meta() property
		/// Follows the singleton design pattern.
		/// </summary>
		protected override IMetadata Meta
		{ 
			get { return InvoiceDetailMetadata.Meta(); }
		}
		
		#region Query Logic

        protected override string GetCollectionName()
        {
           return "InvoiceDetailCollection";
        } 		
				
		/// <summary>
		/// The query built here carries no group of its own, so Load gives it the collection's
		/// forced group if one is set.
		/// </summary>
		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			InvoiceDetailQuery query = new InvoiceDetailQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With an empty params array no OrderBy is added to the query.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
        
		public virtual bool LoadPageBy(Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
		{
			InvoiceDetailQuery query = new InvoiceDetailQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            // Only String.Empty skips ordering; a null columnName is not equal to String.Empty and
            // is passed to OrderBy.
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            return this.Load(query);
		}

        /// <summary>
        /// This count query is a fresh query that gets the collection's forced group. The
        /// GetRecordCountBy methods pass it on only when one was forced.
        /// </summary>
        public virtual int GetRecordCount()
        {
			DateTime qsTime = System.DateTime.UtcNow;
            
			InvoiceDetailQuery query = new InvoiceDetailQuery();
	        // Called even when the group is 0, which also switches this count query from the
	        // SQL1RO name set by its constructor to SQL1.
	        query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;
			// The scalar result is unboxed directly to int, so it must come back as a boxed Int32.
			int count = (int)query.ExecuteScalar();
            
			DateTime qeTime = System.DateTime.UtcNow;

			// The logged query text comes from the Query property, which is the collection's
			// stored query (created if none exists), not the local count query.
			InvoiceDetail.LogDatabasePerformance(qsTime, qeTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
				
        }

		public virtual bool LoadPageByIdPrice(Int64 idPrice, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			InvoiceDetailQuery	query = new InvoiceDetailQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdPrice.Equal(idPrice));
			
			return this.Load(query);
		}
        
        public virtual int GetRecordCountByIdPrice(Int64 idPrice)
        {
			DateTime qsTime = System.DateTime.UtcNow;
            
			InvoiceDetailQuery query = new InvoiceDetailQuery();
	        // A group of 0 is not passed on, so this count query keeps the SQL1RO name from its
	        // constructor.
	        if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			query.Where(query.IdPrice.Equal(idPrice));

			int count = (int)query.ExecuteScalar();
            
			DateTime qeTime = System.DateTime.UtcNow;

			InvoiceDetail.LogDatabasePerformance(qsTime, qeTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
				
        }

		public virtual bool LoadPageByIdPrice(Int64 idPrice, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
		{
			InvoiceDetailQuery	query = new InvoiceDetailQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.IdPrice.Equal(idPrice));

			return this.Load(query);
		}		
		
		public virtual bool LoadByIdPrice(Int64 idPrice) 
		{
			// DynamicSQL builds a query; any other access type calls the stored procedure instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdPriceDynamic(idPrice);
			else
				return LoadByIdPriceStoredProcedure(idPrice);
		}
		
		private bool LoadByIdPriceDynamic(Int64 idPrice)
		{
			InvoiceDetailQuery query = new InvoiceDetailQuery();
			query.Where(query.IdPrice == idPrice);
			return this.Load(query);
		}
		
		/// <summary>
		/// This path calls the base Load overload directly and skips the typed Load, so there is no
		/// timing log, no group settling and no group pushed onto the loaded entities.
		/// </summary>
		private bool LoadByIdPriceStoredProcedure(Int64 idPrice)
		{
			esParameters parms = new esParameters();
			parms.Add("IdPrice", idPrice);
			return Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}	

		public virtual bool LoadPageByIdInvoiceInvoiceDetailStatus(Int64 idInvoice, Int32 invoiceDetailStatus, Int32 pageSize, Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			InvoiceDetailQuery	query = new InvoiceDetailQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdInvoice.Equal(idInvoice), query.InvoiceDetailStatus.Equal(invoiceDetailStatus));
			
			return this.Load(query);
		}
        
        public virtual int GetRecordCountByIdInvoiceInvoiceDetailStatus(Int64 idInvoice, Int32 invoiceDetailStatus)
        {
			DateTime qsTime = System.DateTime.UtcNow;
            
			InvoiceDetailQuery query = new InvoiceDetailQuery();
	        if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			query.Where(query.IdInvoice.Equal(idInvoice), query.InvoiceDetailStatus.Equal(invoiceDetailStatus));

			int count = (int)query.ExecuteScalar();
            
			DateTime qeTime = System.DateTime.UtcNow;

			InvoiceDetail.LogDatabasePerformance(qsTime, qeTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
				
        }

		public virtual bool LoadPageByIdInvoiceInvoiceDetailStatus(Int64 idInvoice, Int32 invoiceDetailStatus, Int32 pageSize, Int32 pageNumber, String columnName, esOrderByDirection direction)
		{
			InvoiceDetailQuery	query = new InvoiceDetailQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

            query.Where(query.IdInvoice.Equal(idInvoice), query.InvoiceDetailStatus.Equal(invoiceDetailStatus));

			return this.Load(query);
		}		
		
		public virtual bool LoadByIdInvoiceInvoiceDetailStatus(Int64 idInvoice, Int32 invoiceDetailStatus) 
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdInvoiceInvoiceDetailStatusDynamic(idInvoice, invoiceDetailStatus);
			else
				return LoadByIdInvoiceInvoiceDetailStatusStoredProcedure(idInvoice, invoiceDetailStatus);
		}
		
		private bool LoadByIdInvoiceInvoiceDetailStatusDynamic(Int64 idInvoice, Int32 invoiceDetailStatus)
		{
			InvoiceDetailQuery query = new InvoiceDetailQuery();
			query.Where(query.IdInvoice == idInvoice, query.InvoiceDetailStatus == invoiceDetailStatus);
			return this.Load(query);
		}
		
		private bool LoadByIdInvoiceInvoiceDetailStatusStoredProcedure(Int64 idInvoice, Int32 invoiceDetailStatus)
		{
			esParameters parms = new esParameters();
			// Same procedure as the IdPrice variant, now given two named parameters; this path
			// also bypasses the typed Load.
			parms.Add("IdInvoice", idInvoice);parms.Add("InvoiceDetailStatus", invoiceDetailStatus);
			return Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}	
        #endregion
		
    	#region IEnumerable<InvoiceDetail> Members

		/// <summary>
		/// Created on first access with this collection's connection and load callback; after Load
		/// it returns the query that was last loaded.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
        public InvoiceDetailQuery Query
		{
			get
			{
                if (this.query == null)
				{
                    this.query = new InvoiceDetailQuery();
					InitQuery(this.query);
				}
				
				return this.query; 
			}
		}

        /// <summary>
        /// Example: collection group 0 and query group 3 set the collection to 3 and force 3 onto
        /// each loaded entity. Collection group 2 and query group 0 force 2 onto the query. In the
        /// first case only the field changes, so the collection's own connection name is not
        /// recomputed.
        /// </summary>
        public bool Load(InvoiceDetailQuery query)
        {
			DateTime qsTime = System.DateTime.UtcNow;

            this.query = query;
			// A forced group on the query wins over the collection's own value; a query with
			// group 0 takes the collection's forced group instead.
			if (this.query.forceDatabaseGroup > 0)
				this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			else if (this.forceDatabaseGroup > 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			// Hooks the load callback and, if the query has no connection, gives it the
			// collection's. this.Query then returns the query just stored, because the field is
			// now non-null.
			InitQuery(this.query);
            bool retval = this.Query.Load();

			DateTime qeTime = System.DateTime.UtcNow;

			// this.Count is read after the load, so the log records how many entities were loaded.
			InvoiceDetail.LogDatabasePerformance(qsTime, qeTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Runs only for a positive group, passing it to each loaded entity through its
			// ForceDataBaseGroup.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (InvoiceDetail e in this)
				{
					e.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
            return retval;
        }

        /// <summary>
        /// Same lazy creation as the Query property, used when the base class asks for the query.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
			if (this.query == null)
			{
                this.query = new InvoiceDetailQuery();
				InitQuery(this.query);
			}
			
			return this.query; 
        }

        protected void InitQuery(InvoiceDetailQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it; otherwise it shares the collection's
			// connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
        }

        /// <summary>
        /// A query of another type becomes null through the as cast, and InitQuery then throws a
        /// NullReferenceException when it sets OnLoadDelegate.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery(query as InvoiceDetailQuery);
        }

		#endregion
	}
}
