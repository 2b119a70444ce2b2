/*
 * Loads ClientContact rows into an EntitySpaces collection, by page or by fixed sets of equality
 * filters, and counts matching rows. Each load method builds a fresh ClientContactQuery, adds
 * paging, ordering and filters, then hands it to Load(ClientContactQuery). That method adopts the
 * query, wires it to this collection, runs it, logs its timing and pushes any forced database
 * group onto each loaded entity. The forced group lives in forceDatabaseGroup and picks the
 * connection name through SessionData. The record-count methods run a separate CountAll query and
 * log their timing too.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// An esEntityCollection of ClientContact objects.
	/// </summary>
	[Serializable]
	abstract public class esClientContactCollection : esEntityCollection<ClientContact>
	{
	    /// <summary>
	    /// Database group passed to GetSqlConnName when naming the connection. The value 0 means no
	    /// group is forced, and Load overwrites it with the group carried by whatever query it
	    /// runs.
	    /// </summary>
	    internal int forceDatabaseGroup = 0;

		
		public esClientContactCollection() :
            base()
		{
		    // Field initializers run before this body, so the group passed here is always 0 and
		    // the name comes from the SQL1 selection alone.
		    this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientContact", "Constructor");
		}

	    public void ForceDataBaseGroup(int databaseGroupEnumVal)
	    {
	        // The group is stored before renaming so that GetRecordCount and Load can apply the
	        // same group to the queries and entities they touch.
	        this.forceDatabaseGroup = databaseGroupEnumVal;
	        this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientContact", "ForceDataBaseGroup");
	    }

		protected override IMetadata Meta
		{
			get { return ClientContactMetadata.Meta(); }
		}
		

		protected override string GetCollectionName()
		{
			return "ClientContactCollection";
		}

        #region LoadPageBy
		/// <summary>
		/// Loads one page of all rows; pageSize and pageNumber go straight onto the query. Ordering
		/// is added only when at least one item is passed, so a call with no items sets no order.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ClientContactQuery query = new ClientContactQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if(orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }
            return this.Load(query);
		}

		/// <summary>
		/// Single-column form of paging; ordering is added only when columnName differs from the
		/// empty string.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    ClientContactQuery query = new ClientContactQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;

		    if (columnName != string.Empty)
		    {
		        query.OrderBy(columnName, direction);
		    }
            return this.Load(query);
		}
		#endregion
        
		#region RecordCount

        /// <summary>
        /// Counts every row in the table. The count query is first moved to this collection's
        /// forced group, CountAll makes ExecuteScalar return a row count, and the UTC stamps taken
        /// around the call give the elapsed time that is logged with the count.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime querySta = DateTime.UtcNow; 
            ClientContactQuery tmpQ = new ClientContactQuery();
            tmpQ.ForceDataBaseGroup(this.forceDatabaseGroup);
            tmpQ.es.CountAll = true;
            // The scalar is unboxed straight to int, so the provider must return an Int32 value
            // for the cast to succeed.
            int count = (int)tmpQ.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow; 
            ClientContact.LogDatabasePerformance(querySta, queryEnd, QueryTypes.RecordCount, count, Query.es.LastQuery);
            return count;
        }		
		#endregion
		
        #region LoadPageByIdClientClientContactTypeClientContactStatus
		/// <summary>
		/// Pages rows whose client, contact type and contact status all equal the given values; the
		/// three Where items are combined with AND. Ordering is applied before the filter, but both
		/// end up on the same query before Load runs it.
		/// </summary>
		public virtual bool LoadPageByIdClientClientContactTypeClientContactStatus(long idClient, int clientContactType, int clientContactStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ClientContactQuery query = new ClientContactQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if(orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactStatus == clientContactStatus);
            return this.Load(query);
		}
		#endregion
		
		#region RecordCount
        /// <summary>
        /// Counts rows matching the same three filters the matching paging method uses, so a caller
        /// can size its pages from the result.
        /// </summary>
        public virtual int GetRecordCountByIdClientClientContactTypeClientContactStatus(long idClient, int clientContactType, int clientContactStatus)
		{
            DateTime querySta = DateTime.UtcNow; 
		    ClientContactQuery tmpQ = new ClientContactQuery();
            // CountAll turns this temporary query into a count, so it is never used to load rows.
            tmpQ.es.CountAll = true;
            tmpQ.Where(tmpQ.IdClient == idClient, tmpQ.ClientContactType == clientContactType, tmpQ.ClientContactStatus == clientContactStatus);
            int count = (int)tmpQ.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow; 
            ClientContact.LogDatabasePerformance(querySta, queryEnd, QueryTypes.RecordCount, count, Query.es.LastQuery);
            return count;
		}		
		#endregion
		
		#region LoadPageBy
		/// <summary>
		/// Same three-column filter as the other overload, with ordering skipped only when
		/// columnName is the empty string.
		/// </summary>
		public virtual bool LoadPageByIdClientClientContactTypeClientContactStatus(long idClient, int clientContactType, int clientContactStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    ClientContactQuery query = new ClientContactQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;

		    if (columnName != string.Empty)
		    {
		        query.OrderBy(columnName, direction);
		    }
            query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactStatus == clientContactStatus);
		    return this.Load(query);
		}
		#endregion
		
        #region LoadByIdClientClientContactTypeClientContactStatus
		/// <summary>
		/// Picks the load path from the connection's access type; both paths build a Where query,
		/// as no stored procedure loads by these columns.
		/// </summary>
		public virtual bool LoadByIdClientClientContactTypeClientContactStatus(long idClient, int clientContactType, int clientContactStatus)
		{
			// Any access type other than DynamicSQL takes the stored-procedure branch.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientClientContactTypeClientContactStatusDynamic(idClient, clientContactType, clientContactStatus);
			else
				return this.LoadByIdClientClientContactTypeClientContactStatusStoredProcedure(idClient, clientContactType, clientContactStatus);
		}

		/// <summary>
		/// Builds an unpaged query, so every row matching all three values is loaded in one call.
		/// </summary>
		private bool LoadByIdClientClientContactTypeClientContactStatusDynamic(long idClient, int clientContactType, int clientContactStatus)
		{
            ClientContactQuery query = new ClientContactQuery();
		    query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactStatus == clientContactStatus);

		    return Load(query);
		}
		
		/// <summary>
		/// No procedure takes these columns, so the Where query is run instead.
		/// </summary>
		private bool LoadByIdClientClientContactTypeClientContactStatusStoredProcedure(long idClient, int clientContactType, int clientContactStatus)
		{
			// No procedure specific to these filter columns exists, so the filtered query is
			// built as a Where query instead of calling es.spLoadByPrimaryKey.
			return this.LoadByIdClientClientContactTypeClientContactStatusDynamic(idClient, clientContactType, clientContactStatus);
		}
		#endregion
		
        #region LoadPageByIdClientClientContactTypeClientContactEmailClientContactStatus
		/// <summary>
		/// Adds the e-mail column as a fourth equality filter to the client, type and status
		/// filters; all four must match for a row to be paged in.
		/// </summary>
		public virtual bool LoadPageByIdClientClientContactTypeClientContactEmailClientContactStatus(long idClient, int clientContactType, string clientContactEmail, int clientContactStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ClientContactQuery query = new ClientContactQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if(orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactEmail == clientContactEmail, query.ClientContactStatus == clientContactStatus);
            return this.Load(query);
		}
		#endregion
		
		#region RecordCount
        /// <summary>
        /// Counts rows under the same four filters as the e-mail paging methods, timing the scalar
        /// call the same way.
        /// </summary>
        public virtual int GetRecordCountByIdClientClientContactTypeClientContactEmailClientContactStatus(long idClient, int clientContactType, string clientContactEmail, int clientContactStatus)
		{
            DateTime querySta = DateTime.UtcNow; 
		    ClientContactQuery tmpQ = new ClientContactQuery();
            tmpQ.es.CountAll = true;
            tmpQ.Where(tmpQ.IdClient == idClient, tmpQ.ClientContactType == clientContactType, tmpQ.ClientContactEmail == clientContactEmail, tmpQ.ClientContactStatus == clientContactStatus);
            int count = (int)tmpQ.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow; 
            ClientContact.LogDatabasePerformance(querySta, queryEnd, QueryTypes.RecordCount, count, Query.es.LastQuery);
            return count;
		}		
		#endregion
		
		#region LoadPageBy
		/// <summary>
		/// Column-name form of the e-mail paging load; an empty columnName leaves the query
		/// unordered.
		/// </summary>
		public virtual bool LoadPageByIdClientClientContactTypeClientContactEmailClientContactStatus(long idClient, int clientContactType, string clientContactEmail, int clientContactStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    ClientContactQuery query = new ClientContactQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;

		    if (columnName != string.Empty)
		    {
		        query.OrderBy(columnName, direction);
		    }
            query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactEmail == clientContactEmail, query.ClientContactStatus == clientContactStatus);
		    return this.Load(query);
		}
		#endregion
		
        #region LoadByIdClientClientContactTypeClientContactEmailClientContactStatus
		/// <summary>
		/// Chooses dynamic SQL or the stored-procedure path from the connection's access type.
		/// </summary>
		public virtual bool LoadByIdClientClientContactTypeClientContactEmailClientContactStatus(long idClient, int clientContactType, string clientContactEmail, int clientContactStatus)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientClientContactTypeClientContactEmailClientContactStatusDynamic(idClient, clientContactType, clientContactEmail, clientContactStatus);
			else
				return this.LoadByIdClientClientContactTypeClientContactEmailClientContactStatusStoredProcedure(idClient, clientContactType, clientContactEmail, clientContactStatus);
		}

		/// <summary>
		/// Unpaged load of every row matching all four values.
		/// </summary>
		private bool LoadByIdClientClientContactTypeClientContactEmailClientContactStatusDynamic(long idClient, int clientContactType, string clientContactEmail, int clientContactStatus)
		{
            ClientContactQuery query = new ClientContactQuery();
		    query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactEmail == clientContactEmail, query.ClientContactStatus == clientContactStatus);

		    return Load(query);
		}
		
		/// <summary>
		/// Passes the four filter values as named parameters whose names match the column names,
		/// and runs the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByIdClientClientContactTypeClientContactEmailClientContactStatusStoredProcedure(long idClient, int clientContactType, string clientContactEmail, int clientContactStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ClientContactType", clientContactType);
			parms.Add("ClientContactEmail", clientContactEmail);
			parms.Add("ClientContactStatus", clientContactStatus);
				
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
        #region LoadPageByIdClientClientContactTypeClientContactStatusClientContactPhone
		/// <summary>
		/// Pages rows matching client, type, status and phone; ordering items are optional, as in
		/// the other paging overloads.
		/// </summary>
		public virtual bool LoadPageByIdClientClientContactTypeClientContactStatusClientContactPhone(long idClient, int clientContactType, int clientContactStatus, string clientContactPhone, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ClientContactQuery query = new ClientContactQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if(orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactStatus == clientContactStatus, query.ClientContactPhone == clientContactPhone);
            return this.Load(query);
		}
		#endregion
		
		#region RecordCount
        /// <summary>
        /// Counts rows under the same four filters as the phone paging methods.
        /// </summary>
        public virtual int GetRecordCountByIdClientClientContactTypeClientContactStatusClientContactPhone(long idClient, int clientContactType, int clientContactStatus, string clientContactPhone)
		{
            DateTime querySta = DateTime.UtcNow; 
		    ClientContactQuery tmpQ = new ClientContactQuery();
            tmpQ.es.CountAll = true;
            tmpQ.Where(tmpQ.IdClient == idClient, tmpQ.ClientContactType == clientContactType, tmpQ.ClientContactStatus == clientContactStatus, tmpQ.ClientContactPhone == clientContactPhone);
            int count = (int)tmpQ.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow; 
            ClientContact.LogDatabasePerformance(querySta, queryEnd, QueryTypes.RecordCount, count, Query.es.LastQuery);
            return count;
		}		
		#endregion
		
		#region LoadPageBy
		/// <summary>
		/// Column-name form of the phone paging load.
		/// </summary>
		public virtual bool LoadPageByIdClientClientContactTypeClientContactStatusClientContactPhone(long idClient, int clientContactType, int clientContactStatus, string clientContactPhone, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    ClientContactQuery query = new ClientContactQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;

		    if (columnName != string.Empty)
		    {
		        query.OrderBy(columnName, direction);
		    }
            query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactStatus == clientContactStatus, query.ClientContactPhone == clientContactPhone);
		    return this.Load(query);
		}
		#endregion
		
        #region LoadByIdClientClientContactTypeClientContactStatusClientContactPhone
		/// <summary>
		/// Chooses dynamic SQL or the stored-procedure path from the connection's access type.
		/// </summary>
		public virtual bool LoadByIdClientClientContactTypeClientContactStatusClientContactPhone(long idClient, int clientContactType, int clientContactStatus, string clientContactPhone)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientClientContactTypeClientContactStatusClientContactPhoneDynamic(idClient, clientContactType, clientContactStatus, clientContactPhone);
			else
				return this.LoadByIdClientClientContactTypeClientContactStatusClientContactPhoneStoredProcedure(idClient, clientContactType, clientContactStatus, clientContactPhone);
		}

		/// <summary>
		/// Unpaged load of every row matching client, type, status and phone.
		/// </summary>
		private bool LoadByIdClientClientContactTypeClientContactStatusClientContactPhoneDynamic(long idClient, int clientContactType, int clientContactStatus, string clientContactPhone)
		{
            ClientContactQuery query = new ClientContactQuery();
		    query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactStatus == clientContactStatus, query.ClientContactPhone == clientContactPhone);

		    return Load(query);
		}
		
		/// <summary>
		/// Sends the four filter values as named parameters to the procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByIdClientClientContactTypeClientContactStatusClientContactPhoneStoredProcedure(long idClient, int clientContactType, int clientContactStatus, string clientContactPhone)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ClientContactType", clientContactType);
			parms.Add("ClientContactStatus", clientContactStatus);
			parms.Add("ClientContactPhone", clientContactPhone);
				
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
        #region LoadPageByIdClientClientContactTypeClientContactStatusClientContactName
		/// <summary>
		/// Pages rows matching client, type, status and contact name.
		/// </summary>
		public virtual bool LoadPageByIdClientClientContactTypeClientContactStatusClientContactName(long idClient, int clientContactType, int clientContactStatus, string clientContactName, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ClientContactQuery query = new ClientContactQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if(orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactStatus == clientContactStatus, query.ClientContactName == clientContactName);
            return this.Load(query);
		}
		#endregion
		
		#region RecordCount
        /// <summary>
        /// Counts rows under the same four filters as the name paging methods.
        /// </summary>
        public virtual int GetRecordCountByIdClientClientContactTypeClientContactStatusClientContactName(long idClient, int clientContactType, int clientContactStatus, string clientContactName)
		{
            DateTime querySta = DateTime.UtcNow; 
		    ClientContactQuery tmpQ = new ClientContactQuery();
            tmpQ.es.CountAll = true;
            tmpQ.Where(tmpQ.IdClient == idClient, tmpQ.ClientContactType == clientContactType, tmpQ.ClientContactStatus == clientContactStatus, tmpQ.ClientContactName == clientContactName);
            int count = (int)tmpQ.ExecuteScalar();

            DateTime queryEnd = DateTime.UtcNow; 
            ClientContact.LogDatabasePerformance(querySta, queryEnd, QueryTypes.RecordCount, count, Query.es.LastQuery);
            return count;
		}		
		#endregion
		
		#region LoadPageBy
		/// <summary>
		/// Column-name form of the name paging load.
		/// </summary>
		public virtual bool LoadPageByIdClientClientContactTypeClientContactStatusClientContactName(long idClient, int clientContactType, int clientContactStatus, string clientContactName, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    ClientContactQuery query = new ClientContactQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;

		    if (columnName != string.Empty)
		    {
		        query.OrderBy(columnName, direction);
		    }
            query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactStatus == clientContactStatus, query.ClientContactName == clientContactName);
		    return this.Load(query);
		}
		#endregion
		
        #region LoadByIdClientClientContactTypeClientContactStatusClientContactName
		/// <summary>
		/// Chooses dynamic SQL or the stored-procedure path from the connection's access type.
		/// </summary>
		public virtual bool LoadByIdClientClientContactTypeClientContactStatusClientContactName(long idClient, int clientContactType, int clientContactStatus, string clientContactName)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientClientContactTypeClientContactStatusClientContactNameDynamic(idClient, clientContactType, clientContactStatus, clientContactName);
			else
				return this.LoadByIdClientClientContactTypeClientContactStatusClientContactNameStoredProcedure(idClient, clientContactType, clientContactStatus, clientContactName);
		}

		/// <summary>
		/// Unpaged load of every row matching client, type, status and name.
		/// </summary>
		private bool LoadByIdClientClientContactTypeClientContactStatusClientContactNameDynamic(long idClient, int clientContactType, int clientContactStatus, string clientContactName)
		{
            ClientContactQuery query = new ClientContactQuery();
		    query.Where(query.IdClient == idClient, query.ClientContactType == clientContactType, query.ClientContactStatus == clientContactStatus, query.ClientContactName == clientContactName);

		    return Load(query);
		}
		
		/// <summary>
		/// Sends the four filter values as named parameters to the procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByIdClientClientContactTypeClientContactStatusClientContactNameStoredProcedure(long idClient, int clientContactType, int clientContactStatus, string clientContactName)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);
			parms.Add("ClientContactType", clientContactType);
			parms.Add("ClientContactStatus", clientContactStatus);
			parms.Add("ClientContactName", clientContactName);
				
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// The query most recently created or run for this collection, shared by the Query getter,
		/// Load and GetDynamicQuery.
		/// </summary>
		private ClientContactQuery query;

		[BrowsableAttribute( false )]
		public ClientContactQuery Query
		{
			get
			{
				// Created and wired on first access, so Query never returns null.
				if (this.query == null)
				{
					this.query = new ClientContactQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Runs a caller-built query into this collection and returns the framework's load result.
		/// The query becomes this collection's query, so its connection group and LastQuery text
		/// stay reachable afterwards.
		/// </summary>
		public bool Load(ClientContactQuery query)
		{
            DateTime querySta = DateTime.UtcNow; 
            // Replaces any earlier query, so later reads of Query see this one.
            this.query = query;
            // Adopts the query's group, so a plain new query resets the collection to group 0.
            this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Query now returns the query just stored, since the field is no longer null.
			bool r = this.Query.Load();
            DateTime queryEnd = DateTime.UtcNow; 
            ClientContact.LogDatabasePerformance(querySta, queryEnd, QueryTypes.Load, this.Count, Query.es.LastQuery);

            // With a group above 0, each loaded entity gets the same forced group; with 0, the
            // entities are left as loaded.
            if (forceDatabaseGroup > 0)
            {
                foreach (ClientContact obj in this)
                {
                    obj.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }
			return r;
		}
		
		/// <summary>
		/// Framework hook that mirrors the Query getter, so the base collection always receives a
		/// wired query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ClientContactQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		
		protected void InitQuery(ClientContactQuery query)
		{
			// Points the query's load callback at this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one borrows the
			// collection's connection.
			if (!query.es2.HasConnection)
			    query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if another query type is passed in.
			this.InitQuery((ClientContactQuery)query);
		}
		#endregion
	}
}
