/*
 * Base query for the InvoiceGroupRule table; it chooses its connection name through
 * DataAccess.SessionData.GetSqlConnName. A new query starts on SQL1RO for group 0. ReadWriteDb and
 * ForceDataBaseGroup switch it to SQL1, while ReadOnlyForceDb and ForceSQL1CAREWHENUSED switch it
 * to SQL1RO_Force, so whichever of these runs last decides the connection. GetRecordCount counts
 * in place and logs the timing, and the column properties give typed query items named from
 * InvoiceGroupRuleMetadata.ColumnNames.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esInvoiceGroupRuleQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to GetSqlConnName by ReadWriteDb, ReadOnlyForceDb and ForceDataBaseGroup;
		/// the collection's Load copies it into the collection.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esInvoiceGroupRuleQuery()
        {
			// forceDatabaseGroup is still 0 here, so every new query begins on SQL1RO for group 0.
			es2.Connection.Name =  DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "InvoiceGroupRule", "Constructor");
		}

		public void ReadWriteDb()
		{
		   	  // Uses whatever group was stored earlier; call ForceDataBaseGroup first if a group
		   	  // is wanted.
		   	  es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "InvoiceGroupRule", "ReadWriteDb");
		}	
		
		public void ReadOnlyForceDb()
		{
		   	  es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "InvoiceGroupRule", "ReadOnlyForceDb");
		}	

		/// <summary>
		/// This also moves the query from SQL1RO to SQL1. To keep the group on the SQL1RO_Force
		/// name, call ReadOnlyForceDb after this, not before.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
            this.forceDatabaseGroup = databaseGroupEnumVal; 	  
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "InvoiceGroupRule", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
            // Passes group 0 whatever forceDatabaseGroup holds and leaves that field unchanged, so
            // a later ReadWriteDb or ReadOnlyForceDb uses the stored group again.
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "InvoiceGroupRule", "ForceSQL1CAREWHENUSED");
		}
		
		#region Private Methods
		override protected IMetadata Meta
		{
            get { return BusinessObjects.InvoiceGroupRuleMetadata.Meta(); }
		}
		#endregion
#region GetRecordCount
		/// <summary>
		/// Counts with this query's own conditions and connection, unlike the collection's
		/// GetRecordCount, which builds a new query with no conditions.
		/// </summary>
		public int GetRecordCount()
        {

        DateTime start = DateTime.UtcNow;
				
			
			es.CountAll = true; // Set CountAll Mode
			int count_val = (int)ExecuteScalar();
			// Resetting CountAll lets the same query load rows afterwards. If ExecuteScalar
			// throws, this line is skipped and CountAll stays true; the int cast needs a boxed
			// Int32.
			es.CountAll = false; // Un Set CountAll Mode

        DateTime end = DateTime.UtcNow;

        InvoiceGroupRule.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count_val, this.es.LastQuery);

        return count_val;
 

        }
		#endregion

		#region Columns

		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query, naming the column from
		/// ColumnNames with the same esSystemType the metadata constructor gives it.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdInvoiceGroupRule
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.IdInvoiceGroupRule, esSystemType.Int64); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupRuleCreatedDate
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleCreatedDate, esSystemType.DateTime); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupRuleCreatedIdUser
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleCreatedIdUser, esSystemType.Int64); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupRuleTitle
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleTitle, esSystemType.String); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupRuleLogicFilter
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleLogicFilter, esSystemType.String); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem CustomerAgentIdClient
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.CustomerAgentIdClient, esSystemType.Int64); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem CustomerAgentLimit
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.CustomerAgentLimit, esSystemType.Int32); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupRulePriority
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRulePriority, esSystemType.Int32); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupRuleDateCreatedType
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCreatedType, esSystemType.Int32); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupRuleStatus
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleStatus, esSystemType.Int32); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceProcessType
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceProcessType, esSystemType.Int32); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupRuleDateCloseType
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCloseType, esSystemType.Int32); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupRuleInvoiceDueDateType
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleInvoiceDueDateType, esSystemType.Int32); }
		}
		 
		public EntitySpaces.DynamicQuery.esQueryItem InvoiceGroupRuleDateCreatedTypeAdditional
		{
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, InvoiceGroupRuleMetadata.ColumnNames.InvoiceGroupRuleDateCreatedTypeAdditional, esSystemType.Int32); }
		}
		
		#endregion
		
	}
}
