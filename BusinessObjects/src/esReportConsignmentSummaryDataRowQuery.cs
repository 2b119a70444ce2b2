/*
 * Base typed query for ReportConsignmentSummaryDataRow. A new query is named for the read-only
 * SQL2RO connection with no group. ReadWriteDb and ForceDataBaseGroup both switch it to the
 * read-write SQL2 name, the latter for the group given. The collection reads forceDatabaseGroup
 * back from the query when loading, to pass the group on to its entities.
 */
using System;


using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Base query for ReportConsignmentSummaryDataRow. It defaults to the read-only connection.
	/// </summary>
	[Serializable]
	abstract public class esReportConsignmentSummaryDataRowQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		
		public esReportConsignmentSummaryDataRowQuery() : base()
		{
			// forceDatabaseGroup is still 0 here, so the read-only name is always the no-group
			// one.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, this.forceDatabaseGroup, "ReportConsignmentSummaryDataRow", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			// Keeps whatever group was forced, so calling this after ForceDataBaseGroup does not
			// lose the group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryDataRow", "ReadWriteDb");
		}

		/// <summary>
		/// Sets the group and also moves the query to the read-write SQL2 name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryDataRow", "ForceDataBaseGroup");
		}
	
		override protected IMetadata Meta
		{
			get
			{
				return ReportConsignmentSummaryDataRowMetadata.Meta();
			}
		}	
		
        /// <summary>
        /// Each access returns a new item on this query, naming the column and its 64-bit integer
        /// type.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem IdReportConsignmentSummaryDataRow
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdReportConsignmentSummaryDataRow", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem IdFk
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdFk", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem IdReportConsignmentSummaryData
        {
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdReportConsignmentSummaryData", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
        } 
		
        public EntitySpaces.DynamicQuery.esQueryItem DataMiscColumn
        {
			get
			{
				// DataMiscColumn is the one 32-bit column, matching the entity's Int32 property.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DataMiscColumn", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
        } 
	}
}
