/*
 * Base query type for the FormCompletedAnswer table. It chooses which named connection a query
 * runs on and exposes one query item per column for building where and order clauses. The
 * constructor starts on SQL1RO for group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each replace the connection name, and only ForceDataBaseGroup changes the
 * stored group that the others read. GetRecordCount runs the query as a count and logs its timing.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFormCompletedAnswerQuery : esDynamicQuery
	{
        /// <summary>
        /// Set only by ForceDataBaseGroup; a collection's Load copies it into the collection's own
        /// group.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		public esFormCompletedAnswerQuery() : base()
		{
            // By default make sure the connection name is set, this can be overridden by subsequent calls below or if done at time of queries
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "FormCompletedAnswer", "Constructor");
		}

        #region ReadWriteDb
        /// <summary>
        /// Switches to SQL1 with the stored group, so calling it after ForceDataBaseGroup keeps
        /// that group.
        /// </summary>
        public void ReadWriteDb()
        {
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswer", "ReadWriteDb");
        }
        #endregion

        #region ReadOnlyForceDb
        /// <summary>
        /// Uses SQL1RO_Force with the stored group, and call order matters. ReadOnlyForceDb then
        /// ForceDataBaseGroup(2) ends on SQL1 for group 2, because ForceDataBaseGroup always
        /// rewrites the name with SQL1. ForceDataBaseGroup(2) then ReadOnlyForceDb ends on
        /// SQL1RO_Force for group 2.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "FormCompletedAnswer", "ReadOnlyForceDb");
        }
        #endregion

        #region ForceDataBaseGroup
        /// <summary>
        /// The group is stored first so the name computed next uses it, and the connection also
        /// moves to SQL1.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswer", "ForceDataBaseGroup");
        }
        #endregion

        #region ForceSQL1CAREWHENUSED
        /// <summary>
        /// Always passes group 0 and leaves forceDatabaseGroup unchanged, so a later ReadWriteDb or
        /// ReadOnlyForceDb still uses the stored group.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "FormCompletedAnswer", "ForceSQL1CAREWHENUSED");
        }
        #endregion

		protected override IMetadata Meta
		{
			get { return FormCompletedAnswerMetadata.Meta(); }
		}	

		#region Start
		/// <summary>
		/// CountAll is on only for the scalar call and is turned off afterwards, so the same query
		/// can still load rows. The result is unboxed to int.
		/// </summary>
		public int GetRecordCount()
		{
            DateTime executionTimeStart = DateTime.UtcNow;

			this.es.CountAll = true;

			int count = (int)this.ExecuteScalar();

			this.es.CountAll = false;

            DateTime executionTimeEnd = DateTime.UtcNow;
            FormCompletedAnswer.LogDatabasePerformance(executionTimeStart, executionTimeEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
		}
		#endregion

        #region Parameters

        #region IdFormCompletedAnswer
        /// <summary>
        /// Each getter returns a new esQueryItem bound to this query, using the name from
        /// FormCompletedAnswerMetadata.ColumnNames and the esSystemType of the column metadata.
        /// Keep the two in step when a column's type changes.
        /// </summary>
        public esQueryItem IdFormCompletedAnswer
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.IdFormCompletedAnswer, esSystemType.Int64);
            }
        }
        #endregion

        #region IdFormCompleted
        public esQueryItem IdFormCompleted
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.IdFormCompleted, esSystemType.Int64);
            }
        }
        #endregion

        #region IdFormQuestion
        public esQueryItem IdFormQuestion
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.IdFormQuestion, esSystemType.Int64);
            }
        }
        #endregion

        #region FormQuestionTitle
        public esQueryItem FormQuestionTitle
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.FormQuestionTitle, esSystemType.String);
            }
        }
        #endregion

        #region FormQuestionSort
        public esQueryItem FormQuestionSort
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.FormQuestionSort, esSystemType.Int32);
            }
        }
        #endregion

        #region FormQuestionAnswer
        public esQueryItem FormQuestionAnswer
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.FormQuestionAnswer, esSystemType.String);
            }
        }
        #endregion

        #region FormQuestionType
        public esQueryItem FormQuestionType
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.FormQuestionType, esSystemType.Int32);
            }
        }
        #endregion

        #region FormQuestionAnswerTime
        public esQueryItem FormQuestionAnswerTime
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.FormQuestionAnswerTime, esSystemType.DateTime);
            }
        }
        #endregion

        #region FormQuestionSkipUnderNormalSituation
        public esQueryItem FormQuestionSkipUnderNormalSituation
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.FormQuestionSkipUnderNormalSituation, esSystemType.Boolean);
            }
        }
        #endregion

        #region FormQuestionSystemFlagged
        public esQueryItem FormQuestionSystemFlagged
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.FormQuestionSystemFlagged, esSystemType.Boolean);
            }
        }
        #endregion

        #region FormQuestionPossibleAnswer
        public esQueryItem FormQuestionPossibleAnswer
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.FormQuestionPossibleAnswer, esSystemType.String);
            }
        }
        #endregion

        #region FormQuestionAnswerLinkField
        /// <summary>
        /// The item carries only the column name and type; nullability and precision come from the
        /// metadata, not from here.
        /// </summary>
        public esQueryItem FormQuestionAnswerLinkField
        {
            get
            {
                return new esQueryItem(this, FormCompletedAnswerMetadata.ColumnNames.FormQuestionAnswerLinkField, esSystemType.Int32);
            }
        }
        #endregion
    
		#endregion

	}
}
