/*
 * Builds dynamic queries against QuoteLevy and picks which named connection they run on. The
 * constructor starts on the read-only SQL1RO name. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite es2.Connection.Name, so the last one
 * called wins. esQuoteLevyCollection.Load reads the stored forceDatabaseGroup and passes it to the
 * loaded entities. The column properties hand out query items named from
 * QuoteLevyMetadata.ColumnNames.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esQuoteLevyQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to SessionData whenever a connection name is resolved. It stays 0
		/// until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esQuoteLevyQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "QuoteLevy", "Constructor");
		}

		public void ReadWriteDb()
		{
			// Keeps any group already forced but switches to the read-write name.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteLevy", "ReadWriteDb"); 
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "QuoteLevy", "ReadOnlyForceDb"); 
		}

		/// <summary>
		/// Forcing a group also moves the query to the read-write SQL1 name. Call ReadOnlyForceDb
		/// afterwards to keep the group on the forced read-only name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteLevy", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 instead of forceDatabaseGroup, so any forced group is ignored for
			// this connection name, although the field keeps its value.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "QuoteLevy", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return QuoteLevyMetadata.Meta();
			}
		}	

		public int GetRecordCount()
		{
			DateTime queryStarted = DateTime.UtcNow;

			// CountAll is switched off again after the scalar call, so the same query can still be
			// loaded normally.
			this.es.CountAll = true;
			int count = (int)base.ExecuteScalar();
			this.es.CountAll = false;

			DateTime queryDone = DateTime.UtcNow;
			QuoteLevy.LogDatabasePerformance(queryStarted, queryDone, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		

		public esQueryItem IdQuoteLevy
		{
			get
			{
				// Each read makes a new item bound to this query, used to filter or sort on the
				// column with its Int64 type.
				return new esQueryItem(this, QuoteLevyMetadata.ColumnNames.IdQuoteLevy, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdQuote
		{
			get
			{
				return new esQueryItem(this, QuoteLevyMetadata.ColumnNames.IdQuote, esSystemType.Int64);
			}
		} 
		
		public esQueryItem QuoteLevyStatus
		{
			get
			{
				return new esQueryItem(this, QuoteLevyMetadata.ColumnNames.QuoteLevyStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem QuoteLevyTitle
		{
			get
			{
				return new esQueryItem(this, QuoteLevyMetadata.ColumnNames.QuoteLevyTitle, esSystemType.String);
			}
		} 
		
		public esQueryItem QuoteLevyCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, QuoteLevyMetadata.ColumnNames.QuoteLevyCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem QuoteLevyCreatedDate
		{
			get
			{
				return new esQueryItem(this, QuoteLevyMetadata.ColumnNames.QuoteLevyCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem QuoteLevyValue
		{
			get
			{
				return new esQueryItem(this, QuoteLevyMetadata.ColumnNames.QuoteLevyValue, esSystemType.Decimal);
			}
		} 
		
	}
}
