using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base for the generated SmsSent collection; every load goes through Load(SmsSentQuery), which
	/// adopts the query's database group and logs timing.
	/// </summary>
	[Serializable]
	abstract public class esSmsSentCollection : esEntityCollection<SmsSent>
	{
		/// <summary>
		/// Internal use only
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		/// <summary>
		/// A new collection always starts on the SQL1 (read-write) connection with group 0;
		/// ForceDataBaseGroup can change it afterwards.
		/// </summary>
		public esSmsSentCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SmsSent", "Constructor");
		}

		#region Connection Helper Functions

		/// <summary>
		/// Used when you have Read Write rights to the db on other servers
		/// but want the query to run on a SQLServer that you have set as LightSpeedRO
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be set before the connection name is rebuilt, because GetSqlConnName
			// reads the new group value.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SmsSent", "ForceDataBaseGroup");
		}


		protected override IMetadata Meta
		{
			get
			{
				return SmsSentMetadata.Meta();
			}
		}
	
		override protected string GetCollectionName()
		{
			return "SmsSentCollection";
		}
		#endregion
		
		#region Query Logic
		
	
		/// <summary>
		/// Loads a collection of SmsSent using a Dynamic Query object.
		/// </summary>
		/// <param name="pageSize">Number of rows to return.</param>
		/// <param name="pageNumber">Page to retrieve (1 = first page).</param>
		/// <param name="orderByItem">Items to sort by.</param>
		/// <returns>True if the query succeeded.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A fresh query opens on the SQL1RO connection; InitQuery, called from Load, gives it
			// the collection's connection only when the query has none of its own.
			SmsSentQuery sq = new SmsSentQuery();
			sq.es.PageSize = pageSize;
			sq.es.PageNumber = pageNumber;
    
			// With an empty params array no ORDER BY is added, and the page order is then up to
			// the database.
			if (orderByItem.Length > 0)
			{
				sq.OrderBy(orderByItem);
			}
	
			return this.Load(sq);
		}

		/// <summary>
		/// Loads a collection of SmsSent using a Dynamic Query object.
		/// </summary>
		/// <param name="pageSize">The desired length of a single page.</param>
		/// <param name="pageNumber">The desired page number to retrieve (1 = first page).</param>
		/// <param name="columnName">Name of column to sort by.</param>
		/// <param name="direction">Sort direction of column.</param>
		/// <returns>True if the query succeeded.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			SmsSentQuery sq = new SmsSentQuery();
			sq.es.PageSize = pageSize;
			sq.es.PageNumber = pageNumber;
			
			// Only String.Empty skips sorting; a null column name goes on to OrderBy.
			if (columnName != String.Empty)
			{
				sq.OrderBy(columnName, direction);
			}

			return this.Load(sq);
		}
		
		/// <summary>
		/// Gets the total rows available with no Page size restrictions from an executed query.
		/// </summary>
		public virtual int GetRecordCount()
		{
			// Counts every row in the table, with no filter and no paging, so it ignores whatever
			// query this collection last loaded.
			DateTime _utcStamp = System.DateTime.UtcNow;

			SmsSentQuery sq = new SmsSentQuery();
			// Unlike the filtered counts, this count keeps the collection's forced database group,
			// so it runs against that group's SQL1 connection.
			sq.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			sq.es.CountAll = true;
            // The cast to int assumes the scalar comes back as a boxed Int32; any other boxed type
            // would throw InvalidCastException.
            int count = (int)sq.ExecuteScalar();


			DateTime _utcStampEnd = System.DateTime.UtcNow;
			// The logged SQL comes from this.Query, the collection's own query, and not from the
			// counting query sq.
			SmsSent.LogDatabasePerformance(_utcStamp, _utcStampEnd,
				QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}		
		
		
		/// <summary>
		/// Loads a collection of SmsSent using a Dynamic Query object.
		/// </summary>
		/// <param name="pageSize">Number of rows to return.</param>
		/// <param name="pageNumber">Page to retrieve (1 = first page).</param>
		/// <param name="orderByItem">Items to sort by.</param>
		/// <returns>True if the query succeeded.</returns>
		public virtual bool LoadPageByIdClientSmsSentPhoneSmsSentCreatedDateSmsSentBodyCrc(long idClient, string smsSentPhone, System.DateTime smsSentCreatedDate, string smsSentBodyCrc, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SmsSentQuery sq = new SmsSentQuery();
			sq.es.PageSize = pageSize;
			sq.es.PageNumber = pageNumber;
    
			if (orderByItem.Length > 0)
			{
				sq.OrderBy(orderByItem);
			}
	
			// All four equalities are combined with AND, so a row must match client, phone, exact
			// created timestamp and body checksum.
			sq.Where(sq.IdClient.Equal(idClient), sq.SmsSentPhone.Equal(smsSentPhone), sq.SmsSentCreatedDate.Equal(smsSentCreatedDate), sq.SmsSentBodyCrc.Equal(smsSentBodyCrc));
			return this.Load(sq);
		}


		/// <summary>
		/// Gets the total rows available with no Page size restrictions from an executed query.
		/// </summary>
		public virtual int GetRecordCountByIdClientSmsSentPhoneSmsSentCreatedDateSmsSentBodyCrc(long idClient, string smsSentPhone, System.DateTime smsSentCreatedDate, string smsSentBodyCrc)
		{
			var _utcStamp = System.DateTime.UtcNow;

			// This query keeps its default read-only connection and ignores forceDatabaseGroup, so
			// it can lag behind recent writes.
			SmsSentQuery sq = new SmsSentQuery();
			
			sq.es.CountAll = true;
			sq.Where(sq.IdClient.Equal(idClient), sq.SmsSentPhone.Equal(smsSentPhone), sq.SmsSentCreatedDate.Equal(smsSentCreatedDate), sq.SmsSentBodyCrc.Equal(smsSentBodyCrc));
			int count = (int)sq.ExecuteScalar();
			
			var _utcStampEnd = DateTime.UtcNow;
			SmsSent.LogDatabasePerformance(_utcStamp, _utcStampEnd,
				QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}


		/// <summary>
		/// Loads a collection of SmsSent using a Dynamic Query object.
		/// </summary>
		/// <param name="pageSize">The desired length of a single page.</param>
		/// <param name="pageNumber">The desired page number to retrieve (1 = first page).</param>
		/// <param name="columnName">Name of column to sort by.</param>
		/// <param name="direction">Sort direction of column.</param>
		/// <returns>True if the query succeeded.</returns>
		public virtual bool LoadPageByIdClientSmsSentPhoneSmsSentCreatedDateSmsSentBodyCrc(long idClient, string smsSentPhone, System.DateTime smsSentCreatedDate, string smsSentBodyCrc, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			SmsSentQuery sq = new SmsSentQuery();
			sq.es.PageSize = pageSize;
			sq.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				sq.OrderBy(columnName, direction);
			}

			sq.Where(sq.IdClient.Equal(idClient), sq.SmsSentPhone.Equal(smsSentPhone), sq.SmsSentCreatedDate.Equal(smsSentCreatedDate), sq.SmsSentBodyCrc.Equal(smsSentBodyCrc));
			return this.Load(sq);
		}


		/// <summary>
		/// Method used to map to Stored Procedures that are 'Get By' the Primary Key(s)
		/// or that Return a single row based on any unique index(s).
		/// It will also Load() every associated child collection one to many relationship.
		/// </summary>
		/// <param name="idClient">.</param>
		/// <param name="smsSentPhone">.</param>
		/// <param name="smsSentCreatedDate">.</param>
		/// <param name="smsSentBodyCrc">.</param>
		/// <returns>True if the query succeeded.</returns>
		public virtual bool LoadByIdClientSmsSentPhoneSmsSentCreatedDateSmsSentBodyCrc(long idClient, string smsSentPhone, System.DateTime smsSentCreatedDate, string smsSentBodyCrc)
		{
			// Both paths build the same WHERE clause; no procedure loads by these columns.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientSmsSentPhoneSmsSentCreatedDateSmsSentBodyCrcDynamic(idClient, smsSentPhone, smsSentCreatedDate, smsSentBodyCrc);
			else
				return this.LoadByIdClientSmsSentPhoneSmsSentCreatedDateSmsSentBodyCrcStoredProcedure(idClient, smsSentPhone, smsSentCreatedDate, smsSentBodyCrc);
		}
		
		/// <summary>
		/// Used internally. It is called according to the settings of the esDataProvider.
		/// The table will query itself dynamically instead of using a Stored Procedure.
		/// </summary>
		/// <param name="idClient">.</param>
		/// <param name="smsSentPhone">.</param>
		/// <param name="smsSentCreatedDate">.</param>
		/// <param name="smsSentBodyCrc">.</param>
		/// <returns>True if the query succeeded.</returns>
		private bool LoadByIdClientSmsSentPhoneSmsSentCreatedDateSmsSentBodyCrcDynamic(long idClient, string smsSentPhone, System.DateTime smsSentCreatedDate, string smsSentBodyCrc)
		{
			SmsSentQuery sq = new SmsSentQuery();

			sq.Where(sq.IdClient == idClient, sq.SmsSentPhone == smsSentPhone, sq.SmsSentCreatedDate == smsSentCreatedDate, sq.SmsSentBodyCrc == smsSentBodyCrc);
			return this.Load(sq);
		}


		/// <summary>
		/// Used internally. It is called according to the settings of the esDataProvider.
		/// No procedure loads by these columns, so the same filtered query as the dynamic path is run.
		/// </summary>
		/// <param name="idClient">.</param>
		/// <param name="smsSentPhone">.</param>
		/// <param name="smsSentCreatedDate">.</param>
		/// <param name="smsSentBodyCrc">.</param>
		/// <returns>True if the query succeeded.</returns>
		private bool LoadByIdClientSmsSentPhoneSmsSentCreatedDateSmsSentBodyCrcStoredProcedure(long idClient, string smsSentPhone, System.DateTime smsSentCreatedDate, string smsSentBodyCrc)
		{
			return this.LoadByIdClientSmsSentPhoneSmsSentCreatedDateSmsSentBodyCrcDynamic(idClient, smsSentPhone, smsSentCreatedDate, smsSentBodyCrc);
		}
		
		/// <summary>
		/// Loads a collection of SmsSent using a Dynamic Query object.
		/// </summary>
		/// <param name="pageSize">Number of rows to return.</param>
		/// <param name="pageNumber">Page to retrieve (1 = first page).</param>
		/// <param name="orderByItem">Items to sort by.</param>
		/// <returns>True if the query succeeded.</returns>
		public virtual bool LoadPageBySmsProviderId(string smsProviderId, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SmsSentQuery sq = new SmsSentQuery();
			sq.es.PageSize = pageSize;
			sq.es.PageNumber = pageNumber;
    
			if (orderByItem.Length > 0)
			{
				sq.OrderBy(orderByItem);
			}
	
			sq.Where(sq.SmsProviderId.Equal(smsProviderId));
			return this.Load(sq);
		}


		/// <summary>
		/// Gets the total rows available with no Page size restrictions from an executed query.
		/// </summary>
		public virtual int GetRecordCountBySmsProviderId(string smsProviderId)
		{
			var _utcStamp = System.DateTime.UtcNow;

			// Counts by provider id on the default read-only connection, without the forced group.
			SmsSentQuery sq = new SmsSentQuery();
			
			sq.es.CountAll = true;
			sq.Where(sq.SmsProviderId.Equal(smsProviderId));
			int count = (int)sq.ExecuteScalar();
			
			var _utcStampEnd = DateTime.UtcNow;
			SmsSent.LogDatabasePerformance(_utcStamp, _utcStampEnd,
				QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}


		/// <summary>
		/// Loads a collection of SmsSent using a Dynamic Query object.
		/// </summary>
		/// <param name="pageSize">The desired length of a single page.</param>
		/// <param name="pageNumber">The desired page number to retrieve (1 = first page).</param>
		/// <param name="columnName">Name of column to sort by.</param>
		/// <param name="direction">Sort direction of column.</param>
		/// <returns>True if the query succeeded.</returns>
		public virtual bool LoadPageBySmsProviderId(string smsProviderId, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			SmsSentQuery sq = new SmsSentQuery();
			sq.es.PageSize = pageSize;
			sq.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				sq.OrderBy(columnName, direction);
			}

			sq.Where(sq.SmsProviderId.Equal(smsProviderId));
			return this.Load(sq);
		}


		/// <summary>
		/// Method used to map to Stored Procedures that are 'Get By' the Primary Key(s)
		/// or that Return a single row based on any unique index(s).
		/// It will also Load() every associated child collection one to many relationship.
		/// </summary>
		/// <param name="smsProviderId">.</param>
		/// <returns>True if the query succeeded.</returns>
		public virtual bool LoadBySmsProviderId(string smsProviderId)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadBySmsProviderIdDynamic(smsProviderId);
			else
				return this.LoadBySmsProviderIdStoredProcedure(smsProviderId);
		}
		
		/// <summary>
		/// Used internally. It is called according to the settings of the esDataProvider.
		/// The table will query itself dynamically instead of using a Stored Procedure.
		/// </summary>
		/// <param name="smsProviderId">.</param>
		/// <returns>True if the query succeeded.</returns>
		private bool LoadBySmsProviderIdDynamic(string smsProviderId)
		{
			SmsSentQuery sq = new SmsSentQuery();

			sq.Where(sq.SmsProviderId == smsProviderId);
			return this.Load(sq);
		}


		/// <summary>
		/// Used internally. It is called according to the settings of the esDataProvider.
		/// No procedure loads by SmsProviderId, so the same filtered query as the dynamic path is run.
		/// </summary>
		/// <param name="smsProviderId">.</param>
		/// <returns>True if the query succeeded.</returns>
		private bool LoadBySmsProviderIdStoredProcedure(string smsProviderId)
		{
			return this.LoadBySmsProviderIdDynamic(smsProviderId);
		}


		#endregion	

		#region Dynamic Query Related Methods

		/// <summary>
		/// Holds the most recent query passed to Load, or one created lazily; a later Load replaces
		/// it.
		/// </summary>
		private SmsSentQuery query = null;

		/// <summary>
		/// Gets the dynamic query object that is associated with the collection.
		/// </summary>
		[BrowsableAttribute(false)]
		public SmsSentQuery Query
		{
			get
			{				
				// Created lazily so that collections which are never queried do not build a query
				// object.
				if(this.query == null)
				{
					this.query = new SmsSentQuery();
					this.InitQuery(this.query);
				}
			
				return this.query;
			}
		}
		
		/// <summary>
		/// Method called only for Dynamic Collections.  Called from Load() and QueryReset().
		/// </summary>
		/// <param name="query">An uninitialized SmsSentQuery object.</param>
		/// <returns>True if the query succeeded.</returns>
		public bool Load(SmsSentQuery query)
		{
			// Load adopts the caller's query: the collection's forced group is overwritten with
			// the query's own value, which may be 0.
			DateTime _utcStamp = System.DateTime.UtcNow;

			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
			// Reads back through the Query property, which now returns the query just assigned,
			// because the field was set first.
			bool ret = this.Query.Load();


			DateTime _utcStampEnd = System.DateTime.UtcNow;
			SmsSent.LogDatabasePerformance(_utcStamp, _utcStampEnd,
				QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Group 0 means no forcing, so entities are touched only when a group above 0 is in
			// use; this lets later saves on each row go to the same group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (SmsSent entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return ret;
		}
		
		/// <summary>
		/// Gets the dynamic query object, creating it on first use.
		/// </summary>
		/// <returns>An esDynamicQuery object.</returns>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SmsSentQuery();
				this.InitQuery(this.query);
			}
			return this.Query;			
		}
		
		/// <summary>
		/// Used internally to initialize the <see cref="es.DynamicQuerySerializable.OnLoad">
		/// esDynamicQuerySerializable.OnLoad</see> event and to set the Query Connection.
		/// </summary>
		/// <param name="query">An uninitialized SmsSentQuery.</param>
		protected void InitQuery(SmsSentQuery query)
		{
			// The OnLoad hookup is what fills this collection when the query runs.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// A connection the query already has, such as read-only or a forced group, is left
			// alone; only a query with none takes the collection's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
	
		/// <summary>
		/// Used internally for retrieving AutoIncrement keys
		/// during hierarchical PreSave.
		/// </summary>
		/// <param name="query">An esDynamicQuery instance</param>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SmsSentQuery)query);
		}
	
		#endregion
	}
}
