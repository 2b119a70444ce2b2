/*
 * Serves as the base for dynamic queries on the ExportEquipmentTransaction table. The constructor
 * picks a read-only connection name from SessionData, and the other methods switch that name to
 * read-write or forced read-only, optionally for a given database group. The column properties
 * return query items that callers combine into Where clauses. GetRecordCount runs the query as a
 * count and logs its timing.
 */
using System;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[ Serializable ]
	abstract public class esExportEquipmentTransactionQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to SessionData; it stays 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esExportEquipmentTransactionQuery()
		{
			// Runs before any group can be forced, so the read-only name is always chosen for
			// group 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ExportEquipmentTransaction", "Constructor");
		}

		public void ReadWriteDb()
		{
			// Uses the current forceDatabaseGroup, so call ForceDataBaseGroup first when a
			// specific group is needed.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportEquipmentTransaction", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportEquipmentTransaction", "ReadOnlyForceDb");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Also switches the connection to the read-write kind; call ReadOnlyForceDb afterwards
			// to keep the group but read from the forced read-only connection.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportEquipmentTransaction", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 explicitly but leaves the forceDatabaseGroup field unchanged.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ExportEquipmentTransaction", "ForceSQL1CAREWHENUSED");
		}



		override protected IMetadata Meta
		{
			// Supplies the shared column and provider metadata that EntitySpaces uses to build SQL
			// for this query.
			get { return ExportEquipmentTransactionMetadata.Meta(); }
		}

		public int GetRecordCount()
		{
			DateTime dtBefore = DateTime.UtcNow;
			
			// CountAll makes the query select a row count; it is reset afterwards so later loads
			// with the same query return rows again.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime dtAfter = DateTime.UtcNow;
			// The elapsed time between the two UTC timestamps and the executed SQL go to the
			// performance log along with the count.
			ExportEquipmentTransaction.LogDatabasePerformance(dtBefore, dtAfter, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdExportEquipmentTransaction
		{
			// Each access creates a new item bound to this query, naming the column and its type
			// for the SQL builder.
			get {	return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdExportEquipmentTransaction", EntitySpaces.DynamicQuery.esSystemType.Int64);	}
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdEquipmentTransaction
		{
			get {	return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdEquipmentTransaction", EntitySpaces.DynamicQuery.esSystemType.Int64);	}
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdExportRule
		{
			get {	return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdExportRule", EntitySpaces.DynamicQuery.esSystemType.Int64);	}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ExportEquipmentTransactionCompleted
		{
			get {	return new EntitySpaces.DynamicQuery.esQueryItem(this, "ExportEquipmentTransactionCompleted", EntitySpaces.DynamicQuery.esSystemType.Boolean);	}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ExportEquipmentTransactionCreatedDate
		{
			get {	return new EntitySpaces.DynamicQuery.esQueryItem(this, "ExportEquipmentTransactionCreatedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);	}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ExportEquipmentTransactionSuccessDate
		{
			get {	return new EntitySpaces.DynamicQuery.esQueryItem(this, "ExportEquipmentTransactionSuccessDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);	}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ExportEquipmentTransactionCancelledReason
		{
			get {	return new EntitySpaces.DynamicQuery.esQueryItem(this, "ExportEquipmentTransactionCancelledReason", EntitySpaces.DynamicQuery.esSystemType.String);	}
		}
	}
}
