/*
 * Abstract base for PbxCall queries that exposes one esQueryItem per column and chooses which
 * named connection the query runs on. The constructor starts on the SQL1RO connection.
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite
 * es2.Connection.Name through DataAccess.SessionData.GetSqlConnName, so the last one called
 * decides. forceDatabaseGroup goes into those lookups, except in ForceSQL1CAREWHENUSED, which
 * passes 0, and the collection's Load also reads it.
 */
using System;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPbxCallQuery : esDynamicQuery
	{
		/// <summary>
		/// Internal so esPbxCallCollection can read it; it stays 0 until ForceDataBaseGroup sets
		/// it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esPbxCallQuery()
		{
			// The field is still 0 here, so a new query always starts on SQL1RO with group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "PbxCall", "Constructor");
		}

		/// <summary>
		/// Switches to SQL1 and keeps the current group, so call ForceDataBaseGroup first if a
		/// group is wanted.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PbxCall", "ReadWriteDb");
		}

		/// <summary>
		/// Switches to SQL1RO_Force with the current group. Calling it after ForceDataBaseGroup
		/// gives a read-only, forced lookup for that group.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "PbxCall", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Always selects SQL1, so it replaces any earlier read-only choice. The group it stores is
		/// also what esPbxCallCollection.Load copies.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PbxCall", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes group 0 no matter what forceDatabaseGroup holds, and leaves the field unchanged
		/// for later calls.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "PbxCall", "ForceSQL1CAREWHENUSED");
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{ 
			get 
			{ 
				return PbxCallMetadata.Meta(); 
			} 
		}

		/// <summary>
		/// Sets CountAll only for the scalar call and clears it afterwards, so the same query can
		/// still load rows. If ExecuteScalar throws, CountAll stays true.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime before = DateTime.UtcNow;
			int count = 0;
			this.es.CountAll = true;
		    count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime after = DateTime.UtcNow;
			PbxCall.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, es.LastQuery);
			return count;
		}

		/// <summary>
		/// Each property read returns a new item tied to this query, naming the column and an
		/// esSystemType that matches the type set in PbxCallMetadata.
		/// </summary>
		public esQueryItem IdPbxCall
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.IdPbxCall, esSystemType.Int64); 
			} 
		}
		
		public esQueryItem IdPbxAccount
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.IdPbxAccount, esSystemType.Int64); 
			} 
		}
		
		public esQueryItem PbxCallUuid
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallUuid, esSystemType.String); 
			} 
		}
		
		public esQueryItem PbxCallStatus
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallStatus, esSystemType.Int32); 
			} 
		}
		
		public esQueryItem PbxCallDirection
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallDirection, esSystemType.Int32); 
			} 
		}
		
		public esQueryItem PbxCallFrom
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallFrom, esSystemType.String); 
			} 
		}
		
		public esQueryItem PbxCallTo
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallTo, esSystemType.String); 
			} 
		}
		
		public esQueryItem PbxCallerName
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallerName, esSystemType.String); 
			} 
		}
		
		/// <summary>
		/// The date columns use esSystemType.DateTime, matching the datetime entries in esDefault.
		/// </summary>
		public esQueryItem PbxCallStart
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallStart, esSystemType.DateTime); 
			} 
		}
		
		public esQueryItem PbxCallEnd
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallEnd, esSystemType.DateTime); 
			} 
		}
		
		public esQueryItem PbxCallDuration
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallDuration, esSystemType.Int32); 
			} 
		}
		
		public esQueryItem PbxCallBilledDuration
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallBilledDuration, esSystemType.Int32); 
			} 
		}
		
		public esQueryItem PbxCallBillDuration
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallBillDuration, esSystemType.Int32); 
			} 
		}
		
		public esQueryItem PbxCallAnswerTime
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallAnswerTime, esSystemType.DateTime); 
			} 
		}
		
		/// <summary>
		/// Decimal here pairs with the money type and precision 19 in PbxCallMetadata.
		/// </summary>
		public esQueryItem PbxCallTotalAmount
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallTotalAmount, esSystemType.Decimal); 
			} 
		}
		
		public esQueryItem PbxCallTotalRate
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallTotalRate, esSystemType.Decimal); 
			} 
		}
		
		public esQueryItem PbxCallHangupCause
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallHangupCause, esSystemType.String); 
			} 
		}
		
		public esQueryItem PbxCallHangupCode
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallHangupCode, esSystemType.String); 
			} 
		}
		
		public esQueryItem PbxCallHangupSource
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallHangupSource, esSystemType.String); 
			} 
		}
		
		/// <summary>
		/// This last item, like PbxCallEnd and PbxCallAnswerTime, refers to a column the metadata
		/// marks nullable.
		/// </summary>
		public esQueryItem PbxCallSessionStart
		{
			get 
			{ 
				return new esQueryItem(this, PbxCallMetadata.ColumnNames.PbxCallSessionStart, esSystemType.DateTime); 
			} 
		}
		
	}
}
