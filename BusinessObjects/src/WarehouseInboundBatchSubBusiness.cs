/*
 * Saves, change-logs and queries warehouse inbound batch sub rows, each linked to a parent batch
 * through IdWarehouseInboundBatch. Every entity save is repeated into the other database groups
 * that SessionData reports. An entity Save first builds one copy per other group, then saves
 * itself with change and timing logs, then saves the copies. The copies have
 * lookForOtherTablesToSave false, so their Save is a plain base save. For an insert, the copies
 * receive the new key only after this row's save has produced it. The collection saves row by row
 * through that path when other groups exist, and in one base save otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
	[DebuggerDisplay("Data = {Debug}")]
	[Serializable, XmlType("WarehouseInboundBatchSub")]
	public class WarehouseInboundBatchSub : esWarehouseInboundBatchSub
	{
		/// <summary>
		/// Cleared on copies so that their Save neither fans out again nor writes change or timing
		/// logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public WarehouseInboundBatchSub()
		{

		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new WarehouseInboundBatchSub();
		}

		/// <summary>
		/// Clone(byVal As WarehouseInboundBatchSub) instance
		/// </summary>
		public override T Clone<T>()
		{
			T clone = new T();
			
			// The primary key column IdWarehouseInboundBatchSub, in any case, is skipped. The
			// IdWarehouseInboundBatch parent link is copied.
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!column.Equals("IdWarehouseInboundBatchSub", StringComparison.OrdinalIgnoreCase))
				{
					object data = this.GetColumn(column);
					clone.SetColumn(column, data);
				}
			}
			
			return clone;
		}

		/// <summary>
		/// Copies every non-key column, the parent link included, onto an existing entity and
		/// leaves the target's key as it is. This is how a row loaded from another group is updated
		/// in place.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!column.Equals("IdWarehouseInboundBatchSub", StringComparison.OrdinalIgnoreCase))
				{
					object data = this.GetColumn(column);
					entity.SetColumn(column, data);
				}
			}
		}

		public override void Save()
		{
                  // The connection is picked from SQL1 and this entity's forced group, so a copy
                  // forced to another group saves there.
                  this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatchSub", "Save");
                  
			// Read before base.Save, because the copy loop after the save needs to know whether
			// this save inserted the row.
			bool added = this.RowState == esDataRowState.Added;

			List<WarehouseInboundBatchSub> listOfTablesToSave = new List<WarehouseInboundBatchSub>();

			if (lookForOtherTablesToSave)
			{
				var otherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseInboundBatchSub", forceDatabaseGroup);

				// For a Modified row, the matching row in each group is loaded by key and
				// overwritten, or inserted with the same key when absent, except in group 0. For
				// an Added row a keyless copy is queued. Other row states queue nothing.
				foreach (int groupNum in otherGroupNumbers)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						WarehouseInboundBatchSub duplicateInst = new WarehouseInboundBatchSub();
						duplicateInst.ForceDataBaseGroup(groupNum);
						if (duplicateInst.LoadByPrimaryKey(this.IdWarehouseInboundBatchSub))
						{
							// if commit didn't complete it will revert to update so IdData would have a value here!
							//checks here to see if update or insert has occurred!
							duplicateInst.lookForOtherTablesToSave = false;
							this.Clone(duplicateInst);
							listOfTablesToSave.Add(duplicateInst);
						}
						else
						{
							// The row is missing from a non-zero group. It is inserted with the
							// same id, with auto-increment turned off. For group 0, a missing row
							// is not inserted and nothing is queued.
							if (groupNum != 0)
							{
								//instance not in database must add it HERE so must create new row and id by the looks of it
								WarehouseInboundBatchSub newDuplicateInst = this.Clone<WarehouseInboundBatchSub>();
								newDuplicateInst.IdWarehouseInboundBatchSub = this.IdWarehouseInboundBatchSub;
								// With auto-increment off, the insert keeps this row's key rather
								// than taking a new one in that group.
								newDuplicateInst.Meta.Columns.FindByColumnName("IdWarehouseInboundBatchSub").IsAutoIncrement = false;
								newDuplicateInst.ForceDataBaseGroup(groupNum);
								newDuplicateInst.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
								newDuplicateInst.lookForOtherTablesToSave = false;
								this.Clone(newDuplicateInst);
								listOfTablesToSave.Add(newDuplicateInst);
							}
						}
					}
					else
					if (this.RowState == esDataRowState.Added)
					{
						//must do save of tables known as added is its a new row not existing in database
						WarehouseInboundBatchSub newDuplicateInst = this.Clone<WarehouseInboundBatchSub>();
						// The key is filled in after base.Save, once this row's identity exists.
						newDuplicateInst.ForceDataBaseGroup(groupNum);
						newDuplicateInst.lookForOtherTablesToSave = false;
						listOfTablesToSave.Add(newDuplicateInst);
					}
				}
			}
			else
			{
				// The plain save used by copies: no change log, no timing log and no fan-out.
				base.Save();
				return;
			}

			DateTime start = DateTime.UtcNow;
			List<LoggingBase> loggingList = new List<LoggingBase>();
			// Changes are captured before base.Save, while the original values and the Modified
			// state are still available.
			LogChanges(loggingList);

			SetSearchText();

			base.Save();
			if (loggingList.Count > 0)
			{
				DataLog.ProcessLog(loggingList);
			}
			DateTime end = DateTime.UtcNow;

			// The timing entry counts one row and covers change capture plus the save.
			LogDatabasePerformance(start, end, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Copies are saved only after this row, so they can take its key.
			foreach (WarehouseInboundBatchSub table in listOfTablesToSave)
			{
				// Example: a new sub row saved here with key 7 makes each queued copy key 7 with
				// auto-increment off, so every group holds it under one key.
				if (added)
				{
					//for saving to all other tables we need to mark them as added if  Save) above added a record!
					//as identity values will be different it will mess the data up!! need to check this outside save of table itself
					table.IdWarehouseInboundBatchSub = this.IdWarehouseInboundBatchSub;
					table.Meta.Columns.FindByColumnName("IdWarehouseInboundBatchSub").IsAutoIncrement = false;
				}
				table.Save();
			}
		}

		internal void SetSearchText()
		{

			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}

			string allSearch = string.Empty;
		}


		/// <summary>
		/// Exact, case-sensitive lookup of a column's .NET type name; an unknown name returns an
		/// empty string. For example, WarehouseBatchSubBarcode gives System.String.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			string typeLiteral = "";

			switch (columnName)
			{
				case "IdWarehouseInboundBatchSub":
					return "System.Int64";
				case "WarehouseBatchSubBarcode":
					return "System.String";
				case "IdWarehouseInboundBatch":
					return "System.Int64";
				case "WarehouseBatchSubOriginalQuantity":
					return "System.Decimal";
				default:
					return typeLiteral;
			}
		}

		/// <summary>
		/// Only Modified rows are logged. The barcode, parent link and original quantity are each
		/// compared as text, and the key is not compared. A column whose original or current value
		/// is null is skipped, so changes to or from null add no entry.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object origValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubBarcode);
				currentValue = this.str.WarehouseBatchSubBarcode;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubBarcode, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchSubMetadata.ColumnNames.IdWarehouseInboundBatch);
				currentValue = this.str.IdWarehouseInboundBatch;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchSubMetadata.ColumnNames.IdWarehouseInboundBatch, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubOriginalQuantity);
				currentValue = this.str.WarehouseBatchSubOriginalQuantity;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubOriginalQuantity, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

			}
		}

		/// <summary>
		/// Builds one change entry keyed by this sub row's id and appends it to the caller's list
		/// for Save to process.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			DataChangeLogger changeLog = new DataChangeLogger()
			{
				Id = this.IdWarehouseInboundBatchSub,
				DataSetname = "WarehouseInboundBatchSub",
				FieldName = columnName,
				OldValue = orginalValue,
				NewValue = currentValue,
				DataType = dataType,
				DisplayFieldName = overrideColumnName,
				EnumName = enumName,
				LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupForeignKeyFormula,
				DataTypeExtraInfo = extraInfo,
				HiddenDataChange = hiddenDataChange
			};
			changeLogsList.Add(changeLog);

		}

		/// <summary>
		/// Writes a timing entry only when performance logging is enabled. Any exception is
		/// swallowed so the save is unaffected.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				//this is used to during development to check queries fetching too many rows from the in the database!
				if(DataLog.LogDatabasePerformanceLoggerEnabled == false)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DatabasePerformanceLogger performanceLogger = new DatabasePerformanceLogger("WarehouseInboundBatchSub", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(performanceLogger);
			}
			catch { }
		}

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges turns the new entity into an
		/// unchanged row, so MarkAsDeleted produces a delete. A deleted row queues no copies for
		/// other groups.
		/// </summary>
		public static void Delete(long idWarehouseInboundBatchSub)
		{
			WarehouseInboundBatchSub entity = new WarehouseInboundBatchSub();
			entity.IdWarehouseInboundBatchSub = idWarehouseInboundBatchSub;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// The same delete with the given access type. The Save overload taking an esSqlAccessType
		/// is not overridden in this class.
		/// </summary>
		public static void Delete(long idWarehouseInboundBatchSub, esSqlAccessType sqlAccessType)
		{
			WarehouseInboundBatchSub entity = new WarehouseInboundBatchSub();
			entity.IdWarehouseInboundBatchSub = idWarehouseInboundBatchSub;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);

		}
	}

	[DebuggerDisplay("Count = {Count}")]
	[Serializable, XmlType("WarehouseInboundBatchSubCollection")]
	public class WarehouseInboundBatchSubCollection : esWarehouseInboundBatchSubCollection
	{
		public WarehouseInboundBatchSubCollection()
		{

		}

		/// <summary>
		/// Looks only through the loaded rows. It returns null when none match and throws if more
		/// than one does.
		/// </summary>
		public WarehouseInboundBatchSub FindByPrimaryKey(long idWarehouseInboundBatchSub)
		{
			return this.SingleOrDefault(e => e.IdWarehouseInboundBatchSub == idWarehouseInboundBatchSub);
		}

		public bool LoadFromSql(string sql)
		{
			// The SQL text is run as is through Load with esQueryType.SQL.
			return this.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
                  this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatchSub", "Save");
                  
			// When other groups exist, each row goes through the entity Save with the collection's
			// group, which writes copies and logs per row. The batch path below is then skipped.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseInboundBatchSub", forceDatabaseGroup).Count > 0)
			{
				foreach (WarehouseInboundBatchSub warehouseInboundBatchSub in this)
				{
					warehouseInboundBatchSub.ForceDataBaseGroup(forceDatabaseGroup);
					warehouseInboundBatchSub.Save();
				}
				return;
			}
				
			// Otherwise the changes for all rows are collected, then a single base save writes
			// them, and the timing entry records the collection's row count.
			DateTime start = DateTime.UtcNow;
			List<LoggingBase> loggingList = new List<LoggingBase>();
			foreach (WarehouseInboundBatchSub warehouseInboundBatchSub in this)
			{
				warehouseInboundBatchSub.LogChanges(loggingList);

				warehouseInboundBatchSub.SetSearchText();
			}

			base.Save();
			if (loggingList.Count > 0)
			{
				DataLog.ProcessLog(loggingList);
			}

			DateTime end = DateTime.UtcNow;
			WarehouseInboundBatchSub.LogDatabasePerformance(start, end, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
