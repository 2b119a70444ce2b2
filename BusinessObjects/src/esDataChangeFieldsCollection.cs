/*
 * Abstract base collection of DataChangeFields entities. It picks a named SQL connection through
 * SessionData and loads rows through a DataChangeFieldsQuery. Query, GetDynamicQuery and
 * HookupQuery all pass through InitQuery, which attaches the load callback and, if the query has
 * none, the collection's connection. Load takes the database group from the query and copies it to
 * every loaded entity when it is positive. Loads and counts are timed and logged through
 * DataChangeFields.LogDatabasePerformance.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDataChangeFieldsCollection : esEntityCollection<DataChangeFields>
	{		
	
		/// <summary>
		/// 0 means no forced group; positive values are passed on to queries and loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private DataChangeFieldsQuery query;

		public esDataChangeFieldsCollection()
		{
			// The field initializer has already run, so the group here is 0 and the default
			// connection name is chosen; ForceDataBaseGroup renames it later.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL3, this.forceDatabaseGroup, "DataChangeFields", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL3, this.forceDatabaseGroup, "DataChangeFields", "ForceDataBaseGroup");
		}
		
		#region Overridden
		
		protected override IMetadata Meta
		{
			get 
			{
				return DataChangeFieldsMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "DataChangeFieldsCollection";
		}

		#endregion
		
		#region Helper Methods
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DataChangeFieldsQuery query = new DataChangeFieldsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only a positive group is copied, so 0 or a negative value leaves the query's default
			// connection.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DataChangeFieldsQuery query = new DataChangeFieldsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// An empty name skips ordering; a null name is not equal to string.Empty, so it still
			// reaches OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		public virtual int GetRecordCount() 
		{		 
			DateTime beginTime = DateTime.UtcNow;
			DataChangeFieldsQuery query = new DataChangeFieldsQuery();
			// Unlike LoadPageBy, this passes the group even when it is 0.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;

			// The cast unboxes, so the scalar must be a boxed int; any other numeric type throws
			// InvalidCastException.
			int _count = (int) query.ExecuteScalar();
		        
			DateTime endTime = DateTime.UtcNow;
			DataChangeFields.LogDatabasePerformance(beginTime, endTime, QueryTypes.RecordCount, _count, this.Query.es.LastQuery); 
			return _count; 
		}

		#endregion
		
		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public DataChangeFieldsQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new DataChangeFieldsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// The group stored on the passed query replaces the collection's own value, so a query
		/// with group 0 clears a group set earlier through ForceDataBaseGroup.
		/// </summary>
		public bool Load(DataChangeFieldsQuery query)
		{
			DateTime beginTime = DateTime.UtcNow;
			this.query = query;
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Query returns the query just assigned, because it is no longer null.
			bool _result = this.Query.Load();
			DateTime endTime = DateTime.UtcNow;
			DataChangeFields.LogDatabasePerformance(beginTime, endTime, QueryTypes.Load, this.Count, Query.es.LastQuery); 
			// Each loaded entity is given the same positive group, so its connection choice
			// matches the collection's.
			if (forceDatabaseGroup > 0)
			{
				foreach (DataChangeFields entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return _result;
		}

		#endregion
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new DataChangeFieldsQuery();
				this.InitQuery(query);
			}

			return query;
		}
		
		protected void InitQuery(DataChangeFieldsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection is set only when the query has none, so a query that already has its
			// own connection keeps it.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if a query of another type is hooked up.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DataChangeFieldsQuery)query);
		}
	}
}
