/*
 * Builds dynamic queries over the ScanMappingRule table and picks which named connection they run
 * on. A new query starts on the read-only connection name. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite that name, so the last one called
 * wins. The column properties supply typed items for Where and OrderBy clauses, as the entity's
 * primary-key load does with IdScanMappingRule. GetRecordCount runs the current query as a count
 * and logs its timing.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

using DataAccess;



namespace BusinessObjects
{
	[Serializable]
	abstract public class esScanMappingRuleQuery : esDynamicQuery
	{
	/// <summary>
	/// The database group is passed to each connection-name lookup except ForceSQL1CAREWHENUSED. It
	/// stays 0 until ForceDataBaseGroup sets it, and the collection's Load copies it from the query
	/// to the collection and its loaded entities.
	/// </summary>
	internal int forceDatabaseGroup = 0;
	public esScanMappingRuleQuery()
	{

		this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ScanMappingRule", "Constructor");

	}

	public void ReadWriteDb()
	{
		this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanMappingRule", "ReadWriteDb");
	}

	public void ReadOnlyForceDb()
	{
		this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ScanMappingRule", "ReadOnlyForceDb");
	}

	public void ForceDataBaseGroup(int databaseGroupEnumVal)
	{
		this.forceDatabaseGroup = databaseGroupEnumVal;
        // This records the group and also switches to the read-write connection. Call
        // ReadOnlyForceDb afterwards if a read-only connection in that group is wanted.
        this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanMappingRule", "ForceDataBaseGroup");
	}

	public void ForceSQL1CAREWHENUSED()
	{
		// This passes group 0 instead of forceDatabaseGroup, so any group set earlier is ignored
		// for this connection name.
		this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ScanMappingRule", "ForceSQL1CAREWHENUSED");
	}

	public int GetRecordCount()
	{
		DateTime S = DateTime.UtcNow;

        this.es.CountAll = true;
		int count = (int)ExecuteScalar();
        // CountAll is turned back off so the same query object can later load rows instead of a
        // count.
        this.es.CountAll = false;

        
        DateTime E = DateTime.UtcNow;

        BusinessObjects.ScanMappingRule.LogDatabasePerformance(S, E, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
        
        return count;
	}


	protected override IMetadata Meta
	{
		get
		{
			return ScanMappingRuleMetadata.Meta();
		}
	}	

		public esQueryItem IdScanMappingRule
		{
			get
			{
				// A new item is built on every read and carries the column's type, Int64 here, for
				// comparisons such as query.IdScanMappingRule == id.
				return new esQueryItem(this, ScanMappingRuleMetadata.ColumnNames.IdScanMappingRule, esSystemType.Int64);
			}
		} 
		
		public esQueryItem LimitCustomerName
		{
			get
			{
				return new esQueryItem(this, ScanMappingRuleMetadata.ColumnNames.LimitCustomerName, esSystemType.String);
			}
		} 
		
		public esQueryItem LimitSenderName
		{
			get
			{
				return new esQueryItem(this, ScanMappingRuleMetadata.ColumnNames.LimitSenderName, esSystemType.String);
			}
		} 
		
		public esQueryItem ScanMappingRule
		{
			get
			{
				return new esQueryItem(this, ScanMappingRuleMetadata.ColumnNames.ScanMappingRule, esSystemType.String);
			}
		} 
		
		public esQueryItem ScanMappingRuleEnabled
		{
			get
			{
				return new esQueryItem(this, ScanMappingRuleMetadata.ColumnNames.ScanMappingRuleEnabled, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem LimitIdClient
		{
			get
			{
				return new esQueryItem(this, ScanMappingRuleMetadata.ColumnNames.LimitIdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ScanMappingCrc
		{
			get
			{
				return new esQueryItem(this, ScanMappingRuleMetadata.ColumnNames.ScanMappingCrc, esSystemType.String);
			}
		} 
		
		public esQueryItem ScanQrCode
		{
			get
			{
				return new esQueryItem(this, ScanMappingRuleMetadata.ColumnNames.ScanQrCode, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ScanQrCodeIdImportRule
		{
			get
			{
				return new esQueryItem(this, ScanMappingRuleMetadata.ColumnNames.ScanQrCodeIdImportRule, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ScanQrCodeCreateTypeIfNoExist
		{
			get
			{
				return new esQueryItem(this, ScanMappingRuleMetadata.ColumnNames.ScanQrCodeCreateTypeIfNoExist, esSystemType.Int32);
			}
		} 
		
	}
}
