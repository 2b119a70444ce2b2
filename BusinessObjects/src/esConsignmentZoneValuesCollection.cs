using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentZoneValuesCollection : esEntityCollection<ConsignmentZoneValues>
	{
		public esConsignmentZoneValuesCollection()
		{
			// Starts on the read-write group with group 0, since forceDatabaseGroup has not been
			// assigned yet.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentZoneValues", "Constructor");
		}
		#region Housekeeping methods
		internal int forceDatabaseGroup;
		private ConsignmentZoneValuesQuery query;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentZoneValues", "ForceDataBaseGroup");
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentZoneValuesMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "ConsignmentZoneValuesCollection";
		}			

		#region LoadPageBy
		#region Overloaded LoadPageBy Methods
		/// <summary>
		/// Queries the Datasource loading the specified Entities by a specified order. 
		/// </summary>
		/// <param name="pageSize">The maximum number of records to load at one time.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="orderByItem">A list of 1 or more esOrderByItems.</param>
		/// <returns>Returns true on success, false on failure or no results found.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The query keeps its read-only connection, and forceDatabaseGroup stays 0, so Load
			// below resets the collection's forced group to 0.
			ConsignmentZoneValuesQuery query = new ConsignmentZoneValuesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Queries the Datasource loading the specified Entities by a specified order.
		/// </summary>
		/// <param name="pageSize">The maximum number of records to load at one time.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="columnName">A valid column name. An invalid column name will result in no records returned.</param>
		/// <param name="direction">Ascending for ascending sort direction, Descending for descending sort direction.</param>
		/// <returns>Returns true on success, false on failure or no results found.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{			
			ConsignmentZoneValuesQuery query = new ConsignmentZoneValuesQuery();		
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only the empty string skips ordering; a null column name is still passed to OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}

		
		#endregion
		#endregion
		#endregion

		#region Dynamic Query Methods

		/// <summary>
		/// Gets the count of records from the Datasource.
		/// </summary>
		/// <returns>Returns the Count of records.</returns>
		public virtual int GetRecordCount()
		{
			System.DateTime dtStart = DateTime.UtcNow;
			// The group is forced on the count query, but the collection's own query, which may be
			// a different object, supplies LastQuery for the log. That means the logged SQL may
			// not be the COUNT statement.
			ConsignmentZoneValuesQuery query = new ConsignmentZoneValuesQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The scalar is cast straight to int; a null or non-int result throws.
			int count = (int)query.ExecuteScalar();
			System.DateTime dtStop = DateTime.UtcNow;
			
			ConsignmentZoneValues.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			return count;
		}

		#endregion
		
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public ConsignmentZoneValuesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ConsignmentZoneValuesQuery();
					this.InitQuery(query);			
				}
				
				return this.query;
			}
		}
		
		public bool Load(ConsignmentZoneValuesQuery query)
		{
			System.DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			// The query's forced group replaces the collection's own, so a query with no forced
			// group clears any earlier ForceDataBaseGroup call.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			System.DateTime dtStop = DateTime.UtcNow;
			ConsignmentZoneValues.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, this.Count, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			
			// Passes the forced group on to every loaded entity so that their later primary-key
			// reloads use the same database group.
			if(this.forceDatabaseGroup > 0)
			{
			  foreach(ConsignmentZoneValues entity in this)
			  {entity.ForceDataBaseGroup(this.forceDatabaseGroup);}
			}
			return retVal;
		}

		/// <summary>
		/// Used by the base class for its own query building; it creates the query lazily, in the
		/// same way as the Query property.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ConsignmentZoneValuesQuery();
				this.InitQuery(query);			
			}			
			return query;
		}		
		
		protected void InitQuery(ConsignmentZoneValuesQuery query)
		{
			query.OnLoadDelegate += this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ConsignmentZoneValuesQuery)query);
		}
		#endregion
	}
	
	
	
}
