/*
 * Dynamic query over the FormCompletedAnswerDetailPhoto table whose methods choose the connection
 * it runs on. It starts on the read-only SQL1RO connection with group 0. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each rename the connection, so the
 * last one called wins. Column properties yield Int64 query items for where and order clauses.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esFormCompletedAnswerDetailPhotoQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		public esFormCompletedAnswerDetailPhotoQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "Constructor");
		}
		
		public void ReadWriteDb()
		{
		   this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
		   this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "ReadOnlyForceDb");
		}
	
		internal int forceDatabaseGroup;
		/// <summary>
		/// Switches to the read-write SQL1 connection for the given group. Call ReadOnlyForceDb
		/// afterwards to keep the group but use the forced read-only connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
		   forceDatabaseGroup = databaseGroupEnumVal;
		   this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "ForceDataBaseGroup");
        }
        
        /// <summary>
        /// Always uses group 0 and leaves forceDatabaseGroup unchanged.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "FormCompletedAnswerDetailPhoto", "ForceSQL1CAREWHENUSED");
        }

		#region Parameters

        protected override IMetadata Meta
        {
            get { return FormCompletedAnswerDetailPhotoMetadata.Meta(); }
        }

		#endregion
		
		#region Record Count
		public int GetRecordCount()
		{
			DateTime date1 = DateTime.UtcNow;				
			// CountAll is reset after the call so the same query can later load rows. If
			// ExecuteScalar throws, that reset does not happen.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime date2 = DateTime.UtcNow;
			FormCompletedAnswerDetailPhoto.LogDatabasePerformance(date1, date2, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);			
			return count;
		}
		#endregion

        /// <summary>
        /// Each access creates a new item bound to this query, used as in
        /// query.IdFormCompletedAnswer == 5 inside Where.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem IdFormCompletedAnswerDetailPhoto { get { return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFormCompletedAnswerDetailPhoto, EntitySpaces.DynamicQuery.esSystemType.Int64); } }
        public EntitySpaces.DynamicQuery.esQueryItem IdFormCompletedAnswer { get { return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFormCompletedAnswer, EntitySpaces.DynamicQuery.esSystemType.Int64); } }
        public EntitySpaces.DynamicQuery.esQueryItem IdFileLocation { get { return new EntitySpaces.DynamicQuery.esQueryItem(this, FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFileLocation, EntitySpaces.DynamicQuery.esSystemType.Int64); } }
	}
}
