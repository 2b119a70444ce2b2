/*
 * Base query type for the SuburbOverride table that decides which named SQL connection a query
 * runs on. Each routing method asks DataAccess.SessionData for a connection name and writes it to
 * es2.Connection.Name, so the last call made before execution wins. The request passes a
 * connection kind, the forced database group, the table name and the calling method's name. New
 * queries start on the read-only kind SQL1RO with group 0. Column accessors build esQueryItem
 * objects from the column names in SuburbOverrideMetadata, and GetRecordCount runs a count and
 * logs how long it took.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSuburbOverrideQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to every GetSqlConnName call except the one in ForceSQL1CAREWHENUSED; it is
		/// 0 until ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		public esSuburbOverrideQuery() : base()
		{
			// The field initializer runs before this body, so the group passed here is always 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "SuburbOverride","Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SuburbOverride","ReadWriteDb");
		}
	
	    public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "SuburbOverride","ReadOnlyForceDb");
		}
	
		/// <summary>
		/// Stores the group and also switches to the read-write kind SQL1. Calling ReadOnlyForceDb
		/// afterward keeps the new group but moves back to a read-only kind.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SuburbOverride","ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 as a literal, ignoring any group set by ForceDataBaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO_Force, 0, "SuburbOverride","ForceSQL1CAREWHENUSED");
		}
	
		override protected IMetadata Meta
		{
			get
			{
				return SuburbOverrideMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Sets CountAll so ExecuteScalar returns a row count under the current filters, then
		/// clears the flag so it doesn't carry into later executions. The elapsed time, the count
		/// and the last SQL text go to SuburbOverride.LogDatabasePerformance.
		/// </summary>
		public int GetRecordCount()
		{
			System.DateTime timerStart = System.DateTime.UtcNow;
			
				this.es.CountAll = true;
				int count = (int)this.ExecuteScalar();
				this.es.CountAll = false;							
			
			System.DateTime timerStop = System.DateTime.UtcNow;
			BusinessObjects.SuburbOverride.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount,(int)count,this.es.LastQuery);
			return count;
		}		
		
		/// <summary>
		/// Each access builds a new esQueryItem bound to this query, so an expression such as
		/// query.IdClient == 5 filters on this query's column.
		/// </summary>
		public esQueryItem IdSuburbOverride
		{
			get { return new esQueryItem(this, SuburbOverrideMetadata.ColumnNames.IdSuburbOverride, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, SuburbOverrideMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem IdSuburb
		{
			get { return new esQueryItem(this, SuburbOverrideMetadata.ColumnNames.IdSuburb, esSystemType.Int64); }
		} 
		
		public esQueryItem SuburbText
		{
			get { return new esQueryItem(this, SuburbOverrideMetadata.ColumnNames.SuburbText, esSystemType.String); }
		} 
		
		public esQueryItem PostcodeText
		{
			get { return new esQueryItem(this, SuburbOverrideMetadata.ColumnNames.PostcodeText, esSystemType.String); }
		} 
		
		public esQueryItem StateText
		{
			get { return new esQueryItem(this, SuburbOverrideMetadata.ColumnNames.StateText, esSystemType.String); }
		} 
		
		public esQueryItem SuburbOverrideStatus
		{
			get { return new esQueryItem(this, SuburbOverrideMetadata.ColumnNames.SuburbOverrideStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem SuburbOverrideCreated
		{
			get { return new esQueryItem(this, SuburbOverrideMetadata.ColumnNames.SuburbOverrideCreated, esSystemType.DateTime); }
		} 
		
		public esQueryItem SuburbOverrideIdUser
		{
			get { return new esQueryItem(this, SuburbOverrideMetadata.ColumnNames.SuburbOverrideIdUser, esSystemType.Int64); }
		} 
		
	}
}
