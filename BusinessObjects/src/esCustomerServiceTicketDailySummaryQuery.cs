/*
 * Builds EntitySpaces dynamic queries over the daily customer-service ticket summary columns and
 * chooses which named connection they run on. A new query starts on the SQL1RO name. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each recompute the name through
 * SessionData, so the last one called decides it. The forceDatabaseGroup field is read by the
 * collection's Load, which copies it to the collection and to every loaded entity. The column
 * properties supply the items used in Where and OrderBy, and GetRecordCount runs the query as a
 * count.
 */
using System;
using DataAccess;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerServiceTicketDailySummaryQuery : esDynamicQuery
	{
	    /// <summary>
	    /// 0 means no group is forced. Only ForceDataBaseGroup sets it from inside this class, and
	    /// the collection's Load reads it and can set it through that method.
	    /// </summary>
	    internal int forceDatabaseGroup = 0;
		
		#region Constructors
		public esCustomerServiceTicketDailySummaryQuery() 
		{
		    // The field initializer has already run, so the group passed here is always 0.
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			    DataAccess.SessionData.SQL1RO, 
			    forceDatabaseGroup, 
			    "CustomerServiceTicketDailySummary", 
			    "Constructor");
		}
		
		/// <summary>
		/// Moves to the SQL1 name while keeping the current group; any later connection call
		/// replaces this name.
		/// </summary>
		public void ReadWriteDb()
		{
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			    DataAccess.SessionData.SQL1, 
			    forceDatabaseGroup, 
			    "CustomerServiceTicketDailySummary", 
			    "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			    DataAccess.SessionData.SQL1RO_Force, 
			    forceDatabaseGroup, 
			    "CustomerServiceTicketDailySummary", 
			    "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Besides storing the group, this moves the query onto the same SQL1 name ReadWriteDb
		/// uses. Calling ReadOnlyForceDb afterwards keeps the group but switches the name to
		/// SQL1RO_Force.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
    	{
        	forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			    DataAccess.SessionData.SQL1, 
				forceDatabaseGroup,	
			    "CustomerServiceTicketDailySummary", 
                "ForceDataBaseGroup");
    	}
    	
    	/// <summary>
    	/// Passes group 0 whatever the field holds and leaves the field unchanged. If the field is
    	/// 0 and the collection has group 2 forced, Load calls ForceDataBaseGroup(2) and replaces
    	/// this name.
    	/// </summary>
    	public void ForceSQL1CAREWHENUSED()
    	{
    	    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			    DataAccess.SessionData.SQL1RO_Force, 
				0,	
			    "CustomerServiceTicketDailySummary", 
                "ForceSQL1CAREWHENUSED");
    	}
		
		#endregion
		
   		#region Meta Data
   		
   		protected override IMetadata Meta
   		{
   			get
   			{
   				return CustomerServiceTicketDailySummaryMetadata.Meta();
   			}
   		}	
   		
   		#endregion
   		
   		/// <summary>
   		/// Unlike the collection's count methods, this one counts with this query's own filters.
   		/// CountAll is reset afterwards so the same query can be loaded normally; if ExecuteScalar
   		/// throws, the reset is skipped and CountAll stays set.
   		/// </summary>
   		public int GetRecordCount() 
   		{
   		    DateTime utcStart = System.DateTime.UtcNow;
		    
            this.es.CountAll = true;

			int val = (int)ExecuteScalar();

			this.es.CountAll = false;

            DateTime utcEnd = System.DateTime.UtcNow;
	        CustomerServiceTicketDailySummary.LogDatabasePerformance(utcStart, utcEnd, DataAccess.QueryTypes.RecordCount, val, this.es.LastQuery);

			return val;
		}
		
   		#region Esoteric
   		
   		/// <summary>
   		/// Each column property returns a new esQueryItem bound to this query, giving the column
   		/// name and its EntitySpaces type; that name string is the column the item refers to.
   		/// </summary>
   		public EntitySpaces.DynamicQuery.esQueryItem IdCustomerServiceTicketDailySummary
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdCustomerServiceTicketDailySummary", EntitySpaces.DynamicQuery.esSystemType.Int64); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem IdClient
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int64); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem IdUser
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdUser", EntitySpaces.DynamicQuery.esSystemType.Int64); }
   		} 
   		/// <summary>
   		/// Used together with IdClient in every keyed load and count of the collection.
   		/// </summary>
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceTicketDailyReportDate
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceTicketDailyReportDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceTicketDailyCreatedDate
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceTicketDailyCreatedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceFirstTicketTime
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceFirstTicketTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceLastTicketTime
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceLastTicketTime", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceTicketDailySummaryStatus
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceTicketDailySummaryStatus", EntitySpaces.DynamicQuery.esSystemType.Int32); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem UserFullName
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserFullName", EntitySpaces.DynamicQuery.esSystemType.String); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceTicketSolvedToday
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceTicketSolvedToday", EntitySpaces.DynamicQuery.esSystemType.Int32); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceTicketRaisedToday
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceTicketRaisedToday", EntitySpaces.DynamicQuery.esSystemType.Int32); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceTicketOpenNow
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceTicketOpenNow", EntitySpaces.DynamicQuery.esSystemType.Int32); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceTicketOnHoldNow
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceTicketOnHoldNow", EntitySpaces.DynamicQuery.esSystemType.Int32); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceTicketAvgInitialResponseMin
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceTicketAvgInitialResponseMin", EntitySpaces.DynamicQuery.esSystemType.Double); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceTicketAvgOpenTimeHours
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceTicketAvgOpenTimeHours", EntitySpaces.DynamicQuery.esSystemType.Double); }
   		} 
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceTicketAvgHoldTimeHours
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerServiceTicketAvgHoldTimeHours", EntitySpaces.DynamicQuery.esSystemType.Double); }
   		} 
   		/// <summary>
   		/// Used as the third filter in the collection's customer-keyed loads and count.
   		/// </summary>
   		public EntitySpaces.DynamicQuery.esQueryItem CustomerIdClient
   		{
   			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CustomerIdClient", EntitySpaces.DynamicQuery.esSystemType.Int64); }
   		} 
   		#endregion
	}
}
