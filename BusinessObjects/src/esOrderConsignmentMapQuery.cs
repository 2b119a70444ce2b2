/*
 * Builds dynamic queries over the OrderConsignmentMap columns and picks the named connection they
 * run on. Each connection name comes from SessionData.Instance.GetSqlConnName, given a connection
 * kind and the stored database group. The constructor starts on SQL1RO, and each later call
 * replaces the name, so the last call made wins. The collection's Load reads forceDatabaseGroup
 * and passes it on to its loaded entities.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Linq.Expressions;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esOrderConsignmentMapQuery : esDynamicQuery
	{
		#region Constructor / Consumer Helpers

		/// <summary>
		/// Zero until ForceDataBaseGroup sets it. Every name lookup except ForceSQL1CAREWHENUSED
		/// reads it.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Runs while forceDatabaseGroup is still 0, so the first name always uses group 0.
		/// </summary>
		public esOrderConsignmentMapQuery()
		{
			this.es2.Connection.Name = 
				SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "OrderConsignmentMap", "Constructor");
        }
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = 
				SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMap", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = 
				SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "OrderConsignmentMap", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group and moves the query to SQL1. Calling ReadOnlyForceDb afterwards keeps
		/// this group but switches to SQL1RO_Force.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		    this.forceDatabaseGroup = (int) databaseGroupEnumVal;
			this.es2.Connection.Name = 
				SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMap", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes group 0, not the stored group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
		    // DON'T USE unless you really need to override (read slave objects)
		    this.es2.Connection.Name =
				SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "OrderConsignmentMap", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get { return OrderConsignmentMapMetadata.Meta(); }
		}
		
		/// <summary>
		/// Counts the rows that match the conditions already on this query, then logs the elapsed
		/// time with the SQL that ran.
		/// </summary>
		public int GetRecordCount()
		{
		    DateTime before = DateTime.UtcNow;
		    this.es.CountAll = true;
		    int retVal = (int) this.ExecuteScalar();
            // Clears CountAll so the same query can later load rows instead of a count.
            this.es.CountAll = false;
		    DateTime after = DateTime.UtcNow;
		    OrderConsignmentMap.LogDatabasePerformance( before, after, QueryTypes.RecordCount, 
		        retVal, this.es.LastQuery);
		    return retVal;
		}	
		#endregion

		#region Properties
			
		/// <summary>
		/// Each getter builds a new item bound to this query, with the column's name and type, for
		/// use in Where and OrderBy.
		/// </summary>
		public esQueryItem IdOrderConsignmentMap
		{
			get { return new esQueryItem(this, OrderConsignmentMapMetadata.ColumnNames.IdOrderConsignmentMap, esSystemType.Int64); }
		} 
			
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, OrderConsignmentMapMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
			
		public esQueryItem IdOrder
		{
			get { return new esQueryItem(this, OrderConsignmentMapMetadata.ColumnNames.IdOrder, esSystemType.Int64); }
		} 
			
		public esQueryItem IdConsignment
		{
			get { return new esQueryItem(this, OrderConsignmentMapMetadata.ColumnNames.IdConsignment, esSystemType.Int64); }
		} 
			
		public esQueryItem OrderConsignmentMapStatus
		{
			get { return new esQueryItem(this, OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapStatus, esSystemType.Int32); }
		} 
			
		public esQueryItem OrderConsignmentMapCreatedDate
		{
			get { return new esQueryItem(this, OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedDate, esSystemType.DateTime); }
		} 
			
		public esQueryItem OrderConsignmentMapCreatedBy
		{
			get { return new esQueryItem(this, OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedBy, esSystemType.Int64); }
		} 
			
		public esQueryItem OrderMobileUniqueCreationKey
		{
			get { return new esQueryItem(this, OrderConsignmentMapMetadata.ColumnNames.OrderMobileUniqueCreationKey, esSystemType.String); }
		} 
			
		public esQueryItem IdWarehouse
		{
			get { return new esQueryItem(this, OrderConsignmentMapMetadata.ColumnNames.IdWarehouse, esSystemType.Int64); }
		} 
			
		#endregion
		
	}
}
