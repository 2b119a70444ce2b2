using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base query for the VersionControl table; each instance picks its connection name at
	/// construction and any later call to the connection methods replaces it.
	/// </summary>
	[Serializable]
	abstract public class esVersionControlQuery : esDynamicQuery
	{
	    /// <summary>
	    /// Zero is what every constructor call passes, since field initialisers run before the
	    /// constructor body and nothing else can set it by then.
	    /// </summary>
	    internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Base Constructor using the read-only connection or override using
        ///  ForceDataBaseGroup
        /// </summary>	
        [System.Diagnostics.DebuggerNonUserCode]
        public esVersionControlQuery()
		{
            // Reads default to the read-only connection; a later call to ReadWriteDb,
            // ReadOnlyForceDb or ForceDataBaseGroup replaces this name.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "VersionControl", "Constructor");
		}

        /// <summary>
        /// Generally Setup when a procedure is doing multiple DB operations.
        /// READS should be rare, but you have to do something
        /// First call this method at the start of the procedure
        /// All succeeding queries (including reads) in the procedure should now use the
        ///     Sql1 connection!
        /// </summary>	
        [System.Diagnostics.DebuggerNonUserCode]
        public void ReadWriteDb()
        {
            // Uses any group already chosen by ForceDataBaseGroup, so call that first if both are
            // needed.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VersionControl", "ReadWriteDb");
        }


        /// <summary>
        /// Forces queries to always use the connection that is doing the writing (currently SQLConnectionOne) this should
        ///    only be used when the record to be loaded was just created, and you need to reload/deserialize it from the database
        ///      this is super rare and very special indeed...
        ///    Dont confuse with ReadWriteDb
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void ReadOnlyForceDb()
        {
            // Keeps the current forced group but asks for the SQL1RO_Force connection instead of
            // the plain read-only one.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "VersionControl", "ReadOnlyForceDb");
        }

        /// <summary>
        /// For non-autoportscan scenario
        /// </summary>
        /// <param name="databaseGroupEnumVal"></param>
        [System.Diagnostics.DebuggerNonUserCode]
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // Stored before the lookup so the new group is used here and by any later ReadWriteDb
            // or ReadOnlyForceDb call.
            forceDatabaseGroup = databaseGroupEnumVal;
            // Forcing a group also switches to the SQL1 connection rather than the read-only one.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VersionControl", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Rarely used DANGER, not logical at all, dont use this unless all else fails
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void ForceSQL1CAREWHENUSED()
        {
            // Always passes group 0 and ignores any group set by ForceDataBaseGroup.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "VersionControl", "ForceSQL1CAREWHENUSED");
        }


		/// <summary>
		/// Every query shares the single static metadata instance built when VersionControlMetadata
		/// is first loaded.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return VersionControlMetadata.Meta();
			}
		}

        [System.Diagnostics.DebuggerNonUserCode]
        public int GetRecordCount()
        {
            // Timing covers only the count query, so the logged duration leaves out query
            // building.
            DateTime startTime = DateTime.UtcNow;
            // CountAll is cleared right after the scalar call so later executes on this query
            // return rows again; if ExecuteScalar throws it stays set.
            this.es.CountAll = true;
            // The return is an object, but internally an Int32, so bong it...
            int returnVal = (int)this.ExecuteScalar();
            this.es.CountAll = false;
            DateTime stopTime = DateTime.UtcNow;

            // Passes the row count and the generated SQL so slow counts can be traced to the query
            // text.
            VersionControl.LogDatabasePerformance(startTime,
                                                                stopTime,
                                                                QueryTypes.RecordCount,
                                                                returnVal,
                                                                es.LastQuery);
            return returnVal;
        }	
		                
		/// <summary>
		/// Each access returns a new query item bound to this query, so reading these in a where
		/// clause does not alter the query itself.
		/// </summary>
		public  EntitySpaces.DynamicQuery.esQueryItem IdVersionControl
		{
			get
			{  // Auto-generated on 7/22/2024 3:52:43 PM
				return new esQueryItem(this, VersionControlMetadata.ColumnNames.IdVersionControl, esSystemType.Int64);
			}
		}

		public  EntitySpaces.DynamicQuery.esQueryItem VersionNumber
		{
			get
			{  // Auto-generated on 7/22/2024 3:52:43 PM
				return new esQueryItem(this, VersionControlMetadata.ColumnNames.VersionNumber, esSystemType.String);
			}
		}

		public  EntitySpaces.DynamicQuery.esQueryItem VersionCreatedDate
		{
			get
			{  // Auto-generated on 7/22/2024 3:52:43 PM
				return new esQueryItem(this, VersionControlMetadata.ColumnNames.VersionCreatedDate, esSystemType.DateTime);
			}
		}

		public  EntitySpaces.DynamicQuery.esQueryItem VersionCreatedIdUser
		{
			get
			{  // Auto-generated on 7/22/2024 3:52:43 PM
				return new esQueryItem(this, VersionControlMetadata.ColumnNames.VersionCreatedIdUser, esSystemType.Int64);
			}
		}

		public  EntitySpaces.DynamicQuery.esQueryItem VersionControlStatus
		{
			get
			{  // Auto-generated on 7/22/2024 3:52:43 PM
				return new esQueryItem(this, VersionControlMetadata.ColumnNames.VersionControlStatus, esSystemType.Int32);
			}
		}

		public  EntitySpaces.DynamicQuery.esQueryItem VersionControlSummary
		{
			get
			{  // Auto-generated on 7/22/2024 3:52:43 PM
				return new esQueryItem(this, VersionControlMetadata.ColumnNames.VersionControlSummary, esSystemType.String);
			}
		}

		public  EntitySpaces.DynamicQuery.esQueryItem VersionControlDetail
		{
			get
			{  // Auto-generated on 7/22/2024 3:52:43 PM
				return new esQueryItem(this, VersionControlMetadata.ColumnNames.VersionControlDetail, esSystemType.String);
			}
		}

		public  EntitySpaces.DynamicQuery.esQueryItem VersionReleaseDate
		{
			get
			{  // Auto-generated on 7/22/2024 3:52:43 PM
				return new esQueryItem(this, VersionControlMetadata.ColumnNames.VersionReleaseDate, esSystemType.DateTime);
			}
		}

		public  EntitySpaces.DynamicQuery.esQueryItem VersionControlShortSummary
		{
			get
			{  // Auto-generated on 7/22/2024 3:52:43 PM
				return new esQueryItem(this, VersionControlMetadata.ColumnNames.VersionControlShortSummary, esSystemType.String);
			}
		}
	}
}
