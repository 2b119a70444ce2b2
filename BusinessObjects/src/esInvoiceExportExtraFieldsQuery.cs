/*
 * Base query type for the InvoiceExportExtraFields table: it gives typed query items for each of
 * its nine columns and picks which named SQL connection es2 uses. The constructor starts on the
 * read-only SQL1RO connection. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite that name, so whichever is called last before execution
 * decides the connection. Column metadata comes from the shared InvoiceExportExtraFieldsMetadata
 * instance.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esInvoiceExportExtraFieldsQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It is 0 until ForceDataBaseGroup changes it, so
		/// the constructor always resolves with group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esInvoiceExportExtraFieldsQuery()
        {
        	es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "InvoiceExportExtraFields", "Constructor");
        }
        
		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "InvoiceExportExtraFields", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "InvoiceExportExtraFields", "ReadOnlyForceDb");				
		}

		/// <summary>
		/// Stores the group and switches to the read-write SQL1 connection. To read with a forced
		/// group, call this first and then ReadOnlyForceDb, which reuses the stored value.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "InvoiceExportExtraFields", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Always uses group 0 and leaves forceDatabaseGroup unchanged, so a later ReadWriteDb or
		/// ReadOnlyForceDb goes back to the stored group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "InvoiceExportExtraFields", "ForceSQL1CAREWHENUSED");				
		}
		 
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return InvoiceExportExtraFieldsMetadata.Meta(); }
		}	
	   
		/// <summary>
		/// Turns on CountAll so ExecuteScalar returns the row count, then turns it off so later
		/// executions of this query are not counts. The UTC times taken before and after bracket
		/// only the query, and they are logged with the count and the SQL text from es.LastQuery.
		/// </summary>
		public int GetRecordCount()
        {
            DateTime qbt = DateTime.UtcNow;
			es.CountAll = true;
            int val = (int)ExecuteScalar();
			es.CountAll = false;
            DateTime qat = DateTime.UtcNow;
            InvoiceExportExtraFields.LogDatabasePerformance(qbt, qat, DataAccess.QueryTypes.RecordCount, val, es.LastQuery);
            return val;
        }

		/// <summary>
		/// Each getter builds a fresh esQueryItem bound to this query, using the column name and
		/// type that match the metadata constructor.
		/// </summary>
		public esQueryItem IdInvoiceExportExtraFields
		{
			get { return new esQueryItem(this, InvoiceExportExtraFieldsMetadata.ColumnNames.IdInvoiceExportExtraFields, esSystemType.Int64); }
		} 
		
		public esQueryItem IdExportRule
		{
			get { return new esQueryItem(this, InvoiceExportExtraFieldsMetadata.ColumnNames.IdExportRule, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, InvoiceExportExtraFieldsMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem InvoiceExportExtraFieldsCreatedDate
		{
			get { return new esQueryItem(this, InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem InvoiceExportExtraFieldsCreatedByIdUser
		{
			get { return new esQueryItem(this, InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsCreatedByIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem InvoiceExportExtraFieldsName
		{
			get { return new esQueryItem(this, InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsName, esSystemType.String); }
		} 
		
		public esQueryItem InvoiceExportExtraFieldsLogicFilter
		{
			get { return new esQueryItem(this, InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsLogicFilter, esSystemType.String); }
		} 
		
		public esQueryItem InvoiceExportExtraFieldsStatus
		{
			get { return new esQueryItem(this, InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem InvoiceExportExtraFieldsDto
		{
			get { return new esQueryItem(this, InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsDto, esSystemType.String); }
		} 

	}
}
