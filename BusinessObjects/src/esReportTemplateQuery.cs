/*
 * Builds and runs dynamic queries against the ReportTemplate metadata, choosing which named SQL
 * connection each query uses. The constructor starts every query on the read-only connection name.
 * The switch methods then rename the connection to read-write or forced read-only, optionally
 * within a forced database group. GetRecordCount turns the query into a timed, logged COUNT, and
 * the column properties supply typed items for building filters and ordering. The collection's
 * Load copies forceDatabaseGroup from the query it is given, so a group set here follows the
 * loaded entities.
 */
using System;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esReportTemplateQuery : esDynamicQuery
	{
        #region ForceDataBaseGroup Methods
        /// <summary>
        /// Zero means no group is forced; the collection's Load passes the group on to each entity
        /// only when it is above zero.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        #endregion
        
		#region Constructor And Connection String Handlers
		public esReportTemplateQuery()
		{ 
            // The field initializer has already run, so the group is 0 here and a new query always
            // starts on the read-only name for the default group.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ReportTemplate", "Constructor");
		}

        /// <summary>
        /// Uses the current group, so calling ForceDataBaseGroup first keeps that group on the
        /// read-write connection.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportTemplate", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ReportTemplate", "ReadOnlyForceDb");
        }

        /// <summary>
        /// This also moves the query to the read-write name. To get a forced read-only connection
        /// within a group, call ReadOnlyForceDb after this method.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportTemplate", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Passes 0 instead of the field, so any forced group is ignored for the connection. The
        /// field keeps its value, so a later collection Load still copies it.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ReportTemplate", "ForceSQL1CAREWHENUSED");
        }
        #endregion

		protected override IMetadata Meta
		{
			get 
			{
				return ReportTemplateMetadata.Meta();
			}	
		}	

		
		public int GetRecordCount()
		{
			DateTime fromLogTime = DateTime.UtcNow;
            // CountAll is set only around the scalar call and then cleared, so the same query
            // object can later load rows instead of a count.
            this.es.CountAll = true;
			int count = (int)ExecuteScalar();
            this.es.CountAll = false;
            DateTime toLogTime = DateTime.UtcNow;
            // Records elapsed UTC time, the count and the generated SQL text for this count query.
            ReportTemplate.LogDatabasePerformance(fromLogTime, toLogTime, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}

#region Parameters

		/// <summary>
		/// Each getter builds a new item bound to this query, pairing the column name from the
		/// metadata with the system type used for its parameters.
		/// </summary>
		public esQueryItem IdReportTemplate
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.IdReportTemplate, esSystemType.Int64);
            }
		} 

		public esQueryItem IdFileLocation
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.IdFileLocation, esSystemType.Int64);
            }
		} 

		public esQueryItem ReportTemplateType
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateType, esSystemType.String);
            }
		} 

		public esQueryItem ReportTemplateRuleLogic
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateRuleLogic, esSystemType.String);
            }
		} 

		public esQueryItem ReportTemplateCreatedDate
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedDate, esSystemType.DateTime);
            }
		} 

		public esQueryItem ReportTemplateCreatedBy
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedBy, esSystemType.String);
            }
		} 

		public esQueryItem LimitIdClient
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.LimitIdClient, esSystemType.Int64);
            }
		} 

		public esQueryItem ReportTemplateEnabled
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateEnabled, esSystemType.Boolean);
            }
		} 

		public esQueryItem ReportTemplatePriority
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplatePriority, esSystemType.Int32);
            }
		} 

		public esQueryItem ReportTemplateCloudPrintSettingsDto
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateCloudPrintSettingsDto, esSystemType.String);
            }
		} 

		public esQueryItem ReportTemplateStatus
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateStatus, esSystemType.Int32);
            }
		} 

		public esQueryItem ReportTemplateTitle
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateTitle, esSystemType.String);
            }
		} 

		public esQueryItem ReportTemplateCreatedIdUser
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedIdUser, esSystemType.Int64);
            }
		} 

		public esQueryItem ReportTemplateRequiresLogo
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateRequiresLogo, esSystemType.Boolean);
            }
		} 

		public esQueryItem ReportTemplateMetricSize
		{
			get
			{
                // Declared Boolean like ReportTemplateRequiresLogo, so comparisons against this
                // item take true or false values.
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplateMetricSize, esSystemType.Boolean);
            }
		} 

		public esQueryItem ReportTemplatePaperSize
		{
			get
			{
                return new esQueryItem(this, ReportTemplateMetadata.ColumnNames.ReportTemplatePaperSize, esSystemType.String);
            }
		} 
		
#endregion
	
	}
}
