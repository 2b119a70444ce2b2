using System;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentReportableCostsQuery : esDynamicQuery
	{
		/// <summary>
		/// Set only by ForceDataBaseGroup. ReadWriteDb and ReadOnlyForceDb read it, so a group
		/// forced earlier still applies when they are called later.
		/// </summary>
		internal int forceDatabaseGroup = 0; 

		public esConsignmentReportableCostsQuery()
		{
			// Field initializers run before this body, so forceDatabaseGroup is always 0 here. A
			// new query therefore starts on the read-only connection of group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,this.forceDatabaseGroup, "ConsignmentReportableCosts", "Constructor" );
		}

		// ReadWriteDb forces the query to use the writeable database instead of the read only database.
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup, "ConsignmentReportableCosts", "ReadWriteDb" );
		}

		// ReadOnlyForceDb forces the query to use the forced read only database.
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,this.forceDatabaseGroup, "ConsignmentReportableCosts", "ReadOnlyForceDb");
		}

		// ForceDataBaseGroup forces the query to use a database of the given database group.
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be assigned before the lookup below, or the lookup would still see
			// the old group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// This also moves the query to the writable connection (SQL1), replacing any read-only
			// choice made earlier.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup, "ConsignmentReportableCosts", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// The group is fixed at 0 here, whatever ForceDataBaseGroup stored. The stored field
			// is left unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentReportableCosts", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentReportableCostsMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Runs this query as a COUNT and logs how long it took. Timing uses UTC, so the start and
		/// end times stay comparable across clock changes.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime ldt_start = System.DateTime.UtcNow;

			// CountAll is switched off again straight after the call, so the same query object can
			// later load rows instead of counting. If ExecuteScalar throws, the flag stays on and
			// nothing is logged.
			this.es.CountAll = true;			
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime ldt_end = System.DateTime.UtcNow;
		
			// LastQuery is read after execution so that the logged SQL is the statement that
			// actually ran.
			ConsignmentReportableCosts.LogDatabasePerformance(ldt_start, ldt_end, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}

		#region Query Logic		

		/// <summary>
		/// Extended version of 'IdConsignmentReportableCosts', allows the user to set a Having Aggregate on this column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdConsignmentReportableCosts
		{ 
			// Each access builds a new query item bound to this query, so each reference is
			// separate and can carry its own operators.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentReportableCostsMetadata.ColumnNames.IdConsignmentReportableCosts, EntitySpaces.DynamicQuery.esSystemType.Int64); } 
		} 
		
		/// <summary>
		/// Extended version of 'IdConsignment', allows the user to set a Having Aggregate on this column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdConsignment
		{ 
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentReportableCostsMetadata.ColumnNames.IdConsignment, EntitySpaces.DynamicQuery.esSystemType.Int64); } 
		} 
		
		/// <summary>
		/// Extended version of 'IdClient', allows the user to set a Having Aggregate on this column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{ 
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentReportableCostsMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int64); } 
		} 
		
		/// <summary>
		/// Extended version of 'ConsignmentReportableCostType', allows the user to set a Having Aggregate on this column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentReportableCostType
		{ 
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostType, EntitySpaces.DynamicQuery.esSystemType.Int32); } 
		} 
		
		/// <summary>
		/// Extended version of 'ConsignmentReportableCostFK', allows the user to set a Having Aggregate on this column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentReportableCostFK
		{ 
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostFK, EntitySpaces.DynamicQuery.esSystemType.Int64); } 
		} 
		
		/// <summary>
		/// Extended version of 'ConsignmentReportablePreTaxTotal', allows the user to set a Having Aggregate on this column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentReportablePreTaxTotal
		{ 
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportablePreTaxTotal, EntitySpaces.DynamicQuery.esSystemType.Decimal); } 
		} 
		
		/// <summary>
		/// Extended version of 'ConsignmentReportableStatus', allows the user to set a Having Aggregate on this column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentReportableStatus
		{ 
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableStatus, EntitySpaces.DynamicQuery.esSystemType.Int32); } 
		} 
		
		/// <summary>
		/// Extended version of 'ConsignmentReportableRatio', allows the user to set a Having Aggregate on this column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem ConsignmentReportableRatio
		{ 
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableRatio, EntitySpaces.DynamicQuery.esSystemType.Decimal); } 
		} 
		
		#endregion

    }
}
