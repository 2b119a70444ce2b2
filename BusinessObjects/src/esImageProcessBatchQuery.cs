/*
 * Builds dynamic queries over ImageProcessBatch rows and picks the named SQL connection they run
 * on. The constructor starts every query on the read-only connection kind, and the other public
 * methods replace the connection name by asking SessionData for a different connection kind and
 * database group. The column properties supply the items used in Where and OrderBy clauses.
 * GetRecordCount runs the query as a count, then logs its timing and SQL.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esImageProcessBatchQuery : esDynamicQuery
	{
		#region Internal Values
		/// <summary>
		/// Used internally.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endregion Internal Values
		
		#region Constructor

		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// default group is passed.
		/// </summary>
		public esImageProcessBatchQuery() : base()
		{
			// Initially set the query to Read Only
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ImageProcessBatch", "Constructor");
		}
		#endregion Constructor
		
		#region ReadWrite
		
		/// <summary>
		/// Reads the stored forceDatabaseGroup, so a group forced earlier is kept when switching to
		/// read-write.
		/// </summary>
		public void ReadWriteDb()
		{
			// Set the query to ReadWriteDb
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatch", "ReadWriteDb");
		}
		
		#endregion ReadWrite
		
		#region ReadOnlyForceDb

		/// <summary>
		/// Like ReadWriteDb, this keeps any group stored by ForceDataBaseGroup.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// Set the query to ReadOnlyForceDb
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ImageProcessBatch", "ReadOnlyForceDb");
		}
		#endregion ReadOnlyForceDb

		#region ForceDataBaseGroup
		
		/// <summary>
		/// Forcing a group also switches the connection to the read-write kind; call
		/// ReadOnlyForceDb afterwards to keep the group on a read-only connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Sets the ForceDataBaseGroup directly
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			// Set the connection
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImageProcessBatch", "ForceDataBaseGroup");
		}
		#endregion ForceDataBaseGroup

		#region ForceSQL1CAREWHENUSED
		
		/// <summary>
		/// Passes group 0 directly, so a group stored by ForceDataBaseGroup is ignored for this
		/// connection, though the field itself is left unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Set the query to ForceSQL1CAREWHENUSED
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ImageProcessBatch", "ForceSQL1CAREWHENUSED");
		}
		#endregion ForceSQL1CAREWHENUSED

		#region Meta
		
		protected override IMetadata Meta 
		{
			get { return ImageProcessBatchMetadata.Meta(); } 
		}	
		#endregion Meta
		
		#region RecordCount
		
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			// CountAll turns the query into a count of matching rows, so ExecuteScalar returns a
			// single number.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Cleared again so the same query object can later load rows instead of counting them.
			this.es.CountAll = false;
		
			DateTime end = DateTime.UtcNow;
			// The elapsed time between start and end is logged with the SQL that was just run.
			ImageProcessBatch.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;

		}
		#endregion RecordCount
	
		#region Query Logic
		
		/// <summary>
		/// Each read builds a new item bound to this query; the name must match the column, and the
		/// system type sets how compared values are typed.
		/// </summary>
		public esQueryItem IdImageProcessBatch
		{
			get { return new esQueryItem(this, "IdImageProcessBatch", esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem ImageProcessBatchDate
		{
			get { return new esQueryItem(this, "ImageProcessBatchDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem ImageProcessCreatedDate
		{
			get { return new esQueryItem(this, "ImageProcessCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem ImageProcessCreatedIdUser
		{
			get { return new esQueryItem(this, "ImageProcessCreatedIdUser", esSystemType.Int64); }
		} 
		
		public esQueryItem ImageProcessStatus
		{
			get { return new esQueryItem(this, "ImageProcessStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem ImageProcessComment
		{
			get { return new esQueryItem(this, "ImageProcessComment", esSystemType.String); }
		} 
		
		public esQueryItem ImageProcessBatchNumber
		{
			get { return new esQueryItem(this, "ImageProcessBatchNumber", esSystemType.String); }
		} 
		
		public esQueryItem ImageProcessTotalCount
		{
			get { return new esQueryItem(this, "ImageProcessTotalCount", esSystemType.Int32); }
		} 
		
		public esQueryItem ImageProcessSuccessCount
		{
			get { return new esQueryItem(this, "ImageProcessSuccessCount", esSystemType.Int32); }
		} 
		
		public esQueryItem ImageProcessCustomerIdClient
		{
			get { return new esQueryItem(this, "ImageProcessCustomerIdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem ImageProcessAgentIdClient
		{
			get { return new esQueryItem(this, "ImageProcessAgentIdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem ImageProcessBatchDocType
		{
			get { return new esQueryItem(this, "ImageProcessBatchDocType", esSystemType.Int32); }
		} 
		
		public esQueryItem ImageProcessBatchDefaultDeliveryDate
		{
			get { return new esQueryItem(this, "ImageProcessBatchDefaultDeliveryDate", esSystemType.DateTime); }
		} 
		
		#endregion Query Logic
	}
}
