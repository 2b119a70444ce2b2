/*
 * Builds dynamic queries against RateServiceType. Each column getter yields a query item bound to
 * this query, and the methods before them choose which named connection the query runs on. A new
 * query starts on the read-only SQL1RO name for group 0. ReadWriteDb, ReadOnlyForceDb and
 * ForceDataBaseGroup each resolve the name again using the stored forceDatabaseGroup, so their
 * call order decides the final connection. The collection class reads forceDatabaseGroup directly
 * when it loads a query.
 */
using DataAccess;
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceTypeQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

		public esRateServiceTypeQuery()
		{
			// The field initializer has already run, so the read-only name is resolved for group
			// 0.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateServiceType", "Constructor");
		}

		public void ReadWriteDb()
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceType", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			// Reads the stored group, so calling ForceDataBaseGroup first and then this method
			// keeps the group on the forced read-only name. The reverse order ends on SQL1.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateServiceType", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Always resolves a read-write SQL1 name, replacing any read-only choice made earlier.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceType", "ForceDataBaseGroup");
		}

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged.
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RateServiceType", "ForceSQL1CAREWHENUSED");
        }
        

		#region Meta

		protected override IMetadata Meta
		{
			get { return RateServiceTypeMetadata.Meta(); }
		}

		#endregion

		public int GetRecordCount()
		{
			DateTime dtStarted = System.DateTime.UtcNow;

			// CountAll makes ExecuteScalar return a row count, and resetting it afterwards lets
			// the same query load rows next. If ExecuteScalar throws, the reset is skipped and
			// CountAll stays set.
			base.es.CountAll = true;

			int recordCount = (int)ExecuteScalar();
			base.es.CountAll = false;

			DateTime dtStopped = System.DateTime.UtcNow;
			RateServiceType.LogDatabasePerformance(
				dtStarted,
				dtStopped,
				QueryTypes.RecordCount,
				recordCount,
				base.es.LastQuery);

			return recordCount;
		}

		public esQueryItem IdRateServiceType
		{
			get
			{
				// Each getter returns a new item bound to this query, and its column name and
				// esSystemType must stay in step with RateServiceTypeMetadata.
				return new esQueryItem(this, "IdRateServiceType", esSystemType.Int64);
			}
		}

		public esQueryItem IdRateServiceLevel
		{
			get
			{
				return new esQueryItem(this, "IdRateServiceLevel", esSystemType.Int64);
			}
		}

		public esQueryItem IdRateSchedule
		{
			get
			{
				return new esQueryItem(this, "IdRateSchedule", esSystemType.Int64);
			}
		}

		public esQueryItem IdRate
		{
			get
			{
				return new esQueryItem(this, "IdRate", esSystemType.Int64);
			}
		}

		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}

		public esQueryItem RateServiceTypeCreatedDate
		{
			get
			{
				return new esQueryItem(this, "RateServiceTypeCreatedDate", esSystemType.DateTime);
			}
		}

		public esQueryItem RateServiceTypeCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, "RateServiceTypeCreatedIdUser", esSystemType.Int64);
			}
		}

		public esQueryItem RateServiceTypeTitle
		{
			get
			{
				return new esQueryItem(this, "RateServiceTypeTitle", esSystemType.String);
			}
		}

		public esQueryItem RateServiceTypeStatus
		{
			get
			{
				return new esQueryItem(this, "RateServiceTypeStatus", esSystemType.Int32);
			}
		}

		public esQueryItem RateServiceTypeDefault
		{
			get
			{
				return new esQueryItem(this, "RateServiceTypeDefault", esSystemType.Boolean);
			}
		}

		public esQueryItem RateServiceTypeDefaultCubicConversion
		{
			get
			{
				return new esQueryItem(this, "RateServiceTypeDefaultCubicConversion", esSystemType.Decimal);
			}
		}

		public esQueryItem RateServiceTypeDataFilter
		{
			get
			{
				return new esQueryItem(this, "RateServiceTypeDataFilter", esSystemType.String);
			}
		}

		public esQueryItem RateServiceOverrideIdRateServiceType
		{
			get
			{
				return new esQueryItem(this, "RateServiceOverrideIdRateServiceType", esSystemType.Int64);
			}
		}

		public esQueryItem RateServiceOverrideValueChanges
		{
			get
			{
				return new esQueryItem(this, "RateServiceOverrideValueChanges", esSystemType.String);
			}
		}

		public esQueryItem RateServiceTypeProRataDefault
		{
			get
			{
				return new esQueryItem(this, "RateServiceTypeProRataDefault", esSystemType.Decimal);
			}
		}

		public esQueryItem RateServiceTypeProRataHeightDefault
		{
			get
			{
				return new esQueryItem(this, "RateServiceTypeProRataHeightDefault", esSystemType.Decimal);
			}
		}

		public esQueryItem RateServiceTypeProRataXYDefault
		{
			get
			{
				// This is the last of the 17 column items, which follow the same order as the
				// metadata ordinals.
				return new esQueryItem(this, "RateServiceTypeProRataXYDefault", esSystemType.Decimal);
			}
		}

	}
}
