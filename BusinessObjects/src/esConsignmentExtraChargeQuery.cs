/*
 * Builds EntitySpaces dynamic queries over the ConsignmentExtraCharge table and chooses which
 * named SQL connection they run on. Each routing method asks SessionData.GetSqlConnName for a name
 * and writes the result to es2.Connection.Name. It passes a connection kind constant, a database
 * group number, the table label and the calling method's label. Whichever name is set last before
 * execution is the one the query uses. The constructor starts on the SQL1RO kind, and
 * ForceDataBaseGroup stores a group that later ReadWriteDb and ReadOnlyForceDb calls reuse.
 * GetRecordCount runs the query as a count and logs its timing, and the typed column properties
 * supply the items used to build query conditions and selections.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using BusinessObjects;
using DataAccess;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so concrete queries derive from it and inherit this connection routing and column
	/// list unchanged.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentExtraChargeQuery : esDynamicQuery
	{
        /// <summary>
        /// The database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets
        /// it, and every routing method except ForceSQL1CAREWHENUSED reads its current value.
        /// </summary>
        internal int forceDatabaseGroup = 0;
				
		/// <summary>
		/// Field initializers run before this body, so the group here is always 0. A new query
		/// therefore starts on the SQL1RO connection of group 0 until a later method replaces the
		/// name.
		/// </summary>
		public esConsignmentExtraChargeQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ConsignmentExtraCharge", "Constructor");
		}
				
		/// <summary>
		/// Same lookup as the constructor but with the SQL1 kind, keeping the current group and
		/// overwriting any earlier name. For example, after ForceDataBaseGroup(3) this resolves
		/// SQL1 for group 3.
		/// </summary>
		public void ReadWriteDb()
		{
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentExtraCharge", "ReadWriteDb");
		}

		/// <summary>
		/// Uses the SQL1RO_Force kind with the current group. Call it before executing, since only
		/// the name present at execution time counts.
		/// </summary>
		public void ReadOnlyForceDb()
		{
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ConsignmentExtraCharge", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Sets this query to run against a certain database group's read/write connection.
		/// </summary>
		/// <param name="databaseGroupEnumVal">The database group number.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be set before the lookup below, which reads it. It also persists, so
			// later ReadWriteDb or ReadOnlyForceDb calls stay on this group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentExtraCharge", "ForceDataBaseGroup");
		}
        
		/// <summary>
		/// Passes group 0 literally and leaves forceDatabaseGroup untouched. After
		/// ForceDataBaseGroup(3), this still resolves SQL1RO_Force for group 0, while a later
		/// ReadWriteDb would go back to group 3.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
	    {
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentExtraCharge", "ForceSQL1CAREWHENUSED");
		}
						
		/// <summary>
		/// EntitySpaces reads the table and column details for this query from this shared
		/// metadata.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return ConsignmentExtraChargeMetadata.Meta(); }
		}	
		
		public int GetRecordCount()
		{
			// Save the start time, execute, and save the end time
			DateTime dtstart = System.DateTime.UtcNow;
			// With CountAll on, the execution returns a single row count as a scalar instead of
			// rows.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Reset so that later loads with the same query object return rows again instead of a
			// count.
			this.es.CountAll = false;
			DateTime dtstop = System.DateTime.UtcNow;
			
			// Reached only after a successful execution. LastQuery holds the text just run, and it
			// is logged with the count and the UTC start and stop times.
			ConsignmentExtraCharge.LogDatabasePerformance(
				dtstart, dtstop, 
				DataAccess.QueryTypes.RecordCount, 
				count, 
				this.es.LastQuery);
			
			return count;
		}
        		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.IdConsignmentExtraCharge
		/// </summary>
		public esQueryItem IdConsignmentExtraCharge
		{
			// Each column property builds a fresh esQueryItem on every read. The name string must
			// match the column in the metadata, and the esSystemType sets how values compared
			// against it are typed.
			get { return new esQueryItem(this, "IdConsignmentExtraCharge", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.IdConsignment
		/// </summary>
		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, "IdConsignment", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.IdUser
		/// </summary>
		public esQueryItem IdUser
		{
			get { return new esQueryItem(this, "IdUser", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeStatus
		/// </summary>
		public esQueryItem ConsignmentExtraChargeStatus
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeStatus", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeDriverNotes
		/// </summary>
		public esQueryItem ConsignmentExtraChargeDriverNotes
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeDriverNotes", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeTitle
		/// </summary>
		public esQueryItem ConsignmentExtraChargeTitle
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeTitle", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeValue
		/// </summary>
		public esQueryItem ConsignmentExtraChargeValue
		{
			// Decimal typing keeps monetary and unit comparisons exact instead of using floating
			// point.
			get { return new esQueryItem(this, "ConsignmentExtraChargeValue", esSystemType.Decimal); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeUnits
		/// </summary>
		public esQueryItem ConsignmentExtraChargeUnits
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeUnits", esSystemType.Decimal); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeCreatedTime
		/// </summary>
		public esQueryItem ConsignmentExtraChargeCreatedTime
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeCreatedTime", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeCreatedBy
		/// </summary>
		public esQueryItem ConsignmentExtraChargeCreatedBy
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeCreatedBy", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeReplicateStatus
		/// </summary>
		public esQueryItem ConsignmentExtraChargeReplicateStatus
		{
			// Int16 here, unlike the Int32 id columns, so values compared with this column are
			// treated as short integers.
			get { return new esQueryItem(this, "ConsignmentExtraChargeReplicateStatus", esSystemType.Int16); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraPickupRelated
		/// </summary>
		public esQueryItem ConsignmentExtraPickupRelated
		{
			get { return new esQueryItem(this, "ConsignmentExtraPickupRelated", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeIdImportRule
		/// </summary>
		public esQueryItem ConsignmentExtraChargeIdImportRule
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeIdImportRule", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApiImportTag
		/// </summary>
		public esQueryItem ConsignmentExtraChargeApiImportTag
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeApiImportTag", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeCreatedInWeb
		/// </summary>
		public esQueryItem ConsignmentExtraChargeCreatedInWeb
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeCreatedInWeb", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargePriceCheck
		/// </summary>
		public esQueryItem ConsignmentExtraChargePriceCheck
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargePriceCheck", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeAgentIdClient
		/// </summary>
		public esQueryItem ConsignmentExtraChargeAgentIdClient
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeAgentIdClient", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeAgentPriceCheck
		/// </summary>
		public esQueryItem ConsignmentExtraChargeAgentPriceCheck
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeAgentPriceCheck", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.CustomerIdPriceDetail
		/// </summary>
		public esQueryItem CustomerIdPriceDetail
		{
			get { return new esQueryItem(this, "CustomerIdPriceDetail", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.AgentIdPriceDetail
		/// </summary>
		public esQueryItem AgentIdPriceDetail
		{
			get { return new esQueryItem(this, "AgentIdPriceDetail", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.IdQuote
		/// </summary>
		public esQueryItem IdQuote
		{
			get { return new esQueryItem(this, "IdQuote", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApprovalRequired
		/// </summary>
		public esQueryItem ConsignmentExtraChargeApprovalRequired
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeApprovalRequired", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApprovalByIdUser
		/// </summary>
		public esQueryItem ConsignmentExtraChargeApprovalByIdUser
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeApprovalByIdUser", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApprovalDateTime
		/// </summary>
		public esQueryItem ConsignmentExtraChargeApprovalDateTime
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeApprovalDateTime", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApprovalNotes
		/// </summary>
		public esQueryItem ConsignmentExtraChargeApprovalNotes
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeApprovalNotes", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.IdClient
		/// </summary>
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeLockCustomerPrice
		/// </summary>
		public esQueryItem ConsignmentExtraChargeLockCustomerPrice
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeLockCustomerPrice", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeLockAgentPrice
		/// </summary>
		public esQueryItem ConsignmentExtraChargeLockAgentPrice
		{
			get { return new esQueryItem(this, "ConsignmentExtraChargeLockAgentPrice", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeMergeName
		/// </summary>
		public esQueryItem ConsignmentExtraChargeMergeName
		{
			// Last column item. A table column without a property here cannot be referenced
			// through this class's typed items.
			get { return new esQueryItem(this, "ConsignmentExtraChargeMergeName", esSystemType.String); }
		} 
		
	}
}
