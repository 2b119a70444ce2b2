/*
 * Builds dynamic queries against BarcodeImportData and chooses the named connection each one runs
 * on. The constructor picks the SQL1RO name with group 0. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace that name, so the last one called
 * decides the connection. The column properties supply items for Where and OrderBy, and
 * GetRecordCount runs the query as a count.
 */
namespace BusinessObjects
{
	using System;
	using System.Data.SqlClient;
    using System.Data.Common;

	using DataAccess;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	[System.Serializable]
	abstract public class esBarcodeImportDataQuery : esDynamicQuery
	{
	    /// <summary>
	    /// ReadWriteDb and ReadOnlyForceDb reuse this value, so call ForceDataBaseGroup first when
	    /// combining it with either of them.
	    /// </summary>
	    internal int forceDatabaseGroup;

	    public esBarcodeImportDataQuery()
	    {
            // The field is still 0 here, so the first name is always chosen for group 0.
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, 
            forceDatabaseGroup, "BarcodeImportData", "Constructor");
	    }
        public void ReadWriteDb()
        {
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "BarcodeImportData", "ReadWriteDb");
        }
        public void ReadOnlyForceDb()
        {
            
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "BarcodeImportData", "ReadOnlyForceDb");
            
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
			
            // This switches to SQL1 and replaces any name set by ReadOnlyForceDb or the
            // constructor.
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "BarcodeImportData", "ForceDataBaseGroup");
			
        }

        public void ForceSQL1CAREWHENUSED()
        {
			// Passes group 0 directly and leaves forceDatabaseGroup unchanged.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "BarcodeImportData", "ForceSQL1CAREWHENUSED");
        }
        
        #region Metadata
    	
		protected override IMetadata Meta
		{
	   		get 
	   		{ 
	   			return BarcodeImportDataMetadata.Meta();
	   		}
		}	
		
		#endregion
		
		#region Query Logic
			
		
		public Int32 GetRecordCount()
		{
		    DateTime timeStarted = DateTime.UtcNow;

		    // The count uses any Where conditions already added to this query, so it counts only
		    // matching rows.
		    this.es.CountAll = true;
		    Int32 count = (Int32)this.ExecuteScalar();
			// Resetting CountAll lets the same query object load rows afterwards.
			this.es.CountAll = false;
			
		    DateTime timeEnded = DateTime.UtcNow;
            BarcodeImportData.LogDatabasePerformance(timeStarted, timeEnded, QueryTypes.RecordCount, count, this.es.LastQuery);

		    return count;
		}
					
		/// <summary>
		/// Each access returns a new item bound to this query, and its esSystemType matches the
		/// column's type in BarcodeImportDataMetadata.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdBarcodeImportData
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, BarcodeImportDataMetadata.ColumnNames.IdBarcodeImportData, esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem Barcode
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, BarcodeImportDataMetadata.ColumnNames.Barcode, esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentNumber
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, BarcodeImportDataMetadata.ColumnNames.ConsignmentNumber, esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem CustomerName
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, BarcodeImportDataMetadata.ColumnNames.CustomerName, esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem BarcodeImportStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, BarcodeImportDataMetadata.ColumnNames.BarcodeImportStatus, esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem BarcodeImportCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, BarcodeImportDataMetadata.ColumnNames.BarcodeImportCreatedDate, esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, BarcodeImportDataMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, BarcodeImportDataMetadata.ColumnNames.Id, esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RemoteUniqueId
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, BarcodeImportDataMetadata.ColumnNames.RemoteUniqueId, esSystemType.String); }
		} 
		
		#endregion
	}
}
