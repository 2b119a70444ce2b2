/*
 * Builds PublicHoliday queries on esDynamicQuery and chooses the connection name they run on. The
 * constructor starts on the SQL1RO name with group 0. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite es2.Connection.Name, so the last of
 * them called before loading decides the connection. The esQueryItem properties supply typed
 * column references for Where and OrderBy, and GetRecordCount runs a count and logs its timing.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;



namespace BusinessObjects
{
    [Serializable]
    abstract public class esPublicHolidayQuery : esDynamicQuery
    {
        #region Constructors
		
		internal int forceDatabaseGroup = 0;
		
        public esPublicHolidayQuery()
        {
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "PublicHoliday", "Constructor");
        }
		
        public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PublicHoliday", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "PublicHoliday", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group and also resets the name to SQL1, so calling it after ReadOnlyForceDb
		/// replaces that choice; call it first, since ReadWriteDb and ReadOnlyForceDb build their
		/// names from the stored group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PublicHoliday", "ForceDataBaseGroup");
		}

        /// <summary>
        /// Passes group 0 whatever group ForceDataBaseGroup stored.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "PublicHoliday", "ForceSQL1CAREWHENUSED");
		}
        #endregion
    
        protected override IMetadata Meta
        {
            get
            {
                return PublicHolidayMetadata.Meta();
            }
        }	

        #region Aggregate
        //----------------------------------------------------------------------
        public int GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;
            // CountAll is set only for this scalar call and cleared after it, so a later Load on
            // the same query returns rows rather than a count.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;
            DateTime end = DateTime.UtcNow;
            PublicHoliday.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }
        #endregion		

		
		#region Query Properties
			
		/// <summary>
		/// Each access builds a new esQueryItem bound to this query with the column name and its
		/// system type, as in query.Where(query.IdPublicHoliday == 5).
		/// </summary>
		public esQueryItem IdPublicHoliday
		{
			get
			{
				return new esQueryItem(this, PublicHolidayMetadata.ColumnNames.IdPublicHoliday, esSystemType.Int64);
			}
		} 
		
		public esQueryItem PublicHolidayTitle
		{
			get
			{
				return new esQueryItem(this, PublicHolidayMetadata.ColumnNames.PublicHolidayTitle, esSystemType.String);
			}
		} 
		
		public esQueryItem PublicHolidayDate
		{
			get
			{
				return new esQueryItem(this, PublicHolidayMetadata.ColumnNames.PublicHolidayDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem PublicHolidayCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, PublicHolidayMetadata.ColumnNames.PublicHolidayCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem PublicHolidayCreatedDate
		{
			get
			{
				return new esQueryItem(this, PublicHolidayMetadata.ColumnNames.PublicHolidayCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem IdCountry
		{
			get
			{
				return new esQueryItem(this, PublicHolidayMetadata.ColumnNames.IdCountry, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, PublicHolidayMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem PublicHolidayStatus
		{
			get
			{
				return new esQueryItem(this, PublicHolidayMetadata.ColumnNames.PublicHolidayStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CountryStateLimit
		{
			get
			{
				return new esQueryItem(this, PublicHolidayMetadata.ColumnNames.CountryStateLimit, esSystemType.String);
			}
		} 
		
		#endregion			
	}
}
