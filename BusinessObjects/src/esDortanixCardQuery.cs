/*
 * Query base for the DortanixCard table, with one query item per column and methods that choose
 * which connection the query runs on. Each method resolves the connection name through SessionData
 * from a connection set and a database group. The constructor picks SQL1RO, ReadWriteDb and
 * ForceDataBaseGroup pick SQL1, and ReadOnlyForceDb and ForceSQL1CAREWHENUSED pick SQL1RO_Force.
 * Each call overwrites the name, so the last call decides where the query runs.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{				
	/// <summary>
	/// Encapsulates the 'DortanixCard' table
	/// </summary>

	[Serializable]
	public abstract class esDortanixCardQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to the connection methods; 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		public esDortanixCardQuery() : base()  
		{				
            // A new query starts on SQL1RO with group 0.
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "DortanixCard", "Constructor");
		}
		
		public void ReadWriteDb()
		{
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixCard", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
            // Uses the current group, so call this after ForceDataBaseGroup when the group must
            // apply.
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "DortanixCard", "ReadOnlyForceDb");
		}

        /// <summary>
        /// Pass in the constant value returned by the esEnum of the database group.
        /// This is useful when you need to force a query to execute on a diferent database 
        /// in a multi database scenerio.
        /// </summary>
        /// <param name="databaseGroupEnumVal"></param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // Besides storing the group, this moves the query to SQL1; to use the group with
            // another set, call ReadWriteDb or ReadOnlyForceDb afterwards.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixCard", "ForceDataBaseGroup");
        }

        /// <summary>
        ///  This is to allow a very special reads to the Primary DB
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            // Always passes group 0, whatever group was forced.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DortanixCard", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get
			{
				return DortanixCardMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Runs this query as a count; CountAll is reset afterwards so a later Load returns rows,
		/// but it stays set if ExecuteScalar throws.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime start = DateTime.UtcNow;

            this.es.CountAll = true;
            int recCount = (int)ExecuteScalar();
            this.es.CountAll = false;

            DateTime stop = DateTime.UtcNow;

			DortanixCard.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, recCount, this.es.LastQuery);

            return recCount;
		}
		
		/// <summary>
		/// Each access builds a new item bound to this query, with the framework type that matches
		/// the column metadata.
		/// </summary>
		public esQueryItem IdDortanixCard
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.IdDortanixCard, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem DortanixCardStatus
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.DortanixCardStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem DortanixCardCreatedDate
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.DortanixCardCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem DortanixCardCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.DortanixCardCreatedIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem DortanixExpireDate
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.DortanixExpireDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem DortanixCardName
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.DortanixCardName, esSystemType.String);
			}
		} 
		
		public esQueryItem DortanixCardType
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.DortanixCardType, esSystemType.Int32);
			}
		} 
		
		public esQueryItem DortanixCardNumber
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.DortanixCardNumber, esSystemType.String);
			}
		} 
		
		public esQueryItem DortanixCardDisplayNumber
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.DortanixCardDisplayNumber, esSystemType.String);
			}
		} 
		
		public esQueryItem DortanixCardOtherNumber
		{
			get
			{
				return new esQueryItem(this, DortanixCardMetadata.ColumnNames.DortanixCardOtherNumber, esSystemType.String);
			}
		} 
		
	}
	
}
