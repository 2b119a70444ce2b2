/*
 * Loads and counts ExportImage rows as a collection of ExportImage entities. Each load method
 * builds an ExportImageQuery with optional page size, page number, ordering and column filters,
 * then passes it to Load. Load settles the forced database group between the collection and the
 * query, attaches the query to the collection and runs it. It then times the call, logs it through
 * ExportImage.LogDatabasePerformance and pushes the group onto every loaded entity. Count methods
 * set CountAll, run ExecuteScalar and log the same way. The collection keeps the last loaded
 * query, and Query and GetDynamicQuery create one on demand when there is none.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportImageCollection : esEntityCollection<ExportImage>
	{
		// 2021-04-02 - support for explicitly forcing a database group
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Holds the last query given to Load, or one created on demand by Query or
		/// GetDynamicQuery. It is null until then.
		/// </summary>
		private ExportImageQuery query;

		#region Constructor
		/// <summary>
		/// The group field is still 0 here, so the connection is named for SQL1 with no group
		/// forced. ForceDataBaseGroup renames it later.
		/// </summary>
		public esExportImageCollection()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportImage", "Constructor");
		}
		#endregion

		// 2021-04-02 - support for explicitly forcing a database group
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Load copies this value onto any query that has no group of its own, and onto every
			// entity it loads.
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportImage", "ForceDataBaseGroup");
		}

		#region Meta Methods
		override protected IMetadata Meta
		{
			get { return ExportImageMetadata.Meta(); }
		}
		#endregion

		override protected string GetCollectionName()
		{
			return "ExportImageCollection";
		}

		#region Query Logic
		virtual public bool LoadPageBy( int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The query built here has no group forced on it, so Load gives it the group set
			// through ForceDataBaseGroup on this collection.
			ExportImageQuery query = new ExportImageQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			// When no order items are passed, the params array is empty rather than null, and no
			// ordering is added.
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
				
			return this.Load(query);
		}
		
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportImageQuery query = new ExportImageQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only the empty string skips ordering. Any other value goes to OrderBy as a column
			// name.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
				
			return this.Load(query);
		}
				
		/// <summary>
		/// Counts rows instead of loading them. Here the collection's forced group is passed to the
		/// count query, so the count runs against the group Load would use.
		/// </summary>
		virtual public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			ExportImageQuery query = new ExportImageQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime stop = DateTime.UtcNow;
			ExportImage.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
	
		virtual public bool LoadPageByExportImageCompleted(System.Boolean exportImageCompleted, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportImageQuery query = new ExportImageQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
				
			// Equal adds a where-condition, and only the requested page of matching rows is
			// loaded.
			query.Where(query.ExportImageCompleted.Equal(exportImageCompleted));
		
			return this.Load(query);
		}
		
		/// <summary>
		/// No group is forced on this count query, so it runs on the connection its constructor
		/// chose.
		/// </summary>
		virtual public int GetRecordCountByExportImageCompleted(System.Boolean exportImageCompleted)
		{
			DateTime start = DateTime.UtcNow;
			ExportImageQuery query = new ExportImageQuery();
			query.es.CountAll = true;
				
			query.Where(query.ExportImageCompleted.Equal(exportImageCompleted));
		
			int count = (int)query.ExecuteScalar();
			DateTime stop = DateTime.UtcNow;
			ExportImage.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		virtual public bool LoadPageByExportImageCompleted(System.Boolean exportImageCompleted, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportImageQuery query = new ExportImageQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.ExportImageCompleted.Equal(exportImageCompleted));
		
			return this.Load(query);
		}
		#endregion
			
		#region Stored Procedure Methods
			
		virtual public bool LoadByExportImageCompleted(System.Boolean exportImageCompleted)
		{
			// Either connection setting ends in the same dynamic query, as no stored procedure
			// loads by this column.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
			{
				return LoadByExportImageCompletedDynamic(exportImageCompleted);
			}
			else
			{
				return LoadByExportImageCompletedStoredProcedure(exportImageCompleted);				
			}
		}
		
		/// <summary>
		/// == is the query item's overloaded operator. It builds the same condition that Equal
		/// builds in the paging methods.
		/// </summary>
		private bool LoadByExportImageCompletedDynamic(System.Boolean exportImageCompleted)
		{
			ExportImageQuery query = new ExportImageQuery();
			query.Where(query.ExportImageCompleted == exportImageCompleted);

			return this.Load(query);
		}

		private bool LoadByExportImageCompletedStoredProcedure(System.Boolean exportImageCompleted)
		{
			// The primary-key load procedure does not take these filter columns, so the load
			// runs as a dynamic query.
			return LoadByExportImageCompletedDynamic(exportImageCompleted);  
		}
		#endregion
		
		#region Query Logic
		virtual public bool LoadPageByIdConsignmentImageIdExportRule(System.Int64 idConsignmentImage, System.Int64 idExportRule, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportImageQuery query = new ExportImageQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
				
			// Both conditions go into one Where, so a row must match both the consignment image
			// and the export rule.
			query.Where(query.IdConsignmentImage.Equal(idConsignmentImage),
						query.IdExportRule.Equal(idExportRule));
		
			return this.Load(query);
		}
		
		virtual public int GetRecordCountByIdConsignmentImageIdExportRule(System.Int64 idConsignmentImage, System.Int64 idExportRule)
		{
			DateTime start = DateTime.UtcNow;
			ExportImageQuery query = new ExportImageQuery();
			query.es.CountAll = true;
				
			query.Where(query.IdConsignmentImage.Equal(idConsignmentImage),
						query.IdExportRule.Equal(idExportRule));
		
			int count = (int)query.ExecuteScalar();
			DateTime stop = DateTime.UtcNow;
			ExportImage.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		virtual public bool LoadPageByIdConsignmentImageIdExportRule(System.Int64 idConsignmentImage, System.Int64 idExportRule, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportImageQuery query = new ExportImageQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdConsignmentImage.Equal(idConsignmentImage),
						query.IdExportRule.Equal(idExportRule));
		
			return this.Load(query);
		}
		#endregion
			
		#region Stored Procedure Methods
			
		/// <summary>
		/// This dispatch works the same way as LoadByExportImageCompleted: both branches run the
		/// two-column dynamic query.
		/// </summary>
		virtual public bool LoadByIdConsignmentImageIdExportRule(System.Int64 idConsignmentImage, System.Int64 idExportRule)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
			{
				return LoadByIdConsignmentImageIdExportRuleDynamic(idConsignmentImage, idExportRule);
			}
			else
			{
				return LoadByIdConsignmentImageIdExportRuleStoredProcedure(idConsignmentImage, idExportRule);				
			}
		}
		
		private bool LoadByIdConsignmentImageIdExportRuleDynamic(System.Int64 idConsignmentImage, System.Int64 idExportRule)
		{
			ExportImageQuery query = new ExportImageQuery();
			query.Where(query.IdConsignmentImage == idConsignmentImage,
						query.IdExportRule == idExportRule);

			return this.Load(query);
		}

		private bool LoadByIdConsignmentImageIdExportRuleStoredProcedure(System.Int64 idConsignmentImage, System.Int64 idExportRule)
		{
			return LoadByIdConsignmentImageIdExportRuleDynamic(idConsignmentImage, idExportRule);  
		}
		#endregion
		
		#region Query Logic
		virtual public bool LoadPageByExportImageCompletedExportImageSuccessDate(System.Boolean exportImageCompleted, System.DateTime exportImageSuccessDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExportImageQuery query = new ExportImageQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0) 
			{
				query.OrderBy(orderByItem);
			}
				
			// ExportImageSuccessDate is nullable, and SQL equality never matches NULL. Rows
			// without a success date are therefore never returned here, and the date must match
			// exactly, time included.
			query.Where(query.ExportImageCompleted.Equal(exportImageCompleted),
						query.ExportImageSuccessDate.Equal(exportImageSuccessDate));
		
			return this.Load(query);
		}
		
		virtual public int GetRecordCountByExportImageCompletedExportImageSuccessDate(System.Boolean exportImageCompleted, System.DateTime exportImageSuccessDate)
		{
			DateTime start = DateTime.UtcNow;
			ExportImageQuery query = new ExportImageQuery();
			query.es.CountAll = true;
				
			query.Where(query.ExportImageCompleted.Equal(exportImageCompleted),
						query.ExportImageSuccessDate.Equal(exportImageSuccessDate));
		
			int count = (int)query.ExecuteScalar();
			DateTime stop = DateTime.UtcNow;
			ExportImage.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		virtual public bool LoadPageByExportImageCompletedExportImageSuccessDate(System.Boolean exportImageCompleted, System.DateTime exportImageSuccessDate, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExportImageQuery query = new ExportImageQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.ExportImageCompleted.Equal(exportImageCompleted),
						query.ExportImageSuccessDate.Equal(exportImageSuccessDate));
		
			return this.Load(query);
		}
		#endregion
			
		#region Stored Procedure Methods
			
		virtual public bool LoadByExportImageCompletedExportImageSuccessDate(System.Boolean exportImageCompleted, System.DateTime exportImageSuccessDate)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
			{
				return LoadByExportImageCompletedExportImageSuccessDateDynamic(exportImageCompleted, exportImageSuccessDate);
			}
			else
			{
				return LoadByExportImageCompletedExportImageSuccessDateStoredProcedure(exportImageCompleted, exportImageSuccessDate);				
			}
		}
		
		private bool LoadByExportImageCompletedExportImageSuccessDateDynamic(System.Boolean exportImageCompleted, System.DateTime exportImageSuccessDate)
		{
			ExportImageQuery query = new ExportImageQuery();
			query.Where(query.ExportImageCompleted == exportImageCompleted,
						query.ExportImageSuccessDate == exportImageSuccessDate);

			return this.Load(query);
		}

		private bool LoadByExportImageCompletedExportImageSuccessDateStoredProcedure(System.Boolean exportImageCompleted, System.DateTime exportImageSuccessDate)
		{
			return LoadByExportImageCompletedExportImageSuccessDateDynamic(exportImageCompleted, exportImageSuccessDate);  
		}
		#endregion
		
		#region Obsolete
		
		/// <summary>
		/// Creates and hooks up a query on first access. Load later replaces it with the query it
		/// was given.
		/// </summary>
		[Browsable(false)]
		public ExportImageQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ExportImageQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// query must not be null, because its group is read unconditionally below.
		/// </summary>
		public bool Load(ExportImageQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			// 2021-04-02 - support for explicitly forcing a database group
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			// Example: if the collection is forced to group 2 and the query has 0, the query gets
			// 2 and the collection keeps 2. If the query was forced to 5, the collection becomes
			// 5.
			forceDatabaseGroup = this.query.forceDatabaseGroup;

			// Sets the load callback and, if the query has no connection, gives it the
			// collection's connection.
			InitQuery(this.query);
			// Query returns the field assigned above, so this loads the given query rather than a
			// new one.
			bool loadStatus = this.Query.Load();
			DateTime stop = DateTime.UtcNow;
			// Logs elapsed time, the number of rows now in the collection and the last SQL text.
			ExportImage.LogDatabasePerformance(start, stop, QueryTypes.Load, this.Count, Query.es.LastQuery);
			// 2021-04-02 - support for explicitly forcing a database group
			if (forceDatabaseGroup > 0)
			{
				// Passes the settled group on to each loaded entity.
				foreach (ExportImage x in this)
				{
					x.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return loadStatus;
		}

		/// <summary>
		/// Framework hook that uses the same lazy creation as Query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ExportImageQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(ExportImageQuery query)
		{
			// Loaded rows reach this collection through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if any other query type is passed.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ExportImageQuery)query);
		}
		#endregion
	}
}
