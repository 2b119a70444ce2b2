using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'InvoiceComment' table
	/// </summary>

	[Serializable]
	abstract public class esInvoiceCommentCollection : esEntityCollection<BusinessObjects.InvoiceComment>
	{
		public esInvoiceCommentCollection()
		{
			// As with the entity, the group is still zero here, so collections start on SQL1 and
			// not the read-only group that queries default to.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "InvoiceComment", "Constructor");
		}

		internal int forceDatabaseGroup;

		/// <summary>
		/// TempForceDataBaseGroup-> Forces the database call to use the database At That index; this is to overrride the hiararch
		/// used for load balancing, and is in use to force call to database with unreplicated data
		/// </summary>
		/// <param name="databaseGroupEnumVal">Database Group Enum Value, cast the enum to an integer</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
				this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "InvoiceComment", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return InvoiceCommentMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "InvoiceCommentCollection";
		}

		#region Query Logic
		/// <summary>
		/// A forced group on the collection is copied to the new query, so a paged load runs on that
		/// group and keeps this collection's forced group.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			InvoiceCommentQuery query = new InvoiceCommentQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order items, the page order is whatever the database returns, so pages may
			// overlap or skip rows between calls.
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			return Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			InvoiceCommentQuery query = new InvoiceCommentQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty) query.OrderBy(columnName, direction);
			return Load(query);
		}

		public virtual int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			InvoiceCommentQuery query = new InvoiceCommentQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);		
			query.es.CountAll = true;
			// ExecuteScalar's result is unboxed straight to int; a count beyond int range or a
			// different numeric type would throw.
			int count = (int)query.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;
			// The logged statement is taken from this.Query, not from the count query just run, so
			// it may show an earlier statement.
			InvoiceComment.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Queries the database for a collection of InvoiceComment objects.
		/// </summary>
		/// <param name="query">The query to load.</param>
		public bool Load(InvoiceCommentQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;

			this.query      = query;
			// The collection adopts the query's forced group, overwriting any group set earlier on
			// the collection itself.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal     = this.Query.Load();

            DateTime dtEnd = DateTime.UtcNow;
            InvoiceComment.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Each loaded entity is pinned to the same group so later saves or reloads reach the
			// database the rows came from; zero means no forcing.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (InvoiceComment entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
            return retVal;
		}		
		#endregion		
		
		private InvoiceCommentQuery query;

		#region Protected Query Methods
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new InvoiceCommentQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		protected void InitQuery(InvoiceCommentQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// If there is already an underlying Connection then there's no need to set a Connection, just the SQL Statements
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((InvoiceCommentQuery)query);
		}
		#endregion

		[BrowsableAttribute(false)]
		public InvoiceCommentQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new InvoiceCommentQuery();
					InitQuery(this.query);
				}
	
				return this.query;
			}
		}
	}
}
