/*
 * Base query for the RateServiceLevelExtraCharges table. It exposes one esQueryItem per column for
 * building filters and ordering, and it chooses which named connection to run on. The constructor
 * starts on the SQL1RO name, and ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each replace that name through GetSqlConnName, so the last call wins. The
 * collection's Load reads forceDatabaseGroup back after the query is set.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceLevelExtraChargesQuery : esDynamicQuery
	{
		/// <summary>
		/// ReadWriteDb and ReadOnlyForceDb use the current value of this group, so call
		/// ForceDataBaseGroup first when a group is needed with them.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esRateServiceLevelExtraChargesQuery() 
		{
			// forceDatabaseGroup is still 0 at this point.
			string str = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateServiceLevelExtraCharges", "Constructor");
			this.es2.Connection.Name = str;
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceLevelExtraCharges", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateServiceLevelExtraCharges", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Always switches to the SQL1 name, so it overrides an earlier ReadOnlyForceDb.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			string str = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "RateServiceLevelExtraCharges", "ForceDataBaseGroup");
			this.es2.Connection.Name = str;
		}

		/// <summary>
		/// Uses group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,0, "RateServiceLevelExtraCharges", "ForceSQL1CAREWHENUSED");
		}

		#region Protected Properties

		override protected IMetadata Meta
		{
			get
			{
				return RateServiceLevelExtraChargesMetadata.Meta();
			}
		}	
		
		#endregion
		
		/// <summary>
		/// Sets CountAll only for this call and clears it afterwards, so the same query can still
		/// load rows. The scalar must be an Int32 for the unboxing cast to succeed.
		/// </summary>
		public Int32 GetRecordCount()
		{
		    DateTime dtStart = DateTime.UtcNow;
		    
            this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime dtEnd = DateTime.UtcNow;
			RateServiceLevelExtraCharges.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}       	

		#region Explicit Query Columns
		
		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query, named by its ColumnNames
		/// constant and typed to match the column metadata. Comparisons such as
		/// query.IdRateServiceLevel == id build the Where conditions the collection uses.
		/// </summary>
		public esQueryItem IdRateServiceLevelExtraCharges
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevelExtraCharges, esSystemType.Int64);}
		}
		
		public esQueryItem IdRate
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.IdRate, esSystemType.Int64);}
		}
		
		public esQueryItem IdRateServiceLevel
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevel, esSystemType.Int64);}
		}
		
		public esQueryItem IdRateSchedule
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateSchedule, esSystemType.Int64);}
		}
		
		public esQueryItem RateServiceLevelExtraChargeStatus
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeStatus, esSystemType.Int32);}
		}
		
		public esQueryItem RateServiceLevelExtraChargeCreatedDate
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedDate, esSystemType.DateTime);}
		}
		
		public esQueryItem RateServiceLevelExtraChargeCreatedIdUser
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedIdUser, esSystemType.Int64);}
		}
		
		public esQueryItem IdExtraChargeTypes
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.IdExtraChargeTypes, esSystemType.Int64);}
		}
		
		public esQueryItem RateServiceLevelExtraChargeDefaultRate
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeDefaultRate, esSystemType.Decimal);}
		}
		
		public esQueryItem RateServiceLeveExtraChargeUniqueId
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLeveExtraChargeUniqueId, esSystemType.Guid);}
		}
		
		public esQueryItem RateServiceLevelExtraChargePercentOfRate
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargePercentOfRate, esSystemType.Decimal);}
		}
		
		public esQueryItem RateServiceLevelExtraChargeMinCharge
		{
			get {	return new esQueryItem(this, RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeMinCharge, esSystemType.Decimal);}
		}
		
		#endregion

	}
}
