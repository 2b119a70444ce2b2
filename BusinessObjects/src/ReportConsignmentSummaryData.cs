/*
 * Entity for one consignment summary record that, when saved, mirrors itself into every other
 * database group that shares the table. Save builds one copy per group: it loads or recreates the
 * row for a modified record, or clones the unsaved record for a new one. It then saves this record
 * with logging and timing, and saves the copies only afterwards, so a new record's generated key
 * can be handed to them. Copies have lookForOtherTablesToSave false, so their saves write only
 * themselves.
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
	[XmlType("ReportConsignmentSummaryData")]
	public class ReportConsignmentSummaryData : esReportConsignmentSummaryData
	{
		/// <summary>
		/// When false, Save skips group mirroring, change logging and timing and just writes the
		/// row; the copies made inside Save set this so they do not mirror again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ReportConsignmentSummaryData()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new ReportConsignmentSummaryData();
		}

		public override T Clone<T>()
		{
			// Copies every current column whose lowercase name does not start with "id", so a
			// column named IdClient is skipped, while ReportSummaryCustomerIdClient is copied
			// because it starts with "report".
			var newClone = Activator.CreateInstance<T>();
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					object value = GetColumn(column);
					((esEntity)(object)newClone).SetColumn(column, value);
				}
			}
			return newClone;
		}

		public void Clone(esEntity entity)
		{
			// Uses the same filter as Clone<T>, so the target keeps its own key and any other
			// id-prefixed column while the remaining values are overwritten.
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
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
			SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryData", "Save");

			// The insert flag is read before this record is saved, so the loop at the end still
			// knows the record was new after the base save has run.
			bool newRecord = this.RowState == esDataRowState.Added; var recordCollection = new List<ReportConsignmentSummaryData>();
			if (lookForOtherTablesToSave)
			{
				IEnumerable<int> databaseGroupToBeSg =
				SessionData.IfCommonSavetoOtherGroupNumbers("ReportConsignmentSummaryData", this.forceDatabaseGroup);
				// Example: if groups 2 and 3 are returned for a modified record, the row with the
				// same key is loaded from each group; if group 3 lacks it, a clone with that key
				// is queued there as an insert.
				foreach (int Number in databaseGroupToBeSg)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						ReportConsignmentSummaryData entity = new ReportConsignmentSummaryData();
						entity.ForceDataBaseGroup(Number);
						if (!entity.LoadByPrimaryKey(this.IdReportSummaryData))
						{
							if (Number != 0)
							{
								entity = this.Clone<ReportConsignmentSummaryData>();
								entity.IdReportSummaryData = this.IdReportSummaryData;
								// Auto-increment is turned off in the copy's column metadata so
								// the insert keeps the given key instead of generating a new one.
								entity.Meta.Columns.FindByColumnName("IdReportSummaryData").IsAutoIncrement = false;
								entity.ForceDataBaseGroup(Number);
								entity.RowState = esDataRowState.Added;
							}
						}
						entity.lookForOtherTablesToSave = false;
						// Copies the current values onto the loaded or recreated row while leaving
						// its key in place.
						this.Clone(entity);
						recordCollection.Add(entity);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// A new record has no key yet; the clone skips id columns and receives the
						// key after the primary save.
						ReportConsignmentSummaryData entity = this.Clone<ReportConsignmentSummaryData>();
						entity.ForceDataBaseGroup(Number);
						entity.lookForOtherTablesToSave = false;
						recordCollection.Add(entity);
					}
				}
			}
			else
			{
				// Copies, and any other save made with mirroring off, write only this row, with no
				// change logging or timing.
				base.Save();
				return;
			}
			var startQuery = DateTime.UtcNow; var changeLogsList = new List<LoggingBase>();
			// This record is saved before any copy, so the key generated for an insert is
			// available to the loop below.
			LogChanges(changeLogsList); SetSearchText(); base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			// The row count is 1 because only this record is timed; the copies saved afterwards
			// fall outside this timing.
			var endQuery = DateTime.UtcNow; LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			foreach (ReportConsignmentSummaryData entity in recordCollection)
			{
				// For an insert, each copy gets the key just generated and has auto-increment
				// turned off, so the other group stores the same key.
				if (newRecord)
				{
					entity.IdReportSummaryData = this.IdReportSummaryData;
					entity.Meta.Columns.FindByColumnName("IdReportSummaryData").IsAutoIncrement = false;
				}
				entity.Save();
			}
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
				case "IdReportSummaryData":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "ReportSummaryDate":
					return "System.DateTime";
				case "ReportSummaryDataType":
					return "System.Int32";
				case "ReportSummaryPeriodType":
					return "System.Int32";
				case "ReportSummaryKey":
					return "System.String";
				case "ReportSummaryCustomerIdClient":
					return "System.Int64";
				case "ReportSummaryPickupAgentIdClient":
					return "System.Int64";
				case "ReportSummaryDeliveryAgentIdClient":
					return "System.Int64";
				case "ReportSummaryPickupIdUser":
					return "System.Int64";
				case "ReportSummaryDeliveryIdUser":
					return "System.Int64";
				case "ReportSummarySrcIdZone":
					return "System.Int64";
				case "ReportSummaryDstIdZone":
					return "System.Int64";
				case "ReportSummaryIdItemType":
					return "System.Int64";
				case "ReportSummaryConsignmentWeight":
					return "System.Int32";
				case "ReportSummaryConsignmentQty":
					return "System.Int32";
				case "ReportSummaryConsignmentCubic":
					return "System.Decimal";
				case "ReportSummaryPriceBaseTotal":
					return "System.Decimal";
				case "ReportSummaryPriceAdditionalServiceTotal":
					return "System.Decimal";
				case "ReportSummaryPriceLevyTotal":
					return "System.Decimal";
				case "ReportSummaryPriceTaxTotal":
					return "System.Decimal";
				case "ReportSummaryPriceGrandTotal":
					return "System.Decimal";
				case "ReportSummaryPriceExTaxTotal":
					return "System.Decimal";
				case "ReportSummaryMiscValue":
					return "System.Decimal";
				case "ReportSummaryMiscValue2":
					return "System.Decimal";
				case "ReportSummaryPricePickupBaseTotal":
					return "System.Decimal";
				case "ReportSummaryPricePickupAdditionalServiceTotal":
					return "System.Decimal";
				case "ReportSummaryPricePickupLevyTotal":
					return "System.Decimal";
				case "ReportSummaryPricePickupTaxTotal":
					return "System.Decimal";
				case "ReportSummaryPricePickupGrandTotal":
					return "System.Decimal";
				case "ReportSummaryPricePickupExTaxTotal":
					return "System.Decimal";
				case "ReportSummaryPriceDeliveryBaseTotal":
					return "System.Decimal";
				case "ReportSummaryPriceDeliveryAdditionalServiceTotal":
					return "System.Decimal";
				case "ReportSummaryPriceDeliveryLevyTotal":
					return "System.Decimal";
				case "ReportSummaryPriceDeliveryTaxTotal":
					return "System.Decimal";
				case "ReportSummaryPriceDeliveryGrandTotal":
					return "System.Decimal";
				case "ReportSummaryPriceDeliveryExTaxTotal":
					return "System.Decimal";
				case "ReportSummaryMiscValue3":
					return "System.Decimal";
				case "ReportSummaryMiscValueCount":
					return "System.Int32";
				case "ReportSummaryMiscValue2Count":
					return "System.Int32";
				case "ReportSummaryMiscValue3Count":
					return "System.Int32";
				case "ReportSummaryMiscTag":
					return "System.String";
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
				DataLog.ProcessLog(new DatabasePerformanceLogger("ReportConsignmentSummaryData", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// lets not stop the system because of any logging issue
			}
		}

		#region CRUD Methods

		public static void Delete(System.Int64 idReportSummaryData)
		{
			// Builds a row holding only the key, and AcceptChanges makes it count as an existing
			// row, so MarkAsDeleted produces a delete by key without loading the row first.
			var entity = new ReportConsignmentSummaryData();
			entity.IdReportSummaryData = idReportSummaryData;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// This goes through the Save override above, with mirroring left on.
			entity.Save();
		}

		public static void Delete(System.Int64 idReportSummaryData, esSqlAccessType sqlAccessType)
		{
			var entity = new ReportConsignmentSummaryData();
			entity.IdReportSummaryData = idReportSummaryData;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Calls the base Save overload that takes an access type rather than the parameterless
			// override in this class.
			entity.Save(sqlAccessType);
		}

		#endregion
	}
}
