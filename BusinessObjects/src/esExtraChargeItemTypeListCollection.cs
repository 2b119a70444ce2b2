using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExtraChargeItemTypeListCollection : esEntityCollection<ExtraChargeItemTypeList>
	{
		/// <summary>
		/// Default database group 0. Load copies the group from the query it is given.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		ExtraChargeItemTypeListQuery query = null;

		/// <summary>
		/// Default Constructor - uses the SQL 1 Database
		/// </summary>
		public esExtraChargeItemTypeListCollection()
		{
			// The collection's own connection is read-write SQL1, while queries it creates default
			// to read-only.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeItemTypeList", "Constructor");
		}

		/// <summary>
		/// Available variations included for rare cases when the server has more that one database.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The field is set before the name is resolved, because GetSqlConnName reads the
			// field.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeItemTypeList", "ForceDataBaseGroup");
		}
		#region Protected Properties
		
		protected override IMetadata Meta
		{
			get { return ExtraChargeItemTypeListMetadata.Meta(); }
		}
		#endregion

		#region Protected Methods
		
		protected override string GetCollectionName()
		{
			// Name reported to the framework for this collection type.
			return "ExtraChargeItemTypeListCollection";
		}
		#endregion
		
		#region Data Load Methods

		/// <summary>
		/// Loads the collection using paging features of the query
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ExtraChargeItemTypeListQuery query = new ExtraChargeItemTypeListQuery();
			// The framework applies paging. pageNumber and pageSize are passed through unchecked.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no sort items the query runs unordered, so page contents depend on the
			// database's row order.
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads the collection using paging features of the query
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ExtraChargeItemTypeListQuery query = new ExtraChargeItemTypeListQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name skips ordering. A null name is passed on to OrderBy.
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}
			
		/// <summary>
		/// Gets number of records that would be obtained in a un-paged query. 
		/// Essential property for interface based paging in the presentation layer.
		/// </summary>
		/// <returns>An int of the number of records as if the query were un-paged.</returns>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			ExtraChargeItemTypeListQuery temp = new ExtraChargeItemTypeListQuery();
			// The count runs against the collection's forced database group on the read-write
			// connection.
			temp.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll turns the query into a COUNT over every row with no filters, regardless of
			// any query loaded earlier.
			temp.es.CountAll = true;

			// The scalar is cast straight to int.
			int count = (int)temp.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			// LastQuery is read from this collection's Query, which builds an empty query if none
			// exists yet.
			ExtraChargeItemTypeList.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);

			return count;
		}
		#endregion
		
		#region Dynamic Query Methods

		/// <summary>
		/// Access and data query the current instance's data store, based upon current property or field values. 
		/// </summary>
		[BrowsableAttribute( false )]
		public ExtraChargeItemTypeListQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ExtraChargeItemTypeListQuery();
					// No connection name is copied here. InitQuery supplies the collection's
					// connection only if the query has none.
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Loads the Collection using a query.<br/>
		/// <br/>
		/// Examples:<br/>
		/// <br/>
		/// CollectionObject.Load(query); // Uses a user created query instance.<br/>
		/// CollectionObject.Query.LoadAll(); // Loads all records based on instance variables.<br/>
		/// CollectionObject.Query.LoadByPrimaryKey(1234); // That kind of stuff.<br/>
		/// CollectionObject.Query.Where(CollectionObject.Query.Column == "SomeValue" || CollectionObject.Query.Column == "SomeOtherValue"); // That too...
		/// </summary>
		public bool Load(ExtraChargeItemTypeListQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			// The collection takes the query's group so it can hand that group on to the loaded
			// entities below.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			bool success = Query.Load();
			DateTime end = DateTime.UtcNow;
			// Logged with the number of rows actually loaded.
			ExtraChargeItemTypeList.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Propagate the forced database group to each loaded entity
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ExtraChargeItemTypeList entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
				
			return success;			
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Called by the framework. It shares the same cached query as the Query property.
			if (query == null)
			{
				query = new ExtraChargeItemTypeListQuery();
				this.InitQuery(query);
			}

			return query;
		}

		/// <summary>
		/// Propogate internal ConnectionInfo objects to the query
		/// </summary>
		protected void InitQuery(ExtraChargeItemTypeListQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// An existing connection on the query is kept, so read-only or read-write choices
			// survive.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Propogate ConnectionInfo objects to the query
		/// </summary>
		/// <param name="query"></param>
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The framework hands over a query of the base type. This collection only ever builds
			// ExtraChargeItemTypeListQuery, so the cast holds.
			this.InitQuery( (ExtraChargeItemTypeListQuery) query ) ;
		}
		
		#endregion			
	}
}
