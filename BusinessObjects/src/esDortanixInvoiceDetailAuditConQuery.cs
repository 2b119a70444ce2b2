/*
 * Base for the query type over DortanixInvoiceDetailAuditCon. It picks the named connection the
 * query runs on, counts rows for the built query, and exposes one column item per table column for
 * Where and OrderBy clauses. New queries start on the read-only SQL2RO connection, and the methods
 * below switch the connection name. ForceDataBaseGroup records a group, which the collection's
 * Load copies onto itself and its entities.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDortanixInvoiceDetailAuditConQuery : esDynamicQuery
	{
		/// <summary>
		/// Passed to GetSqlConnName by each connection switch except ForceSQL1CAREWHENUSED. It is
		/// still 0 when the constructor runs, since field initializers run before the constructor
		/// body.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		public esDortanixInvoiceDetailAuditConQuery()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, forceDatabaseGroup, "DortanixInvoiceDetailAuditCon", "Constructor");
		}
		
		public void ReadWriteDb()
		{		
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "DortanixInvoiceDetailAuditCon", "ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{		
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, forceDatabaseGroup, "DortanixInvoiceDetailAuditCon", "ReadOnlyForceDb");
		}
			
		/// <summary>
		/// Switches made after this pass the stored group, so a later ReadOnlyForceDb selects
		/// SQL2RO_Force in that group. This call itself selects the read-write SQL2 name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "DortanixInvoiceDetailAuditCon", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 rather than forceDatabaseGroup, so a forced group does not apply
			// here.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DortanixInvoiceDetailAuditCon", "ForceSQL1CAREWHENUSED");
		}	

		#region Overridden protected methods

		protected override IMetadata Meta
		{
			get { return DortanixInvoiceDetailAuditConMetadata.Meta(); }
		}
		#endregion

		#region Query Count Methods

		/// <summary>
		/// Returns how many records are that will be returned for the built query.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime timerStart = DateTime.UtcNow;

			// CountAll is set only for this one ExecuteScalar and reset afterwards, so a later
			// Load on the same query returns rows rather than a count.
			base.es.CountAll = true;
			int cnt  = (int)this.ExecuteScalar();
			base.es.CountAll = false;
			
			DateTime timerStop = DateTime.UtcNow;
			
			BusinessObjects.DortanixInvoiceDetailAuditCon.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, cnt, base.es.LastQuery);
			
			return cnt;
		}
		#endregion
		
		#region Query Methods

        public esQueryItem IdDortanixInvoiceDetailAuditCon
        {
			get
			{
				// Each access builds a new item bound to this query. The collection uses these
				// items the same way, as in query.Where(query.IdClient.Equal(idClient)).
				return new esQueryItem(this, DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdDortanixInvoiceDetailAuditCon, esSystemType.Int64);
			}
        } 
		
        public esQueryItem IdDortanixInvoiceDetail
        {
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdDortanixInvoiceDetail, esSystemType.Int64);
			}
        } 
		
        public esQueryItem IdConsignment
        {
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdConsignment, esSystemType.Int64);
			}
        } 
		
        public esQueryItem IdClient
        {
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
        } 
		
 
		#endregion
		
	}
}
