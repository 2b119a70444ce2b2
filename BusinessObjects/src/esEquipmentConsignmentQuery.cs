/*
 * Builds typed EquipmentConsignment queries: each column property returns a query item carrying
 * the column name and type, for use in Where and OrderBy. The connection name is chosen per query.
 * It starts from SQL1RO and is changed by ReadWriteDb, ReadOnlyForceDb, ForceSQL1CAREWHENUSED or
 * ForceDataBaseGroup, and the last of these calls decides the name.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentConsignmentQuery : esDynamicQuery
	{
        /// <summary>
        /// forceDatabaseGroup is still 0 when this body runs, because field initializers run before
        /// it.
        /// </summary>
        public esEquipmentConsignmentQuery()
            {
                this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "EquipmentConsignment", "Constructor");
            }
        /// <summary>
        /// Switches to SQL1 and uses whatever group was forced earlier.
        /// </summary>
        public void ReadWriteDb()
            {
                this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentConsignment", "ReadWriteDb");
            }

        public void ReadOnlyForceDb()
            {
                this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "EquipmentConsignment", "ReadOnlyForceDb");
            }

        /// <summary>
        /// Stores the group and also moves the query to SQL1, so forcing any group, 0 included,
        /// ends the SQL1RO default.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentConsignment", "ForceDataBaseGroup");
		}
        /// <summary>
        /// Passes group 0 whatever forceDatabaseGroup holds, while the field itself keeps its
        /// value.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
            {
                this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "EquipmentConsignment", "ForceSQL1CAREWHENUSED");
            }
		
		/// <summary>
		/// The collection's Load reads this field to reconcile groups; 0 means no group is forced.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		protected override IMetadata Meta
		{
			get { return EquipmentConsignmentMetadata.Meta(); }
		}	
		
        /// <summary>
        /// Counts rows for the query as built. CountAll is reset afterwards so the same query can
        /// still load rows, but it stays set if ExecuteScalar throws.
        /// </summary>
        public int GetRecordCount()
        {
            DateTime queryStart = DateTime.UtcNow;

            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime queryEnd = DateTime.UtcNow;
            EquipmentConsignment.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }

		/// <summary>
		/// Each property returns a new item on every access, bound to this query. Ids and user ids
		/// are Int64; status, check type and count are Int32.
		/// </summary>
		public esQueryItem IdEquipmentConsignment
		{
			get { return new esQueryItem(this, "IdEquipmentConsignment", esSystemType.Int64); }
		} 
		
		public esQueryItem IdEquipmentType
		{
			get { return new esQueryItem(this, "IdEquipmentType", esSystemType.Int64); }
		} 
		
		public esQueryItem EquipmentConsignmentStatus
		{
			get { return new esQueryItem(this, "EquipmentConsignmentStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem EquipmentConsignmentExportCheckType
		{
			get { return new esQueryItem(this, "EquipmentConsignmentExportCheckType", esSystemType.Int32); }
		} 
		
		public esQueryItem EquipmentCreatedDate
		{
			get { return new esQueryItem(this, "EquipmentCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem EquipmentModifiedByIdUser
		{
			get { return new esQueryItem(this, "EquipmentModifiedByIdUser", esSystemType.Int64); }
		} 
		
		public esQueryItem EquipmentIdConsignment
		{
			get { return new esQueryItem(this, "EquipmentIdConsignment", esSystemType.Int64); }
		} 
		
		public esQueryItem EquipmentIdConsignmentItem
		{
			get { return new esQueryItem(this, "EquipmentIdConsignmentItem", esSystemType.Int64); }
		} 
		
		public esQueryItem EquipmentConsignmentCount
		{
			get { return new esQueryItem(this, "EquipmentConsignmentCount", esSystemType.Int32); }
		} 
		
		public esQueryItem EquipmentConsignmentReferences
		{
			get { return new esQueryItem(this, "EquipmentConsignmentReferences", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentConsignmentSetDirectViaUser
		{
			get { return new esQueryItem(this, "EquipmentConsignmentSetDirectViaUser", esSystemType.Boolean); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		}
	}
}
