/*
 * Loads lists of AddressPointContactHistory rows through an AddressPointContactHistoryQuery,
 * either a page at a time or from a query the caller builds. Load adopts the query's database
 * group, hooks the query to this collection and, when that group is above 0, forces it onto every
 * loaded entity. GetRecordCount runs its own count query, and both paths log their timing.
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
	abstract public class esAddressPointContactHistoryCollection : esEntityCollection<AddressPointContactHistory>
	{		
		/// <summary>
		/// forceDatabaseGroup is still 0 here, so a new collection starts on the SQL1 name for
		/// group 0.
		/// </summary>
		public esAddressPointContactHistoryCollection()
		{
  			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPointContactHistory", "Constructor");
		}
		
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Changes this collection's connection name; GetRecordCount passes the group to its query,
		/// while LoadPageBy applies it only when above 0.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPointContactHistory", "ForceDataBaseGroup");
		}

		#region IEsEntityCollectionItem Members
		
		override protected IMetadata Meta
		{
			get
			{
				return AddressPointContactHistoryMetadata.Meta();
			}
		}
		

		override protected string GetCollectionName()
		{
			return "AddressPointContactHistoryCollection";
		}
				
		#region Query Logic
		/// <summary>
		/// The paging query is built with the forced database group, if any, so it reads from that
		/// group and Load keeps the group on this collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressPointContactHistoryQuery query = new AddressPointContactHistoryQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		/// <summary>
		/// An empty columnName loads the page unordered; pageSize 20, pageNumber 3 and
		/// "IdAddressPoint" ascending asks for the third page of 20 ordered by that name.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AddressPointContactHistoryQuery query = new AddressPointContactHistoryQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
			System.DateTime startTime = DateTime.UtcNow;

			AddressPointContactHistoryQuery query = new AddressPointContactHistoryQuery();
			// ForceDataBaseGroup is called even for group 0, moving the count query onto the SQL1
			// name, whereas LoadPageBy with group 0 keeps the query constructor's SQL1RO name.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;

			int count = (int)query.ExecuteScalar();

			System.DateTime endTime = DateTime.UtcNow;
			AddressPointContactHistory.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Returns the EntitySpaces esQuery object used for the 
		/// Dyanamic Query API.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public AddressPointContactHistoryQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new AddressPointContactHistoryQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(AddressPointContactHistoryQuery query)
		{
			System.DateTime startTime = DateTime.UtcNow;

			this.query = query;
			// The collection takes over the query's group, so a query forced elsewhere brings its
			// group along.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			InitQuery(this.query);

			bool success = this.Query.Load();

			System.DateTime endTime = DateTime.UtcNow;
			AddressPointContactHistory.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each loaded entity is forced to the same group, which also recomputes its connection
			// name to match the collection's.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (AddressPointContactHistory entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return success;
		}

		/// <summary>
		/// Called by the base collection; creates and hooks a query on first use, as Query does.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new AddressPointContactHistoryQuery();
				InitQuery(this.query);
			}

			return this.query;
		}

		protected void InitQuery(AddressPointContactHistoryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// The cast requires an AddressPointContactHistoryQuery; any other query type throws
		/// InvalidCastException.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery((AddressPointContactHistoryQuery)query);
		}

		AddressPointContactHistoryQuery query = null;	
		#endregion

		#endregion
	}
}
