/*
 * Loads many ClientEmailSmtpMap rows through a ClientEmailSmtpMapQuery. LoadPageBy builds a paged,
 * optionally ordered query, and Load(query) runs it. Load adopts the query's database group, logs
 * the timing and row count, then pushes a positive group onto each loaded entity. GetRecordCount
 * runs a separate count query without touching the loaded items. The connection name comes from
 * SessionData, as on the single entity.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;




namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientEmailSmtpMapCollection : esEntityCollection<ClientEmailSmtpMap>
	{
		/// <summary>
		/// Group used for connection lookups; Load overwrites it with the group carried by
		/// whichever query it runs.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		ClientEmailSmtpMapQuery query;

		public esClientEmailSmtpMapCollection()
		{
			// Runs with group 0, since the field initializer has already set it.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtpMap", "Constructor");
		}

		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Store the 'enum' value passed in for other methods to use.
			// We have to have one 'concrete' class that resolves this to an int and we will go with the base class
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			// Special case: We are calling this to reset, pass in all defaults and re-calc
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtpMap", "ForceDataBaseGroup");
		}	


		#region LoadPageBy - Paged by Primary Key or Any Columns

		/// <summary>
		/// Loads a collection of ClientEmailSmtpMap 
		/// using the generated ClientEmailSmtpMapQuery object.
		/// </summary>
		/// <param name="orderByItem">Zero or More OrderByItem Objects</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ClientEmailSmtpMapQuery query = new ClientEmailSmtpMapQuery();
			// The group is applied only when positive, so a group of 0 leaves the new query at its
			// default connection.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
				
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items the page is requested unordered.
			if (orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}
		
		
		/// <summary>
		/// Loads a collection of ClientEmailSmtpMap 
		/// using the generated ClientEmailSmtpMapQuery object.
		/// </summary>
		/// <param name="columnName">Name of the column to Order the DynamicQuery by</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientEmailSmtpMapQuery query = new ClientEmailSmtpMapQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only String.Empty skips ordering; a null column name is still passed to OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}
		
		#endregion
	
		#region Get Record Count

		public virtual int GetRecordCount()
		{
			DateTime tsProfileStart = DateTime.UtcNow;
			ClientEmailSmtpMapQuery query = new ClientEmailSmtpMapQuery();
			// The count query always receives the group, even 0, and is independent of the cached
			// query.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// ExecuteScalar's result is cast straight to int.
			int count = (int)query.ExecuteScalar();

			DateTime tsProfileEnd = DateTime.UtcNow;
			// Reading this.Query here creates the collection's cached query if none exists yet.
			ClientEmailSmtpMap.LogDatabasePerformance(tsProfileStart, tsProfileEnd, QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			return count;
		}
		#endregion
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public ClientEmailSmtpMapQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientEmailSmtpMapQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}	
		#endregion

		#region QueryReusable
		public bool Load(ClientEmailSmtpMapQuery query)
		{
			DateTime tsProfileStart = DateTime.UtcNow;
						
			this.query = query;
			// The collection takes the query's group before InitQuery, so the connection checks
			// and the per-entity pass below use the query's setting.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool success = this.Query.Load();
			
			DateTime tsProfileEnd = DateTime.UtcNow;
			// The row count logged is the collection's Count after loading.
			ClientEmailSmtpMap.LogDatabasePerformance(tsProfileStart, tsProfileEnd, QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			
			if (forceDatabaseGroup > 0)
			{
				// Each loaded entity gets the same group, so its own later connection lookups
				// match the collection's.
				foreach (ClientEmailSmtpMap entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return success;
		}
		
		#endregion
	
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return ClientEmailSmtpMapMetadata.Meta();
			}
		}	
		
		protected override string GetCollectionName()
		{
			// Name returned to the base collection.
			return "ClientEmailSmtpMapCollection";
		}
		
		#region GetDynamicQuery
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Shares the lazily built query with the Query property, so both hand back the same
			// instance.
			if(this.query == null)
			{
				this.query = new ClientEmailSmtpMapQuery();
				InitQuery(this.query);
			}
			
			return this.query;
		}
		#endregion	
		
		#region InitQuery
		protected void InitQuery(ClientEmailSmtpMapQuery query)
        {
			query.OnLoadDelegate = OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}				
        }
		#endregion	
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base passes a query that is not a
			// ClientEmailSmtpMapQuery.
			InitQuery((ClientEmailSmtpMapQuery)query);
		}



	}
}
