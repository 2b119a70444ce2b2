/*
 * Loads sets of EmailAddressLookup rows through EntitySpaces. Each loader builds an
 * EmailAddressLookupQuery, sets paging, ordering and filters, and passes it to Load. Load adopts
 * the query, wires its callback and connection through InitQuery, runs it, logs the timing and row
 * count, and gives any forced database group to every loaded entity. Count methods run a separate
 * count-all query through ExecuteScalar and log it the same way. forceDatabaseGroup passes between
 * query, collection and entities, and ForceDataBaseGroup recomputes the connection name from it.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esEmailAddressLookupCollection : esEntityCollection<EmailAddressLookup>
	{			
		/// <summary>
		/// Instance field initializers run before the constructor body, so forceDatabaseGroup is
		/// still 0 here and the connection name is resolved for group 0.
		/// </summary>
		public esEmailAddressLookupCollection()
		{
			
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "EmailAddressLookup", "Constructor");

		}

		/// <summary>
		/// Group passed to SessionData when naming connections; Load copies it from each query and
		/// passes it on to entities only when it is above 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Stores the group and re-resolves the connection name with it; a later Load replaces the
		/// group with the value its query carries.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "EmailAddressLookup", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return EmailAddressLookupMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "EmailAddressLookupCollection";
		}

			#region Virtual Pagers
			
		/// <summary>
		/// An empty orderByItem array leaves the query unordered. The new query starts with
		/// forceDatabaseGroup 0, and Load copies that 0 into the collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EmailAddressLookupQuery qry = new EmailAddressLookupQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0) qry.OrderBy(orderByItem);
				
			return Load(qry);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EmailAddressLookupQuery qry = new EmailAddressLookupQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty ) qry.OrderBy(columnName, direction);
				
			return Load(qry);
		}

		/// <summary>
		/// Applies the collection's current group to a separate count-all query and leaves the
		/// loaded rows alone; elapsed time and count go to LogDatabasePerformance.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime startClk = DateTime.UtcNow;

			EmailAddressLookupQuery qry = new EmailAddressLookupQuery();
			qry.ForceDataBaseGroup(forceDatabaseGroup);
			qry.es.CountAll = true;
			int rc = (int)qry.ExecuteScalar();

			DateTime stopClk = DateTime.UtcNow;
			EmailAddressLookup.LogDatabasePerformance(startClk, stopClk, QueryTypes.RecordCount, rc, this.Query.es.LastQuery);

			return rc;
		}

		#endregion

		#region v2.0 Virtual Pagers
		/// <summary>
		/// Pages rows that match all three equality filters, e.g. idClient 5 and idUser 9 with one
		/// address return only rows holding exactly those values.
		/// </summary>
		public virtual bool LoadPageByIdClientIdUserEmailAddress(Int64 idClient, Int64 idUser, String emailAddress, int pageSize, int pageNumber,  params esOrderByItem[] orderByItem)
		{
		 	EmailAddressLookupQuery qry = new EmailAddressLookupQuery();
		
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0) qry.OrderBy(orderByItem);
			
			qry.Where(qry.IdClient.Equal(idClient),
				qry.IdUser.Equal(idUser),
				qry.EmailAddress.Equal(emailAddress));
			
			return Load(qry);
		}
		
		/// <summary>
		/// Counts rows matching the same three filters as the pager above, without loading them.
		/// </summary>
		public virtual int GetRecordCountByIdClientIdUserEmailAddress(Int64 idClient, Int64 idUser, String emailAddress)
		{
			DateTime startClk = DateTime.UtcNow;

		 	EmailAddressLookupQuery qry = new EmailAddressLookupQuery();
			qry.es.CountAll = true;
			qry.Where(qry.IdClient.Equal(idClient),
				qry.IdUser.Equal(idUser),
				qry.EmailAddress.Equal(emailAddress));
			
			int rc = (int)qry.ExecuteScalar();

			DateTime stopClk = DateTime.UtcNow;
			EmailAddressLookup.LogDatabasePerformance(startClk, stopClk, QueryTypes.RecordCount, rc, this.Query.es.LastQuery);

			return rc;
		}
				
		public virtual bool LoadPageByIdClientIdUserEmailAddress(Int64 idClient, Int64 idUser, String emailAddress, int pageSize, int pageNumber,  string columnName, esOrderByDirection direction)
		{
		 	EmailAddressLookupQuery qry = new EmailAddressLookupQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty ) qry.OrderBy(columnName, direction);
				
			qry.Where(qry.IdClient.Equal(idClient),
				qry.IdUser.Equal(idUser),
				qry.EmailAddress.Equal(emailAddress));
				

			return Load(qry);
		}

		/// <summary>
		/// DynamicSQL builds a filtered query; any other access type calls the procedure named by
		/// es.spLoadByPrimaryKey with the three values as named parameters.
		/// </summary>
		public virtual bool LoadByIdClientIdUserEmailAddress(Int64 idClient, Int64 idUser, String emailAddress)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByIdClientIdUserEmailAddressDynamic(idClient, idUser, emailAddress);
            else
                return LoadByIdClientIdUserEmailAddressStoredProcedure(idClient, idUser, emailAddress);
		}

        private bool LoadByIdClientIdUserEmailAddressDynamic(Int64 idClient, Int64 idUser, String emailAddress)
		{
			EmailAddressLookupQuery qry = new EmailAddressLookupQuery();

			qry.Where(qry.IdClient == idClient, qry.IdUser == idUser, qry.EmailAddress == emailAddress);

			return Load(qry);
		}
	
        private bool LoadByIdClientIdUserEmailAddressStoredProcedure(Int64 idClient, Int64 idUser, String emailAddress)
		{
            esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);			parms.Add("IdUser",idUser);			parms.Add("EmailAddress",emailAddress);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
        		
		/// <summary>
		/// Same pattern as the IdClient/IdUser/EmailAddress pagers, filtering on client, status and
		/// the meta string instead.
		/// </summary>
		public virtual bool LoadPageByIdClientEmailAddressLookupStatusEmailAddressLookupMeta(Int64 idClient, Int32 emailAddressLookupStatus, String emailAddressLookupMeta, int pageSize, int pageNumber,  params esOrderByItem[] orderByItem)
		{
		 	EmailAddressLookupQuery qry = new EmailAddressLookupQuery();
		
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0) qry.OrderBy(orderByItem);
			
			qry.Where(qry.IdClient.Equal(idClient),
				qry.EmailAddressLookupStatus.Equal(emailAddressLookupStatus),
				qry.EmailAddressLookupMeta.Equal(emailAddressLookupMeta));
			
			return Load(qry);
		}
		
		/// <summary>
		/// Count counterpart of the status/meta pager: a fresh query with the three filters and its
		/// count-all result.
		/// </summary>
		public virtual int GetRecordCountByIdClientEmailAddressLookupStatusEmailAddressLookupMeta(Int64 idClient, Int32 emailAddressLookupStatus, String emailAddressLookupMeta)
		{
			DateTime startClk = DateTime.UtcNow;

		 	EmailAddressLookupQuery qry = new EmailAddressLookupQuery();
			qry.es.CountAll = true;
			qry.Where(qry.IdClient.Equal(idClient),
				qry.EmailAddressLookupStatus.Equal(emailAddressLookupStatus),
				qry.EmailAddressLookupMeta.Equal(emailAddressLookupMeta));
			
			int rc = (int)qry.ExecuteScalar();

			DateTime stopClk = DateTime.UtcNow;
			EmailAddressLookup.LogDatabasePerformance(startClk, stopClk, QueryTypes.RecordCount, rc, this.Query.es.LastQuery);

			return rc;
		}
				
		public virtual bool LoadPageByIdClientEmailAddressLookupStatusEmailAddressLookupMeta(Int64 idClient, Int32 emailAddressLookupStatus, String emailAddressLookupMeta, int pageSize, int pageNumber,  string columnName, esOrderByDirection direction)
		{
		 	EmailAddressLookupQuery qry = new EmailAddressLookupQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty ) qry.OrderBy(columnName, direction);
				
			qry.Where(qry.IdClient.Equal(idClient),
				qry.EmailAddressLookupStatus.Equal(emailAddressLookupStatus),
				qry.EmailAddressLookupMeta.Equal(emailAddressLookupMeta));
				

			return Load(qry);
		}

		/// <summary>
		/// Dispatches like LoadByIdClientIdUserEmailAddress; the procedure branch sends IdClient,
		/// EmailAddressLookupStatus and EmailAddressLookupMeta.
		/// </summary>
		public virtual bool LoadByIdClientEmailAddressLookupStatusEmailAddressLookupMeta(Int64 idClient, Int32 emailAddressLookupStatus, String emailAddressLookupMeta)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByIdClientEmailAddressLookupStatusEmailAddressLookupMetaDynamic(idClient, emailAddressLookupStatus, emailAddressLookupMeta);
            else
                return LoadByIdClientEmailAddressLookupStatusEmailAddressLookupMetaStoredProcedure(idClient, emailAddressLookupStatus, emailAddressLookupMeta);
		}

        private bool LoadByIdClientEmailAddressLookupStatusEmailAddressLookupMetaDynamic(Int64 idClient, Int32 emailAddressLookupStatus, String emailAddressLookupMeta)
		{
			EmailAddressLookupQuery qry = new EmailAddressLookupQuery();

			qry.Where(qry.IdClient == idClient, qry.EmailAddressLookupStatus == emailAddressLookupStatus, qry.EmailAddressLookupMeta == emailAddressLookupMeta);

			return Load(qry);
		}
	
        private bool LoadByIdClientEmailAddressLookupStatusEmailAddressLookupMetaStoredProcedure(Int64 idClient, Int32 emailAddressLookupStatus, String emailAddressLookupMeta)
		{
            esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);			parms.Add("EmailAddressLookupStatus",emailAddressLookupStatus);			parms.Add("EmailAddressLookupMeta",emailAddressLookupMeta);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
					
		#region Query Logic
		/// <summary>
		/// Current query, set by Load or created lazily by Query or GetDynamicQuery.
		/// </summary>
		private EmailAddressLookupQuery query;

		[System.ComponentModel.Browsable(false)]
		public EmailAddressLookupQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new EmailAddressLookupQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		
		
				
		/// <summary>
		/// The adopted query becomes what Query and the LastQuery log refer to. Its group is copied
		/// before InitQuery. When that group is above 0, e.g. 2, every loaded EmailAddressLookup
		/// gets ForceDataBaseGroup(2).
		/// </summary>
		public bool Load(EmailAddressLookupQuery query)
		{
			DateTime startClk = DateTime.UtcNow;
			this.query = query;
			
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool retVal = this.Query.Load();

			DateTime stopClk = DateTime.UtcNow;
			EmailAddressLookup.LogDatabasePerformance(startClk, stopClk, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			if (this.forceDatabaseGroup > 0)
			{
				foreach (EmailAddressLookup e in this)
				{
					e.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return retVal;
		}

		
		/// <summary>
		/// Mostly used internally by esQueryItem classes, but can be used externally.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as Query, so both paths share one query object.
			if(null == query)
			{
				query = new EmailAddressLookupQuery();
				InitQuery(query);
			}
			return query;
		}
		
		
		
		/// <summary>
		/// Used internally for Query Repeater support
		/// </summary>
		protected void InitQuery(EmailAddressLookupQuery query)
		{
			// Routes the query's load callback to this collection's OnQueryLoaded; the connection
			// is copied only when the query has none, so one set beforehand is kept.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Used internally for Query Repeater support
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a different query type is passed.
			this.InitQuery((EmailAddressLookupQuery)query);
		}
		
		
		
		#endregion
		

	}


}
