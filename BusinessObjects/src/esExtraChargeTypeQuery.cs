/*
 * Builds dynamic queries over ExtraChargeType records and decides which named SQL connection they
 * run on. Each connection choice asks DataAccess.SessionData.Instance.GetSqlConnName for a name,
 * passing a connection kind (SQL1RO, SQL1 or SQL1RO_Force), the forced database group, the entity
 * name and the calling method's name. The constructor starts each query on the SQL1RO kind, and
 * the public methods then replace es2.Connection.Name, so the last one called wins. The
 * forceDatabaseGroup value set here is read by esExtraChargeTypeCollection.Load, which copies it
 * to the collection and to each loaded entity. Column properties give typed esQueryItem handles
 * for building clauses, and GetRecordCount runs a timed count.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so callers work with a derived query type such as the ExtraChargeTypeQuery that
	/// the collection creates.
	/// </summary>
	[Serializable]
	abstract public class esExtraChargeTypeQuery : esDynamicQuery
	{
		/// <summary>
		/// Stays 0 until ForceDataBaseGroup is called; the collection treats only values above 0 as
		/// a forced group and passes them on to each entity it loads.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// The field is still 0 here, so the first connection name always uses the SQL1RO kind with
		/// no forced group; a later ForceDataBaseGroup call is needed to pick another group.
		/// </summary>
		public esExtraChargeTypeQuery()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ExtraChargeType", "Constructor");
		}

		/// <summary>
		/// Switches to the SQL1 kind while keeping whatever group forceDatabaseGroup holds at call
		/// time.
		/// </summary>
		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExtraChargeType", "ReadWriteDb");
		}

		/// <summary>
		/// Uses the SQL1RO_Force kind with the current group; because ForceDataBaseGroup always
		/// resets the kind to SQL1, call this after it when a read-only forced connection on a
		/// given group is wanted.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ExtraChargeType", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group before asking for the name so the lookup sees the new value; for
		/// example ForceDataBaseGroup(2) leaves forceDatabaseGroup at 2 and the connection on the
		/// SQL1 kind for group 2.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExtraChargeType", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes 0 as the group instead of forceDatabaseGroup, so any forced group is ignored for
		/// the connection name, though the field keeps its value for the collection to copy.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ExtraChargeType", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get { return ExtraChargeTypeMetadata.Meta(); }
		}

		#region Helper Functions
		/// <summary>
		/// Counts rows for this query by setting CountAll for a single ExecuteScalar call, then
		/// logs the start and end UTC times, the count and es.LastQuery through
		/// ExtraChargeType.LogDatabasePerformance before returning the count.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime dtStart = DateTime.UtcNow;
			
			es.CountAll = true; // forces GetRecordCount when QueryTypes.Count
			// The cast is an unboxing conversion, so the scalar has to come back as a boxed int.
			int val = (int)ExecuteScalar();
			es.CountAll = false; // reset it so it doesn't effect anything

            DateTime dtEnd = DateTime.UtcNow;
            ExtraChargeType.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, val, es.LastQuery);

            return val;         
		}

		#endregion
		
		#region Query Items
		
		/// <summary>
		/// Each column property builds a fresh esQueryItem on every access, naming the column by
		/// string and giving its esSystemType, which tells the query how to type values compared
		/// with that column.
		/// </summary>
		public esQueryItem IdExtraChargeTypes
		{
			get { return new esQueryItem(this, "IdExtraChargeTypes", esSystemType.Int32); }
		}
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int32); }
		}
		
		public esQueryItem ExtraChargeName
		{
			get { return new esQueryItem(this, "ExtraChargeName", esSystemType.String); }
		}
		
		public esQueryItem ExtraChargeUnitsRequired
		{
			get { return new esQueryItem(this, "ExtraChargeUnitsRequired", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeDriverNotesRequired
		{
			get { return new esQueryItem(this, "ExtraChargeDriverNotesRequired", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeTypeEnabled
		{
			get { return new esQueryItem(this, "ExtraChargeTypeEnabled", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeCrc
		{
			get { return new esQueryItem(this, "ExtraChargeCrc", esSystemType.String); }
		}
		
		public esQueryItem ExtraChargeCreatedDate
		{
			get { return new esQueryItem(this, "ExtraChargeCreatedDate", esSystemType.DateTime); }
		}
		
		/// <summary>
		/// Typed Int16, unlike the Int32 id columns, so values compared against it are handled as
		/// short integers.
		/// </summary>
		public esQueryItem ExtraChargeUsageType
		{
			get { return new esQueryItem(this, "ExtraChargeUsageType", esSystemType.Int16); }
		}
		
		public esQueryItem ExtraChargeCreatedIdUser
		{
			get { return new esQueryItem(this, "ExtraChargeCreatedIdUser", esSystemType.Int32); }
		}
		
		public esQueryItem ExtraChargeDefaultShowCustomer
		{
			get { return new esQueryItem(this, "ExtraChargeDefaultShowCustomer", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeAutoAddLogic
		{
			get { return new esQueryItem(this, "ExtraChargeAutoAddLogic", esSystemType.String); }
		}
		
		public esQueryItem ExtraChargeSingleUsage
		{
			get { return new esQueryItem(this, "ExtraChargeSingleUsage", esSystemType.Boolean); }
		}
		
		/// <summary>
		/// The rate, percent and minimum charge columns are all typed Decimal, so comparisons on
		/// them keep exact decimal values.
		/// </summary>
		public esQueryItem ExtraChargeDefaultCustomerRate
		{
			get { return new esQueryItem(this, "ExtraChargeDefaultCustomerRate", esSystemType.Decimal); }
		}
		
		public esQueryItem ExtraChargeDefaultAgentRate
		{
			get { return new esQueryItem(this, "ExtraChargeDefaultAgentRate", esSystemType.Decimal); }
		}
		
		public esQueryItem ExtraChargeDefaultCustomerRatePercent
		{
			get { return new esQueryItem(this, "ExtraChargeDefaultCustomerRatePercent", esSystemType.Decimal); }
		}
		
		public esQueryItem ExtraChargeDefaultAgentRatePercent
		{
			get { return new esQueryItem(this, "ExtraChargeDefaultAgentRatePercent", esSystemType.Decimal); }
		}
		
		public esQueryItem ExtraChargeRequiresApproval
		{
			get { return new esQueryItem(this, "ExtraChargeRequiresApproval", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeAutoAddToCustomerOnly
		{
			get { return new esQueryItem(this, "ExtraChargeAutoAddToCustomerOnly", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeExcludeFromAllLevies
		{
			get { return new esQueryItem(this, "ExtraChargeExcludeFromAllLevies", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeShowPriceCheck
		{
			get { return new esQueryItem(this, "ExtraChargeShowPriceCheck", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeAutoAddSpecialInst
		{
			get { return new esQueryItem(this, "ExtraChargeAutoAddSpecialInst", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeTypeIsFlatRate
		{
			get { return new esQueryItem(this, "ExtraChargeTypeIsFlatRate", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeTypeAka
		{
			get { return new esQueryItem(this, "ExtraChargeTypeAka", esSystemType.String); }
		}
		
		public esQueryItem ExtraChargeForceIdRate
		{
			get { return new esQueryItem(this, "ExtraChargeForceIdRate", esSystemType.Int32); }
		}
		
		public esQueryItem ExtraChargeMemo
		{
			get { return new esQueryItem(this, "ExtraChargeMemo", esSystemType.String); }
		}
		
		public esQueryItem ExtraChargePhotoRequired
		{
			get { return new esQueryItem(this, "ExtraChargePhotoRequired", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeDisableAtl
		{
			get { return new esQueryItem(this, "ExtraChargeDisableAtl", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeHideWidget
		{
			get { return new esQueryItem(this, "ExtraChargeHideWidget", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeHidePortal
		{
			get { return new esQueryItem(this, "ExtraChargeHidePortal", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeDefaultCustomerMinCharge
		{
			get { return new esQueryItem(this, "ExtraChargeDefaultCustomerMinCharge", esSystemType.Decimal); }
		}
		
		public esQueryItem ExtraChargeDefaultAgentMinCharge
		{
			get { return new esQueryItem(this, "ExtraChargeDefaultAgentMinCharge", esSystemType.Decimal); }
		}
		
		public esQueryItem ExtraChargeShowFutilePickup
		{
			get { return new esQueryItem(this, "ExtraChargeShowFutilePickup", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeExcludeShadowMargin
		{
			get { return new esQueryItem(this, "ExtraChargeExcludeShadowMargin", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeExcludeServiceLevels
		{
			get { return new esQueryItem(this, "ExtraChargeExcludeServiceLevels", esSystemType.String); }
		}
		
		public esQueryItem ExtraChargeExcludeCustomerDataFilterTags
		{
			get { return new esQueryItem(this, "ExtraChargeExcludeCustomerDataFilterTags", esSystemType.String); }
		}
		
		public esQueryItem ExtraChargeExcludeServiceLevelsWidget
		{
			get { return new esQueryItem(this, "ExtraChargeExcludeServiceLevelsWidget", esSystemType.String); }
		}
		
		public esQueryItem ExtraChargePublicHelpText
		{
			get { return new esQueryItem(this, "ExtraChargePublicHelpText", esSystemType.String); }
		}
		
		public esQueryItem ExtraChargeAllowMergeWithParent
		{
			get { return new esQueryItem(this, "ExtraChargeAllowMergeWithParent", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeMobileDisplayType
		{
			get { return new esQueryItem(this, "ExtraChargeMobileDisplayType", esSystemType.Int16); }
		}
		
		public esQueryItem ExtraChargeHideFromAllCustomer
		{
			get { return new esQueryItem(this, "ExtraChargeHideFromAllCustomer", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeIgnoreDriverQty
		{
			get { return new esQueryItem(this, "ExtraChargeIgnoreDriverQty", esSystemType.Boolean); }
		}
		
		public esQueryItem ExtraChargeOverrideRelPublicTracking
		{
			get { return new esQueryItem(this, "ExtraChargeOverrideRelPublicTracking", esSystemType.Boolean); }
		}

		#endregion
	}
}
