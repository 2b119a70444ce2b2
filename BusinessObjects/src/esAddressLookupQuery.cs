/*
 * Builds filter and count queries over the AddressLookup columns and picks the connection name
 * each query runs on. Every connection switch asks SessionData for a name built from a connection
 * constant, the stored database group, and labels naming the entity and the calling method, and
 * the most recent switch wins. GetRecordCount runs the query as a count and then restores it for
 * row loading.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    abstract public class esAddressLookupQuery : esDynamicQuery
    {
		/// <summary>
		/// Group passed to the connection-name lookups; the collection's Load copies it onto the
		/// collection.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esAddressLookupQuery()
		{
			// Runs with group 0, since field initializers run before the constructor body.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, this.forceDatabaseGroup, "AddressLookup", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "AddressLookup", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, this.forceDatabaseGroup, "AddressLookup", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group so that later ReadWriteDb and ReadOnlyForceDb calls reuse it, and
		/// re-resolves the connection name now.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "AddressLookup", "ForceDataBaseGroup");			
		}

		/// <summary>
		/// Always passes group 0, ignoring any group set by ForceDataBaseGroup.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "AddressLookup", "ForceSQL1CAREWHENUSED");			
		}

		protected override IMetadata Meta
		{
			get { return AddressLookupMetadata.Meta(); }
		}

		public Int32 GetRecordCount()
		{
			DateTime queryStartTime = DateTime.UtcNow;

			// CountAll is set only around the scalar call and turned off again, so the same query
			// can still load rows afterwards.
			this.es.CountAll = true;
			Int32 count = (Int32)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime queryEndTime = DateTime.UtcNow;
			
			AddressLookup.LogDatabasePerformance(queryStartTime, queryEndTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Each column property returns a new esQueryItem bound to this query, naming the column
		/// and its type for use in Where and OrderBy.
		/// </summary>
		public esQueryItem IdAddressLookup
		{
			get { return new esQueryItem(this, "IdAddressLookup", esSystemType.Int64); }
		}
		
		public esQueryItem Address1
		{
			get { return new esQueryItem(this, "Address1", esSystemType.String); }
		}
		
		public esQueryItem IdSuburbs
		{
			get { return new esQueryItem(this, "IdSuburbs", esSystemType.Int64); }
		}
		
		public esQueryItem AddressLat
		{
			get { return new esQueryItem(this, "AddressLat", esSystemType.String); }
		}
		
		public esQueryItem AddressLong
		{
			get { return new esQueryItem(this, "AddressLong", esSystemType.String); }
		}
		
		public esQueryItem AddressHash
		{
			get { return new esQueryItem(this, "AddressHash", esSystemType.String); }
		}
		
		public esQueryItem AddressRemoteId
		{
			get { return new esQueryItem(this, "AddressRemoteId", esSystemType.String); }
		}
		
		public esQueryItem IdCountry
		{
			get { return new esQueryItem(this, "IdCountry", esSystemType.Int64); }
		}
		
		public esQueryItem AddressLatLongDiscovery
		{
			get { return new esQueryItem(this, "AddressLatLongDiscovery", esSystemType.Boolean); }
		}
    }
}
