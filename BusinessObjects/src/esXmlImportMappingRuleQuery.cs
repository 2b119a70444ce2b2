/*
 * Abstract EntitySpaces dynamic query for XmlImportMappingRule rows. Each column property returns
 * a fresh esQueryItem bound to this query, for use in Where and OrderBy expressions. The
 * connection name is chosen through DataAccess.SessionData: it starts as SQL1RO and is switched by
 * the methods below, and whichever was called last decides the name. GetRecordCount runs the query
 * as a count and logs its timing.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esXmlImportMappingRuleQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to GetSqlConnName; the collection's Load copies it back onto the
		/// collection.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esXmlImportMappingRuleQuery() : base()
		{
			// The default is the SQL1RO name for group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "XmlImportMappingRule", "Constructor");
		}
		
		/// <summary>
		/// Both switches keep the current group; calling ForceDataBaseGroup afterwards resets the
		/// name to SQL1.
		/// </summary>
		public void ReadWriteDb() { this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportMappingRule", "ReadWriteDb"); }
		public void ReadOnlyForceDb() { this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "XmlImportMappingRule", "ReadOnlyForceDb"); }
		
		/// <summary>
		/// Force a database connection. 
		/// </summary>
		/// <param name="databaseGroupEnumVal">The database group enum value you wish to force to.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportMappingRule", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Always uses group 0, whatever group was forced before.
		/// </summary>
		public void ForceSQL1CAREWHENUSED() { this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "XmlImportMappingRule", "ForceSQL1CAREWHENUSED"); }

		#region IMetadata Members
		
		override protected IMetadata Meta
		{
			get
			{
				return XmlImportMappingRuleMetadata.Meta();
			}
		}
		#endregion
		
	    #region GetRecordCount	    
		/// <summary>
		/// Gets the number of rows in the database that may be retrieved using this query Object.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime timerStart = DateTime.UtcNow;
			
            // CountAll turns the query into a count. It is reset afterwards so a later Load
            // returns rows again. The scalar is cast to int, so the count must fit in an int.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;
			
			DateTime timerStop = DateTime.UtcNow;
			XmlImportMappingRule.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
	    }
		#endregion
		
		public EntitySpaces.DynamicQuery.esQueryItem IdXmlImportMappingRule
		{
			get
			{
				// Returns a new item on every access, tied to this query, so a comparison such as
				// query.IdXmlImportMappingRule == id adds a condition to this query.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, XmlImportMappingRuleMetadata.ColumnNames.IdXmlImportMappingRule, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem IdFileLocation
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, XmlImportMappingRuleMetadata.ColumnNames.IdFileLocation, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem XmlImportMappingRuleCreated
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, XmlImportMappingRuleMetadata.ColumnNames.XmlImportMappingRuleCreated, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem XmlImportMappingRuleName
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, XmlImportMappingRuleMetadata.ColumnNames.XmlImportMappingRuleName, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem XmlImportRuleType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, XmlImportMappingRuleMetadata.ColumnNames.XmlImportRuleType, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
	}

}
