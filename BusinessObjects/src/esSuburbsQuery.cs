/*
 * Builds dynamic queries over the Suburbs table, with one property per column returning a query
 * item bound to this query and typed as in SuburbsMetadata. The constructor points the query at
 * the SQL1RO connection with group 0. The Force and Db methods rename the connection through
 * SessionData, combining a connection kind with the group held in forceDatabaseGroup.
 * GetRecordCount runs the query as a count and logs its timing.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSuburbsQuery : esDynamicQuery
	{
		/// <summary>
		/// esSuburbsCollection.Load reads this field, copies it into the collection and passes it
		/// on to each loaded entity when it is above zero.
		/// </summary>
		internal int	forceDatabaseGroup;
		
		#region Constructor

		public esSuburbsQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "Suburbs", "Constructor");
		}
		#endregion
		
		#region Force DataBase Group
		
		/// <summary>
		/// Setting this to SQL1 will force reads and writes to be
		/// against the Read Write database.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Suburbs", "ReadWriteDb");
		}
		
		/// <summary>
		/// Setting this to SQL1RO_Force will force all results to be 
		/// returned from the read only database.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// For read-only access with a group, call ForceDataBaseGroup first and this method
			// second: ForceDataBaseGroup always switches back to SQL1, so the reverse order ends
			// on the read-write connection.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "Suburbs", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Forces all results to be returned from the read only
		/// database, ignoring any database group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// The stored forceDatabaseGroup is left unchanged, so a collection loading this query
			// still takes over that group.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Suburbs", "ForceSQL1CAREWHENUSED");
		}
		
		/// <summary>
		/// Sets the database group used to resolve the connection
		/// name of this query against the Read Write database.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Suburbs", "ForceDataBaseGroup");
		}
		
		#endregion
		
		#region Overides Methods and Properties
		
		protected override IMetadata Meta
		{
			get { return SuburbsMetadata.Meta(); }
		}	

		/// <summary>
		/// CountAll is switched off again after the scalar, so the same query can later be loaded
		/// as rows. If ExecuteScalar throws, the reset is skipped and CountAll stays true. The cast
		/// unboxes, so the scalar must be an Int32.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime dtStart = DateTime.UtcNow;

			es.CountAll = true;
			int count = (int) ExecuteScalar();
			es.CountAll = false;

            DateTime dtStop              = DateTime.UtcNow;

            BusinessObjects.Suburbs.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, count,  this.es.LastQuery);
			return count;
		}
		#endregion

    #region Query Logic	

        #region QueryItem Properties
        /// <summary>
        /// Each access creates a new esQueryItem bound to this query, named from
        /// SuburbsMetadata.ColumnNames and given the same type as the metadata column.
        /// </summary>
        public esQueryItem IdSuburb
        {
            get { return new esQueryItem(this, SuburbsMetadata.ColumnNames.IdSuburb, esSystemType.Int64); }
        }
        public esQueryItem Suburb
        {
            get { return new esQueryItem(this, SuburbsMetadata.ColumnNames.Suburb, esSystemType.String); }
        }
        public esQueryItem Postcode
        {
            get { return new esQueryItem(this, SuburbsMetadata.ColumnNames.Postcode, esSystemType.String); }
        }
        public esQueryItem State
        {
            get { return new esQueryItem(this, SuburbsMetadata.ColumnNames.State, esSystemType.String); }
        }
        public esQueryItem IdCountry
        {
            get { return new esQueryItem(this, SuburbsMetadata.ColumnNames.IdCountry, esSystemType.Int64); }
        }
        public esQueryItem LimitIdClient
        {
            get { return new esQueryItem(this, SuburbsMetadata.ColumnNames.LimitIdClient, esSystemType.Int64); }
        }
        public esQueryItem SuburbLat
        {
            get { return new esQueryItem(this, SuburbsMetadata.ColumnNames.SuburbLat, esSystemType.String); }
        }
        public esQueryItem SuburbLong
        {
            get { return new esQueryItem(this, SuburbsMetadata.ColumnNames.SuburbLong, esSystemType.String); }
        }
        public esQueryItem SuburbLatLongSet
        {
            get { return new esQueryItem(this, SuburbsMetadata.ColumnNames.SuburbLatLongSet, esSystemType.Boolean); }
        }
        public esQueryItem SuburbActive
        {
            get { return new esQueryItem(this, SuburbsMetadata.ColumnNames.SuburbActive, esSystemType.Boolean); }
        }
        #endregion
    #endregion
	
	}
}
