/*
 * Base query for DangerousGoodsLink rows. It starts on SessionData's read-only SQL1RO connection
 * with group 0 and offers methods that rename the connection for read-write use, forced read-only
 * use or a forced database group. It also provides typed column items for building Where and
 * OrderBy clauses and a counting helper.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDangerousGoodsLinkQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		
		public esDangerousGoodsLinkQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "DangerousGoodsLink", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DangerousGoodsLink", "ReadWriteDb");
		}		

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "DangerousGoodsLink", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Always switches to SQL1, so calling this after ReadOnlyForceDb undoes the read-only
			// choice. To combine a group with ReadWriteDb or ReadOnlyForceDb, call this first.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DangerousGoodsLink", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever forceDatabaseGroup holds.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "DangerousGoodsLink", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get { return DangerousGoodsLinkMetadata.Meta(); }
		}


		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;     // Performance logging
			
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// CountAll is reset so the same query can load rows afterwards; if ExecuteScalar
			// throws, it stays true.
			this.es.CountAll = false;			
			
			DateTime stop = DateTime.UtcNow;     // Performance logging
			DangerousGoodsLink.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.es.LastQuery);	
			
			return count;
		}
		
		public esQueryItem IdDangerousGoodsLink
		{
			// A new item is built on each access, binding the column name and type to this query
			// for expressions such as query.IdClient == 5.
			get { return new esQueryItem(this, "IdDangerousGoodsLink", esSystemType.Int64); }
		} 
		
		public esQueryItem IdDangerousGoods
		{
			get { return new esQueryItem(this, "IdDangerousGoods", esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem CustomerIdClient
		{
			get { return new esQueryItem(this, "CustomerIdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem DangerousGoodsLinkStatus
		{
			get { return new esQueryItem(this, "DangerousGoodsLinkStatus", esSystemType.Int32); }
		} 
		
	}
}
