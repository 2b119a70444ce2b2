/*
 * Builds InvoiceDetail queries and picks their connection by name. The constructor starts on
 * SQL1RO, and ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each
 * overwrite that name, so whichever of them runs last decides the pool. The column properties
 * supply the items that Where and OrderBy clauses are built from.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esInvoiceDetailQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup;
		
		public esInvoiceDetailQuery()
		{
            // The field is still 0 here, so the name is computed without a forced group.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "InvoiceDetail", "Constructor");
		}
		
        public void ReadWriteDb() 
        {
            // FORCE DB TO DEFAULT READ WRITE DB POOL
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "InvoiceDetail", "ReadWriteDb");
        }
        
		public void ReadOnlyForceDb() 
        {
            // FORCE DB TO READ ONLY DB POOL
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "InvoiceDetail", "ReadOnlyForceDb");
        }
        
		/// <summary>
		/// Stores the group, which ReadWriteDb and ReadOnlyForceDb reuse later, and switches to
		/// SQL1 even if ReadOnlyForceDb ran before. Call ReadOnlyForceDb afterwards to keep the
		/// group on the read-only pool.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
			// WE HAVE TO RESET THE CONNECTION NAME NOW
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "InvoiceDetail", "ForceDataBaseGroup");
        }
        
		/// <summary>
		/// Passes group 0 instead of the field, so any forced group is ignored for this name,
		/// though the field itself stays set.
		/// </summary>
		public void ForceSQL1CAREWHENUSED() 
        {
            // FORCE DB TO READ ONLY DB POOL
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "InvoiceDetail", "ForceSQL1CAREWHENUSED");
        }
		
        /// <summary>
		/// 	Used internally by esInvoiceDetailQuery
		/// Follows the singleton design pattern.
		/// </summary>
		protected override IMetadata Meta
		{ 
			get { return InvoiceDetailMetadata.Meta(); }
		}
		
		/// <summary>
		/// CountAll is set only around the ExecuteScalar call; if that call throws, the reset is
		/// skipped and CountAll stays true.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime qsTime = System.DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime qeTime = System.DateTime.UtcNow;

			InvoiceDetail.LogDatabasePerformance(qsTime, qeTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
				
        }

		/// <summary>
		/// Each property returns a new esQueryItem that binds this query to the column name from
		/// InvoiceDetailMetadata and its system type, so repeated reads give separate items.
		/// </summary>
		public esQueryItem IdInvoiceDetail
		{
			get { return new esQueryItem(this, InvoiceDetailMetadata.ColumnNames.IdInvoiceDetail ,esSystemType.Int64); }
		} 
			
        public esQueryItem IdInvoice
		{
			get { return new esQueryItem(this, InvoiceDetailMetadata.ColumnNames.IdInvoice ,esSystemType.Int64); }
		} 
			
        public esQueryItem InvoiceDetailStatus
		{
			get { return new esQueryItem(this, InvoiceDetailMetadata.ColumnNames.InvoiceDetailStatus ,esSystemType.Int32); }
		} 
			
        public esQueryItem IdPrice
		{
			get { return new esQueryItem(this, InvoiceDetailMetadata.ColumnNames.IdPrice ,esSystemType.Int64); }
		} 
			
        public esQueryItem InvoiceDetailCreatedDateTime
		{
			get { return new esQueryItem(this, InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedDateTime ,esSystemType.DateTime); }
		} 
			
        public esQueryItem InvoiceDetailCreatedIdUser
		{
			get { return new esQueryItem(this, InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedIdUser ,esSystemType.Int64); }
		} 
			
	}
}
