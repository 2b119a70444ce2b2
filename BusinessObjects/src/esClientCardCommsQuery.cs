using System;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base dynamic query for ClientCardComms. The constructor points it at the read-only SQL1RO
	/// store.
	/// </summary>
	[Serializable]
	abstract public class esClientCardCommsQuery : esDynamicQuery
	{
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		internal int forceDatabaseGroup = 0; 

		public esClientCardCommsQuery()
		{
			// The group is always 0 here, because it can only be changed after construction.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ClientCardComms", "Constructor");
		}
		
		/// <summary>
		/// Points this Query Object at the read-write data store.
		/// </summary>
		public void ReadWriteDb()
		{
			// Uses the current forceDatabaseGroup, so call it after ForceDataBaseGroup or that
			// call will switch the connection back to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCardComms", "ReadWriteDb");
		}
	
		/// <summary>
		/// Points this Query Object at the forced read-only data store.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ClientCardComms", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// This method is designed to be used in Hierarchical situations. This
		/// will tell the esEntity which connection/database to use when loading/saving
		/// from the database.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also switches the query to read-write SQL1, so any earlier read-only
			// choice is undone.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCardComms", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Tells the query object to always use the CARE SQL database, even if
		/// you are setup for hierarchicial databases. Used by the "Include SQL1 CARE
		/// when USED" logic.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Group 0 is passed on purpose so the forced group is ignored; the forceDatabaseGroup
			// field is left as it was.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ClientCardComms", "ForceSQL1CAREWHENUSED");
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// immediately after the Save() call
		/// </summary>
		protected override IMetadata Meta 
		{ 
			get 
			{ 
				return ClientCardCommsMetadata.Meta(); 
			} 
		}
		
		/// <summary>
		/// Returns the number of records
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			// CountAll is reset afterwards so the same query can load rows again, but an exception
			// from ExecuteScalar leaves it set.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime end = DateTime.UtcNow;
			BusinessObjects.ClientCardComms.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}

		#region Table Column Query Items
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClientCardComms
		{
			get
			{
				// A new query item is returned on every access and is bound to this query's alias.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClientCardComms", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 

		public EntitySpaces.DynamicQuery.esQueryItem IdClientCard
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClientCard", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 

		public EntitySpaces.DynamicQuery.esQueryItem ClientCardCommsDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardCommsDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		} 

		public EntitySpaces.DynamicQuery.esQueryItem ClientCardCommsType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ClientCardCommsType", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		} 

		#endregion
	}
}
