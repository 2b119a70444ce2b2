using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esInvoiceCollection : esEntityCollection<Invoice>
	{
        /// <summary>
        /// A value of 0 means no forced group. Load copies this from the query and passes it on to
        /// each entity only when it is greater than 0.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        private InvoiceQuery query;

		/// <summary>
		/// forceDatabaseGroup is still 0 here, because field initializers run before the
		/// constructor body, so the default connection name is always chosen for group 0.
		/// ForceDataBaseGroup must be called afterwards to switch groups.
		/// </summary>
		public esInvoiceCollection()
		{
            // set default connection
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Invoice", "Constructor");
		}

        /// <summary>
        /// This sets the group and then picks the connection name again. Calling it after a Load
        /// only affects later queries that read the connection from this collection.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Invoice", "ForceDataBaseGroup");
        }

		protected override IMetadata Meta
		{
			get
			{
				return InvoiceMetadata.Meta();
			}
		}
		
		/// <summary>
		/// This name identifies the collection, for example when it is serialized.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "InvoiceCollection";
		}
		

        #region LoadPageBy - Dynamic

		/// <summary>
        /// Loads a page of Invoice records.
		/// To sort by column, pass in a esOrderByItem Array containing one or more custom esOrderByItem object(s).
		///		ex. "LoadPageBy(pgSize, PgNdx, new esOrderByItem(InvoiceMetadata.ColumnNames.YourColumnName, esOrderByDirection.Ascending))"
		///		You can pass in as many esOrderByItem objects as you need.
		///		ex. "LoadPageBy(pgSize, PgNdx, new esOrderByItem(YourColumn1, esOrderByDirection.YourDirection), new esOrderByItem(YourColumn2, esOrderByDirection.YourDirection))"
		///	To set the PageIndex 
		///		ex. set the "PageNumber" peroperty to set the PageIndex in Query's "esPageLoad" object.For passing it directly through LoadPageBy method --> ex. invoisInstance.LoadPageBy(55,2); where 55=pagesize and 2 = pageNumber
		/// </summary>
        /// <param name="pageSize">How many records do you want to retrive for a page.</param>
		/// <param name="pageNumber">Index of page you want to get. The first page would be 1, the second 2, and so on.</param>
		/// <param name="orderByItem">Accepts a esOrderByItem objects that has been created with the column name and the esOrderByDirection.
		/// ex LoadPageBy(20,1,new esOrderByItem(InvoiceMetadata.ColumnNames.YourColumnName, esOrderByDirection.Ascending);
		/// The column is found in the Metadata like InvoiceMetadata.ColumnNames.LastName).</param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            // Paging values are passed on as given. For example, a page size of 20 with page
            // number 3 asks for rows 41 to 60 in the chosen order.
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

			// if the orderByItem has at least one item
            if (orderByItem.Length > 0)
                iQ.OrderBy(orderByItem);

			return this.Load(iQ);
		}

        // Overload that takes the column name to sort by at run time
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

            // if there is a column name
            if (!string.IsNullOrEmpty(columnName))
                iQ.OrderBy(columnName, direction);

            return this.Load(iQ);
        }

		#endregion

        #region RecordCount - Dynamic
        public virtual int GetRecordCount()
        {
            // The times are taken in UTC so a daylight-saving change between start and end cannot
            // make the logged duration wrong or negative.
            DateTime dtStart = DateTime.UtcNow;
            
            InvoiceQuery iQ = new InvoiceQuery();

            // Only this count applies the collection's forced group to the query. The filtered
            // counts below use a new query without it.
            iQ.ForceDataBaseGroup(this.forceDatabaseGroup);

            // With CountAll set, ExecuteScalar returns a single row count instead of rows, and the
            // result is cast to int. Paging is not set, so the count covers every matching record.
            iQ.es.CountAll = true;
            int count = (int)iQ.ExecuteScalar();
            
            DateTime dtEnd = DateTime.UtcNow;            
            // Logging runs after the scalar returns, so a failing query throws before anything is
            // logged.
            Invoice.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, 
                count, iQ.es.LastQuery);
            return count;
        }

		#endregion

		#region LoadPageByInvoiceServiceTaskRequired

		/// <summary>
        /// Loads a page of Invoice records based upon a match of InvoiceServiceTaskRequired.
		/// To sort by column, pass in a esOrderByItem Array containing one or more custom esOrderByItem object(s).
		///		ex. "LoadPageByInvoiceServiceTaskRequired(pgSize, PgNdx, ...,new esOrderByItem(Columns.YourColumnName, esOrderByDirection.Ascending))"
		///		You can pass in as many esOrderByItem objects as you need.
		///		ex. "LoadPageByInvoiceServiceTaskRequired(pgSize, PgNdx, ...,new esOrderByItem(YourColumn1, esOrderByDirection.YourDirection), new esOrderByItem(YourColumn2, esOrderByDirection.YourDirection))"
		///	To set the PageIndex 
		///		ex. set the "PageNumber" peroperty to set the PageIndex in Query's "esPageLoad" object.For passing it directly through LoadPageBy method --> ex: object.LoadPageBy(55,2); where 55=pagesize and 2 = pageNumber
		/// </summary>
		/// <param name="invoiceServiceTaskRequired">
		/// </param>
        /// <param name="pageSize">How many records do you want to retrive for a page.</param>
		/// <param name="pageNumber">Index of page you want to get. The first page would be 1, the second 2, and so on.</param>
		/// <param name="orderByItem">Accepts a esOrderByItem objects that has been created with the column name and the esOrderByDirection.
		/// ex LoadPageByInvoiceServiceTaskRequired(10,0,new esOrderByItem(InvoiceMetadata.ColumnNames.YourColumnName, esOrderByDirection.Ascending);
		/// The column is found in the Metadata like InvoiceMetadata.ColumnNames.LastName).</param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadPageByInvoiceServiceTaskRequired(System.Int32 invoiceServiceTaskRequired, int pageSize, 
            int pageNumber, params esOrderByItem[] orderByItem)
		{
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

			// if the orderByItem has at least one item
            if (orderByItem.Length > 0)
                iQ.OrderBy(orderByItem);

			// The order of OrderBy and Where does not matter here; both are only recorded on the
			// query until Load runs it.
			iQ.Where(iQ.InvoiceServiceTaskRequired == invoiceServiceTaskRequired);

			return this.Load(iQ);
		}
        #endregion

		#region GetRecordCountByInvoiceServiceTaskRequired

        /// <summary>
        /// Gets the count of Invoice records.
        /// 
        /// </summary>
        /// <param name="invoiceServiceTaskRequired"></param>
        /// <returns> Count of the records.</returns>
        public virtual int GetRecordCountByInvoiceServiceTaskRequired(System.Int32 invoiceServiceTaskRequired)
        {
            DateTime dtStart = DateTime.UtcNow;

            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.CountAll = true;

            iQ.Where(iQ.InvoiceServiceTaskRequired == invoiceServiceTaskRequired);

            // The count uses the same filter as the matching LoadPageBy overload, so pages can be
            // worked out from it. For example, 45 records with a page size of 20 give 3 pages, and
            // the last page holds 5.
            int count = (int)iQ.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;            
            Invoice.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, 
                count, iQ.es.LastQuery);
            return count;
        }
        #endregion

        #region LoadPageByInvoiceServiceTaskRequired- Dynamic
        public virtual bool LoadPageByInvoiceServiceTaskRequired(System.Int32 invoiceServiceTaskRequired, 
            int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

            // if there is a column name
            if (!string.IsNullOrEmpty(columnName))
                iQ.OrderBy(columnName, direction);

            iQ.Where(iQ.InvoiceServiceTaskRequired == invoiceServiceTaskRequired);

            return this.Load(iQ);
        }
		#endregion
		
		#region LoadByInvoiceServiceTaskRequired
		
        /// <summary>
        /// Loads a collection of Invoice records based upon a match of InvoiceServiceTaskRequired.
        /// </summary>
		/// <param name="invoiceServiceTaskRequired">
		/// </param>
        /// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadByInvoiceServiceTaskRequired(System.Int32 invoiceServiceTaskRequired)
		{
            // The access type is read from the current connection, so calling ForceDataBaseGroup
            // first can change which path runs.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByInvoiceServiceTaskRequiredDynamic(invoiceServiceTaskRequired);
            else
                return LoadByInvoiceServiceTaskRequiredStoredProcedure(invoiceServiceTaskRequired);
		}
		
		private bool LoadByInvoiceServiceTaskRequiredDynamic(System.Int32 invoiceServiceTaskRequired)
		{
			InvoiceQuery iQ = new InvoiceQuery();

			iQ.Where(iQ.InvoiceServiceTaskRequired == invoiceServiceTaskRequired);
            
			return this.Load(iQ);
		}
		
		/// <summary>
		/// Loads by InvoiceServiceTaskRequired with a filtered query, since es.spLoadByPrimaryKey only filters by the primary key.
		/// </summary>
		/// <param name="invoiceServiceTaskRequired">System.Int32 - </param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		private bool LoadByInvoiceServiceTaskRequiredStoredProcedure(System.Int32 invoiceServiceTaskRequired)
		{
			return LoadByInvoiceServiceTaskRequiredDynamic(invoiceServiceTaskRequired);
		}

		#endregion


		#region LoadPageByIdClientInvoiceNumber

		/// <summary>
        /// Loads a page of Invoice records based upon a match of IdClient, InvoiceNumber.
		/// To sort by column, pass in a esOrderByItem Array containing one or more custom esOrderByItem object(s).
		///		ex. "LoadPageByIdClientInvoiceNumber(pgSize, PgNdx, ...,new esOrderByItem(Columns.YourColumnName, esOrderByDirection.Ascending))"
		///		You can pass in as many esOrderByItem objects as you need.
		///		ex. "LoadPageByIdClientInvoiceNumber(pgSize, PgNdx, ...,new esOrderByItem(YourColumn1, esOrderByDirection.YourDirection), new esOrderByItem(YourColumn2, esOrderByDirection.YourDirection))"
		///	To set the PageIndex 
		///		ex. set the "PageNumber" peroperty to set the PageIndex in Query's "esPageLoad" object.For passing it directly through LoadPageBy method --> ex: object.LoadPageBy(55,2); where 55=pagesize and 2 = pageNumber
		/// </summary>
		/// <param name="idClient">
		/// </param>
		/// <param name="invoiceNumber">
		/// </param>
        /// <param name="pageSize">How many records do you want to retrive for a page.</param>
		/// <param name="pageNumber">Index of page you want to get. The first page would be 1, the second 2, and so on.</param>
		/// <param name="orderByItem">Accepts a esOrderByItem objects that has been created with the column name and the esOrderByDirection.
		/// ex LoadPageByIdClientInvoiceNumber(10,0,new esOrderByItem(InvoiceMetadata.ColumnNames.YourColumnName, esOrderByDirection.Ascending);
		/// The column is found in the Metadata like InvoiceMetadata.ColumnNames.LastName).</param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadPageByIdClientInvoiceNumber(System.Int64 idClient, System.String invoiceNumber, int pageSize, 
            int pageNumber, params esOrderByItem[] orderByItem)
		{
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

			// if the orderByItem has at least one item
            if (orderByItem.Length > 0)
                iQ.OrderBy(orderByItem);

			// Both conditions must match, so invoice numbers are only looked up within one client.
			iQ.Where(iQ.IdClient == idClient,iQ.InvoiceNumber == invoiceNumber);

			return this.Load(iQ);
		}
        #endregion

		#region GetRecordCountByIdClientInvoiceNumber

        /// <summary>
        /// Gets the count of Invoice records.
        /// 
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="invoiceNumber"></param>
        /// <returns> Count of the records.</returns>
        public virtual int GetRecordCountByIdClientInvoiceNumber(System.Int64 idClient, System.String invoiceNumber)
        {
            DateTime dtStart = DateTime.UtcNow;

            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.CountAll = true;

            iQ.Where(iQ.IdClient == idClient, iQ.InvoiceNumber == invoiceNumber);

            int count = (int)iQ.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;            
            Invoice.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, 
                count, iQ.es.LastQuery);
            return count;
        }
        #endregion

        #region LoadPageByIdClientInvoiceNumber- Dynamic
        public virtual bool LoadPageByIdClientInvoiceNumber(System.Int64 idClient, System.String invoiceNumber, 
            int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

            // if there is a column name
            if (!string.IsNullOrEmpty(columnName))
                iQ.OrderBy(columnName, direction);

            iQ.Where(iQ.IdClient == idClient, iQ.InvoiceNumber == invoiceNumber);

            return this.Load(iQ);
        }
		#endregion
		
		#region LoadByIdClientInvoiceNumber
		
        /// <summary>
        /// Loads a collection of Invoice records based upon a match of IdClient, InvoiceNumber.
        /// </summary>
		/// <param name="idClient">
		/// </param>
		/// <param name="invoiceNumber">
		/// </param>
        /// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadByIdClientInvoiceNumber(System.Int64 idClient, System.String invoiceNumber)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)			
			    return LoadByIdClientInvoiceNumberDynamic(idClient, invoiceNumber);			
            else
                return LoadByIdClientInvoiceNumberStoredProcedure(idClient, invoiceNumber);
		}
		
		private bool LoadByIdClientInvoiceNumberDynamic(System.Int64 idClient, System.String invoiceNumber)
		{
			InvoiceQuery iQ = new InvoiceQuery();

			iQ.Where(iQ.IdClient == idClient, iQ.InvoiceNumber == invoiceNumber);
            
			return this.Load(iQ);
		}
		
		/// <summary>
		/// Loads by IdClient and InvoiceNumber with a filtered query, since es.spLoadByPrimaryKey only filters by the primary key.
		/// </summary>
		/// <param name="idClient">System.Int64 - </param>
		/// <param name="invoiceNumber">System.String - </param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		private bool LoadByIdClientInvoiceNumberStoredProcedure(System.Int64 idClient, System.String invoiceNumber)
		{
			return LoadByIdClientInvoiceNumberDynamic(idClient, invoiceNumber);
		}

		#endregion


		#region LoadPageByIdClientInvoiceDate

		/// <summary>
        /// Loads a page of Invoice records based upon a match of IdClient, InvoiceDate.
		/// To sort by column, pass in a esOrderByItem Array containing one or more custom esOrderByItem object(s).
		///		ex. "LoadPageByIdClientInvoiceDate(pgSize, PgNdx, ...,new esOrderByItem(Columns.YourColumnName, esOrderByDirection.Ascending))"
		///		You can pass in as many esOrderByItem objects as you need.
		///		ex. "LoadPageByIdClientInvoiceDate(pgSize, PgNdx, ...,new esOrderByItem(YourColumn1, esOrderByDirection.YourDirection), new esOrderByItem(YourColumn2, esOrderByDirection.YourDirection))"
		///	To set the PageIndex 
		///		ex. set the "PageNumber" peroperty to set the PageIndex in Query's "esPageLoad" object.For passing it directly through LoadPageBy method --> ex: object.LoadPageBy(55,2); where 55=pagesize and 2 = pageNumber
		/// </summary>
		/// <param name="idClient">
		/// </param>
		/// <param name="invoiceDate">
		/// </param>
        /// <param name="pageSize">How many records do you want to retrive for a page.</param>
		/// <param name="pageNumber">Index of page you want to get. The first page would be 1, the second 2, and so on.</param>
		/// <param name="orderByItem">Accepts a esOrderByItem objects that has been created with the column name and the esOrderByDirection.
		/// ex LoadPageByIdClientInvoiceDate(10,0,new esOrderByItem(InvoiceMetadata.ColumnNames.YourColumnName, esOrderByDirection.Ascending);
		/// The column is found in the Metadata like InvoiceMetadata.ColumnNames.LastName).</param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadPageByIdClientInvoiceDate(System.Int64 idClient, System.DateTime invoiceDate, int pageSize, 
            int pageNumber, params esOrderByItem[] orderByItem)
		{
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

			// if the orderByItem has at least one item
            if (orderByItem.Length > 0)
                iQ.OrderBy(orderByItem);

			// This is an equality test on the full DateTime, so a stored time of day other than
			// the one passed will not match.
			iQ.Where(iQ.IdClient == idClient,iQ.InvoiceDate == invoiceDate);

			return this.Load(iQ);
		}
        #endregion

		#region GetRecordCountByIdClientInvoiceDate

        /// <summary>
        /// Gets the count of Invoice records.
        /// 
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="invoiceDate"></param>
        /// <returns> Count of the records.</returns>
        public virtual int GetRecordCountByIdClientInvoiceDate(System.Int64 idClient, System.DateTime invoiceDate)
        {
            DateTime dtStart = DateTime.UtcNow;

            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.CountAll = true;

            iQ.Where(iQ.IdClient == idClient, iQ.InvoiceDate == invoiceDate);

            int count = (int)iQ.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;            
            Invoice.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, 
                count, iQ.es.LastQuery);
            return count;
        }
        #endregion

        #region LoadPageByIdClientInvoiceDate- Dynamic
        public virtual bool LoadPageByIdClientInvoiceDate(System.Int64 idClient, System.DateTime invoiceDate, 
            int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

            // if there is a column name
            if (!string.IsNullOrEmpty(columnName))
                iQ.OrderBy(columnName, direction);

            iQ.Where(iQ.IdClient == idClient, iQ.InvoiceDate == invoiceDate);

            return this.Load(iQ);
        }
		#endregion
		
		#region LoadByIdClientInvoiceDate
		
        /// <summary>
        /// Loads a collection of Invoice records based upon a match of IdClient, InvoiceDate.
        /// </summary>
		/// <param name="idClient">
		/// </param>
		/// <param name="invoiceDate">
		/// </param>
        /// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadByIdClientInvoiceDate(System.Int64 idClient, System.DateTime invoiceDate)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)			
			    return LoadByIdClientInvoiceDateDynamic(idClient, invoiceDate);			
            else
                return LoadByIdClientInvoiceDateStoredProcedure(idClient, invoiceDate);
		}
		
		private bool LoadByIdClientInvoiceDateDynamic(System.Int64 idClient, System.DateTime invoiceDate)
		{
			InvoiceQuery iQ = new InvoiceQuery();

			iQ.Where(iQ.IdClient == idClient, iQ.InvoiceDate == invoiceDate);
            
			return this.Load(iQ);
		}
		
		/// <summary>
		/// Loads by IdClient and InvoiceDate with a filtered query, since es.spLoadByPrimaryKey only filters by the primary key.
		/// </summary>
		/// <param name="idClient">System.Int64 - </param>
		/// <param name="invoiceDate">System.DateTime - </param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		private bool LoadByIdClientInvoiceDateStoredProcedure(System.Int64 idClient, System.DateTime invoiceDate)
		{
			return LoadByIdClientInvoiceDateDynamic(idClient, invoiceDate);
		}

		#endregion


		#region LoadPageByIdClientInvoiceStatusInvoiceDate

		/// <summary>
        /// Loads a page of Invoice records based upon a match of IdClient, InvoiceStatus, InvoiceDate.
		/// To sort by column, pass in a esOrderByItem Array containing one or more custom esOrderByItem object(s).
		///		ex. "LoadPageByIdClientInvoiceStatusInvoiceDate(pgSize, PgNdx, ...,new esOrderByItem(Columns.YourColumnName, esOrderByDirection.Ascending))"
		///		You can pass in as many esOrderByItem objects as you need.
		///		ex. "LoadPageByIdClientInvoiceStatusInvoiceDate(pgSize, PgNdx, ...,new esOrderByItem(YourColumn1, esOrderByDirection.YourDirection), new esOrderByItem(YourColumn2, esOrderByDirection.YourDirection))"
		///	To set the PageIndex 
		///		ex. set the "PageNumber" peroperty to set the PageIndex in Query's "esPageLoad" object.For passing it directly through LoadPageBy method --> ex: object.LoadPageBy(55,2); where 55=pagesize and 2 = pageNumber
		/// </summary>
		/// <param name="idClient">
		/// </param>
		/// <param name="invoiceStatus">
		/// </param>
		/// <param name="invoiceDate">
		/// </param>
        /// <param name="pageSize">How many records do you want to retrive for a page.</param>
		/// <param name="pageNumber">Index of page you want to get. The first page would be 1, the second 2, and so on.</param>
		/// <param name="orderByItem">Accepts a esOrderByItem objects that has been created with the column name and the esOrderByDirection.
		/// ex LoadPageByIdClientInvoiceStatusInvoiceDate(10,0,new esOrderByItem(InvoiceMetadata.ColumnNames.YourColumnName, esOrderByDirection.Ascending);
		/// The column is found in the Metadata like InvoiceMetadata.ColumnNames.LastName).</param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadPageByIdClientInvoiceStatusInvoiceDate(System.Int64 idClient, System.Int32 invoiceStatus, 
            System.DateTime invoiceDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

			// if the orderByItem has at least one item
            if (orderByItem.Length > 0)
                iQ.OrderBy(orderByItem);

			// All three conditions must match together; there is no way to leave one of them out.
			iQ.Where(iQ.IdClient == idClient,iQ.InvoiceStatus == invoiceStatus,iQ.InvoiceDate == invoiceDate);

			return this.Load(iQ);
		}
        #endregion

		#region GetRecordCountByIdClientInvoiceStatusInvoiceDate

        /// <summary>
        /// Gets the count of Invoice records.
        /// 
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="invoiceStatus"></param>
        /// <param name="invoiceDate"></param>
        /// <returns> Count of the records.</returns>
        public virtual int GetRecordCountByIdClientInvoiceStatusInvoiceDate(System.Int64 idClient, System.Int32 invoiceStatus, System.DateTime invoiceDate)
        {
            DateTime dtStart = DateTime.UtcNow;

            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.CountAll = true;

            iQ.Where(iQ.IdClient == idClient, iQ.InvoiceStatus == invoiceStatus, iQ.InvoiceDate == invoiceDate);

            int count = (int)iQ.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;            
            Invoice.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, 
                count, iQ.es.LastQuery);
            return count;
        }
        #endregion

        #region LoadPageByIdClientInvoiceStatusInvoiceDate- Dynamic
        public virtual bool LoadPageByIdClientInvoiceStatusInvoiceDate(System.Int64 idClient, System.Int32 invoiceStatus, 
            System.DateTime invoiceDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

            // if there is a column name
            if (!string.IsNullOrEmpty(columnName))
                iQ.OrderBy(columnName, direction);

            iQ.Where(iQ.IdClient == idClient, iQ.InvoiceStatus == invoiceStatus, iQ.InvoiceDate == invoiceDate);

            return this.Load(iQ);
        }
		#endregion
		
		#region LoadByIdClientInvoiceStatusInvoiceDate
		
        /// <summary>
        /// Loads a collection of Invoice records based upon a match of IdClient, InvoiceStatus, InvoiceDate.
        /// </summary>
		/// <param name="idClient">
		/// </param>
		/// <param name="invoiceStatus">
		/// </param>
		/// <param name="invoiceDate">
		/// </param>
        /// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadByIdClientInvoiceStatusInvoiceDate(System.Int64 idClient, System.Int32 invoiceStatus, System.DateTime invoiceDate)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)			
			    return LoadByIdClientInvoiceStatusInvoiceDateDynamic(idClient, invoiceStatus, invoiceDate);			
            else
                return LoadByIdClientInvoiceStatusInvoiceDateStoredProcedure(idClient, invoiceStatus, invoiceDate);
		}
		
		private bool LoadByIdClientInvoiceStatusInvoiceDateDynamic(System.Int64 idClient, System.Int32 invoiceStatus, System.DateTime invoiceDate)
		{
			InvoiceQuery iQ = new InvoiceQuery();

			iQ.Where(iQ.IdClient == idClient, iQ.InvoiceStatus == invoiceStatus, iQ.InvoiceDate == invoiceDate);
            
			return this.Load(iQ);
		}
		
		/// <summary>
		/// Loads by IdClient, InvoiceStatus and InvoiceDate with a filtered query, since es.spLoadByPrimaryKey only filters by the primary key.
		/// </summary>
		/// <param name="idClient">System.Int64 - </param>
		/// <param name="invoiceStatus">System.Int32 - </param>
		/// <param name="invoiceDate">System.DateTime - </param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		private bool LoadByIdClientInvoiceStatusInvoiceDateStoredProcedure(System.Int64 idClient, System.Int32 invoiceStatus, System.DateTime invoiceDate)
		{
			return LoadByIdClientInvoiceStatusInvoiceDateDynamic(idClient, invoiceStatus, invoiceDate);
		}

		#endregion


		#region LoadPageByInvoiceUpdateTotalRequired

		/// <summary>
        /// Loads a page of Invoice records based upon a match of InvoiceUpdateTotalRequired.
		/// To sort by column, pass in a esOrderByItem Array containing one or more custom esOrderByItem object(s).
		///		ex. "LoadPageByInvoiceUpdateTotalRequired(pgSize, PgNdx, ...,new esOrderByItem(Columns.YourColumnName, esOrderByDirection.Ascending))"
		///		You can pass in as many esOrderByItem objects as you need.
		///		ex. "LoadPageByInvoiceUpdateTotalRequired(pgSize, PgNdx, ...,new esOrderByItem(YourColumn1, esOrderByDirection.YourDirection), new esOrderByItem(YourColumn2, esOrderByDirection.YourDirection))"
		///	To set the PageIndex 
		///		ex. set the "PageNumber" peroperty to set the PageIndex in Query's "esPageLoad" object.For passing it directly through LoadPageBy method --> ex: object.LoadPageBy(55,2); where 55=pagesize and 2 = pageNumber
		/// </summary>
		/// <param name="invoiceUpdateTotalRequired">
		/// </param>
        /// <param name="pageSize">How many records do you want to retrive for a page.</param>
		/// <param name="pageNumber">Index of page you want to get. The first page would be 1, the second 2, and so on.</param>
		/// <param name="orderByItem">Accepts a esOrderByItem objects that has been created with the column name and the esOrderByDirection.
		/// ex LoadPageByInvoiceUpdateTotalRequired(10,0,new esOrderByItem(InvoiceMetadata.ColumnNames.YourColumnName, esOrderByDirection.Ascending);
		/// The column is found in the Metadata like InvoiceMetadata.ColumnNames.LastName).</param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadPageByInvoiceUpdateTotalRequired(System.Boolean invoiceUpdateTotalRequired, int pageSize, 
            int pageNumber, params esOrderByItem[] orderByItem)
		{
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

			// if the orderByItem has at least one item
            if (orderByItem.Length > 0)
                iQ.OrderBy(orderByItem);

			// Passing false returns the records where the flag is false; it does not drop the
			// filter.
			iQ.Where(iQ.InvoiceUpdateTotalRequired == invoiceUpdateTotalRequired);

			return this.Load(iQ);
		}
        #endregion

		#region GetRecordCountByInvoiceUpdateTotalRequired

        /// <summary>
        /// Gets the count of Invoice records.
        /// 
        /// </summary>
        /// <param name="invoiceUpdateTotalRequired"></param>
        /// <returns> Count of the records.</returns>
        public virtual int GetRecordCountByInvoiceUpdateTotalRequired(System.Boolean invoiceUpdateTotalRequired)
        {
            DateTime dtStart = DateTime.UtcNow;

            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.CountAll = true;

            iQ.Where(iQ.InvoiceUpdateTotalRequired == invoiceUpdateTotalRequired);

            int count = (int)iQ.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;            
            Invoice.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, 
                count, iQ.es.LastQuery);
            return count;
        }
        #endregion

        #region LoadPageByInvoiceUpdateTotalRequired- Dynamic
        public virtual bool LoadPageByInvoiceUpdateTotalRequired(System.Boolean invoiceUpdateTotalRequired, 
            int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

            // if there is a column name
            if (!string.IsNullOrEmpty(columnName))
                iQ.OrderBy(columnName, direction);

            iQ.Where(iQ.InvoiceUpdateTotalRequired == invoiceUpdateTotalRequired);

            return this.Load(iQ);
        }
		#endregion
		
		#region LoadByInvoiceUpdateTotalRequired
		
        /// <summary>
        /// Loads a collection of Invoice records based upon a match of InvoiceUpdateTotalRequired.
        /// </summary>
		/// <param name="invoiceUpdateTotalRequired">
		/// </param>
        /// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadByInvoiceUpdateTotalRequired(System.Boolean invoiceUpdateTotalRequired)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByInvoiceUpdateTotalRequiredDynamic(invoiceUpdateTotalRequired);
            else
                return LoadByInvoiceUpdateTotalRequiredStoredProcedure(invoiceUpdateTotalRequired);
		}
		
		private bool LoadByInvoiceUpdateTotalRequiredDynamic(System.Boolean invoiceUpdateTotalRequired)
		{
			InvoiceQuery iQ = new InvoiceQuery();

			iQ.Where(iQ.InvoiceUpdateTotalRequired == invoiceUpdateTotalRequired);
            
			return this.Load(iQ);
		}
		
		/// <summary>
		/// Loads by InvoiceUpdateTotalRequired with a filtered query, since es.spLoadByPrimaryKey only filters by the primary key.
		/// </summary>
		/// <param name="invoiceUpdateTotalRequired">System.Boolean - </param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		private bool LoadByInvoiceUpdateTotalRequiredStoredProcedure(System.Boolean invoiceUpdateTotalRequired)
		{
			return LoadByInvoiceUpdateTotalRequiredDynamic(invoiceUpdateTotalRequired);
		}

		#endregion


		#region LoadPageByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient

		/// <summary>
        /// Loads a page of Invoice records based upon a match of IdClient, InvoiceStatus, InvoiceType, CustomerAgentIdClient.
		/// To sort by column, pass in a esOrderByItem Array containing one or more custom esOrderByItem object(s).
		///		ex. "LoadPageByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient(pgSize, PgNdx, ...,new esOrderByItem(Columns.YourColumnName, esOrderByDirection.Ascending))"
		///		You can pass in as many esOrderByItem objects as you need.
		///		ex. "LoadPageByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient(pgSize, PgNdx, ...,new esOrderByItem(YourColumn1, esOrderByDirection.YourDirection), new esOrderByItem(YourColumn2, esOrderByDirection.YourDirection))"
		///	To set the PageIndex 
		///		ex. set the "PageNumber" peroperty to set the PageIndex in Query's "esPageLoad" object.For passing it directly through LoadPageBy method --> ex: object.LoadPageBy(55,2); where 55=pagesize and 2 = pageNumber
		/// </summary>
		/// <param name="idClient">
		/// </param>
		/// <param name="invoiceStatus">
		/// </param>
		/// <param name="invoiceType">
		/// </param>
		/// <param name="customerAgentIdClient">
		/// </param>
        /// <param name="pageSize">How many records do you want to retrive for a page.</param>
		/// <param name="pageNumber">Index of page you want to get. The first page would be 1, the second 2, and so on.</param>
		/// <param name="orderByItem">Accepts a esOrderByItem objects that has been created with the column name and the esOrderByDirection.
		/// ex LoadPageByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient(10,0,new esOrderByItem(InvoiceMetadata.ColumnNames.YourColumnName, esOrderByDirection.Ascending);
		/// The column is found in the Metadata like InvoiceMetadata.ColumnNames.LastName).</param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadPageByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient(System.Int64 idClient, System.Int32 invoiceStatus, 
            System.Int32 invoiceType, System.Int64 customerAgentIdClient, int pageSize, int pageNumber, 
            params esOrderByItem[] orderByItem)
		{
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

			// if the orderByItem has at least one item
            if (orderByItem.Length > 0)
                iQ.OrderBy(orderByItem);

			// All four values must match together. CustomerAgentIdClient is compared exactly like
			// IdClient, as a 64-bit value.
			iQ.Where(iQ.IdClient == idClient,iQ.InvoiceStatus == invoiceStatus,iQ.InvoiceType == invoiceType,iQ.CustomerAgentIdClient == customerAgentIdClient);

			return this.Load(iQ);
		}
        #endregion

		#region GetRecordCountByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient

        /// <summary>
        /// Gets the count of Invoice records.
        /// 
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="invoiceStatus"></param>
        /// <param name="invoiceType"></param>
        /// <param name="customerAgentIdClient"></param>
        /// <returns> Count of the records.</returns>
        public virtual int GetRecordCountByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient(System.Int64 idClient, System.Int32 invoiceStatus, System.Int32 invoiceType, System.Int64 customerAgentIdClient)
        {
            DateTime dtStart = DateTime.UtcNow;

            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.CountAll = true;

            iQ.Where(iQ.IdClient == idClient, iQ.InvoiceStatus == invoiceStatus, iQ.InvoiceType == invoiceType, iQ.CustomerAgentIdClient == customerAgentIdClient);

            int count = (int)iQ.ExecuteScalar();

            DateTime dtEnd = DateTime.UtcNow;            
            Invoice.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, 
                count, iQ.es.LastQuery);
            return count;
        }
        #endregion

        #region LoadPageByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient- Dynamic
        public virtual bool LoadPageByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient(System.Int64 idClient, 
            System.Int32 invoiceStatus, System.Int32 invoiceType, System.Int64 customerAgentIdClient, 
            int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            // set up query
            InvoiceQuery iQ = new InvoiceQuery();
            iQ.es.PageSize = pageSize;
            iQ.es.PageNumber = pageNumber;

            // if there is a column name
            if (!string.IsNullOrEmpty(columnName))
                iQ.OrderBy(columnName, direction);

            iQ.Where(iQ.IdClient == idClient, iQ.InvoiceStatus == invoiceStatus, iQ.InvoiceType == invoiceType,
                iQ.CustomerAgentIdClient == customerAgentIdClient);

            return this.Load(iQ);
        }
		#endregion
		
		#region LoadByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient
		
        /// <summary>
        /// Loads a collection of Invoice records based upon a match of IdClient, InvoiceStatus, InvoiceType, CustomerAgentIdClient.
        /// </summary>
		/// <param name="idClient">
		/// </param>
		/// <param name="invoiceStatus">
		/// </param>
		/// <param name="invoiceType">
		/// </param>
		/// <param name="customerAgentIdClient">
		/// </param>
        /// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		public virtual bool LoadByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClient(System.Int64 idClient, System.Int32 invoiceStatus, System.Int32 invoiceType, System.Int64 customerAgentIdClient)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)			
			    return LoadByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClientDynamic(idClient, invoiceStatus, invoiceType, customerAgentIdClient);			
            else
                return LoadByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClientStoredProcedure(idClient, invoiceStatus, invoiceType, customerAgentIdClient);
		}
		
		private bool LoadByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClientDynamic(System.Int64 idClient, System.Int32 invoiceStatus, System.Int32 invoiceType, System.Int64 customerAgentIdClient)
		{
			InvoiceQuery iQ = new InvoiceQuery();

			iQ.Where(iQ.IdClient == idClient, iQ.InvoiceStatus == invoiceStatus, iQ.InvoiceType == invoiceType, iQ.CustomerAgentIdClient == customerAgentIdClient);
            
			return this.Load(iQ);
		}
		
		/// <summary>
		/// Loads by IdClient, InvoiceStatus, InvoiceType and CustomerAgentIdClient with a filtered query, since es.spLoadByPrimaryKey only filters by the primary key.
		/// </summary>
		/// <param name="idClient">System.Int64 - </param>
		/// <param name="invoiceStatus">System.Int32 - </param>
		/// <param name="invoiceType">System.Int32 - </param>
		/// <param name="customerAgentIdClient">System.Int64 - </param>
		/// <returns>True - if at least one row was retrieved, False - if no records are found.</returns>
		private bool LoadByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClientStoredProcedure(System.Int64 idClient, System.Int32 invoiceStatus, System.Int32 invoiceType, System.Int64 customerAgentIdClient)
		{
			return LoadByIdClientInvoiceStatusInvoiceTypeCustomerAgentIdClientDynamic(idClient, invoiceStatus, invoiceType, customerAgentIdClient);
		}

		#endregion
		


		#region IEnumerable<Invoice> Members

        /// <summary>
        /// The property is hidden from designers because reading it creates and wires up a query as
        /// a side effect.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public InvoiceQuery Query
        {
            get
            {               

                // The query is created on first access, so filters set through this property are
                // kept until Load replaces the query.
                if (this.query == null)
                {                
				    this.query = new InvoiceQuery();

				    InitQuery(this.query);
                }
				
				return this.query;
            }
        }

        public bool Load(InvoiceQuery query)
        {
            DateTime dtStart = DateTime.UtcNow;

            // The passed query replaces any query built earlier through the Query property, so
            // filters or paging set there are discarded by this call.
            this.query = query;

            // The query carries its own database group, so loading through it overrides any group
            // set earlier on this collection; entities loaded below then follow the query's group.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;

            // This runs before the Load call so the query reports back to this collection through
            // OnQueryLoaded and has a connection. Without it, the load would not fill this
            // collection.
            InitQuery(this.query);

            bool rslt = this.Query.Load();

            DateTime dtEnd = DateTime.UtcNow;
            // The count logged is this.Count after the load, so it is the number of rows in the
            // page or result, not the table total.
            Invoice.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, 
                this.Count, this.Query.es.LastQuery);

            // Zero means no forced group, so entities keep their default connection. A positive
            // group is pushed onto each loaded Invoice so later saves or reloads of that entity
            // use the same database group as the load.
            if (forceDatabaseGroup > 0)
            {
                foreach (Invoice obj in this)
                {
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

            return rslt;
        }

		#endregion
	
		#region Helper Functions
        /// <summary>
        /// This mirrors the Query property, so the framework and callers share one lazily created
        /// query.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new InvoiceQuery();

                InitQuery(this.query);
            }
            return this.query;
        }

        protected void InitQuery(InvoiceQuery query)
        {
            // The delegate is reassigned on every call, so a query reused by another collection
            // reports to the one that called InitQuery last.
            query.OnLoadDelegate = OnQueryLoaded;

			// A connection already set on the query, for example one chosen through
			// ForceDataBaseGroup, is kept; only a query without one borrows this collection's
			// connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
        }

        /// <summary>
        /// The cast assumes the framework only passes an InvoiceQuery to this collection; any other
        /// query type throws InvalidCastException.
        /// </summary>
        protected override void HookupQuery(esDynamicQuery query)
        {
            InitQuery((InvoiceQuery)query);
        }
		#endregion

	} 
}
