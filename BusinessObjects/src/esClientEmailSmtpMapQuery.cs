/*
 * Base class for dynamic queries on ClientEmailSmtpMap. Its columns come from the shared
 * ClientEmailSmtpMapMetadata. A new query starts on the read-only SQL1RO connection resolved by
 * SessionData. The switch methods overwrite the connection name, so the last one called before
 * execution wins. GetRecordCount runs a count query and logs its timing, and each column property
 * returns a fresh esQueryItem for building conditions.
 */
using System;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientEmailSmtpMapQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to SessionData; it stays 0 unless ForceDataBaseGroup sets it, and
		/// the later switch methods then reuse the stored value.
		/// </summary>
		internal int forceDatabaseGroup = 0; 
		public esClientEmailSmtpMapQuery()
		{			
		    // get the correct DB into the Query's Connection object
		    this.es2.Connection.Name =
				    DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, 
								"ClientEmailSmtpMap", "Constructor");
		}
		public void ReadWriteDb() {
				this.es2.Connection.Name =
				    DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, 
								"ClientEmailSmtpMap", "ReadWriteDb");
		}
		public void ReadOnlyForceDb() {
				this.es2.Connection.Name =
				    DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, 
								"ClientEmailSmtpMap", "ReadOnlyForceDb");
		}
		/// <summary>
		/// Stores the group and always switches to the read-write SQL1 connection, replacing any
		/// read-only choice made earlier.
		/// </summary>
		public void ForceDataBaseGroup ( int databaseGroupEnumVal) {
				forceDatabaseGroup = databaseGroupEnumVal;
				this.es2.Connection.Name =
				    DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, 
								"ClientEmailSmtpMap", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Passes group 0 explicitly, so it ignores any group stored by ForceDataBaseGroup.
		/// </summary>
		public void ForceSQL1CAREWHENUSED() {
				this.es2.Connection.Name =
				    DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, 
								"ClientEmailSmtpMap", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get { return ClientEmailSmtpMapMetadata.Meta(); }
		}
	
		/// <summary>
		/// CountAll turns the query into a count for this one scalar call and is reset afterward,
		/// so later executions of the same query return rows again. Times are taken in UTC around
		/// the call and passed to the logger with the count and the SQL text.
		/// </summary>
		public int GetRecordCount() {
			DateTime queryBefore = DateTime.UtcNow;
			
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime queryAfter = DateTime.UtcNow;
			
			ClientEmailSmtpMap.LogDatabasePerformance (queryBefore, queryAfter, QueryTypes.RecordCount, count, this.es.LastQuery);			
			
			return count;
		}		
		
		/// <summary>
		/// Each access creates a new item bound to this query, using the metadata column name and
		/// type.
		/// </summary>
		public esQueryItem IdClientEmailSmtpMap
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.IdClientEmailSmtpMap, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClientEmailSmtp
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.IdClientEmailSmtp, esSystemType.Int64); }
		} 
		
		public esQueryItem ClientEmailSmtpMapRequestReadReceipt
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapRequestReadReceipt, esSystemType.Boolean); }
		} 
		
		public esQueryItem ClientEmailSmtpMapTitle
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapTitle, esSystemType.String); }
		} 
		
		public esQueryItem ClientEmailSmtpFromEmailOverride
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpFromEmailOverride, esSystemType.String); }
		} 
		
		public esQueryItem ClientEmailSmtpMapStatus
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem ClientEmailSmtpMapCreatedIdUser
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem ClientEmailSmtpMapCreatedDate
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem ClientEmailSmtpMapLogic
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapLogic, esSystemType.String); }
		} 
		
		public esQueryItem ClientEmailSmtpFromDisplayName
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpFromDisplayName, esSystemType.String); }
		} 
		
		public esQueryItem ClientEmailSmtpMapIsDefaultAccount
		{
			get { return new esQueryItem(this, ClientEmailSmtpMapMetadata.ColumnNames.ClientEmailSmtpMapIsDefaultAccount, esSystemType.Boolean); }
		} 

	}
}
