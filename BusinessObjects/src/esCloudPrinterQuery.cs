/*
 * Base query type for the CloudPrinter table: it exposes one esQueryItem per column for building
 * criteria, a record-count helper, and methods that choose which named connection the query runs
 * on. The constructor starts on the read-only SQL1RO connection. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite es2.Connection.Name through
 * SessionData.GetSqlConnName, so the last one called wins. forceDatabaseGroup is shared state:
 * ForceDataBaseGroup sets it, and ReadWriteDb and ReadOnlyForceDb reuse it, so the group must be
 * forced before either of those is called. The collection's Load copies this field onto the
 * collection and its entities.
 */
using System;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System.Data.SqlClient;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esCloudPrinterQuery : esDynamicQuery
	{
		/// <summary>
		/// Replace the warm ConnectionString for the server's ConnectionStrings named SQL1RO 
		/// with another ConnectionString configured such as SQL1
		/// </summary>
		public void ReadWriteDb()
		{
			// Switches to SQL1 for the database group stored in forceDatabaseGroup, which is 0
			// unless ForceDataBaseGroup ran earlier.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrinter", "ReadWriteDb");
		}

		/// <summary>
		/// Replace the hotstandby ConnectionString for the server's ConnectionStrings named SQL1RO 
		/// with a ConnectionString named SQL1RO_Force.
		/// SQL1RO_Force is expected to be in the Connections_Custom.config file and pointed somewhere to a different high performance overflow.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "CloudPrinter", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// This allows to overwrite the SqlConnection object that is used for this collection,
		/// which allows for arbitrary targetting of databases (or other sources)
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Always resets the connection to SQL1 for the new group, replacing a prior
			// ReadOnlyForceDb or the constructor's SQL1RO choice. Call ReadOnlyForceDb afterwards
			// to keep the group on the SQL1RO_Force connection.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrinter", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Sets the Query.es2.Connection.Name to the Connection String keyed to 
		/// SQL1RO_Force.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Unlike ReadOnlyForceDb, this passes group 0 regardless of forceDatabaseGroup and
			// leaves the stored field unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "CloudPrinter", "ForceSQL1CAREWHENUSED");
		}
	
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it,
		/// and the collection reads it when it loads this query.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		public esCloudPrinterQuery()
		{
			// The field initializer has already run, so forceDatabaseGroup is 0 here and every new
			// query begins on SQL1RO for the default group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "CloudPrinter", "Constructor");
		}


		/// <summary>
		/// Returns the shared CloudPrinterMetadata instance, whose column names the query items
		/// below must match.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.CloudPrinterMetadata.Meta();
			}
		}
		
		
        #region GetRecordCount - Convenience Method

		/// <summary>
		/// The gets row count in the database. This query is executed via an direct query that is performed as fast as possible, typically in just a few milliseconds
		/// </summary>
		/// <returns>int</returns>  
		public int GetRecordCount()
		{
            DateTime start = DateTime.UtcNow;

			// CountAll turns the query into a row count for ExecuteScalar. It is reset afterwards
			// so a later Load on this query returns rows, though an exception from ExecuteScalar
			// leaves it set.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime stop = DateTime.UtcNow;

            // The UTC times bracket only the count, and the logged text is the query the framework
            // last ran.
            CloudPrinter.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count; 
        }
		#endregion

		#region IdCloudPrinter

		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query with the column name and
		/// esSystemType from CloudPrinterMetadata, so repeated reads build separate items.
		/// </summary>
		public  EntitySpaces.DynamicQuery.esQueryItem  IdCloudPrinter
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdCloudPrinter", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		#endregion
		
		#region IdClient

		public  EntitySpaces.DynamicQuery.esQueryItem  IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		#endregion
		
		#region CloudPrinterType

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterType
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterType", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		#endregion
		
		#region CloudPrinterCreatedDate

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterCreatedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		#endregion
		
		#region CloudPrinterStatus

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterStatus", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		#endregion
		
		#region CloudPrinterName

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterName
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterName", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		#endregion
		
		#region CloudPrinterRemoteId

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterRemoteId
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterRemoteId", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		#endregion
		
		#region CloudPrinterAuthCode

		/// <summary>
		/// String item for the column limited to 50 characters in the metadata; the other string
		/// items map to 200-character columns.
		/// </summary>
		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterAuthCode
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterAuthCode", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		#endregion
		
		#region CloudPrinterLastAuthSent

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterLastAuthSent
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterLastAuthSent", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		#endregion
		
		#region CloudPrinterAuthedByIdUser

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterAuthedByIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterAuthedByIdUser", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		#endregion
		
		#region CloudPrinterRemoteDisplayName

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterRemoteDisplayName
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterRemoteDisplayName", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		#endregion
		
		#region CloudPrinterOwnerName

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterOwnerName
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterOwnerName", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		#endregion
		
		#region CloudPrinterAuthCodeSentCount

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterAuthCodeSentCount
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterAuthCodeSentCount", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		#endregion
		
		#region CloudPrinterFirstEnabledDate

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrinterFirstEnabledDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrinterFirstEnabledDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		#endregion
		
		#region CloudBasedHeadportIdZone

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudBasedHeadportIdZone
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudBasedHeadportIdZone", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		#endregion
		
		#region CloudPrintCustomerIdClient

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrintCustomerIdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrintCustomerIdClient", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		#endregion
		
		#region CloudPrintAgentIdClient

		public  EntitySpaces.DynamicQuery.esQueryItem  CloudPrintAgentIdClient
		{
			// Last of the seventeen items, one for each column defined in CloudPrinterMetadata.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CloudPrintAgentIdClient", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		#endregion
		
	}
}
