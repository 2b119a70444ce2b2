/*
 * Typed dynamic query base for PbxAccount. It exposes one esQueryItem per column and chooses its
 * connection name through DataAccess.SessionData. It can also count matching rows and log how long
 * the count took. The constructor starts on the SQL1RO connection; the other methods re-point the
 * connection name.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPbxAccountQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It is 0 until ForceDataBaseGroup sets it, so
		/// the constructor's lookup always uses 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esPbxAccountQuery() : base()
		{ 
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "PbxAccount", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PbxAccount", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "PbxAccount", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The group is stored before the lookup, so this call and any later ReadWriteDb or
			// ReadOnlyForceDb calls use it.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PbxAccount", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes 0 instead of forceDatabaseGroup, so a forced group does not carry over to
			// this lookup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "PbxAccount", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get { return PbxAccountMetadata.Meta(); }
		}
		
		public int GetRecordCount()
		{
			DateTime dtstart = DateTime.UtcNow;

			// CountAll is on only for this scalar call and is switched off again, so later
			// executions of this query do not run as a count.
			this.es.CountAll = true;
			int theCount = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
 			DateTime dtend = DateTime.UtcNow;
			// Logs start and end times, the count and the last query text.
			PbxAccount.LogDatabasePerformance(dtstart, dtend, DataAccess.QueryTypes.RecordCount, theCount, this.es.LastQuery);
			return theCount;
		}

		public esQueryItem IdPbxAccount
		{
			// Each access builds a new esQueryItem bound to this query, for use in where clauses
			// and selects.
			get { return new esQueryItem(this, PbxAccountMetadata.ColumnNames.IdPbxAccount, esSystemType.Int64); }
		}

		public esQueryItem PbxAccountNumber
		{
			get { return new esQueryItem(this, PbxAccountMetadata.ColumnNames.PbxAccountNumber, esSystemType.String); }
		}

		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, PbxAccountMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}

		public esQueryItem PbxAccountStatus
		{
			get { return new esQueryItem(this, PbxAccountMetadata.ColumnNames.PbxAccountStatus, esSystemType.Int32); }
		}

		public esQueryItem PbxAuthId
		{
			get { return new esQueryItem(this, PbxAccountMetadata.ColumnNames.PbxAuthId, esSystemType.String); }
		}

		public esQueryItem PbxAuthToken
		{
			get { return new esQueryItem(this, PbxAccountMetadata.ColumnNames.PbxAuthToken, esSystemType.String); }
		}

		public esQueryItem PbxDialOutNumber
		{
			get { return new esQueryItem(this, PbxAccountMetadata.ColumnNames.PbxDialOutNumber, esSystemType.String); }
		}
	}
}
