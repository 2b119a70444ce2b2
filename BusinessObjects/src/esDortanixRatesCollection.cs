/*
 * Loads pages or counts of DortanixRates rows through EntitySpaces and routes them to a connection
 * that DataAccess.SessionData picks from the SQL1 name and a database group. The collection keeps
 * one current query. Query and GetDynamicQuery create it lazily, Load replaces it with the
 * caller's query, and InitQuery wires each query to the collection's load callback and connection.
 * On Load the group number passes from the query to the collection and, when above zero, on to
 * each loaded entity. Each load or count is timed and logged.
 */
using System;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Represents the collection class for the view "DortanixRatesCollection".
	/// </summary>
	[Serializable]
	public abstract class esDortanixRatesCollection : esEntityCollection<BusinessObjects.DortanixRates>
	{
		#region Constructor
		/// <summary>
		/// Group number passed to GetSqlConnName. Field initializers run before the constructor
		/// body, so the constructor always asks for group 0; only ForceDataBaseGroup or Load
		/// changes it later.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private BusinessObjects.DortanixRatesQuery query;
		public esDortanixRatesCollection()
        {
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixRates", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixRates", "ForceDataBaseGroup");
		}
		#endregion
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return DortanixRatesMetadata.Meta();
			}
		}	

		protected override string GetCollectionName()
		{
			return "DortanixRatesCollection";
		}
		
		#region LoadPageBy
		/// <summary>
		/// Builds a fresh query, so filters set on the stored Query are not used here; with no
		/// order items no OrderBy is added. The fresh query's group is 0, and Load copies that 0
		/// into the collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			BusinessObjects.DortanixRatesQuery query = new BusinessObjects.DortanixRatesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Only an empty column name skips ordering; a null name is not equal to string.Empty and
		/// is passed on to OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			BusinessObjects.DortanixRatesQuery query = new BusinessObjects.DortanixRatesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}

		#endregion
		
		#region GetRecordCount Method.
		/// <summary>
		/// Counts with a separate query forced to the collection's group, so the stored Query is
		/// left as it is. The unboxing cast needs the scalar to come back as a boxed Int32.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			
			BusinessObjects.DortanixRatesQuery query = new BusinessObjects.DortanixRatesQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			
			DateTime queryEnd = DateTime.UtcNow;
			BusinessObjects.DortanixRates.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery );
			
			return count;
		}
		#endregion
		
		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public BusinessObjects.DortanixRatesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new BusinessObjects.DortanixRatesQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// The caller's query becomes the stored one, and its group replaces the collection's. For
		/// example, a query forced to group 3 makes the collection and each loaded entity use group
		/// 3, while a fresh query sets the collection back to 0.
		/// </summary>
		public bool Load(BusinessObjects.DortanixRatesQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;
			
			this.query = query; // allow outer query structures to be accessed after the fetch
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			InitQuery(this.query);
			
			// Query now returns the query just stored, because the field is no longer null.
			bool bResult = this.Query.Load();
			DateTime queryEnd = DateTime.UtcNow;
			BusinessObjects.DortanixRates.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery );
			
			if(this.forceDatabaseGroup > 0)
			{
				foreach (BusinessObjects.DortanixRates entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}			
			}	
		
			return bResult;
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new BusinessObjects.DortanixRatesQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Points the query's load callback at this collection and lends it the collection's
		/// connection only when the query has none of its own.
		/// </summary>
		protected void InitQuery(BusinessObjects.DortanixRatesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection )
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the framework passes a query of any other type.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((BusinessObjects.DortanixRatesQuery)query);
		}
		#endregion
	}
}
