/*
 * Base collection of UserSetting entities. It loads rows through a UserSettingQuery, which can be
 * built by the caller, by a paging method, or created on demand through the Query property, and it
 * also counts rows. Connection naming follows the entity: the SQL1 name for forceDatabaseGroup,
 * resolved in the constructor and again by ForceDataBaseGroup. Load takes its group from the query
 * it is given, times and logs the query, and passes a positive group on to each loaded entity.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esUserSettingCollection : EntitySpaces.Core.esEntityCollection<UserSetting>
	{
		internal int forceDatabaseGroup;

		public esUserSettingCollection()
		{
			// forceDatabaseGroup is still 0 here, so the name is always resolved for group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserSetting", "Constructor");
		}
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserSetting", "ForceDataBaseGroup");
		}
		
		
		protected override IMetadata Meta
		{
			get
			{
				return UserSettingMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "UserSettingCollection";
		}
		
		#region Query Logic
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Shares the query field with Query, so both return the same instance.
			if(this.query == null)
			{
				this.query = new UserSettingQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}

		protected void InitQuery(UserSettingQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}	

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query type other than UserSettingQuery.
			this.InitQuery((UserSettingQuery)query);
		}	
		#endregion
			
		#region LoadPageBy
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A new query keeps its constructor's SQL1RO name and group 0, and Load then copies
			// that 0 into the collection.
			UserSettingQuery query = new UserSettingQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items the page is loaded without an OrderBy.
			if(orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
						
			return this.Load(query);
        }
        
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
			UserSettingQuery query = new UserSettingQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only string.Empty skips ordering; a null columnName is still passed to OrderBy.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
						
			return this.Load(query);
        }
		#endregion
			

		#region GetRecordCount
		
		public virtual int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			
			UserSettingQuery query = new UserSettingQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// The new query has no Where clause, so it counts every row in the table.
			query.es.CountAll = true;
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime queryEnd = DateTime.UtcNow;
			
			UserSetting.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion
				
		[ BrowsableAttribute( false )]
		public UserSettingQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new UserSettingQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(UserSettingQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;

			this.query = query;
			// The collection takes the group of the query, so a query built without a group resets
			// it to 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime queryEnd = DateTime.UtcNow;
			
			UserSetting.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// With a group of 0 or less, loaded entities keep the names their constructors
			// resolved.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(UserSetting o in this)
				{
					o.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return retVal;
		}
		
		private UserSettingQuery query;		
	}
}
