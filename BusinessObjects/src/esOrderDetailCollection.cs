using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Generated base for the order detail collection. Connection routing depends on
	/// forceDatabaseGroup, so any query that this collection loads carries its group over to the
	/// collection and to each loaded entity.
	/// </summary>
	[Serializable]
	abstract public class esOrderDetailCollection : esEntityCollection<OrderDetail>
	{
		internal int forceDatabaseGroup;
		private OrderDetailQuery query;

		/// <summary>
		/// Runs before ForceDataBaseGroup can be called, so the connection name starts from group 0
		/// and is resolved again if a group is forced later.
		/// </summary>
		public esOrderDetailCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderDetail", "Constructor");
		}

		/// <summary>
		/// 	If more than one transaction database is used, use this method,
		///     to make sure the database to use is specified correctly. This value is
		/// 	used application wide
		/// 
		/// 	Transaction Databases defined in your SessionData
		///  	<list type="number">
		///  		<item>
		///  			<description>SQL1</description>
		///  		</item>
		/// 		<item>
		///			<description>SQL2</description>
		///  		</item>
		/// 		<item>
		///			<description>SQL3</description>
		///  		</item>
		///  	</list>
		/// </summary>
		/// <param name="databaseGroupEnumVal">
		///		Use the enumerations defined on your type-safe SessionData
		/// </param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is set before the name is resolved because GetSqlConnName reads the group
			// that is passed to it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderDetail", "ForceDataBaseGroup");
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return OrderDetailMetadata.Meta();
			}
		}	

		protected override string GetCollectionName()
		{
			return "OrderDetailCollection";
		}
			
				
		/// <summary>
		/// 	Convenience method, uses <see cref="Query"></see>. 
		/// </summary>
		/// <param name="pageSize">The number of records to bring back, pass 0 for all records</param>
		/// <param name="pageNumber">A zero based starting index.</param>
		/// <param name="orderByItem">
		/// 	Subclass of esOrderByItem which identifies column and direction.<br/><br/>
		/// 
		/// 	<b>OrderDetailMetadata.ColumnNames.ColumnName</b><br/>
		/// 	<example>
		/// 		OrderBy(
		/// 			new esOrderByItem(OrderDetailMetadata.ColumnNames.ColumnName,esOrderByDirection.Descending), 
		/// 			new esOrderByItem(OrderDetailMetadata.ColumnNames.ColumnName,esOrderByDirection.Ascending)
		/// 		);
		/// 	</example>
		/// </param>
		/// <returns>True if records are found at the specified pageNumber</returns>
		/// <remarks>
		/// 	Use <see cref="esOrderByItem"></see> Objects to specify the order by clause.<br/><br/>
		/// </remarks> 
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem )
		{
			OrderDetailQuery qry = new OrderDetailQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;
			
			// With an empty array no ordering is applied, so the order of the page is left to the
			// database.
			if(orderByItem.Length > 0)
			{
				qry.OrderBy(orderByItem);
			}
			
			return this.Load(qry);	
    	}
		
		/// <summary>
		/// 	Convenience method, uses <see cref="Query"></see>. 
		/// </summary>
		/// <param name="pageSize">The number of records to bring back, pass 0 for all records</param>
		/// <param name="pageNumber">A zero based starting index.</param>
		/// <param name="orderByItem">
		/// 	Subclass of esOrderByItem which identifies column and direction.<br/><br/>
		/// 
		/// 	<b>OrderDetailMetadata.ColumnNames.ColumnName</b><br/>
		/// 	<example>
		/// 		LoadPageBy(10,0,OrderDetailMetadata.ColumnNames.ColumnName,esOrderByDirection.Descending);
		/// 	</example>
		/// </param>
		/// <returns>True if records are found at the specified pageNumber</returns>
		/// <remarks>
		/// 	Use <see cref="esOrderByItem"></see> Objects to specify the order by clause.<br/><br/>
		/// </remarks> 
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderDetailQuery qry = new OrderDetailQuery();
			qry.es.PageSize = pageSize;
			qry.es.PageNumber = pageNumber;

			// Only String.Empty skips ordering; a null column name is still passed to OrderBy.
			if (columnName != String.Empty)
			{
				qry.OrderBy(columnName, direction);
			}

			return this.Load(qry);	
        }
	
		/// <summary>
		/// Counts all rows through a fresh query on the same database group, ignoring any filters
		/// on Query.
		/// </summary>
		public virtual int GetRecordCount()
		{
            DateTime start = DateTime.UtcNow;

			OrderDetailQuery qry = new OrderDetailQuery();

			qry.ForceDataBaseGroup(this.forceDatabaseGroup);
			qry.es.CountAll = true;
			
			int count = (int)qry.ExecuteScalar(); 

            DateTime end = DateTime.UtcNow;
            // The logged SQL is taken from this.Query, not from the count query, so the log may
            // show the last load or a new empty query instead of the count statement.
            OrderDetail.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
		}

		[BrowsableAttribute(false)]
		public OrderDetailQuery Query
		{
			get
			{
				// Lazy creation ensures that a new query is hooked to this collection's load
				// callback and connection before first use.
				if(Object.ReferenceEquals(this.query, null))
				{
					this.query = new OrderDetailQuery();
					this.InitQuery(query);
				}

				return this.query; 
			}
		}

      /// <summary>
      /// 	Used when using this collection in a more complex join expression, ignore otherwise.
      /// </summary>
		public bool Load(OrderDetailQuery query)
		{
            DateTime start = DateTime.UtcNow;

			// The caller's query replaces any cached one, and its group overrides the
			// collection's, so later counts and loads use the query's database group.
			this.query = query;
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			
			this.InitQuery(query);
			// Executes through the query that was just assigned, so OnQueryLoaded fills this
			// collection.
			bool result = this.Query.Load();

            DateTime end = DateTime.UtcNow;
            OrderDetail.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Group 0 is the default, so entities are only re-pointed when a group was forced;
            // without this step, saves from loaded entities would use their default connection.
            if (forceDatabaseGroup > 0)
            {
                foreach (OrderDetail entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }

            return result;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new OrderDetailQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected void InitQuery (OrderDetailQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;
			
            // A connection already set on the query, such as one chosen by ReadOnlyForceDb, is
            // kept; only a query without one inherits the collection's write connection.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.es.Connection;
            }			
		}
		
		/// <summary>
		/// Called when the framework attaches a query; the cast gives null for other query types,
		/// and InitQuery would then throw.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as OrderDetailQuery);
		}
	}
}
