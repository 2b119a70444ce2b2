using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esGpsReadingCollection : esEntityCollection<GpsReading>
	{
		
		/// <summary>
		/// Updated from the query on each Load, so a group set here before Load is replaced by the
		/// query's group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		private GpsReadingQuery query;
		
		public esGpsReadingCollection()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "GpsReading", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal) { forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "GpsReading", "ForceDataBaseGroup"); }

		override protected IMetadata Meta
		{
			get{ return GpsReadingMetadata.Meta(); }
		}
		
		override protected string GetCollectionName() { return "GpsReadingCollection"; }

		#region Explicit Query Load Foo
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem) {
			GpsReadingQuery query = new GpsReadingQuery();
			// Neither pageSize nor pageNumber is checked here; they go to the query as given, and
			// the query gets the collection's forced group, if any.
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Without an order, page contents depend on the order the database happens to return
			// rows in.
			if (orderByItem.Length > 0) {
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads one page of the collection, ordered by the given column.
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction) {
			GpsReadingQuery query = new GpsReadingQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only string.Empty skips ordering; a null columnName is passed on to OrderBy.
			if (columnName != string.Empty) {
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the total number of records that would be loaded from a Load() call.
		/// </summary>
		public virtual int GetRecordCount() {
			
			DateTime before = DateTime.UtcNow;
			
			GpsReadingQuery query = new GpsReadingQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll sends a count of all rows with no filter, so the count ignores any
			// conditions on a loaded query.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			DateTime after = DateTime.UtcNow;
			// The SQL text logged comes from the collection's Query property, not the count query
			// that just ran.
			GpsReading.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, (Query as EntitySpaces.DynamicQuery.esDynamicQuerySerializable).es.LastQuery);
			
			return count;
		}
		#endregion

		#region Query Logic
		[BrowsableAttribute( false )]
		public GpsReadingQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new GpsReadingQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Loads the collection using the given query.
		/// </summary>
		/// <param name="query">query with a filled in WHERE, ORDER BY etc clause</param>
		/// <returns>true on successful execution of query</returns>
		public bool Load(GpsReadingQuery query)
		{
			DateTime before = DateTime.UtcNow;
			this.query = query;
			// The collection takes on the query's group so the entities loaded next can be given
			// the same group.
			forceDatabaseGroup = query.forceDatabaseGroup;
			InitQuery(this.query);
			bool retval = Query.Load();
			DateTime after = DateTime.UtcNow;
			GpsReading.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, this.Count, (Query as EntitySpaces.DynamicQuery.esDynamicQuerySerializable).es.LastQuery);
			
			// Each loaded entity is given the group, so its own later loads and saves use the same
			// database. Group 0 leaves the entities on their default connection.
			if(forceDatabaseGroup > 0)
				foreach(GpsReading obj in this) obj.ForceDataBaseGroup(forceDatabaseGroup);
			
			return retval;
		}

		/// <summary>
		/// Hooksup the internal GpsReadingQuery object for the esCollections.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new GpsReadingQuery();
				InitQuery(query);
			}
			
			return query;
		}

		protected void InitQuery(GpsReadingQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// A hookup method to hookup the internal GpsReadingQuery object for the esCollections.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((GpsReadingQuery)query);
		}
		#endregion

	}
}
