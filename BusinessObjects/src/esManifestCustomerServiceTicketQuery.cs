using System;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Query base for ManifestCustomerServiceTicket; a new query starts on the read-only connection
	/// and is moved to another database only by the calls below.
	/// </summary>
	[Serializable]
	public abstract class esManifestCustomerServiceTicketQuery : esDynamicQuery
	{	
		/// <summary>
		/// Zero is the default database group; it is passed to every connection lookup, so set it
		/// before choosing a connection.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esManifestCustomerServiceTicketQuery() : base()
		{
			// Reads go to the read-only connection by default, so a query used to save must call
			// ReadWriteDb or ForceDataBaseGroup first.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "ManifestCustomerServiceTicket", "Constructor");
		}
		
		///<Summary>Dynamic Query will read and write to the rw database.</Summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestCustomerServiceTicket", "ReadWriteDb");
		}

		///<Summary>Dynamic Query will read to the read only (RO) database. Any attempt to save or write will be a fatal error.</Summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ManifestCustomerServiceTicket", "ReadOnlyForceDb");
		}
		
		
		///<Summary>
		///Dynamic Query will use the DatabaseGroup enum val that is passed in to help query the correct database driven by the datasource connection strings.
		///The enum values must be the same value as the Master Page enum val.
		///</Summary>
		///<param name="databaseGroupEnumVal">The database group sequence used to generate the dynamic query whose data connection string is used.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the lookup so the connection name below, and later calls
			// here, use the new group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// This also switches the query to the read-write connection, replacing any earlier
			// read-only choice.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestCustomerServiceTicket", "ForceDataBaseGroup");
		}
		
		///<Summary>
		///Dynamic Query that use the declared read only (RO) connection string datasource. To Avoid FATAL read-only save attempt, use only to read data. 
		///Useful for heavy querying, a dedicated RO database can be powerful. Use SQL1CAREWHENUSED if you don't want to set up a special RO database.
		///</Summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Group zero is passed here rather than forceDatabaseGroup, so a group forced earlier
			// is ignored for this connection.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ManifestCustomerServiceTicket", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get 
			{
				return ManifestCustomerServiceTicketMetadata.Meta();
			}
		}

		///<summary>
		///Convenience method returns the COUNT(*) aggregate function with the current Where() and Join() clause logic.
		///</summary>
		public int GetRecordCount()
		{
			DateTime before = DateTime.UtcNow;
			
			// CountAll is turned on only for this one scalar call and turned off after it, so
			// later loads on the same query are not counts.
			this.es.CountAll = true;
			// The cast assumes the scalar is a non-null int; any other type throws before CountAll
			// is reset.
			int val = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime after = DateTime.UtcNow;
			// Both times are UTC, so the span measures the count query alone; the count is logged
			// as the row figure.
			ManifestCustomerServiceTicket.LogDatabasePerformance(before, after, QueryTypes.RecordCount, val, this.es.LastQuery);
			return val;
		}

		public esQueryItem IdManifestCustomerServiceTicket
		{
			get { return new esQueryItem(this, "IdManifestCustomerServiceTicket", esSystemType.Int64); }
		} 
		
		public esQueryItem IdManifest
		{
			get { return new esQueryItem(this, "IdManifest", esSystemType.Int64); }
		} 
		
		public esQueryItem IdCustomerServiceTicket
		{
			get { return new esQueryItem(this, "IdCustomerServiceTicket", esSystemType.Int64); }
		} 
		
		public esQueryItem ManifestCustomerServiceTicketStatus
		{
			get { return new esQueryItem(this, "ManifestCustomerServiceTicketStatus", esSystemType.Int32); }
		} 
		
	}
}
