/*
 * Builds filters over the CustomerServiceFileLink columns and chooses which named SQL connection
 * the query runs on. Each column property returns a fresh esQueryItem tied to this query, and
 * callers combine these in Where and OrderBy before a collection loads the query. The constructor
 * starts on the SQL1RO connection. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite the connection name, so the last one called decides.
 * GetRecordCount runs the query as a count and logs the timing.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esCustomerServiceFileLinkQuery : esDynamicQuery
	{
        /// <summary>
        /// Zero means no forced group; the collection's Load reads this field and may set it
        /// through ForceDataBaseGroup.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		#region Constructor

        public esCustomerServiceFileLinkQuery()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "CustomerServiceFileLink", "Constructor");
        }

        /// <summary>
        /// Uses the current forceDatabaseGroup, so calling ForceDataBaseGroup first carries the
        /// group into this connection name and into ReadOnlyForceDb's.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceFileLink", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "CustomerServiceFileLink", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Sets the group and switches to the SQL1 connection name, replacing any SQL1RO or
        /// SQL1RO_Force name chosen earlier.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceFileLink", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Passes group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "CustomerServiceFileLink", "ForceSQL1CAREWHENUSED");
        }

		#endregion
		
		#region MetaData Implementation
		
		protected override IMetadata Meta
		{
			get { return CustomerServiceFileLinkMetadata.Meta(); }
		}

		#endregion
		
		#region Query Methods
		
		/// <summary>
		/// CountAll is switched back off after the scalar call so the same query can load rows
		/// afterward. If ExecuteScalar throws, the flag stays on.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime start = DateTime.UtcNow;
			es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            es.CountAll = false;
			DateTime stop = DateTime.UtcNow;
            CustomerServiceFileLink.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		
		#endregion		
		
		#region Properties

		/// <summary>
		/// Each read creates a new item. Its esSystemType matches the column metadata, here Int64,
		/// and the same holds for every property below.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdCustomerServiceFileLink
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceFileLink, esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdCustomerServiceTicket
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, CustomerServiceFileLinkMetadata.ColumnNames.IdCustomerServiceTicket, esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdFileLocation
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, CustomerServiceFileLinkMetadata.ColumnNames.IdFileLocation, esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceFileLinkStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkStatus, esSystemType.Int32);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceFileLinkCreatedIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceFileLinkCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceFileLinkNotes
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkNotes, esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem CustomerServiceFileLinkTitle
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, CustomerServiceFileLinkMetadata.ColumnNames.CustomerServiceFileLinkTitle, esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, CustomerServiceFileLinkMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 

		#endregion
	}
}
