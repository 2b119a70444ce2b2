/*
 * Builds queries against the ClientConDescLookup table and chooses the connection name they run
 * on. The constructor starts on the read-only SQL1RO name. ReadWriteDb, ReadOnlyForceDb and
 * ForceDataBaseGroup recompute the name from forceDatabaseGroup at call time, so the last call
 * wins and a group set earlier carries into later switches. Column properties hand out esQueryItem
 * objects for Where and OrderBy.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esClientConDescLookupQuery : EntitySpaces.Interfaces.esDynamicQuery
	{	
		
		#region Convenience Methods

		/// <summary>
		/// forceDatabaseGroup is still 0 when this runs, so the default name is the read-only one
		/// for group 0.
		/// </summary>
		public esClientConDescLookupQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ClientConDescLookup", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookup", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ClientConDescLookup", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Besides storing the group, this switches to the SQL1 name and replaces any read-only
		/// choice made before; calling ReadOnlyForceDb afterwards gives a read-only name for the
		/// same group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookup", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Uses group 0 whatever group is stored, and leaves forceDatabaseGroup unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ClientConDescLookup", "ForceSQL1CAREWHENUSED");
		}


		internal int forceDatabaseGroup = 0;

        /// <summary>
		/// Gets the total number of records in the datasource that
		/// match the query.  Override to provide your own row count query 
		/// if this one does not work.
		/// </summary>
		/// <remarks>
		/// <code>
		/// SELECT 
		///     COUNT(*)
		/// FROM 
		/// 	ClientConDescLookup 
		/// </code>
		/// </remarks>
		/// <returns></returns>
		public int GetRecordCount()
        {		
			DateTime start = DateTime.UtcNow;

			// CountAll is switched off again after the scalar so that the same query can still
			// load rows.
			es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			es.CountAll = false;

            DateTime stop = DateTime.UtcNow;
            ClientConDescLookup.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
        }

		protected override IMetadata Meta 
		{
			get
			{
				return BusinessObjects.ClientConDescLookupMetadata.Meta();
			}
		}

		#endregion
	
		#region Parameters

		/// <summary>
		/// Each access builds a new esQueryItem bound to this query with the column's name and
		/// type.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdClientConDescLookup
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ClientConDescLookupMetadata.ColumnNames.IdClientConDescLookup, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientConDescLookupStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ClientConDescLookupMetadata.ColumnNames.ClientConDescLookupStatus, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientConDescCreatedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ClientConDescLookupMetadata.ColumnNames.ClientConDescCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ClientConDescCreatedIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ClientConDescLookupMetadata.ColumnNames.ClientConDescCreatedIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ClientConDescLookupMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem CustomerIdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ClientConDescLookupMetadata.ColumnNames.CustomerIdClient, EntitySpaces.DynamicQuery.esSystemType.Int64); }
		} 

		#endregion
	}
	
}
