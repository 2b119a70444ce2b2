/*
 * Builds EntitySpaces dynamic queries over the OrderOnDevice columns listed in
 * OrderOnDeviceMetadata and picks which connection they run on. Each connection switch asks
 * DataAccess.SessionData for a connection name, passing a role constant, the stored database
 * group, the entity label and the calling method's name. The constructor starts on the SQL1RO
 * role. The switching methods overwrite es2.Connection.Name, so they take effect only for queries
 * executed after the call. GetRecordCount runs a count and passes its timing and SQL to
 * OrderOnDevice.LogDatabasePerformance.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects 
{
	[Serializable]
	abstract public class esOrderOnDeviceQuery : esDynamicQuery
	{
        #region ExecuteSession
        /// <summary>
        /// Database group passed to every connection lookup except ForceSQL1CAREWHENUSED, which
        /// passes 0. It stays 0 until ForceDataBaseGroup sets it.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        #endregion        

		public esOrderOnDeviceQuery()
		{
            #region ExecuteSession
            // Field initializers run before this body, so forceDatabaseGroup is still 0 here.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "OrderOnDevice", "Constructor");
            #endregion            
		}	
		
        #region ExecuteSession        
        public void ReadWriteDb()
        {
            // Keeps any group already set by ForceDataBaseGroup, unlike ForceSQL1CAREWHENUSED.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderOnDevice", "ReadWriteDb");            
        }
            
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "OrderOnDevice", "ReadOnlyForceDb");                    
        }

        /// <summary>
        /// The field is stored before the lookup so this lookup and later calls to ReadWriteDb or
        /// ReadOnlyForceDb use the new group. This method also switches the role to SQL1, replacing
        /// any read-only choice made earlier.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderOnDevice", "ForceDataBaseGroup");                    
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 for this lookup only, without clearing the stored field. A later
            // ReadWriteDb or ReadOnlyForceDb uses the stored group again.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "OrderOnDevice", "ForceSQL1CAREWHENUSED");                    
        }
        #endregion
        
		override protected IMetadata Meta
		{
			get
			{
				return OrderOnDeviceMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
			#region ExecuteSession
			// The timestamps bracket only the scalar execution, so the logged duration leaves out
			// the logging call itself.
			DateTime perfStart = DateTime.UtcNow;
			// CountAll makes ExecuteScalar return a row count instead of column values. It is
			// reset afterwards so later executions of this query object return rows again.
			this.es.CountAll = true;
			int nativeOut = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime perfEnd = DateTime.UtcNow;

            OrderOnDevice.LogDatabasePerformance(perfStart, perfEnd, DataAccess.QueryTypes.RecordCount, nativeOut, this.es.LastQuery);
			return nativeOut;
			#endregion
		}

        /// <summary>
        /// Each getter returns a new esQueryItem tied to this query. The item carries the metadata
        /// column name and its type, which is used when building where, select and order clauses.
        /// </summary>
        public esQueryItem IdOrderOnDevice
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.IdOrderOnDevice, esSystemType.Int64);
            }
        }

        public esQueryItem IdOrder
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.IdOrder, esSystemType.Int64);
            }
        }

        public esQueryItem IdClient
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.IdClient, esSystemType.Int64);
            }
        }

        public esQueryItem IdUser
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.IdUser, esSystemType.Int64);
            }
        }

        public esQueryItem DateCreated
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.DateCreated, esSystemType.DateTime);
            }
        }

        public esQueryItem Status
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.Status, esSystemType.Int32);
            }
        }

        public esQueryItem SortIndex
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.SortIndex, esSystemType.Int32);
            }
        }

        public esQueryItem AssignedByIdUser
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.AssignedByIdUser, esSystemType.Int64);
            }
        }

        public esQueryItem FirstSyncTime
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.FirstSyncTime, esSystemType.DateTime);
            }
        }

        public esQueryItem DateCreatedIdTimeZone
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.DateCreatedIdTimeZone, esSystemType.Int64);
            }
        }

        public esQueryItem OrderOnDeviceDriverCompleted
        {
            get
            {
                return new esQueryItem(this, OrderOnDeviceMetadata.ColumnNames.OrderOnDeviceDriverCompleted, esSystemType.Boolean);
            }
        }

	}
}
