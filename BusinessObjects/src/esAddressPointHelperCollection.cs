/*
 * Base collection of AddressPointHelper entities, loaded through an AddressPointHelperQuery that
 * is passed in, built for paging, or created lazily. Like the entity, the collection names its
 * connection for read-write SQL1 and its database group. Load adopts the query's group, wires the
 * query to this collection, times the load and logs it with the loaded count. For a group above 0,
 * it then pushes that group onto every loaded entity so each row uses the same database
 * afterwards. HookupQuery and GetDynamicQuery let the EntitySpaces base attach or obtain the query
 * in the same way.
 */
using System;
using System.ComponentModel;
	
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esAddressPointHelperCollection : esEntityCollection<AddressPointHelper>
	{
		internal int forceDatabaseGroup = 0;
		
		public esAddressPointHelperCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1, forceDatabaseGroup, "AddressPointHelper", "Constructor");
		}
		
		/// <summary>
		/// Call this if you need to switch to a different database during the session on the fly
		/// </summary>		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1, forceDatabaseGroup, "AddressPointHelper", "ForceDataBaseGroup");
		}		

		protected override IMetadata Meta
		{
			get { return AddressPointHelperMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "AddressPointHelperCollection";
		}

		/// <summary>
		/// Page size and number go to the query, and ordering is added only when items are given.
		/// The new query is not given this collection's group, so Load resets the group to the
		/// query's 0.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressPointHelperQuery query = new AddressPointHelperQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AddressPointHelperQuery query = new AddressPointHelperQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty name skips ordering; a null name is not equal to string.Empty and is passed
			// on to OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
			var executeTimeStart = DateTime.UtcNow;
			
			AddressPointHelperQuery query = new AddressPointHelperQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll turns the query into a count of all rows, which ExecuteScalar returns and
			// the code casts to int.
			query.es.CountAll = true;

			int recordCount = (int) query.ExecuteScalar();

			var executeTimeEnd = DateTime.UtcNow;
			AddressPointHelper.LogDatabasePerformance(executeTimeStart, executeTimeEnd, QueryTypes.RecordCount, recordCount, this.Query.es.LastQuery);
				
			return recordCount;
		}		
		
		AddressPointHelperQuery query;
		
		[BrowsableAttribute( false )]
		public AddressPointHelperQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new AddressPointHelperQuery();
					this.InitQuery(query);
				}

				return this.query;
			}	
		}

		public bool Load(AddressPointHelperQuery query)
		{
			var executeTimeStart = DateTime.UtcNow;
			
			this.query = query;
			// Taken before InitQuery, so the per-entity step below uses the query's group.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			var rc = this.Query.Load();
			
			var executeTimeEnd = DateTime.UtcNow;
			AddressPointHelper.LogDatabasePerformance(executeTimeStart, executeTimeEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Group 0 leaves the entities on the connection their constructors chose.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (AddressPointHelper entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return rc;
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new AddressPointHelperQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		protected void InitQuery(AddressPointHelperQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// Throws InvalidCastException if the base passes a query of another type.
			this.InitQuery((AddressPointHelperQuery)query);
		}
	}
}
