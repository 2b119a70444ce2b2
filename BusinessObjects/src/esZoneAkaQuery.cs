/*
 * Builds ZoneAka queries: each column getter returns a new esQueryItem bound to this query for use
 * in Where and OrderBy, and GetRecordCount counts rows under the current conditions. The
 * connection name comes from SessionData.GetSqlConnName, given a connection kind and
 * forceDatabaseGroup. The constructor picks SQL1RO, and the other methods switch the kind, so the
 * last such call before execution decides the connection.
 */
namespace BusinessObjects
{
    using System;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;

    [Serializable]
	abstract public class esZoneAkaQuery : esDynamicQuery
	{
        #region Protected Members

		internal int forceDatabaseGroup = 0;

		#endregion

		#region "Constructor"
		/// <summary>
		/// forceDatabaseGroup is still 0 here, so a new query starts on SQL1RO with group 0.
		/// </summary>
		public esZoneAkaQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ZoneAka", "Constructor");
		}

        /// <summary>
        /// Switches to SQL1 with the current group; a later ForceDataBaseGroup call sets the name
        /// again.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneAka", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ZoneAka", "ReadOnlyForceDb");
        }

		/// <summary>
		/// Setting a group also switches the kind to SQL1, so ReadOnlyForceDb must be called
		/// afterwards if SQL1RO_Force is wanted with this group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneAka", "ForceDataBaseGroup");
		}

        /// <summary>
        /// Uses SQL1RO_Force with group 0 whatever forceDatabaseGroup holds, and leaves the field
        /// unchanged, so the collection's Load still copies the stored value.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ZoneAka", "ForceSQL1CAREWHENUSED");
        }

        protected override IMetadata Meta
        {
            get
            {
                return BusinessObjects.ZoneAkaMetadata.Meta();
            }
        }	

        /// <summary>
        /// Turns CountAll on only for this scalar call, then off again so the same query can still
        /// load rows; if ExecuteScalar throws, CountAll stays on.
        /// </summary>
        public int GetRecordCount()
		{
			DateTime date = DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime date2 = DateTime.UtcNow;
			BusinessObjects.ZoneAka.LogDatabasePerformance(
				date, 
				date2,
				DataAccess.QueryTypes.RecordCount, 
				count,
				this.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Each getter builds a new item naming the column and its type, taken from
		/// ZoneAkaMetadata.
		/// </summary>
		public esQueryItem IdZoneAka
		{
			get
			{
				return new esQueryItem(this, ZoneAkaMetadata.ColumnNames.IdZoneAka, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdZone
		{
			get
			{
				return new esQueryItem(this, ZoneAkaMetadata.ColumnNames.IdZone, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, ZoneAkaMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ZoneAkaName
		{
			get
			{
				return new esQueryItem(this, ZoneAkaMetadata.ColumnNames.ZoneAkaName, esSystemType.String);
			}
		} 
		
		public esQueryItem ZoneAkaCreatedDate
		{
			get
			{
				return new esQueryItem(this, ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ZoneAkaCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, ZoneAkaMetadata.ColumnNames.ZoneAkaCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ZoneAkaStatus
		{
			get
			{
				return new esQueryItem(this, ZoneAkaMetadata.ColumnNames.ZoneAkaStatus, esSystemType.Int32);
			}
		} 
		
		#endregion
		
	}
}
