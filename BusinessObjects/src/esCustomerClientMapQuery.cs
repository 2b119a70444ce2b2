/*
 * Dynamic query over the CustomerClientMap table that picks its database connection by name
 * through SessionData and exposes one typed query item per column. A new query starts on the
 * read-only connection. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED
 * each replace that name, and whichever runs last decides the connection used. Metadata comes from
 * the shared CustomerClientMapMetadata instance, and GetRecordCount runs a count and logs its
 * timing.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerClientMapQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it, so
		/// the constructor always resolves the name with group 0.
		/// </summary>
		internal int forceDatabaseGroup;

		public esCustomerClientMapQuery()
		{
			// The last two arguments label the table and the calling method for GetSqlConnName.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "CustomerClientMap", "Constructor");
		}

	    public void ReadWriteDb()
	    {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "ReadWriteDb");
	    }
        
	    public void ReadOnlyForceDb()
	    {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "CustomerClientMap", "ReadOnlyForceDb");
	    }	    

	    public void ForceDataBaseGroup(int databaseGroupEnumVal)
	    {
            forceDatabaseGroup = databaseGroupEnumVal;
            // This also switches to the read-write connection, so a read-only choice made earlier
            // is replaced and must be made again afterwards if wanted.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerClientMap", "ForceDataBaseGroup");
	    }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 instead of forceDatabaseGroup, so any group set earlier is ignored
            // for this connection.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "CustomerClientMap", "ForceSQL1CAREWHENUSED");
        }

		override protected IMetadata Meta
		{
			get
			{
				return CustomerClientMapMetadata.Meta();
			}
		}	

		public int GetRecordCount()
		{
            // Record Query Performance
            System.DateTime timerPerformanceStart = System.DateTime.UtcNow;

			// CountAll makes the execution a count; it is reset right after, so later executions
			// of this query are not counts.
			this.es.CountAll = true;			
			int count = (int)ExecuteScalar();
			this.es.CountAll = false;

            // Record Query Performance
            System.DateTime timerPerformanceStop = System.DateTime.UtcNow;
            // Logs the UTC start and stop times, the count and the last generated query text.
            CustomerClientMap.LogDatabasePerformance(timerPerformanceStart, timerPerformanceStop, QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
		}
		
		public esQueryItem IdCustomerClientMap
		{
			get
			{
				// Each column getter returns a new item bound to this query with the column name
				// and type, for use in Where, Select and similar clauses.
				return new esQueryItem(this, CustomerClientMapMetadata.ColumnNames.IdCustomerClientMap, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerIdClient
		{
			get
			{
				return new esQueryItem(this, CustomerClientMapMetadata.ColumnNames.CustomerIdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, CustomerClientMapMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem Status
		{
			get
			{
				return new esQueryItem(this, CustomerClientMapMetadata.ColumnNames.Status, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CustomerClientCreatedDate
		{
			get
			{
				return new esQueryItem(this, CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem CustomerClientCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, CustomerClientMapMetadata.ColumnNames.CustomerClientCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ClientLinkDortanixIdClient
		{
			get
			{
				return new esQueryItem(this, CustomerClientMapMetadata.ColumnNames.ClientLinkDortanixIdClient, esSystemType.Int64);
			}
		} 

	}
}
