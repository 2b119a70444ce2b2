/*
 * Builds typed dynamic queries over ConsignmentStatusChange rows and controls which connection
 * name they run on. A new query starts on the SQL1RO name; ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace that name, so the last call made
 * before running decides the connection. The forceDatabaseGroup field set here is read by the
 * collection's Load, which copies it onto the collection and its entities. Column properties
 * return fresh query items that feed Where and OrderBy clauses, and GetRecordCount runs the built
 * query as a count.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentStatusChangeQuery : esDynamicQuery
	{
		#region Contructors
		public esConsignmentStatusChangeQuery()
		{
            // Field initializers run before this body, so the SQL1RO name is always computed for
            // group 0.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ConsignmentStatusChange", "Constructor");
        }
		#endregion
		
		#region Overrides
        /// <summary>
        /// Switches to the SQL1 name using whatever group is currently stored.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentStatusChange", "ReadWriteDb");
        }
        /// <summary>
        /// Switches to the SQL1RO_Force name with the stored group, replacing any name set by
        /// earlier calls.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ConsignmentStatusChange", "ReadOnlyForceDb");
        }
        /// <summary>
        /// Stores the group and moves the query to the SQL1 name for that group; calling
        /// ReadOnlyForceDb afterwards keeps the group but changes the name.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentStatusChange", "ForceDataBaseGroup");
        }
        /// <summary>
        /// Read by the collection's Load and by the connection-name methods; 0 means no forced
        /// group.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Always passes group 0 for the name but leaves the stored group unchanged, so a
        /// collection loading this query still copies the stored group.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentStatusChange", "ForceSQL1CAREWHENUSED");
        }


        /// <summary>
        /// Supplies the metadata the base query uses to resolve the column names below.
        /// </summary>
        protected override IMetadata Meta
        {
            get { return BusinessObjects.ConsignmentStatusChangeMetadata.Meta(); }
        }

        /// <summary>
        /// Returns number of rows from the live database. Not the database in memory
        /// </summary>
        public int GetRecordCount()
        {
            DateTime dtStart = DateTime.UtcNow;

            // CountAll is switched on only for this call and reset afterwards, so the same query
            // can still be loaded as rows.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime dtEnd = DateTime.UtcNow;
            
            // Logs the count with this query's own last statement text.
            ConsignmentStatusChange.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }

        #endregion        
		
		#region Query Properties
        
        /// <summary>
        /// Each column property returns a new item bound to this query; the name string must match
        /// a metadata column and the type sets how values are compared.
        /// </summary>
        public esQueryItem IdConsignmentStatusChange
		{
			get
			{
                return new esQueryItem(this, "IdConsignmentStatusChange", esSystemType.Int64);
			}
		}
        
        public esQueryItem IdConsignment
		{
			get
			{
                return new esQueryItem(this, "IdConsignment", esSystemType.Int64);
			}
		}
        
        /// <summary>
        /// DateTime column; equality against it compares the full timestamp.
        /// </summary>
        public esQueryItem ConsignmentStatusChangeDate
		{
			get
			{
                return new esQueryItem(this, "ConsignmentStatusChangeDate", esSystemType.DateTime);
			}
		}
        
        public esQueryItem ConsignmentLastStatus
		{
			get
			{
                return new esQueryItem(this, "ConsignmentLastStatus", esSystemType.Int32);
			}
		}
        
        public esQueryItem ConsignmentCurrentStatus
		{
			get
			{
                return new esQueryItem(this, "ConsignmentCurrentStatus", esSystemType.Int32);
			}
		}
        
        public esQueryItem ConsignmentTriggeredByIdUser
		{
			get
			{
                return new esQueryItem(this, "ConsignmentTriggeredByIdUser", esSystemType.Int64);
			}
		}
        
        public esQueryItem ConsignmentStatusChangeStatus
		{
			get
			{
                return new esQueryItem(this, "ConsignmentStatusChangeStatus", esSystemType.Int32);
			}
		}
        
        public esQueryItem IdClient
		{
			get
			{
                return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}
        
        public esQueryItem ConsignmentStatusReplicateStatus
		{
			get
			{
                return new esQueryItem(this, "ConsignmentStatusReplicateStatus", esSystemType.Int32);
			}
		}
        
        public esQueryItem ConsignmentStatusByUsername
		{
			get
			{
                return new esQueryItem(this, "ConsignmentStatusByUsername", esSystemType.String);
			}
		}
        
        public esQueryItem ConsignmentStatusChangePickupRelated
		{
			get
			{
                // Boolean column, so conditions on it compare against true or false.
                return new esQueryItem(this, "ConsignmentStatusChangePickupRelated", esSystemType.Boolean);
			}
		}
        
        public esQueryItem ConsignmentStatusChangeNotes
		{
			get
			{
                return new esQueryItem(this, "ConsignmentStatusChangeNotes", esSystemType.String);
			}
		}
        
        public esQueryItem ConsignmentStatusChangeDateIdTimeZone
		{
			get
			{
                return new esQueryItem(this, "ConsignmentStatusChangeDateIdTimeZone", esSystemType.Int64);
			}
		}
        
        public esQueryItem ConsignmentStatusInternalImport
		{
			get
			{
                return new esQueryItem(this, "ConsignmentStatusInternalImport", esSystemType.Boolean);
			}
		}
        
        public esQueryItem ConsignmentStatusIdImportRule
		{
			get
			{
                return new esQueryItem(this, "ConsignmentStatusIdImportRule", esSystemType.Int64);
			}
		}
        
        public esQueryItem ConsignmentStatusApiImportTag
		{
			get
			{
                return new esQueryItem(this, "ConsignmentStatusApiImportTag", esSystemType.String);
			}
		}
        
        public esQueryItem ConsignmentStatusAgentIdClient
		{
			get
			{
                return new esQueryItem(this, "ConsignmentStatusAgentIdClient", esSystemType.Int64);
			}
		}
        
        public esQueryItem ConsignmentStatusTag
		{
			get
			{
                // The String columns in this list can be compared to text values in Where clauses.
                return new esQueryItem(this, "ConsignmentStatusTag", esSystemType.String);
			}
		}
        
		#endregion
	}
	

}
