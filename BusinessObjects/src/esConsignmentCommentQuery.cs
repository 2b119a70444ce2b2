using System;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    abstract public class esConsignmentCommentQuery : esDynamicQuery
    {
        override protected IMetadata Meta
        {
            get
            {
                return ConsignmentCommentMetadata.Meta();
            }
        }

        /// <summary>
        /// Counts the rows the current query would return and logs how long the database call took.
        /// The caller's filters stay in place, so build the where clause before calling this.
        /// </summary>
        public int GetRecordCount()
        {
            DateTime s = DateTime.UtcNow;

            // CountAll has to be switched on before ExecuteScalar so the scalar that comes back is
            // the row count. If ExecuteScalar throws, the flag stays true and later calls on this
            // query will still count.
            this.es.CountAll = true;
            // The cast assumes the provider returns a boxed Int32. A count that comes back as a
            // different numeric type would throw InvalidCastException here.
            int count = (int)this.ExecuteScalar();
            // Resetting the flag lets the same query object be reused for a normal load after the
            // count.
            this.es.CountAll = false;

            DateTime e = DateTime.UtcNow;

            // The timestamps are taken in UTC on either side of the call only, so the logged time
            // covers the database round trip and leaves out the logging itself. For example,
            // s=10:00:00.000 and e=10:00:00.250 gives 250 ms.
            BusinessObjects.ConsignmentComment.LogDatabasePerformance(s, e, QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }
        		
    	#region Parameters
    	
    	#endregion
    	
        /// This indicates to this esQuery object to use the READ WRITE connection string
        public void ReadWriteDb()
        {
            //  Set the connection string name, this allows the DAL to a different database connection!
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ConsignmentComment", "ReadWriteDb");
        }

        /// This indicates to this esQuery object to force database switching
        public void ReadOnlyForceDb()
        {
            //  Set the connection string name, this allows the DAL to a different database connection!
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, forceDatabaseGroup, "ConsignmentComment", "ReadOnlyForceDb");
        }

        /// This forces a query to execute against a specific instance of the database
        /// This is used when the database is out of time sync.
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            //  Set the connection string name, this allows the DAL to a different database connection!
            forceDatabaseGroup = databaseGroupEnumVal;
            // The group is stored before the name is resolved because GetSqlConnName reads
            // forceDatabaseGroup. It is kept on the query, so ReadWriteDb and ReadOnlyForceDb
            // called afterwards also use this group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ConsignmentComment", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Zero is the value used when no group has been forced, and it is the value the
        /// constructor passes.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// This indicates to this esQuery object to use the READ ONLY connection string
        public void ForceSQL1CAREWHENUSED()
        {
            //  Set the connection string name, this allows the DAL to a different database connection!
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentComment", "ForceSQL1CAREWHENUSED");
        }

        /// <summary>
        /// Every new query starts on the SQL2RO connection until one of the routing methods changes
        /// it. forceDatabaseGroup is still 0 at this point.
        /// </summary>
        public esConsignmentCommentQuery()
        {
            //  Set the connection string name, this allows the DAL to a different database connection!
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, forceDatabaseGroup, "ConsignmentComment", "Constructor");
        }
        
		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query. The column name and type must
		/// match the entries in ConsignmentCommentMetadata.
		/// </summary>
		public esQueryItem IdConsignmentComment
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.IdConsignmentComment, esSystemType.Int64);
			}
		} 

		public esQueryItem IdConsignment
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.IdConsignment, esSystemType.Int64);
			}
		} 

		public esQueryItem ConsignmentCommentDate
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentDate, esSystemType.DateTime);
			}
		} 

		public esQueryItem ConsignmentCommentIdUser
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentIdUser, esSystemType.Int64);
			}
		} 

		public esQueryItem ConsignmentCommentStatus
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentStatus, esSystemType.Int32);
			}
		} 

		public esQueryItem ConsignmentCommentType
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentType, esSystemType.Int32);
			}
		} 

		public esQueryItem ConsignmentComment
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentComment, esSystemType.String);
			}
		} 

		public esQueryItem ConsignmentCommentTag
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentTag, esSystemType.String);
			}
		} 

		public esQueryItem ConsignmentCommentIsPrivate
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentIsPrivate, esSystemType.Boolean);
			}
		} 

		public esQueryItem ConsignmentCommentDateIdTimeZone
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentDateIdTimeZone, esSystemType.Int64);
			}
		} 

		public esQueryItem ConsignmentCommentIdImportRule
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentIdImportRule, esSystemType.Int64);
			}
		} 

		public esQueryItem ConsignmentCommentApiImportTag
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentApiImportTag, esSystemType.String);
			}
		} 

		public esQueryItem ConsignmentCommentIsPrivateAgent
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentIsPrivateAgent, esSystemType.Boolean);
			}
		} 

		public esQueryItem ConsignmentCommentReplicate
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentReplicate, esSystemType.Boolean);
			}
		} 

		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 

		public esQueryItem ConsignmentCommentFlagAfterExportCheck
		{
			get
			{
				return new esQueryItem(this, ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentFlagAfterExportCheck, esSystemType.Boolean);
			}
		} 
	}
}
