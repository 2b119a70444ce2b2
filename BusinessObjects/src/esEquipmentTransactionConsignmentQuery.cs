/*
 * Builds typed filter expressions over the EquipmentTransactionConsignment columns and chooses the
 * named connection the query runs on. The constructor names the connection from SQL1RO with group
 * 0; ReadWriteDb, ReadOnlyForceDb and ForceDataBaseGroup rename it from SQL1, SQL1RO_Force and
 * SQL1 with the stored group, so the last of these calls before execution decides. GetRecordCount
 * runs the current filter as a count.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentTransactionConsignmentQuery : esDynamicQuery
	{
		/// <summary>
		/// Read by ReadWriteDb, ReadOnlyForceDb and ForceDataBaseGroup; ForceDataBaseGroup must run
		/// first for the other two to use a group other than 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esEquipmentTransactionConsignmentQuery()
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "EquipmentTransactionConsignment", "Constructor");
		}

        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionConsignment", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "EquipmentTransactionConsignment", "ReadOnlyForceDb");
        }

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionConsignment", "ForceDataBaseGroup");
		}

        public void ForceSQL1CAREWHENUSED()
        {
            // Ignores forceDatabaseGroup and always asks for group 0.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "EquipmentTransactionConsignment", "ForceSQL1CAREWHENUSED");
		}

		#region Query Logic

	    protected override IMetadata Meta
	    {
            get { return EquipmentTransactionConsignmentMetadata.Meta(); }
	    }
	    
	    public int GetRecordCount()
	    {
            System.DateTime dateTimeBefore = System.DateTime.UtcNow;

	        // CountAll is switched on only for this call and off again afterwards, so the same
	        // query can still load rows; any filter already added applies to the count.
	        this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
	        this.es.CountAll = false;

            System.DateTime dateTimeAfter = System.DateTime.UtcNow;
            EquipmentTransactionConsignment.LogDatabasePerformance(dateTimeBefore, dateTimeAfter, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
	    }
		
		public esQueryItem IdEquipmentTransactionConsignment
		{
			get
			{
                // Each read returns a new item bound to this query, typed to match the entity
                // property: Int64 here, Int32 for ConsignmentOrginalCount.
                return new esQueryItem(this, EquipmentTransactionConsignmentMetadata.ColumnNames.IdEquipmentTransactionConsignment, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdConsignment
		{
			get
			{
                return new esQueryItem(this, EquipmentTransactionConsignmentMetadata.ColumnNames.IdConsignment, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ConsignmentOrginalCount
		{
			get
			{
                return new esQueryItem(this, EquipmentTransactionConsignmentMetadata.ColumnNames.ConsignmentOrginalCount, esSystemType.Int32);
			}
		} 
		
		public esQueryItem IdEquipmentTransaction
		{
			get
			{
                return new esQueryItem(this, EquipmentTransactionConsignmentMetadata.ColumnNames.IdEquipmentTransaction, esSystemType.Int64);
			}
		} 
		
		#endregion
		
	}
}
