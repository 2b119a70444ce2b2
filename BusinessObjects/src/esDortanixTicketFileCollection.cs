/*
 * Loads sets of DortanixTicketFile rows: a page ordered by given columns, a count, or any
 * DortanixTicketFileQuery, and times each call into the performance log. The database group
 * travels with the data. On Load a query's group becomes the collection's, and each loaded entity
 * is then forced to it. The connection name starts as the read-write one for group 0 and is
 * recomputed by ForceDataBaseGroup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of DortanixTicketFile entities, routed per database group in the same way as
	/// a single entity.
	/// </summary>
	[Serializable]
	public abstract class esDortanixTicketFileCollection : esEntityCollection<BusinessObjects.DortanixTicketFile>
	{	
	    internal int forceDatabaseGroup = 0;
    
		public esDortanixTicketFileCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTicketFile", "Constructor");
		}
		
    	public void ForceDataBaseGroup(int databaseGroupEnumVal)
    	{
        	forceDatabaseGroup = databaseGroupEnumVal;
        	this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTicketFile", "ForceDataBaseGroup");
    	}

		#region Overriden Protected Methods

		protected override IMetadata Meta
		{
			get
			{
				return DortanixTicketFileMetadata.Meta();
			}			
		}
			
		protected override string GetCollectionName()
		{
			return "DortanixTicketFileCollection";
		}	
		#endregion

		#region Quick Access Methods
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The paging query is given this collection's forced group, if any.
			DortanixTicketFileQuery query = new DortanixTicketFileQuery();
			// Group 0 leaves the query on the read-only name from its constructor; a positive
			// group switches it to the read-write name for that group.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixTicketFileQuery query = new DortanixTicketFileQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}
		
		public virtual int GetRecordCount()
		{
			DateTime dt1 = DateTime.UtcNow;
			
			DortanixTicketFileQuery query = new DortanixTicketFileQuery();
	    	// Called even for group 0, so the count always runs on the read-write name, unlike
	    	// LoadPageBy.
	    	query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;
			// CountAll turns the query into a row count read as a scalar; that count is also what
			// gets logged.
			int count = (int)query.ExecuteScalar();
			DateTime dt2 = DateTime.UtcNow;
			DortanixTicketFile.LogDatabasePerformance(dt1, dt2,DataAccess.QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)query).es.LastQuery);
			return count;
			
		}
		#endregion

		#region Try/Pop Methods

		#endregion

		#region Dynamic Query

		[BrowsableAttribute( false )]
		public DortanixTicketFileQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DortanixTicketFileQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Adopts the query's group before loading. A query forced to group 2 therefore leaves the
		/// collection on group 2, and after the load every loaded entity too. The log records the
		/// loaded row count.
		/// </summary>
		public bool Load(DortanixTicketFileQuery query)
		{
			DateTime dt1 = DateTime.UtcNow;
			
			this.query = query;
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();

			DateTime dt2 = DateTime.UtcNow;
			DortanixTicketFile.LogDatabasePerformance(dt1, dt2,DataAccess.QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);
        	if(forceDatabaseGroup > 0) {
            	foreach (var item in this) {
                	item.ForceDataBaseGroup(forceDatabaseGroup);
            	}
			}

			return retVal;
		}
		
		/// <summary>
		/// Same lazy creation as Query; the collection's connection name is not copied into the new
		/// query first.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DortanixTicketFileQuery();
				this.InitQuery(query);
			}

			return this.query;
		}	
		protected void InitQuery(DortanixTicketFileQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Queries handed in by the base class get the same load callback and connection; the cast
		/// requires a DortanixTicketFileQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DortanixTicketFileQuery)query);
		}
		
		#endregion
		
		#region Protected fields
		
		private DortanixTicketFileQuery query;
		
		#endregion
	}
}
