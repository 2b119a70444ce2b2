using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Collection of SecurityImpersonate rows. Its connection is chosen from the read-write group,
	/// plus any forced group.
	/// </summary>
	[Serializable]
	abstract public class esSecurityImpersonateCollection : esEntityCollection<SecurityImpersonate>
	{
		public esSecurityImpersonateCollection()
		{
			// forceDatabaseGroup is still 0 at this point.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1,
					this.forceDatabaseGroup, "SecurityImpersonate", "Constructor");
		}

		/// <summary>
		/// Forcing this Collection to use the Data from the Database specified in the SetDatabaseGroup.
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is set before the lookup because the lookup reads it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1,
					this.forceDatabaseGroup, "SecurityImpersonate", "ForceDataBaseGroup");
		}
		internal int forceDatabaseGroup = 0;
	
		protected override IMetadata Meta
		{
			get { return SecurityImpersonateMetadata.Meta(); }
		}

		
		protected override string GetCollectionName()
		{
			return "SecurityImpersonateCollection";
		}
	
		#region LoadPageBy Helper By PrimaryKey

		/// <summary>
		/// The new query takes the collection's group, so Load keeps any group forced earlier on this collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SecurityImpersonateQuery q = new SecurityImpersonateQuery();
			if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			// With no order items, page contents follow whatever order the database returns.
			if(orderByItem.Length > 0)
			{
				q.OrderBy(orderByItem);
			}
			return this.Load(q);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			SecurityImpersonateQuery q = new SecurityImpersonateQuery();
			if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			// A null columnName is not String.Empty, so it is passed on to OrderBy.
			if (columnName != String.Empty)
			{
				q.OrderBy(columnName, direction);
			}
			return this.Load(q);
		}


		#endregion
		
			
		#region GetRecordCount Helper Method
		public virtual int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;

			SecurityImpersonateQuery q = new SecurityImpersonateQuery();
			// Copies the collection's group onto the fresh count query, which would otherwise use
			// the read-only default.
			q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;
			// The cast assumes an int result. A null or a wider numeric type throws.
			int count = (int)q.ExecuteScalar();

			DateTime dtStop = DateTime.UtcNow;
			// The logged SQL comes from this.Query, not from the count query q.
			SecurityImpersonate.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		#endregion 	

		#region Dynamic Query Methods

		private SecurityImpersonateQuery query;
		[BrowsableAttribute( false )]
		public SecurityImpersonateQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new SecurityImpersonateQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Loads this collection using the supplied dynamic query.
		/// </summary>
		/// <param name="query">The dynamic query to execute.</param>
		public bool Load(SecurityImpersonateQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;

			this.query = query; 
			// The query's forced group replaces the collection's group, even when it is 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// InitQuery runs again so that a reused query reports back to this collection.
			this.InitQuery(this.query);

			bool success = this.Query.Load();
			
			DateTime dtStop = DateTime.UtcNow;
			SecurityImpersonate.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Only a group above 0 is pushed down to each loaded entity.
			if (this.forceDatabaseGroup > 0) foreach(SecurityImpersonate entity in this) entity.ForceDataBaseGroup(this.forceDatabaseGroup);

			return success;
		}

		/// <summary>
		/// Gets the Query object that is used internally in Load(), LoadAll(), etc. 
		/// Useful if you need to create custom queries
		/// that will be executed inside a Transaction.
		/// </summary>
		/// <returns>A dynamic query object that can be executed at a later time.</returns>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new SecurityImpersonateQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(SecurityImpersonateQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection the query already has is kept.
			if (!query.es2.HasConnection) query.es2.Connection = this.Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SecurityImpersonateQuery)query);
		}

		#endregion

	}


	/// <summary>
	/// Base query for SecurityImpersonate. It defaults to the read-only group, and the methods
	/// below switch it.
	/// </summary>
	[Serializable]
	abstract public class esSecurityImpersonateQuery : esDynamicQuery
	{
		public esSecurityImpersonateQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO,
						this.forceDatabaseGroup, "SecurityImpersonate", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1,
						this.forceDatabaseGroup, "SecurityImpersonate", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			// Uses the forced read-only group (SQL1RO_Force) with the current forceDatabaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force,
						this.forceDatabaseGroup, "SecurityImpersonate", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Forcing this Query to use the Data from the Database specified in the SetDatabaseGroup.
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1,
					this.forceDatabaseGroup, "SecurityImpersonate", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Only for use when using scalar query methods Avg, Count, Max, Min, Sum, etc.
		/// Only for use when using scalar query methods Avg, Count, Max, Min, Sum, etc.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Group 0 is always passed here, so any forced group is left out of the connection
			// name.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "SecurityImpersonate", "ForceSQL1CAREWHENUSED");
		}

		internal int forceDatabaseGroup = 0;

		protected override IMetadata Meta
		{
			get { return SecurityImpersonateMetadata.Meta(); }
		}

		#region GetRecordCount Helper Method
		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;

			// If ExecuteScalar throws, CountAll is not reset and stays true on this query.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			
			this.es.CountAll = false;
			DateTime dtStop = DateTime.UtcNow;
			SecurityImpersonate.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		
		#endregion 	

		#region Parameters Dynamic Query
		public esQueryItem IdSecurityImpersonate
		{
			get { return new esQueryItem(this, SecurityImpersonateMetadata.ColumnNames.IdSecurityImpersonate, esSystemType.Int64); }
		} 
		
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, SecurityImpersonateMetadata.ColumnNames.IdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem ImpersonateIdSecurityRole
		{
			get { return new esQueryItem(this, SecurityImpersonateMetadata.ColumnNames.ImpersonateIdSecurityRole, esSystemType.Int64); }
		} 
		
		public esQueryItem ImpersonateIdUserClient
		{
			get { return new esQueryItem(this, SecurityImpersonateMetadata.ColumnNames.ImpersonateIdUserClient, esSystemType.Int64); }
		} 
		
		#endregion
		
	}

}
