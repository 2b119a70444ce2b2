/*
===============================================================================
EntitySpaces Version : 2025.1.113.0
EntitySpaces Driver  : SQL
Date Generated       : 8/23/2025 5:42:08 PM
===============================================================================
*/
using System;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for FormQuestion queries. A new query resolves a read-only connection name
	/// (SQL1RO), and the methods below switch it to another connection name. Each column property
	/// returns a query item for one FormQuestion column.
	/// </summary>
	[Serializable]
	abstract public class esFormQuestionQuery : esDynamicQuery
	{
        #region Constructor
        /// <summary>
        /// Group used when resolving connection names; the collection's Load reads it to set its
        /// own group.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        /// <summary>
        /// The group is still 0 here, since field initializers run before the constructor body.
        /// </summary>
        public esFormQuestionQuery()
            : base()
		{
            // needed for re-runs to make sure it hits right database object
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "FormQuestion", "Constructor");
		}

        /// <summary>
        /// Switches to the SQL1 name, keeping the current group.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FormQuestion", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "FormQuestion", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Besides setting the group, this also moves the query from the read-only default to SQL1.
        /// Calling ReadOnlyForceDb afterwards keeps the new group but uses SQL1RO_Force.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // re-run group code to make sure it hits right database server object
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FormQuestion", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Always resolves with group 0 and leaves forceDatabaseGroup unchanged, so a later
        /// ReadWriteDb or ReadOnlyForceDb still uses the stored group.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            // database name group doesn't matter for this override of routine
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "FormQuestion", "ForceSQL1CAREWHENUSED");
        }
		#endregion
		
		protected override IMetadata Meta
		{
			get {return FormQuestionMetadata.Meta();}
		}

        #region GetRecordCount

        /// <summary>
        /// Method overload is implemented only for your Level I cachable needs.
        /// </summary>
        public int GetRecordCount()
        {
            DateTime dtStart = DateTime.UtcNow;
            // CountAll is switched on only for this call and reset afterwards, so the same query
            // can still load rows. If ExecuteScalar throws, the reset is skipped and CountAll
            // stays true.
            base.es.CountAll = true;

            int count = (int)this.ExecuteScalar();
            base.es.CountAll = false;

            DateTime dtEnd = DateTime.UtcNow;
            BusinessObjects.FormQuestion.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, base.es.LastQuery);
            return count;
        }
        #endregion

		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query. It uses the column name from
		/// FormQuestionMetadata.ColumnNames and the same system type the metadata gives that
		/// column.
		/// </summary>
		public esQueryItem IdFormQuestion
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.IdFormQuestion, esSystemType.Int64); }
		} 
		
		public esQueryItem IdForm
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.IdForm, esSystemType.Int64); }
		} 
		
		public esQueryItem FormQuestionCreatedDate
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem FormQuestionCreatedByIdUser
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionCreatedByIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem FormQuestionSort
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionSort, esSystemType.Int32); }
		} 
		
		public esQueryItem FormQuestionTitle
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionTitle, esSystemType.String); }
		} 
		
		public esQueryItem FormQuestionType
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionType, esSystemType.Int32); }
		} 
		
		public esQueryItem FormQuestionStatus
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem FormQuestionPossibleAnswer
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionPossibleAnswer, esSystemType.String); }
		} 
		
		public esQueryItem FormQuestionSkipUnderNormalSituation
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionSkipUnderNormalSituation, esSystemType.Boolean); }
		} 
		
		public esQueryItem FormQuestionForceAnswer
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionForceAnswer, esSystemType.Boolean); }
		} 
		
		public esQueryItem FormQuestionIsSystemQuestion
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionIsSystemQuestion, esSystemType.Boolean); }
		} 
		
		public esQueryItem FormQuestionLinkField
		{
			get { return new esQueryItem(this, FormQuestionMetadata.ColumnNames.FormQuestionLinkField, esSystemType.Int32); }
		} 
		
	}
}
