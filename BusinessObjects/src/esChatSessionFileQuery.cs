/*
 * Builds EntitySpaces queries against the ChatSessionFile table and chooses which connection they
 * run on. The constructor starts every query on SQL1RO with group 0. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each rebuild the connection name through
 * SessionData.GetSqlConnName, so the last one called decides the connection. The column properties
 * supply items for Where and OrderBy, and GetRecordCount runs the same query as a count.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
	abstract public class esChatSessionFileQuery : EntitySpaces.Interfaces.esDynamicQuery
    {
        /// <summary>
        /// Group used by the connection methods below. esChatSessionFileCollection.Load copies it
        /// onto the collection.
        /// </summary>
        internal int forceDatabaseGroup = 0; // see constructor in ChatSessionFile.cs :SessionData.Instance.GetSqlConnName

        //Constructor initializes the connection NameSpace = Constructor.
		public esChatSessionFileQuery()
		{
			// Field initializers have already run, so the group here is 0.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ChatSessionFile", "Constructor");//"Constructor" required by UpDate.cs
		}
        public void ReadWriteDb()
        {
			// Keeps the current group. For example, after ForceDataBaseGroup(2) this uses SQL1
			// with group 2.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionFile", "ReadWriteDb");
        }
        public void ReadOnlyForceDb()
        {
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ChatSessionFile", "ReadOnlyForceDb");
        }
        //call in constructor if loading a query 
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Sets the group and also switches to SQL1, which undoes an earlier ReadOnlyForceDb.
			// Call ReadOnlyForceDb afterwards to combine SQL1RO_Force with the group.
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionFile", "ForceDataBaseGroup");//"ForceDataBaseGroup" required by UpDate.cs
		}
        public void ForceSQL1CAREWHENUSED()
        {
			// Passes group 0 and leaves the forceDatabaseGroup field unchanged.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ChatSessionFile", "ForceSQL1CAREWHENUSED");
        }

        override protected IMetadata Meta
		{
			get { return ChatSessionFileMetadata.Meta(); }
		}

		/// <summary>
		/// Sets CountAll, runs ExecuteScalar, then clears CountAll so the same query can later load
		/// rows. If ExecuteScalar throws, CountAll stays set.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime timeStart = DateTime.UtcNow;
			base.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			base.es.CountAll = false;
			DateTime timeEnd = DateTime.UtcNow;
			ChatSessionFile.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, count, base.es.LastQuery);

			return count;
		}

		#region Parameters

		/// <summary>
		/// Each property returns a new item bound to this query, with the column name and type from
		/// the metadata, as in Where(query.IdChatSession.Equal(id)).
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdChatSessionFile
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdChatSessionFile", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdChatSession
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdChatSession", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ChatSessionFileIdUser
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ChatSessionFileIdUser", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ChatSessionFileDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ChatSessionFileDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ChatSessionFileIdTimeZone
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ChatSessionFileIdTimeZone", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem IdFileLocation
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdFileLocation", EntitySpaces.DynamicQuery.esSystemType.Int64); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ChatSessionFileStatus
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ChatSessionFileStatus", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		}

		#endregion
	}
}
