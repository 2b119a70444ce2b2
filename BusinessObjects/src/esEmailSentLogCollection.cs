using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Collections;
using System.Data;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'EmailSentLog' table
	/// </summary>

	[Serializable]
	abstract public class esEmailSentLogCollection : esEntityCollection<EmailSentLog>
	{
		/// <summary>
		/// Set by Load from the query, so every loaded entity can be put in the same group.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esEmailSentLogCollection()
		{
			// Resolved with group 0 here; Load and ForceDataBaseGroup can change it later.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailSentLog", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "EmailSentLog", "ForceDataBaseGroup");
		}
		protected override IMetadata Meta
		{
			get
			{
				return EmailSentLogMetadata.Meta();
			}
		}
		
		 override protected string GetCollectionName() 
		{ 
			// Name of the collection within EntitySpaces.
			return "EmailSentLogCollection"; 
		}
		
        #region LoadPageBy - Dynamic

		/// <summary>
		/// 	Loads one page of the collection from the database in the given order.
		/// </summary>
		/// <remarks>
		///		<code>
		///		EmailSentLogCollection coll = new EmailSentLogCollection();
		///		coll.LoadPageBy(pageSize, pageNumber, EmailSentLogMetadata.ColumnNames.IdEmailSentLog, esOrderByDirection.Ascending);
		///		</code>
		/// </remarks>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="orderByItem"> One or more esOrderByItem that determine the order returned data.</param>
		/// <returns>True if successful</returns>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{
			// The query is not given this collection's group and keeps its read-only default until
			// InitQuery; it already has a connection, so the collection's own connection is not
			// used.
			EmailSentLogQuery query = new EmailSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no order items the page is taken in whatever order the database returns.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			return this.Load(query);
		}
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{
			EmailSentLogQuery query = new EmailSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name means no ordering. A null name is not equal to string.Empty and
			// is passed on to OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}
        #endregion

        #region RecordCount - Dynamic
		/// <summary>
		/// 	Gets the number of total records w/o retrieving the actual data. Useful
		///		for when you only need the record count.
		/// </summary>
		/// <remarks>
		///		<code>
		///		EmailSentLogCollection coll = new EmailSentLogCollection();
		///		System.Int32 count = coll.GetRecordCount();
		///		</code>
		/// </remarks>
		/// <returns>Returns an integer value.</returns>
		public virtual System.Int32 GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			EmailSentLogQuery query = new EmailSentLogQuery();
			// The count query carries the collection's group but stays on the read-write
			// connection set by ForceDataBaseGroup.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes the query return a count of rows instead of the rows themselves.
			query.es.CountAll = true;
			System.Int32 count = (System.Int32)query.ExecuteScalar();
			
			DateTime stop = DateTime.UtcNow;
			// The logged SQL comes from this.Query, not from the count query that just ran.
			EmailSentLog.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion

		private EmailSentLogQuery query;

		#region ICollection<EmailSentLog> Members

		/// <summary>
		/// 	Used internally by EntitySpaces. Returns an empty query object of type <c>esEntityCollection</c>. 
		/// 	Normally this is controlled internally by EntitySpaces and is never used by a user.
		/// </summary>
		[BrowsableAttribute(false)]
		public EmailSentLogQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new EmailSentLogQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		#endregion

		/// <summary>
		/// 	Used internally by EntitySpaces. Loads the collection from the database based on the current query.
		/// 	Normally this is controlled internally by EntitySpaces and is never used by a user.
		/// </summary>
		/// <remarks>
		///		An esEmailSentLogCollection object is a collection that can contain 0 or more BusinessObjects.EmailSentLog objects.
		///	
		/// 	To use this method follow this code sample:
		/// 	
		/// 	<code>
		/// 	// Create a new instance of the esEmailSentLogCollection class.
		/// 	EmailSentLogQuery query = new EmailSentLogQuery();
		/// 	EmailSentLogCollection coll = new EmailSentLogCollection();
		/// 	
		/// 	// Query for the items with an IdEmailSent value equal to 42.
		/// 	query.Where(query.IdEmailSent == 42);
		/// 	
		/// 	// Load the collection with the matching rows.
		/// 	if (coll.Load(query))
		/// 	{
		/// 		// Loop over the collection and deal with each EmailSentLog object
		/// 		foreach(BusinessObjects.EmailSentLog obj in coll)
		/// 		{
		/// 			.....
		/// 		}
		/// 	}
		/// 	</code>
		///	
		/// </remarks>
		/// <param name="query"></param>
		/// <returns>True if successful</returns>
		public bool Load(EmailSentLogQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			// The group is copied from the query before loading, so it can be passed on to each
			// loaded entity below.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			bool success = this.Query.Load();
			
			DateTime stop = DateTime.UtcNow;
			EmailSentLog.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Only a group above 0 is passed on. Entities otherwise keep the default read-write
			// connection from their constructor.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (EmailSentLog emailsentlog in this)
				{
					emailsentlog.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return (success);
		}
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Base-class loads without a query get a default read-only query.
			if(this.query == null)
			{
				this.query = new EmailSentLogQuery();
				this.InitQuery(query);
			}

			return query;
		}

		protected void InitQuery(EmailSentLogQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// 	Prepares a query handed in by the base class for use with this collection.
		/// </summary>
		/// <param name="query"></param>
		/// <remarks>
		/// </remarks>
		protected override void HookupQuery(esDynamicQuery query)
        {
           // The base class hands in a general query, which is cast to this table's query type.
           this.InitQuery((EmailSentLogQuery)query);
        }
		#region IEnumerable<EmailSentLog> Members

		#endregion
	}
}
