/*
 * Abstract query for the ReportExportRule table. It chooses which named SQL connection the query
 * runs on and exposes one esQueryItem per column for building conditions. The constructor starts
 * on the SQL1RO connection kind for group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each recompute Connection.Name through DataAccess.SessionData, so the last
 * call made before running wins. GetRecordCount runs the same query as a count and logs its
 * timing. The column items take their names from ReportExportRuleMetadata.ColumnNames, with
 * esSystemType values that match the metadata.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esReportExportRuleQuery : esDynamicQuery
	{
		/// <summary>
		/// Read by the collection's Load, which copies it onto the collection and, when positive,
		/// onto each entity. It stays 0 unless ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esReportExportRuleQuery()
		{
            // forceDatabaseGroup is still 0 here, so a new query always starts on SQL1RO for group
            // 0 until a method below renames the connection.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ReportExportRule", "Constructor");			
    	}

        public void ReadWriteDb()
		{
            // Keeps the stored group and switches to SQL1. Like the other switches, it only
            // renames the connection, so it must be called before the query executes.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ReportExportRule", "ReadWriteDb");			
		}

        public void ReadOnlyForceDb()
		{
            // Keeps the stored group and switches to SQL1RO_Force.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ReportExportRule", "ReadOnlyForceDb");			
		}

        /// <summary>
        /// Stores the group and also moves the query to SQL1. Order matters: ForceDataBaseGroup(2)
        /// then ReadOnlyForceDb() ends on SQL1RO_Force with group 2, while the reverse order ends
        /// on SQL1 with group 2.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ReportExportRule", "ForceDataBaseGroup");			
    	}

        /// <summary>
        /// Passes group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged, so a
        /// later collection Load still copies the stored group.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ReportExportRule", "ForceSQL1CAREWHENUSED");			
        }

		#region IEnumerable<ReportExportRule> Members

		override protected IMetadata Meta
		{
			get
			{
				return ReportExportRuleMetadata.Meta();
			}
		}

		#region GetRecordCount
				
		/// <summary>
		/// Counts the rows the current conditions match, on whichever connection this query was
		/// last switched to.
		/// </summary>
		public int GetRecordCount()
		{
			#region Log Request
			DateTime _queryLogTimeStart = DateTime.UtcNow;
			#endregion Log Request
			
			// The flag is cleared after the count so the same query can later load rows. If
			// ExecuteScalar throws, the flag stays set.
			this.es.CountAll = true;
			
			// The cast unboxes, so a scalar of any type other than Int32 throws
			// InvalidCastException.
			int count = (int) this.ExecuteScalar();			

			this.es.CountAll = false;

			#region Log Response			
			DateTime _queryLogTimeEnd = DateTime.UtcNow;
			ReportExportRule.LogDatabasePerformance(_queryLogTimeStart, _queryLogTimeEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery); 
			#endregion Log Response

			return count;
		}		
				
		#endregion
		
		#endregion


		#region Esoteric
			
		#region IdReportExportRule
		
		/// <summary>
		/// Maps to ReportExportRule.IdReportExportRule
		/// </summary>
		public esQueryItem IdReportExportRule
		{
			get	
			{
				// Each read builds a new esQueryItem bound to this query. Nothing is cached, so
				// separate reads give separate objects.
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.IdReportExportRule, esSystemType.Int64);
			}
		} 
		#endregion

		#region IdClient
		
		/// <summary>
		/// Maps to ReportExportRule.IdClient
		/// </summary>
		public esQueryItem IdClient
		{
			get	
			{
				// Int64, like every id column; the type given here must agree with the
				// esColumnMetadata for the same column.
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		#endregion

		#region ReportExportRuleStatus
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportRuleStatus
		/// </summary>
		public esQueryItem ReportExportRuleStatus
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportRuleStatus, esSystemType.String);
			}
		} 
		#endregion

		#region ReportExportCreatedDate
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportCreatedDate
		/// </summary>
		public esQueryItem ReportExportCreatedDate
		{
			get	
			{
				// DateTime, like the last-sent and next-send items, matching the datetime columns
				// in the type map.
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportCreatedDate, esSystemType.DateTime);
			}
		} 
		#endregion

		#region ReportExportCreatedIdUser
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportCreatedIdUser
		/// </summary>
		public esQueryItem ReportExportCreatedIdUser
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportCreatedIdUser, esSystemType.Int64);
			}
		} 
		#endregion

		#region ReportExportRuleName
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportRuleName
		/// </summary>
		public esQueryItem ReportExportRuleName
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportRuleName, esSystemType.String);
			}
		} 
		#endregion

		#region ReportExportParametersDto
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportParametersDto
		/// </summary>
		public esQueryItem ReportExportParametersDto
		{
			get	
			{
				// String items cover both the length-limited columns and the int.MaxValue-length
				// ones; the query item carries no length.
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportParametersDto, esSystemType.String);
			}
		} 
		#endregion

		#region ReportExportFramework
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportFramework
		/// </summary>
		public esQueryItem ReportExportFramework
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportFramework, esSystemType.String);
			}
		} 
		#endregion

		#region IdCloudPrinter
		
		/// <summary>
		/// Maps to ReportExportRule.IdCloudPrinter
		/// </summary>
		public esQueryItem IdCloudPrinter
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.IdCloudPrinter, esSystemType.Int64);
			}
		} 
		#endregion

		#region ReportExportEmailSettingsDto
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportEmailSettingsDto
		/// </summary>
		public esQueryItem ReportExportEmailSettingsDto
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportEmailSettingsDto, esSystemType.String);
			}
		} 
		#endregion

		#region ReportExportFtpSettingsDto
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportFtpSettingsDto
		/// </summary>
		public esQueryItem ReportExportFtpSettingsDto
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportFtpSettingsDto, esSystemType.String);
			}
		} 
		#endregion

		#region ReportExportFileType
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportFileType
		/// </summary>
		public esQueryItem ReportExportFileType
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportFileType, esSystemType.String);
			}
		} 
		#endregion

		#region ReportExportLastSentData
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportLastSentData
		/// </summary>
		public esQueryItem ReportExportLastSentData
		{
			get	
			{
				// Maps to a column flagged nullable in the metadata.
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportLastSentData, esSystemType.DateTime);
			}
		} 
		#endregion

		#region IdClientEmailSmtpMap
		
		/// <summary>
		/// Maps to ReportExportRule.IdClientEmailSmtpMap
		/// </summary>
		public esQueryItem IdClientEmailSmtpMap
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.IdClientEmailSmtpMap, esSystemType.Int64);
			}
		} 
		#endregion

		#region ReportExportNextSendData
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportNextSendData
		/// </summary>
		public esQueryItem ReportExportNextSendData
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportNextSendData, esSystemType.DateTime);
			}
		} 
		#endregion

		#region ReportExportTimetableDto
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportTimetableDto
		/// </summary>
		public esQueryItem ReportExportTimetableDto
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportTimetableDto, esSystemType.String);
			}
		} 
		#endregion

		#region ReportExportReportTag
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportReportTag
		/// </summary>
		public esQueryItem ReportExportReportTag
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportReportTag, esSystemType.String);
			}
		} 
		#endregion

		#region ReportExportColumnSelector
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportColumnSelector
		/// </summary>
		public esQueryItem ReportExportColumnSelector
		{
			get	
			{
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportColumnSelector, esSystemType.String);
			}
		} 
		#endregion

		#region ReportExportRuleType
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportRuleType
		/// </summary>
		public esQueryItem ReportExportRuleType
		{
			get	
			{
				// The only Int32 item, matching the single int column at ordinal 18.
				return new esQueryItem(this, ReportExportRuleMetadata.ColumnNames.ReportExportRuleType, esSystemType.Int32);
			}
		} 
		#endregion
		
		#endregion
	}
}
