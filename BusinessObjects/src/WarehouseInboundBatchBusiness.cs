/*
 * Saves, change-logs and queries warehouse inbound batch rows, and repeats each entity save into
 * the other database groups that SessionData reports. An entity Save starts by choosing a
 * connection for its group. It then builds one copy of the row for each other group, saves itself
 * with change and timing logs, and finally saves the copies. Copies carry lookForOtherTablesToSave
 * = false, so their own Save goes straight to the base save and fans out no further. On an insert,
 * the copies get the key only after the first save has produced it. The collection either sends
 * each row through that entity path, when other groups exist, or saves all rows in one base call
 * with one batch of change logs.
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
	[Serializable, XmlType("WarehouseInboundBatch")]
	public class WarehouseInboundBatch : esWarehouseInboundBatch
	{
		/// <summary>
		/// Set false on the copies built in Save, so saving a copy takes the plain base save path
		/// with no group fan-out, change log or timing log.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public WarehouseInboundBatch()
		{

		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new WarehouseInboundBatch();
		}

		/// <summary>
		/// Clone(byVal As WarehouseInboundBatch) instance
		/// </summary>
		public override T Clone<T>()
		{
			T clone = new T();
			
			// Only the key column is skipped. IdClient, IdWarehouse and IdStockServiceItem are
			// copied.
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!column.Equals("IdWarehouseInboundBatch", StringComparison.OrdinalIgnoreCase))
				{
					object data = this.GetColumn(column);
					clone.SetColumn(column, data);
				}
			}
			
			return clone;
		}

		/// <summary>
		/// This copies the same non-key columns into an existing entity. The key column on the target
		/// keeps its current value.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!column.Equals("IdWarehouseInboundBatch", StringComparison.OrdinalIgnoreCase))
				{
					object data = this.GetColumn(column);
					entity.SetColumn(column, data);
				}
			}
		}

		public override void Save()
		{
                  // The connection is chosen from SQL1 and this entity's forced group, so a copy
                  // moved to another group by ForceDataBaseGroup saves through that group's
                  // connection.
                  this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatch", "Save");
                  
			// Taken before base.Save so the copy loop after the save still knows whether this save
			// was an insert.
			bool added = this.RowState == esDataRowState.Added;

			List<WarehouseInboundBatch> listOfTablesToSave = new List<WarehouseInboundBatch>();

			if (lookForOtherTablesToSave)
			{
				var otherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseInboundBatch", forceDatabaseGroup);

				// Each group yields at most one queued copy. Rows that are neither Modified nor
				// Added, such as deleted ones, queue none, so only this group's row is affected.
				foreach (int groupNum in otherGroupNumbers)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						WarehouseInboundBatch duplicateInst = new WarehouseInboundBatch();
						duplicateInst.ForceDataBaseGroup(groupNum);
						// When the row already exists in the other group, it is updated in place:
						// this row's non-key columns are written over the loaded row.
						if (duplicateInst.LoadByPrimaryKey(this.IdWarehouseInboundBatch))
						{
							// if commit didn't complete it will revert to update so IdData would have a value here!
							//checks here to see if update or insert has occurred!
							duplicateInst.lookForOtherTablesToSave = false;
							this.Clone(duplicateInst);
							listOfTablesToSave.Add(duplicateInst);
						}
						else
						{
							// The row is missing from a non-zero group. It is inserted there with
							// the same id, not a new identity. For group 0, a row that is missing
							// is not inserted and nothing is queued.
							if (groupNum != 0)
							{
								//instance not in database must add it HERE so must create new row and id by the looks of it
								WarehouseInboundBatch newDuplicateInst = this.Clone<WarehouseInboundBatch>();
								// Clone<T> skips the key column, so the key is set by hand here.
								newDuplicateInst.IdWarehouseInboundBatch = this.IdWarehouseInboundBatch;
								// With auto-increment off, the insert writes the given key instead
								// of letting that group's database pick one.
								newDuplicateInst.Meta.Columns.FindByColumnName("IdWarehouseInboundBatch").IsAutoIncrement = false;
								newDuplicateInst.ForceDataBaseGroup(groupNum);
								// Forced to Added so the copy's save inserts rather than updates.
								// The non-key columns are then copied onto it once more.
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
						WarehouseInboundBatch newDuplicateInst = this.Clone<WarehouseInboundBatch>();
						// No key is set yet, because this row has no identity until base.Save
						// below. The loop after the save fills it in.
						newDuplicateInst.ForceDataBaseGroup(groupNum);
						newDuplicateInst.lookForOtherTablesToSave = false;
						listOfTablesToSave.Add(newDuplicateInst);
					}
				}
			}
			else
			{
				// Reached by the copies: a plain save with no change log, no timing log and no
				// fan-out.
				base.Save();
				return;
			}

			DateTime start = DateTime.UtcNow;
			List<LoggingBase> loggingList = new List<LoggingBase>();
			// LogChanges reads original column values and acts only on Modified rows, so it must
			// run before base.Save commits the row.
			LogChanges(loggingList);

			SetSearchText();

			base.Save();
			if (loggingList.Count > 0)
			{
				// Change entries are handed on only after base.Save returns. If the save throws,
				// this step is never reached.
				DataLog.ProcessLog(loggingList);
			}
			DateTime end = DateTime.UtcNow;

			// The timing covers change capture and the save itself; the row count is 1 for a
			// single entity.
			LogDatabasePerformance(start, end, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Copies are saved after this row, so each one can take its key from the row just
			// saved.
			foreach (WarehouseInboundBatch table in listOfTablesToSave)
			{
				// Example: if base.Save inserted this row with key 42, every queued copy is given
				// 42 with auto-increment off, so each group stores the batch under the same key.
				if (added)
				{
					//for saving to all other tables we need to mark them as added if  Save) above added a record!
					//as identity values will be different it will mess the data up!! need to check this outside save of table itself
					table.IdWarehouseInboundBatch = this.IdWarehouseInboundBatch;
					table.Meta.Columns.FindByColumnName("IdWarehouseInboundBatch").IsAutoIncrement = false;
				}
				// Each copy has lookForOtherTablesToSave false, so this call takes the plain base
				// save branch.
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
		/// Maps a column name to its .NET type name by an exact, case-sensitive match. Any other
		/// name, including null, falls to the empty default. For example, InboundTotalQuantity
		/// gives System.Decimal, while inboundtotalquantity gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			string typeLiteral = "";

			switch (columnName)
			{
				case "IdWarehouseInboundBatch":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "IdWarehouse":
					return "System.Int64";
				case "WarehouseInboundBatchStatus":
					return "System.Int32";
				case "WarehouseInboundBatchCreatedIdUser":
					return "System.Int64";
				case "WarehouseInboundBatchCreatedDate":
					return "System.DateTime";
				case "IdStockServiceItem":
					return "System.Int64";
				case "InboundSerialNumber":
					return "System.String";
				case "InboundTotalQuantity":
					return "System.Decimal";
				case "InboundDateOfManufacture":
					return "System.DateTime";
				case "InboundArrivalDate":
					return "System.DateTime";
				case "InboundExpireDate":
					return "System.DateTime";
				case "InboundLotNumber":
					return "System.String";
				default:
					return typeLiteral;
			}
		}

		/// <summary>
		/// Adds one change entry per changed column, and only for Modified rows; other row states
		/// add nothing. Each column's original value, converted to text, is compared with the
		/// current text form. When either side is null the column is skipped, so setting a value to
		/// or from null adds no entry. The key column is not compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object origValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.IdClient);
				currentValue = this.str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.IdClient, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.IdWarehouse);
				currentValue = this.str.IdWarehouse;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.IdWarehouse, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchStatus);
				currentValue = this.str.WarehouseInboundBatchStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchStatus, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchCreatedIdUser);
				currentValue = this.str.WarehouseInboundBatchCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchCreatedIdUser, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchCreatedDate);
				currentValue = this.str.WarehouseInboundBatchCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						// When the original is a DateTime, both sides are logged as tick counts
						// instead of formatted text, so the entry keeps the exact instant whatever
						// the culture.
						if (origValue is DateTime)
						{
							DateTime dt = (DateTime)origValue;
							string newValue1 = dt.Ticks.ToString();
							DateTime dtc = (DateTime)this.WarehouseInboundBatchCreatedDate;
							currentValue = dtc.Ticks.ToString();
							AddChangeLog(newValue1, currentValue, WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchCreatedDate, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
						}
						else
						{
							AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.WarehouseInboundBatchCreatedDate, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
						}
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.IdStockServiceItem);
				currentValue = this.str.IdStockServiceItem;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.IdStockServiceItem, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.InboundSerialNumber);
				currentValue = this.str.InboundSerialNumber;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.InboundSerialNumber, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.InboundTotalQuantity);
				currentValue = this.str.InboundTotalQuantity;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.InboundTotalQuantity, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.InboundDateOfManufacture);
				currentValue = this.str.InboundDateOfManufacture;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						if (origValue is DateTime)
						{
							DateTime dt = (DateTime)origValue;
							string newValue1 = dt.Ticks.ToString();
							// A null current value falls back to DateTime.MinValue, whose tick
							// count is 0.
							DateTime dtc = (this.InboundDateOfManufacture == null ? DateTime.MinValue : (DateTime)this.InboundDateOfManufacture);
							currentValue = dtc.Ticks.ToString();
							AddChangeLog(newValue1, currentValue, WarehouseInboundBatchMetadata.ColumnNames.InboundDateOfManufacture, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
						}
						else
						{
							AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.InboundDateOfManufacture, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
						}
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.InboundArrivalDate);
				currentValue = this.str.InboundArrivalDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						if (origValue is DateTime)
						{
							DateTime dt = (DateTime)origValue;
							string newValue1 = dt.Ticks.ToString();
							DateTime dtc = (this.InboundArrivalDate == null ? DateTime.MinValue : (DateTime)this.InboundArrivalDate);
							currentValue = dtc.Ticks.ToString();
							AddChangeLog(newValue1, currentValue, WarehouseInboundBatchMetadata.ColumnNames.InboundArrivalDate, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
						}
						else
						{
							AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.InboundArrivalDate, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
						}
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.InboundExpireDate);
				currentValue = this.str.InboundExpireDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						if (origValue is DateTime)
						{
							DateTime dt = (DateTime)origValue;
							string newValue1 = dt.Ticks.ToString();
							DateTime dtc = (this.InboundExpireDate == null ? DateTime.MinValue : (DateTime)this.InboundExpireDate);
							currentValue = dtc.Ticks.ToString();
							AddChangeLog(newValue1, currentValue, WarehouseInboundBatchMetadata.ColumnNames.InboundExpireDate, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
						}
						else
						{
							AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.InboundExpireDate, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
						}
					}
				}

				origValue = this.GetOriginalColumnValue(WarehouseInboundBatchMetadata.ColumnNames.InboundLotNumber);
				currentValue = this.str.InboundLotNumber;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (origValue != null && currentValue != null)
				{
					if (Convert.ToString(origValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(origValue), currentValue, WarehouseInboundBatchMetadata.ColumnNames.InboundLotNumber, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}

			}
		}

		/// <summary>
		/// Builds one change entry keyed by this row's id and adds it to the caller's list. Entries
		/// are only collected here; Save later hands the list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			DataChangeLogger changeLog = new DataChangeLogger()
			{
				Id = this.IdWarehouseInboundBatch,
				DataSetname = "WarehouseInboundBatch",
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
		/// Records how long a save took, only when DataLog.LogDatabasePerformanceLoggerEnabled is
		/// on. Any exception is swallowed, so a logging failure never fails the save that called
		/// it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				//this is used to during development to check queries fetching too many rows from the database!
				if(DataLog.LogDatabasePerformanceLoggerEnabled == false)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DatabasePerformanceLogger performanceLogger = new DatabasePerformanceLogger("WarehouseInboundBatch", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(performanceLogger);

			}
			catch { }
		}

		/// <summary>
		/// Deletes by key without loading the row. Setting the key on a new entity leaves it as a
		/// new row; AcceptChanges turns it into an unchanged existing row, so MarkAsDeleted makes
		/// the save a delete by key. The entity Save then queues no copies for a deleted row.
		/// </summary>
		public static void Delete(long idWarehouseInboundBatch)
		{
			WarehouseInboundBatch entity = new WarehouseInboundBatch();
			entity.IdWarehouseInboundBatch = idWarehouseInboundBatch;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// The same delete run with the given access type. The Save overload that takes an
		/// esSqlAccessType is not overridden in this class.
		/// </summary>
		public static void Delete(long idWarehouseInboundBatch, esSqlAccessType sqlAccessType)
		{
			WarehouseInboundBatch entity = new WarehouseInboundBatch();
			entity.IdWarehouseInboundBatch = idWarehouseInboundBatch;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);

		}
	}

	[DebuggerDisplay("Count = {Count}")]
	[Serializable, XmlType("WarehouseInboundBatchCollection")]
	public class WarehouseInboundBatchCollection : esWarehouseInboundBatchCollection
	{
		public WarehouseInboundBatchCollection()
		{

		}

		/// <summary>
		/// Searches only the rows already loaded, not the database. It returns null when none match
		/// and, as SingleOrDefault does, throws if more than one matches.
		/// </summary>
		public WarehouseInboundBatch FindByPrimaryKey(long idWarehouseInboundBatch)
		{
			return this.SingleOrDefault(e => e.IdWarehouseInboundBatch == idWarehouseInboundBatch);
		}

		/// <summary>
		/// Runs the given SQL text as is through Load with esQueryType.SQL and returns Load's
		/// result.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
                  this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatch", "Save");
                  
			// When any other group is configured, each row is saved on its own through the entity
			// Save, which builds copies and writes its own logs. The collection-level logging
			// below is skipped in that case.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseInboundBatch", forceDatabaseGroup).Count > 0)
			{
				foreach (WarehouseInboundBatch warehouseInboundBatch in this)
				{
					// Each row is pointed at the collection's group first, so its connection and
					// its set of other groups match the collection's.
					warehouseInboundBatch.ForceDataBaseGroup(forceDatabaseGroup);
					warehouseInboundBatch.Save();
				}
				return;
			}
				
			// With no other groups, every row's changes are collected first and all rows then go
			// to the database in one base save. The timing entry counts all of the rows.
			DateTime start = DateTime.UtcNow;
			List<LoggingBase> loggingList = new List<LoggingBase>();
			foreach (WarehouseInboundBatch warehouseInboundBatch in this)
			{
				warehouseInboundBatch.LogChanges(loggingList);

				warehouseInboundBatch.SetSearchText();
			}

			base.Save();
			if (loggingList.Count > 0)
			{
				DataLog.ProcessLog(loggingList);
			}

			DateTime end = DateTime.UtcNow;
			WarehouseInboundBatch.LogDatabasePerformance(start, end, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class WarehouseInboundBatchQuery : esWarehouseInboundBatchQuery
	{
        public WarehouseInboundBatchQuery()
        {

        }

        public WarehouseInboundBatchQuery(string joinAlias)
        {
            // Sets the alias this query uses when it is joined into another query.
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "WarehouseInboundBatchQuery";
        }

		/// <summary>
		/// Converts the query to its XML text; the operator below rebuilds a query from such text.
		/// </summary>
		public static explicit operator string(WarehouseInboundBatchQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		public static explicit operator WarehouseInboundBatchQuery(string query)
		{
			return (WarehouseInboundBatchQuery)(esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseInboundBatchQuery)));
		}

	}

}
