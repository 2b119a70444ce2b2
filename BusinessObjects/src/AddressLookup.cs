/*
 * Wraps one AddressLookup row and, on save, repeats its insert, update or delete in each other
 * database group that SessionData lists for this table. Save sets the connection, builds one copy
 * per other group, records field changes, saves this row, writes the change log and timing, then
 * saves the copies with replication off. Copies share this row's key. For an insert, the key
 * generated here is set on each copy after the first save, and auto increment is turned off on the
 * shared metadata until Save ends.
 */
using System;
using DataAccess;
using BusinessObjects;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("AddressLookup")]
	public class AddressLookup : esAddressLookup
	{
#region LogChanges

		/// <summary>
		/// When false, Save skips replication, change logging and performance logging and only
		/// writes the row. Copies built inside Save set it to false, so saving them cannot
		/// replicate again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		

		[
			DebuggerBrowsable(DebuggerBrowsableState.RootHidden)
		]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public AddressLookup()
		{

		}

		/// <summary>
		/// Returns a new AddressLookup so the base layer can create entities of this type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new AddressLookup();
		}

		/// <summary>
		/// Copies every column except the key IdAddressLookup, so foreign keys such as IdSuburbs
		/// and IdCountry are copied too.
		/// </summary>
		public override T Clone<T>()
		{
			// The key column is skipped below, so the new entity has no key until one is set or
			// generated.
			var NewAddressLookup = new T();

			foreach (var item in GetCurrentListOfColumns())
			{
				if (item != AddressLookupMetadata.ColumnNames.IdAddressLookup)
				{
					var data = GetColumn(item);
					NewAddressLookup.SetColumn(item, data);
				}
			}

			return NewAddressLookup;
		}

		/// <summary>
		/// Copies the same columns onto an existing entity, leaving its key unchanged.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var item in GetCurrentListOfColumns())
			{
				if (item != AddressLookupMetadata.ColumnNames.IdAddressLookup)
				{
					var data = GetColumn(item);
					entity.SetColumn(item, data);
				}
			}
		}

		public override void Save()
		{
			// The connection is picked from forceDatabaseGroup, so a copy aimed at another group
			// saves through that group's connection.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "AddressLookup", "Save");

			// Read before base.Save, because the copies are saved after this row and must know
			// whether it was an insert.
			var IsInsert = RowState == esDataRowState.Added;

			
			// see if we need to save this data to anyother database group
			var clones = new List<AddressLookup>();
			if (lookForOtherTablesToSave)
			{
				// These are the other groups that also hold this table. An empty list leaves
				// clones empty, and only this row is saved.
				var dbNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("AddressLookup", forceDatabaseGroup);
				foreach (var dbNumber in dbNumbers)
				{
					if (RowState == esDataRowState.Modified)
					{
						var exist = new AddressLookup();
						exist.ForceDataBaseGroup(dbNumber);
						
						// Looks up the same key in the other group. If it is found, the loaded row
						// becomes the target of the update.
						if (!exist.LoadByPrimaryKey(IdAddressLookup))
						{
							// When the row is missing from a group other than 0, it is inserted
							// there under this row's key. For group 0, the unloaded entity is used
							// as it is.
							if (dbNumber != 0)
							{
								exist = this.Clone<AddressLookup>();
								exist.IdAddressLookup = this.IdAddressLookup;
								// Auto increment is switched off so the insert keeps the given key
								// instead of generating one. It is turned back on at the end of
								// Save.
								exist.Meta.Columns.FindByColumnName("IdAddressLookup").IsAutoIncrement = false;
								
								exist.ForceDataBaseGroup(dbNumber);
								exist.RowState = esDataRowState.Added;
							}
						}
						
						exist.lookForOtherTablesToSave = false;
						// Current values, all but the key, overwrite what was loaded, so the other
						// group ends up matching this row.
						this.Clone(exist);
						clones.Add(exist);
					}
					else if (RowState == esDataRowState.Added)
					{
						// The copy is built before this row is saved, so it has no key yet. The
						// key is set on it after base.Save.
						var newData = this.Clone<AddressLookup>();
						newData.ForceDataBaseGroup(dbNumber);
						newData.lookForOtherTablesToSave = false;
						clones.Add(newData);
					}
					else if (RowState == esDataRowState.Deleted)
					{
						// The same key is removed from each other group where it exists.
						var oldData = new AddressLookup();
						oldData.ForceDataBaseGroup(dbNumber);
						// Groups that do not hold the key are skipped, so nothing is deleted
						// there.
						if (oldData.LoadByPrimaryKey(IdAddressLookup))
						{
							oldData.MarkAsDeleted();
							oldData.lookForOtherTablesToSave = false;
							clones.Add(oldData);
						}
					}
				}
			}
			else
			{
				// A copy, or any row with replication turned off, is written with no change log
				// and no performance log.
				base.Save();
				return;
			}

			var startQuery = DateTime.UtcNow;

			var changeLogs = new List<LoggingBase>();
			// Runs before base.Save so it still sees the row's pending changes and original
			// values.
			LogChanges(changeLogs);
			SetSearchText();

			// call save method
			base.Save();

			if (changeLogs.Count > 0)
			{
				DataLog.ProcessLog(changeLogs);
			}

			var endQuery = DateTime.UtcNow;
			// The row count is 1, and the query text is the last statement run by the query
			// object.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);

			foreach (var clone in clones)
			{
				// For an insert, the key generated by base.Save (say 57) is set on each copy, so
				// every group stores the row as 57. Auto increment is turned off so that key is
				// not replaced.
				if (IsInsert)
				{
					clone.IdAddressLookup = this.IdAddressLookup;
					clone.Meta.Columns.FindByColumnName("IdAddressLookup").IsAutoIncrement = false;
				}

				// Each copy has replication off, so this call only writes it to its own group.
				clone.Save();
			}
			// The metadata is shared by every AddressLookup, so auto increment is turned back on
			// for later inserts.
			Meta.Columns.FindByColumnName("IdAddressLookup").IsAutoIncrement = true;
		}

		internal void SetSearchText()
		{
			// Deleted and unchanged rows return at once.
			if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
			{
				return;
			}
		}

		/// <summary>
		/// Maps a column name to the .NET type name stored in change log entries. An unknown name,
		/// such as a misspelt column, gives an empty string.
		/// </summary>
		public string GetColumnType(String columnName)
		{
			switch (columnName)
			{
				case AddressLookupMetadata.ColumnNames.IdAddressLookup:
					return "System.Int64";

				case AddressLookupMetadata.ColumnNames.Address1:
					return "System.String";

				case AddressLookupMetadata.ColumnNames.IdSuburbs:
					return "System.Int64";

				case AddressLookupMetadata.ColumnNames.AddressLat:
					return "System.String";

				case AddressLookupMetadata.ColumnNames.AddressLong:
					return "System.String";

				case AddressLookupMetadata.ColumnNames.AddressHash:
					return "System.String";

				case AddressLookupMetadata.ColumnNames.AddressRemoteId:
					return "System.String";

				case AddressLookupMetadata.ColumnNames.IdCountry:
					return "System.Int64";

				case AddressLookupMetadata.ColumnNames.AddressLatLongDiscovery:
					return "System.Boolean";

				default:
					return "";
			}
		}

		/// <summary>
		/// Adds one DataChangeLogger entry to changeLogsList for each changed column. Rows that are
		/// not Modified add nothing, and the key column is never compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (RowState == esDataRowState.Modified)
			{
				Object originalValue = null;
				String currentValue = null;

				var DataType = "";
				var DataTypeExtraInfo = string.Empty;

#region AddressLookup
				
				originalValue = GetOriginalColumnValue(AddressLookupMetadata.ColumnNames.Address1);
				// str gives the current value as a string, which is compared with the original
				// after Convert.ToString. For example, an original IdSuburbs of 12 against a
				// current "15" differs and is logged.
				currentValue = str.Address1;

				DataType = GetColumnType(AddressLookupMetadata.ColumnNames.Address1);
				DataTypeExtraInfo = string.Empty;

				if (originalValue != null || currentValue != null)
				{
					// An entry is added only when both values are non-null and their strings
					// differ, so a change from or to null adds no entry.
					var modified = originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue;
					if (modified)
					{
						var oldValue = Convert.ToString(originalValue);

						var hiddenDataChange = false;

						var enumName = "";
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";
						var extraInfo = "";

						var columnName = AddressLookupMetadata.ColumnNames.Address1;
						var overrideColumnName = "";

						AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, DataType, DataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				originalValue = GetOriginalColumnValue(AddressLookupMetadata.ColumnNames.IdSuburbs);
				currentValue = str.IdSuburbs;

				DataType = GetColumnType(AddressLookupMetadata.ColumnNames.IdSuburbs);
				DataTypeExtraInfo = string.Empty;

				if (originalValue != null || currentValue != null)
				{
					var modified = originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue;
					if (modified)
					{
						var oldValue = Convert.ToString(originalValue);

						var hiddenDataChange = false;

						var enumName = "";
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";
						var extraInfo = "";

						var columnName = AddressLookupMetadata.ColumnNames.IdSuburbs;
						var overrideColumnName = "";

						AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, DataType, DataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				originalValue = GetOriginalColumnValue(AddressLookupMetadata.ColumnNames.AddressLat);
				currentValue = str.AddressLat;

				DataType = GetColumnType(AddressLookupMetadata.ColumnNames.AddressLat);
				DataTypeExtraInfo = string.Empty;

				if (originalValue != null || currentValue != null)
				{
					var modified = originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue;
					if (modified)
					{
						var oldValue = Convert.ToString(originalValue);

						var hiddenDataChange = false;

						var enumName = "";
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";
						var extraInfo = "";

						var columnName = AddressLookupMetadata.ColumnNames.AddressLat;
						var overrideColumnName = "";

						AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, DataType, DataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				originalValue = GetOriginalColumnValue(AddressLookupMetadata.ColumnNames.AddressLong);
				currentValue = str.AddressLong;

				DataType = GetColumnType(AddressLookupMetadata.ColumnNames.AddressLong);
				DataTypeExtraInfo = string.Empty;

				if (originalValue != null || currentValue != null)
				{
					var modified = originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue;
					if (modified)
					{
						var oldValue = Convert.ToString(originalValue);

						var hiddenDataChange = false;

						var enumName = "";
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";
						var extraInfo = "";

						var columnName = AddressLookupMetadata.ColumnNames.AddressLong;
						var overrideColumnName = "";

						AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, DataType, DataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				originalValue = GetOriginalColumnValue(AddressLookupMetadata.ColumnNames.AddressHash);
				currentValue = str.AddressHash;

				DataType = GetColumnType(AddressLookupMetadata.ColumnNames.AddressHash);
				DataTypeExtraInfo = string.Empty;

				if (originalValue != null || currentValue != null)
				{
					var modified = originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue;
					if (modified)
					{
						var oldValue = Convert.ToString(originalValue);

						var hiddenDataChange = false;

						var enumName = "";
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";
						var extraInfo = "";

						var columnName = AddressLookupMetadata.ColumnNames.AddressHash;
						var overrideColumnName = "";

						AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, DataType, DataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				originalValue = GetOriginalColumnValue(AddressLookupMetadata.ColumnNames.AddressRemoteId);
				currentValue = str.AddressRemoteId;

				DataType = GetColumnType(AddressLookupMetadata.ColumnNames.AddressRemoteId);
				DataTypeExtraInfo = string.Empty;

				if (originalValue != null || currentValue != null)
				{
					var modified = originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue;
					if (modified)
					{
						var oldValue = Convert.ToString(originalValue);

						var hiddenDataChange = false;

						var enumName = "";
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";
						var extraInfo = "";

						var columnName = AddressLookupMetadata.ColumnNames.AddressRemoteId;
						var overrideColumnName = "";

						AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, DataType, DataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				originalValue = GetOriginalColumnValue(AddressLookupMetadata.ColumnNames.IdCountry);
				currentValue = str.IdCountry;

				DataType = GetColumnType(AddressLookupMetadata.ColumnNames.IdCountry);
				DataTypeExtraInfo = string.Empty;

				if (originalValue != null || currentValue != null)
				{
					var modified = originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue;
					if (modified)
					{
						var oldValue = Convert.ToString(originalValue);

						var hiddenDataChange = false;

						var enumName = "";
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";
						var extraInfo = "";

						var columnName = AddressLookupMetadata.ColumnNames.IdCountry;
						var overrideColumnName = "";

						AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, DataType, DataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				originalValue = GetOriginalColumnValue(AddressLookupMetadata.ColumnNames.AddressLatLongDiscovery);
				currentValue = str.AddressLatLongDiscovery;

				DataType = GetColumnType(AddressLookupMetadata.ColumnNames.AddressLatLongDiscovery);
				DataTypeExtraInfo = string.Empty;

				if (originalValue != null || currentValue != null)
				{
					var modified = originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue;
					if (modified)
					{
						var oldValue = Convert.ToString(originalValue);

						var hiddenDataChange = false;

						var enumName = "";
						var lookupRefFormula = "";
						var lookupForeignKeyFormula = "";
						var extraInfo = "";

						var columnName = AddressLookupMetadata.ColumnNames.AddressLatLongDiscovery;
						var overrideColumnName = "";

						AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, DataType, DataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
#endregion
			}
		}

		/// <summary>
		/// Builds one entry tagged with this row's key and the data set name AddressLookup, and
		/// appends it to the caller's list. Nothing is written to the log here; Save passes the
		/// list to DataLog.
		/// </summary>
		void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
			changeLogsList.Add(
				new DataChangeLogger
				{
					Id = IdAddressLookup,
					DataSetname = "AddressLookup",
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
				});
		}
		#endregion

		/// <summary>
		/// Times one query and sends it to DataLog when the performance logger is enabled. Any
		/// exception is swallowed, so logging cannot fail the save that called it. A null or empty
		/// query string is sent as an empty string.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("AddressLookup", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}

		public static void Delete(Int64 idAddressLookup)
		{
			var obj = new AddressLookup();
			obj.IdAddressLookup = idAddressLookup;
			// AcceptChanges marks the key-only entity as unchanged, so MarkAsDeleted can turn it
			// into a delete without loading the row first. Save then also removes that key from
			// the other groups.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		public static void Delete(Int64 idAddressLookup, esSqlAccessType sqlAccessType)
		{
			// Same as the one-argument Delete, but saves with the given access type.
			var obj = new AddressLookup();
			obj.IdAddressLookup = idAddressLookup;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
	}
}
