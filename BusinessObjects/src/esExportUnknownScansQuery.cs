using System; 
using System.Data.SqlTypes; 
using DataAccess; 
using System.Xml.Serialization;
using EntitySpaces.Interfaces; 
using EntitySpaces.Core; 
using EntitySpaces.DynamicQuery; 
 
namespace BusinessObjects
{
	/// <summary>
	/// Base of the generated query. New queries start on the SQL1RO connection set, and the methods
	/// below switch it for this instance only.
	/// </summary>
	[Serializable]
	abstract public class esExportUnknownScansQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group used when resolving connection names. It is 0 until ForceDataBaseGroup
		/// sets it, and the collection's Load copies it.
		/// </summary>
		internal int forceDatabaseGroup;

		public esExportUnknownScansQuery() 
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "ExportUnknownScans", "Constructor");
		}

		/// <summary>
		/// This method switches the connection for a single query invocation from ReadOnly to
		/// ReadWrite.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportUnknownScans", "ReadWriteDb");
		}

		/// <summary>
		/// Forces the read-only connection for this query.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ExportUnknownScans", "ReadOnlyForceDb");
		}

		#region ForceDataBaseGroup

		/// <summary>
		/// <para>Force a data base group for runtime database selection.</para>
		/// <param name="databaseGroupEnumVal">Please use the provided enumeration type DataAccess.DBGroups</param>
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// This also moves the query onto the SQL1 connection set, replacing a read-only choice
			// made earlier. Call ReadOnlyForceDb after it if reads should stay read-only.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportUnknownScans", "ForceDataBaseGroup");
		}

		#endregion


		#region SQL1CAREWHENUSED

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 instead of forceDatabaseGroup, so any forced group is ignored for the
			// connection name chosen here.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ExportUnknownScans", "ForceSQL1CAREWHENUSED");
		}
		#endregion		

		protected override IMetadata Meta
		{
			get { return ExportUnknownScansMetadata.Meta(); }
		}

		#region GetRecordCount Functions
		#region GetRecordCount - Full Table
		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;

			es.CountAll = true;
			
			int count = (int)this.ExecuteScalar();
			
			// CountAll is reset so that the same query object can later load rows instead of
			// returning a count again.
			es.CountAll = false;
			
			DateTime dtEnd = DateTime.UtcNow;
			ExportUnknownScans.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, count, es.LastQuery);
			
			return count;
		}
		#endregion
		#endregion 

		#region Convenience Properties & Methods
		
		
		/// <summary>
		/// This Property returns a clause by which you limit and or sort a query.
		/// </summary> 
		public EntitySpaces.DynamicQuery.esQueryItem IdExportUnknownScans
		{
			// Each access returns a new query item bound to this query, so these properties can be
			// used freely inside Where and OrderBy.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportUnknownScansMetadata.ColumnNames.IdExportUnknownScans, esSystemType.Int64); }
		}	
			
		/// <summary>
		/// This Property returns a clause by which you limit and or sort a query.
		/// </summary> 
		public EntitySpaces.DynamicQuery.esQueryItem IdScanEvent
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportUnknownScansMetadata.ColumnNames.IdScanEvent, esSystemType.Int64); }
		}	
			
		/// <summary>
		/// This Property returns a clause by which you limit and or sort a query.
		/// </summary> 
		public EntitySpaces.DynamicQuery.esQueryItem IdExportRule
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportUnknownScansMetadata.ColumnNames.IdExportRule, esSystemType.Int64); }
		}	
			
		/// <summary>
		/// This Property returns a clause by which you limit and or sort a query.
		/// </summary> 
		public EntitySpaces.DynamicQuery.esQueryItem ExportUnknownScanComplete
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanComplete, esSystemType.Boolean); }
		}	
			
		/// <summary>
		/// This Property returns a clause by which you limit and or sort a query.
		/// </summary> 
		public EntitySpaces.DynamicQuery.esQueryItem ExportUnknownScanCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanCreatedDate, esSystemType.DateTime); }
		}	
			
		/// <summary>
		/// This Property returns a clause by which you limit and or sort a query.
		/// </summary> 
		public EntitySpaces.DynamicQuery.esQueryItem ExportUnknownScanSuccessDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanSuccessDate, esSystemType.DateTime); }
		}	
			
		/// <summary>
		/// This Property returns a clause by which you limit and or sort a query.
		/// </summary> 
		public EntitySpaces.DynamicQuery.esQueryItem ExportUnknownScanCancelledReason
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanCancelledReason, esSystemType.String); }
		}	
		
		#endregion
		
	}
	
	
}
