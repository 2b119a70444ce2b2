/*
 * Entity for one summary data row that, when saved, mirrors its insert, update or delete into
 * every other database group sharing the table. Save builds one copy per group according to the
 * row state, saves this row with logging and timing, then saves the copies, giving each one the
 * key generated by an insert. Copies have lookForOtherTablesToSave false, so they write only
 * themselves. The static Delete builds a row holding only the key and sends it through Save, so
 * deletes are mirrored too.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Collections;
using System.Xml.Serialization;
using DataAccess;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ReportConsignmentSummaryDataRow")]
	public class ReportConsignmentSummaryDataRow : esReportConsignmentSummaryDataRow
	{
		/// <summary>
		/// When false, Save writes only this row, skipping mirroring, logging and timing; the
		/// copies made inside Save set this so they do not spread further.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ReportConsignmentSummaryDataRow()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new ReportConsignmentSummaryDataRow();
		}

		/// <summary>
		/// Skips only the key IdReportConsignmentSummaryDataRow, so IdFk and
		/// IdReportConsignmentSummaryData are copied too.
		/// </summary>
		public override T Clone<T>()
		{
			var newClone = Activator.CreateInstance<T>();
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (column != ReportConsignmentSummaryDataRowMetadata.ColumnNames.IdReportConsignmentSummaryDataRow)
				{
					object value = GetColumn(column);
					((esEntity)(object)newClone).SetColumn(column, value);
				}
			}
			return newClone;
		}

		/// <summary>
		/// Leaves the key of the target unchanged while copying the rest.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (column != ReportConsignmentSummaryDataRowMetadata.ColumnNames.IdReportConsignmentSummaryDataRow)
				{
					object value = GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}

		public override void Save()
		{
			// Concatenating with "" turns a null connection name into an empty string.
			this.es.Connection.Name = "" +
			SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryDataRow", "Save");

			// The insert flag is read before this row is saved, so the loop at the end still knows
			// the row was new.
			bool newRecord = this.RowState == esDataRowState.Added; var recordCollection = new List<ReportConsignmentSummaryDataRow>();
			if (lookForOtherTablesToSave)
			{
				IEnumerable<int> databaseGroupToBeSg =
				SessionData.IfCommonSavetoOtherGroupNumbers("ReportConsignmentSummaryDataRow", this.forceDatabaseGroup);
				// Example: for a modified row with groups 4 and 0 returned, a row missing from
				// group 4 is recreated there as an insert with the same key, while a row missing
				// from group 0 is skipped.
				foreach (int Number in databaseGroupToBeSg)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						ReportConsignmentSummaryDataRow entity = new ReportConsignmentSummaryDataRow();
						entity.ForceDataBaseGroup(Number);
						// A missing row in another group is recreated with the same key and
						// auto-increment off; group 0 gets nothing.
						if (!entity.LoadByPrimaryKey(this.IdReportConsignmentSummaryDataRow))
						{
							if (Number != 0)
							{
								entity = this.Clone<ReportConsignmentSummaryDataRow>();
								entity.IdReportConsignmentSummaryDataRow = this.IdReportConsignmentSummaryDataRow;
								// Auto-increment is turned off so the insert keeps the given key
								// instead of generating one.
								entity.Meta.Columns.FindByColumnName("IdReportConsignmentSummaryDataRow").IsAutoIncrement = false;
								entity.ForceDataBaseGroup(Number);
								entity.RowState = esDataRowState.Added;
							}
							else
							{
								continue;
							}
						}
						entity.lookForOtherTablesToSave = false;
						// Copies the current values onto the target row while leaving its key in
						// place.
						this.Clone(entity);
						recordCollection.Add(entity);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// A new row has no key yet; the clone copies everything except the key,
						// which it receives after the primary save.
						ReportConsignmentSummaryDataRow entity = this.Clone<ReportConsignmentSummaryDataRow>();
						entity.ForceDataBaseGroup(Number);
						entity.lookForOtherTablesToSave = false;
						recordCollection.Add(entity);
					}
					else if (this.RowState == esDataRowState.Deleted)
					{
						// The same key is removed from each other group where it exists.
						ReportConsignmentSummaryDataRow entity = new ReportConsignmentSummaryDataRow();
						entity.ForceDataBaseGroup(Number);
						if (entity.LoadByPrimaryKey(this.IdReportConsignmentSummaryDataRow))
						{
							entity.MarkAsDeleted();
							entity.lookForOtherTablesToSave = false;
							recordCollection.Add(entity);
						}
					}
				}
			}
			else
			{
				// Copies, and any other save made with mirroring off, write only this row, with no
				// logging or timing, and leave the auto-increment flag untouched.
				base.Save();
				return;
			}
			var startQuery = DateTime.UtcNow; var changeLogsList = new List<LoggingBase>();
			// This row is saved before any copy, so the key generated for an insert is available
			// to the loop below.
			LogChanges(changeLogsList); SetSearchText(); base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			// The row count is 1 because only this row is timed; the copies saved afterwards fall
			// outside this timing.
			var endQuery = DateTime.UtcNow; LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			foreach (ReportConsignmentSummaryDataRow entity in recordCollection)
			{
				// For an insert, each copy takes the key just generated and has auto-increment
				// turned off, so every group stores the same key.
				if (newRecord)
				{
					entity.IdReportConsignmentSummaryDataRow = this.IdReportConsignmentSummaryDataRow;
					entity.Meta.Columns.FindByColumnName("IdReportConsignmentSummaryDataRow").IsAutoIncrement = false;
				}
				entity.Save();
			}
			// The metadata is shared by every ReportConsignmentSummaryDataRow, so auto increment is
			// turned back on for later inserts.
			Meta.Columns.FindByColumnName("IdReportConsignmentSummaryDataRow").IsAutoIncrement = true;
		}

		internal void SetSearchText()
		{
			if (!(RowState == esDataRowState.Added || RowState == esDataRowState.Modified)) return;
		}

		public string GetColumnType(string columnName)
		{
			// Maps a column name to the .NET type name of its value; any name not listed,
			// including one in a different letter case, returns an empty string.
			switch (columnName)
			{
				case "IdReportConsignmentSummaryDataRow":
					return "System.Int64";
				case "IdFk":
					return "System.Int64";
				case "IdReportConsignmentSummaryData":
					return "System.Int64";
				case "DataMiscColumn":
					return "System.Int32";
				default:
					return "";
			}
		}

		#region Data Change Logging

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
		}
		#endregion

		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// Returns at once when performance logging is off, so no logger object is built.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				// A null query text is passed through IfNullOrEmpty with an empty default before
				// it reaches the logger.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("ReportConsignmentSummaryDataRow", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// lets not stop the system because of any logging issue
			}
		}

		#region CRUD Methods

		public static void Delete(System.Int64 idReportConsignmentSummaryDataRow)
		{
			// Builds a row holding only the key, and AcceptChanges makes it count as an existing
			// row, so MarkAsDeleted produces a delete by key that Save then also applies to each
			// other group where the key is found.
			var entity = new ReportConsignmentSummaryDataRow();
			entity.IdReportConsignmentSummaryDataRow = idReportConsignmentSummaryDataRow;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(System.Int64 idReportConsignmentSummaryDataRow, esSqlAccessType sqlAccessType)
		{
			var entity = new ReportConsignmentSummaryDataRow();
			entity.IdReportConsignmentSummaryDataRow = idReportConsignmentSummaryDataRow;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Calls the base Save overload that takes an access type rather than the parameterless
			// override, so the group mirroring above is not part of this call.
			entity.Save(sqlAccessType);
		}

		#endregion
	}
}
