/*
 * Builds dynamic queries on the Warehouse table and chooses which named connection they run on.
 * The constructor starts every query on the SQL1RO name. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace that name, and the last call wins. The
 * column properties hand out esQueryItem objects for Where and OrderBy conditions, and
 * GetRecordCount turns the query into a timed, logged count.
 */
using System;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Warehouse' table
	/// </summary>

	[Serializable]
	public abstract class esWarehouseQuery : esDynamicQuery
	{
		#region Constructor & DatabaseGroup

		/// <summary>
		/// The forced group stays 0 until ForceDataBaseGroup sets it; esWarehouseCollection.Load
		/// copies it into the collection.
		/// </summary>
		internal int forceDatabaseGroup;

		public esWarehouseQuery()
		{
			// The field is still 0 during construction, so the first name is built for SQL1RO with
			// no group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "Warehouse", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Warehouse", "ReadWriteDb");
		}

        /// <summary>
        /// Uses the stored group, so call ForceDataBaseGroup first; calling it afterwards switches
        /// the name back to SQL1.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "Warehouse", "ReadOnlyForceDb");
        }

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Warehouse", "ForceDataBaseGroup");
		}

        /// <summary>
        /// Always passes group 0 and leaves forceDatabaseGroup unchanged, so a later ReadWriteDb or
        /// ReadOnlyForceDb uses the stored group again.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Warehouse", "ForceSQL1CAREWHENUSED");
        }

		#endregion
		
		#region TablesColumns & esMeta
		
		protected override IMetadata Meta
		{
			get
			{
				return WarehouseMetadata.Meta();
			}
		}

		#endregion
		
		public int GetRecordCount()
		{
			DateTime executeTime = DateTime.UtcNow;
			// CountAll is switched off again after the scalar so the same query can then load
			// rows. If ExecuteScalar throws, that reset is never reached and CountAll stays on.
			this.es.CountAll = true;
			// Unboxing cast: the scalar must be a boxed Int32.
			int count = (int)(this.ExecuteScalar());
			this.es.CountAll = false;
			DateTime finishedTime = DateTime.UtcNow;
			Warehouse.LogDatabasePerformance(
					executeTime, 
					finishedTime,
					QueryTypes.RecordCount, 
					count,
					this.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Each access creates a new esQueryItem bound to this query, with the column name from
		/// WarehouseMetadata.ColumnNames and its esSystemType, as in query.IdClient.Equal(idClient)
		/// inside a Where call.
		/// </summary>
		public esQueryItem IdWarehouse
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.IdWarehouse, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem WarehouseStatus
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.WarehouseStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem WarehouseCreatedDate
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.WarehouseCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem WarehouseCreatedBy
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.WarehouseCreatedBy, esSystemType.Int64); }
		} 
		
		public esQueryItem WarehouseTitle
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.WarehouseTitle, esSystemType.String); }
		} 
		
		public esQueryItem WarehouseAka
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.WarehouseAka, esSystemType.String); }
		} 
		
		public esQueryItem IdVehicle
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.IdVehicle, esSystemType.Int64); }
		} 
		
		public esQueryItem IdZone
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.IdZone, esSystemType.Int64); }
		} 
		
		public esQueryItem WarehouseAisleList
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.WarehouseAisleList, esSystemType.String); }
		} 
		
		public esQueryItem WarehouseMaxHeight
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.WarehouseMaxHeight, esSystemType.Int32); }
		} 
		
		public esQueryItem WarehouseMaxPosition
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.WarehouseMaxPosition, esSystemType.Int32); }
		} 
		
		public esQueryItem WarehouseIsDefault
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.WarehouseIsDefault, esSystemType.Boolean); }
		} 
		
		public esQueryItem WarehouseDefaultIdWarehouseBinType
		{
			get { return new esQueryItem(this, WarehouseMetadata.ColumnNames.WarehouseDefaultIdWarehouseBinType, esSystemType.Int64); }
		}

	}
}
