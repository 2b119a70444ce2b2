/*
 * Represents one FileLocation row as an EntitySpaces entity and adds behaviour on top of the
 * esFileLocation base. Saving can mirror the row into other database groups, and it records column
 * changes and timing. Save picks a connection through SessionData, builds copies for the other
 * groups, saves this row, and flushes its change entries. Only then does it save the copies, so
 * they can take the key the primary save produced. Nine child collections, all joined on
 * IdFileLocation, are built and queried on first read and registered for post-save.
 * ApplyPostSaveKeys stamps the parent key on new children, and prefetch maps build inner-join
 * chains that fill the same collections in bulk.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using System.Linq;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Two values decide which connection an instance uses and whether saving it fans out to other
	/// groups: the lookForOtherTablesToSave flag and the forceDatabaseGroup value inherited from
	/// the base. Every copy built by Save has the flag cleared, so a copy saves only itself.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("FileLocation")]
	public class FileLocation : esFileLocation
	{
		/// <summary>
		/// Cache behind CloudPrintJobCollectionByIdFileLocation. It stays null until the getter
		/// first runs and goes back to null through the setter. ApplyPostSaveKeys reads this field
		/// directly, so a collection that was never opened is skipped without being loaded.
		/// </summary>
		private BusinessObjects.CloudPrintJobCollection _CloudPrintJobCollectionByIdFileLocation;

		/// <summary>
		/// Cache behind EmailDownloadCollectionByIdFileLocation. It stays null, and
		/// ApplyPostSaveKeys ignores it, until the property is first read.
		/// </summary>
		private BusinessObjects.EmailDownloadCollection _EmailDownloadCollectionByIdFileLocation;

		/// <summary>
		/// Cache behind EmailSentCollectionByIdFileLocation. It is filled on the first read and
		/// cleared by assigning null to the property.
		/// </summary>
		private BusinessObjects.EmailSentCollection _EmailSentCollectionByIdFileLocation;

		/// <summary>
		/// Cache behind EquipmentTransactionPhotoCollectionByIdFileLocation. It follows the same
		/// null-until-read rule as the other collection fields.
		/// </summary>
		private BusinessObjects.EquipmentTransactionPhotoCollection _EquipmentTransactionPhotoCollectionByIdFileLocation;

		/// <summary>
		/// Cache behind FtpDownloadCollectionByIdFileLocation. It is null until first read and
		/// reset by assigning null to the property.
		/// </summary>
		private BusinessObjects.FtpDownloadCollection _FtpDownloadCollectionByIdFileLocation;

		/// <summary>
		/// Cache behind FtpSentFileCollectionByIdFileLocation. It is created lazily by its getter.
		/// </summary>
		private BusinessObjects.FtpSentFileCollection _FtpSentFileCollectionByIdFileLocation;

		/// <summary>
		/// Cache behind ImportFileCollectionByIdFileLocation. It is created lazily by its getter
		/// and dropped by its setter.
		/// </summary>
		private BusinessObjects.ImportFileCollection _ImportFileCollectionByIdFileLocation;

		/// <summary>
		/// Cache behind ReportTemplateCollectionByIdFileLocation. It is null until first read.
		/// </summary>
		private BusinessObjects.ReportTemplateCollection _ReportTemplateCollectionByIdFileLocation;

		/// <summary>
		/// Cache behind XmlImportMappingRuleCollectionByIdFileLocation. It is null until first read
		/// and skipped by ApplyPostSaveKeys while null.
		/// </summary>
		private BusinessObjects.XmlImportMappingRuleCollection _XmlImportMappingRuleCollectionByIdFileLocation;

		/// <summary>
		/// If true, Save also writes copies of the row to the other database groups.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		/// <summary>
		/// 	Initializes a new instance of the <see cref="FileLocation"/> class.
		/// </summary>
		public FileLocation()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger show the entries of the base entity's column view
		/// directly, with no Debug node above them. The class-level DebuggerDisplay also formats
		/// its text from this property.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Creates an instance of FileLocation.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new FileLocation();
		}

		/// <summary>
		/// Clones all the current columns of a class inheriting from esEntity. Note that all columns starting with id are ignored.
		/// </summary>
		/// <returns>Returns the cloned entity.</returns>
		public override T Clone<T>()
		{
			// Activator.CreateInstance<T> needs a public parameterless constructor on T.
			// FileLocation has one, and Save relies on it when it calls Clone<FileLocation>().
			T clone = Activator.CreateInstance<T>();
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				// The test runs on the lowercased name, so both IdFileLocation and IdClient are
				// skipped. So is any column whose name begins with "id" in any case: a name such
				// as "IDENTITY" lowercases to "identity" and is left out.
				if (!columnName.ToLower().StartsWith("id"))
				{
					// Values come from GetColumn on this entity, so the clone carries the current
					// values of each copied column, not the original ones.
					object columnValue = this.GetColumn(columnName);
					((esEntity)(object)clone).SetColumn(columnName, columnValue);
				}
			}
			// The clone's IdFileLocation is left unset. Save assigns the key itself, either at
			// once for a missing modified row or after the primary insert for a new one.
			return clone;
		}

		/// <summary>
		/// Clones all generated columns from one esEntity to another. Note that all columns starting with id are ignored.
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Unlike Clone<T>, this writes into an entity that already exists, so the target keeps
			// its own IdFileLocation and IdClient. Save uses it to overwrite a copy loaded from
			// another group with this row's current non-id values.
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object columnValue = this.GetColumn(columnName);
					entity.SetColumn(columnName, columnValue);
				}
			}
		}

		/// <summary>
		/// Includes saving to multiple databases if <c>lookForOtherTablesToSave</c> is true - by default this
		/// is true.
		/// </summary>
		public override void Save()
		{
			// The connection name is resolved on every save from this entity's forced group, with
			// "FileLocation" and "Save" passed along. A copy whose group was forced therefore
			// saves through that group's connection rather than the default one.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "Save");
			// Captured here, before base.Save runs, so the final loop still knows the row started
			// as an insert and needs the generated key copied.
			bool wasInAddMode = base.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			// Copies are only collected at this point. None is saved until this row's own save and
			// log flush have finished.
			List<FileLocation> otherCopiesToSave = new List<FileLocation>();
			// When the flag is false, as it is on every copy this method builds, control goes
			// straight to base.Save in the else branch. That path builds no copies, logs no
			// changes and records no timing.
			if (this.lookForOtherTablesToSave)
			{
				// Runs one pass per group number that SessionData reports for the FileLocation
				// table, given this entity's forced group. An empty list builds no copies, but the
				// logged save below still runs. A Deleted or unchanged row matches neither branch,
				// so it also builds no copies.
				foreach (int dbNumber in SessionData.IfCommonSavetoOtherGroupNumbers("FileLocation", this.forceDatabaseGroup))
				{
					// A modified row must update its counterpart in the other group. That group's
					// row is loaded by the same key first, so the copy starts out as an existing
					// row there.
					if (base.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						FileLocation newFileLocation = new FileLocation();
						newFileLocation.ForceDataBaseGroup(dbNumber);
						// If the row isn't found and the group number is non-zero, a fresh clone
						// is built for insertion under the same key. For group 0, a failed load
						// keeps the unloaded entity, which then only receives the copied columns
						// below.
						if (!newFileLocation.LoadByPrimaryKey(IdFileLocation) && dbNumber != 0)
						{
							newFileLocation = this.Clone<FileLocation>();
							newFileLocation.IdFileLocation = this.IdFileLocation;
							// Turning off auto-increment on the copy's key column metadata lets
							// the explicit IdFileLocation be written, so the row keeps one key
							// across all groups.
							newFileLocation.Meta.Columns.FindByColumnName("IdFileLocation").IsAutoIncrement = false;
							newFileLocation.ForceDataBaseGroup(dbNumber);
							// Forcing Added makes the copy save as an insert, because no matching
							// row was found in that group.
							newFileLocation.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// Cleared before the copy is queued, so the copy's own Save takes the
						// plain base.Save branch and never fans out again.
						newFileLocation.lookForOtherTablesToSave = false;
						// Overwrites the copy with this row's current non-id columns, whether the
						// copy was loaded from its group or freshly cloned.
						this.Clone(newFileLocation);
						otherCopiesToSave.Add(newFileLocation);
					}
					else if (base.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// For a new row the clone is made before this row has a key. The key is
						// filled in after the primary save, in the loop at the end.
						FileLocation newFileLocation = this.Clone<FileLocation>();
						newFileLocation.ForceDataBaseGroup(dbNumber);
						newFileLocation.lookForOtherTablesToSave = false;
						otherCopiesToSave.Add(newFileLocation);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}
			// The timing window covers change logging, the base save and the flush of change
			// entries. It is reported as one Save of one row.
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> logsList = new List<LoggingBase>();
			// Change entries must be gathered before base.Save, while RowState is still Modified,
			// because Modified is the only state LogChanges compares.
			this.LogChanges(logsList);
			this.SetSearchText();
			base.Save();
			// Entries are flushed only after base.Save returns, so a save that throws leaves its
			// changes unlogged. An insert or delete produces no entries and skips the flush.
			if (logsList.Count > 0)
			{
				DataLog.ProcessLog(logsList);
			}
			DateTime endQuery = DateTime.UtcNow;
			// The query text is read from the entity's Query object after the save and passed to
			// the performance logger.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)base.Query).es.LastQuery);
			// Copies are saved last, each through its own Save. That call uses the copy's forced
			// group for its connection and, with the flag off, saves it without further fan-out.
			foreach (FileLocation copy in otherCopiesToSave)
			{
				// For an insert, the primary save has now left this row's key in IdFileLocation.
				// If that key is 57, every copy is given 57 and auto-increment is switched off, so
				// 57 is written rather than a new value.
				if (wasInAddMode)
				{
					copy.IdFileLocation = this.IdFileLocation;
					copy.Meta.Columns.FindByColumnName("IdFileLocation").IsAutoIncrement = false;
				}
				copy.Save();
			}
		}

		internal void SetSearchText()
		{
			if ((base.RowState == EntitySpaces.Interfaces.esDataRowState.Added) || (base.RowState == EntitySpaces.Interfaces.esDataRowState.Modified))
			{
				string searchtext = string.Empty;
				// No fields marked for SearchText
			}
		}

		/// <summary>
		/// Used for retrieving column types when DataAccess logging is enabled
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// Names must match exactly, including case: "IdFileLocation" gives "System.Int64", but
			// "idfilelocation" falls to the default. The results match the dataType strings
			// LogChanges attaches; for example, FileLocationTag is "System.Int32" in both.
			switch(columnName)
			{
			case "IdFileLocation":
				return "System.Int64";
				
			case "FileLocationSubPath":
				return "System.String";
				
			case "FileLocationCreatedDate":
				return "System.DateTime";
				
			case "FileLocationCreatedBy":
				return "System.String";
				
			case "FileLocationSize":
				return "System.Int64";
				
			case "FileLocationName":
				return "System.String";
				
			case "IdClient":
				return "System.Int64";
				
			case "FileLocationTag":
				return "System.Int32";
				
			case "OrginalFileName":
				return "System.String";
				
			case "FileLocationBackupCopyComplete":
				return "System.Boolean";
				
			case "FileLocationCrc":
				return "System.String";
				
			// An unknown column name yields an empty string rather than an exception, so callers
			// must read "" as not found.
			default:
				return "";
			}
		}

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only modified rows are compared, so added, deleted and unchanged rows add nothing to
			// the list. Nine columns are checked, each with the same pattern; IdFileLocation and
			// FileLocationBackupCopyComplete are not among them.
			if (base.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				// These locals are shared by all the column blocks below. Each block assigns all
				// four again before it uses them.
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				// GetOriginalColumnValue returns the value as it stood before the pending change,
				// as an object. str supplies the current value already as a string, so both sides
				// are compared as text.
				orginalValue = this.GetOriginalColumnValue("FileLocationSubPath");
				currentValue = str.FileLocationSubPath;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				// Both sides must be non-null, so a change to or from null produces no entry. Only
				// a difference between two non-null values is logged.
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string oldString = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string overrideColumnName = "FileLocationSubPath";
						string extraInfo = "";
						// Each entry is appended to the caller's list rather than written out
						// directly. Save decides when the whole list is flushed.
						this.AddChangeLog(oldString, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				orginalValue = this.GetOriginalColumnValue("FileLocationCreatedDate");
				currentValue = str.FileLocationCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string oldString = Convert.ToString(orginalValue);
						// When the original is a DateTime, both sides are logged as tick counts
						// instead of formatted text. Two values one second apart are logged as
						// numbers 10,000,000 apart. The decision to log still rests on the
						// Convert.ToString comparison above.
						if (orginalValue is DateTime)
						{
							oldString = ((DateTime)orginalValue).Ticks.ToString();
							// currentValue is replaced here only for this entry. The next block
							// assigns it again before using it.
							currentValue = this.FileLocationCreatedDate.Ticks.ToString();
						}
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string overrideColumnName = "FileLocationCreatedDate";
						string extraInfo = "";
						this.AddChangeLog(oldString, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				// FileLocationCreatedBy is compared as plain text; no conversion is applied to
				// either side.
				orginalValue = this.GetOriginalColumnValue("FileLocationCreatedBy");
				currentValue = str.FileLocationCreatedBy;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string oldString = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string overrideColumnName = "FileLocationCreatedBy";
						string extraInfo = "";
						this.AddChangeLog(oldString, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				// Numbers are compared through their text. An original Int64 of 5 becomes "5" and
				// matches a current "5", so no entry is made. A change from 5 to 50 is logged with
				// old value "5" and new value "50".
				orginalValue = this.GetOriginalColumnValue("FileLocationSize");
				currentValue = str.FileLocationSize;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string oldString = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string overrideColumnName = "FileLocationSize";
						string extraInfo = "";
						this.AddChangeLog(oldString, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				// FileLocationName follows the same text comparison as the other string columns.
				orginalValue = this.GetOriginalColumnValue("FileLocationName");
				currentValue = str.FileLocationName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string oldString = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string overrideColumnName = "FileLocationName";
						string extraInfo = "";
						this.AddChangeLog(oldString, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				// IdClient is compared and logged here even though both Clone methods skip it, so
				// a changed client id is recorded for this row.
				orginalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string oldString = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string overrideColumnName = "IdClient";
						string extraInfo = "";
						this.AddChangeLog(oldString, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				// FileLocationTag is tagged "System.Int32" in its entry, matching GetColumnType
				// for the same column.
				orginalValue = this.GetOriginalColumnValue("FileLocationTag");
				currentValue = str.FileLocationTag;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string oldString = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string overrideColumnName = "FileLocationTag";
						string extraInfo = "";
						this.AddChangeLog(oldString, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				// OrginalFileName is spelled here exactly as the column name used elsewhere in
				// this class, and the lookup depends on that exact spelling.
				orginalValue = this.GetOriginalColumnValue("OrginalFileName");
				currentValue = str.OrginalFileName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string oldString = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string overrideColumnName = "OrginalFileName";
						string extraInfo = "";
						this.AddChangeLog(oldString, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				// FileLocationCrc is the last column checked. Once its block runs, the list holds
				// at most nine entries for this save.
				orginalValue = this.GetOriginalColumnValue("FileLocationCrc");
				currentValue = str.FileLocationCrc;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						string oldString = Convert.ToString(orginalValue);
						bool hiddenDataChange = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string overrideColumnName = "FileLocationCrc";
						string extraInfo = "";
						this.AddChangeLog(oldString, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
			}
		}

		/// <summary>
		/// Builds one DataChangeLogger per changed column, stamped with this row's IdFileLocation
		/// and the dataset name "FileLocation". The key is read when this method is called, which
		/// in Save is before base.Save runs.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdFileLocation,
				DataSetname = "FileLocation",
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

		/// <summary>
		/// Static, so any path can report a timing. It returns at once when DataLog's performance
		/// logger is off, and in that case the query text is never examined.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Everything is inside a try whose catch swallows any exception, so a failure while
			// logging never propagates into Save.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				// string.Empty is given as the fallback for a missing query text before the logger
				// entry is built.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("FileLocation", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch (Exception) {}
		}

		/// <summary>
		/// Full Delete by Primary key (parms: IdFileLocation).
		/// </summary>
		public static void Delete(long idFileLocation)
		{
			// No row is loaded. A blank entity receives only the key, AcceptChanges marks it as an
			// existing unchanged row, and MarkAsDeleted turns that into a pending delete.
			FileLocation entity = new FileLocation();
			entity.IdFileLocation = idFileLocation;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Goes through the Save override. A Deleted row builds no copies and LogChanges adds
			// nothing, so only the row on this entity's connection is deleted, and the timing is
			// recorded.
			entity.Save();
		}

		/// <summary>
		/// Full Delete by Primary key with SqlAccessType parameter (parms: IdFileLocation).
		/// </summary>
		public static void Delete(long idFileLocation, esSqlAccessType sqlAccessType)
		{
			FileLocation entity = new FileLocation();
			entity.IdFileLocation = idFileLocation;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Calls the Save(esSqlAccessType) overload rather than the Save() override in this
			// class, so the group copies and logging in Save() are not part of this path.
			entity.Save(sqlAccessType);
		}

		/// <summary>
		/// Static Prefetch merge method is used to speed up data access performance of your application by caching
		/// more than one record of data to reduce the number of calls to the database. The prefetch allows you
		/// to link entities together so they are loaded at the same time then pushed into their individual
		/// collections for your access.
		/// </summary>
		public static esPrefetchMap Prefetch_CloudPrintJobCollectionByIdFileLocation
		{
			// A new map is built on every read. PropertyName must equal the property name, because
			// CreateCollectionForPrefetch resolves the collection by that same string. Both column
			// names are IdFileLocation, and the key is a single column.
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(CloudPrintJobCollectionByIdFileLocation_Delegate);
				map.PropertyName = "CloudPrintJobCollectionByIdFileLocation";
				map.MyColumnName = "IdFileLocation";
				map.ParentColumnName = "IdFileLocation";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Adds one hop to a prefetch join chain. An earlier hop's query left in data.You is reused
		/// as the CloudPrintJob side; otherwise a fresh aliased query is made. The first hop
		/// becomes data.Root, and each hop inner-joins the root to a new FileLocation query on
		/// IdFileLocation. Leaving that query in data.You lets the next hop join from it.
		/// </summary>
		static private void CloudPrintJobCollectionByIdFileLocation_Delegate(esPrefetchParameters data)
		{
			FileLocationQuery parent = new FileLocationQuery(data.NextAlias());
			// The explicit cast assumes the previous hop left a CloudPrintJobQuery. Any other
			// query type in data.You throws InvalidCastException.
			CloudPrintJobQuery child = (data.You != null) ? (BusinessObjects.CloudPrintJobQuery)data.You : new CloudPrintJobQuery(data.NextAlias());
			if (null == data.Root) { data.Root = child; }
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdFileLocation == child.IdFileLocation);
			data.You = parent;
		}

#region Prefetch Properties - CloudPrintJobCollectionByIdFileLocation
		/// <summary>
		/// Holds a collection of CloudPrintJob. Gets set when traversing from CloudPrintJob to FileLocation
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.CloudPrintJobCollection CloudPrintJobCollectionByIdFileLocation
		{
			get
			{
				// The first read creates the collection and points both it and its query at the
				// "CollLoad" connection for this entity's group. It then registers the collection
				// with SetPostSave for hierarchical saving and loads the CloudPrintJob rows whose
				// IdFileLocation equals this one. Later reads return the cached instance without
				// querying again.
				if(_CloudPrintJobCollectionByIdFileLocation == null)
				{
					_CloudPrintJobCollectionByIdFileLocation = new BusinessObjects.CloudPrintJobCollection();
					((esEntityCollectionBase)_CloudPrintJobCollectionByIdFileLocation).es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					this.SetPostSave("CloudPrintJobCollectionByIdFileLocation", _CloudPrintJobCollectionByIdFileLocation);
				
					// The key is captured as it is now. For a row not yet saved, it is whatever
					// IdFileLocation currently holds, and ApplyPostSaveKeys later overwrites it on
					// added children.
					object key = this.IdFileLocation;
					this._CloudPrintJobCollectionByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					// With lazy loading disabled the query never runs, so the collection stays
					// empty but is still cached and registered.
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._CloudPrintJobCollectionByIdFileLocation.Query).Where(this._CloudPrintJobCollectionByIdFileLocation.Query.IdFileLocation == key);
						this._CloudPrintJobCollectionByIdFileLocation.Query.Load();
					}
						
					// fks records the key under "IdFileLocation" whether or not any rows were
					// loaded.
					this._CloudPrintJobCollectionByIdFileLocation.fks.Add("IdFileLocation", key);
				}
				return this._CloudPrintJobCollectionByIdFileLocation;
			}
			
			set 
			{
				// Only null is accepted; any other value throws, so no collection can be swapped
				// in from outside. Setting null drops the cache and its post-save registration.
				// The next read then builds a new collection and loads it, unless lazy loading is
				// disabled.
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_CloudPrintJobCollectionByIdFileLocation != null)
				{
					this.RemovePostSave("CloudPrintJobCollectionByIdFileLocation");
					_CloudPrintJobCollectionByIdFileLocation = null;
				}
			} 
		}
#endregion
		
		/// <summary>
		/// Static Prefetch merge method is used to speed up data access performance of your application by caching
		/// more than one record of data to reduce the number of calls to the database. The prefetch allows you
		/// to link entities together so they are loaded at the same time then pushed into their individual
		/// collections for your access.
		/// </summary>
		public static esPrefetchMap Prefetch_EmailDownloadCollectionByIdFileLocation
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				// Wires the EmailDownload hop. The property name string here must stay identical
				// to the case label in CreateCollectionForPrefetch.
				map.PrefetchDelegate = new esPrefetchDelegate(EmailDownloadCollectionByIdFileLocation_Delegate);
				map.PropertyName = "EmailDownloadCollectionByIdFileLocation";
				map.MyColumnName = "IdFileLocation";
				map.ParentColumnName = "IdFileLocation";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Same chain step as the CloudPrintJob delegate, with EmailDownloadQuery as the child
		/// side. An earlier hop's query in data.You must be an EmailDownloadQuery, or the cast
		/// throws.
		/// </summary>
		static private void EmailDownloadCollectionByIdFileLocation_Delegate(esPrefetchParameters data)
		{
			FileLocationQuery parent = new FileLocationQuery(data.NextAlias());
			EmailDownloadQuery child = (data.You != null) ? (BusinessObjects.EmailDownloadQuery)data.You : new EmailDownloadQuery(data.NextAlias());
			if (null == data.Root) { data.Root = child; }
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdFileLocation == child.IdFileLocation);
			data.You = parent;
		}

#region Prefetch Properties - EmailDownloadCollectionByIdFileLocation
		/// <summary>
		/// Holds a collection of EmailDownload. Gets set when traversing from EmailDownload to FileLocation
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.EmailDownloadCollection EmailDownloadCollectionByIdFileLocation
		{
			get
			{
				// Built, connected, registered and, unless lazy loading is disabled, loaded on the
				// first read only. The query filters EmailDownload rows on this entity's current
				// IdFileLocation.
				if(_EmailDownloadCollectionByIdFileLocation == null)
				{
					_EmailDownloadCollectionByIdFileLocation = new BusinessObjects.EmailDownloadCollection();
					((esEntityCollectionBase)_EmailDownloadCollectionByIdFileLocation).es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					this.SetPostSave("EmailDownloadCollectionByIdFileLocation", _EmailDownloadCollectionByIdFileLocation);
				
					object key = this.IdFileLocation;
					this._EmailDownloadCollectionByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._EmailDownloadCollectionByIdFileLocation.Query).Where(this._EmailDownloadCollectionByIdFileLocation.Query.IdFileLocation == key);
						this._EmailDownloadCollectionByIdFileLocation.Query.Load();
					}
						
					this._EmailDownloadCollectionByIdFileLocation.fks.Add("IdFileLocation", key);
				}
				return this._EmailDownloadCollectionByIdFileLocation;
			}
			
			set 
			{
				// Rejects any non-null value. Null discards the cached EmailDownload collection
				// and its post-save entry, so the next read starts fresh.
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_EmailDownloadCollectionByIdFileLocation != null)
				{
					this.RemovePostSave("EmailDownloadCollectionByIdFileLocation");
					_EmailDownloadCollectionByIdFileLocation = null;
				}
			} 
		}
#endregion
		
		/// <summary>
		/// Static Prefetch merge method is used to speed up data access performance of your application by caching
		/// more than one record of data to reduce the number of calls to the database. The prefetch allows you
		/// to link entities together so they are loaded at the same time then pushed into their individual
		/// collections for your access.
		/// </summary>
		public static esPrefetchMap Prefetch_EmailSentCollectionByIdFileLocation
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				// Wires the EmailSent hop. A new map is returned on each read.
				map.PrefetchDelegate = new esPrefetchDelegate(EmailSentCollectionByIdFileLocation_Delegate);
				map.PropertyName = "EmailSentCollectionByIdFileLocation";
				map.MyColumnName = "IdFileLocation";
				map.ParentColumnName = "IdFileLocation";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Reuses data.You as the EmailSent query when an earlier hop set it. Otherwise it makes a
		/// new aliased query, and that query becomes the root on the first hop.
		/// </summary>
		static private void EmailSentCollectionByIdFileLocation_Delegate(esPrefetchParameters data)
		{
			FileLocationQuery parent = new FileLocationQuery(data.NextAlias());
			EmailSentQuery child = (data.You != null) ? (BusinessObjects.EmailSentQuery)data.You : new EmailSentQuery(data.NextAlias());
			if (null == data.Root) { data.Root = child; }
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdFileLocation == child.IdFileLocation);
			data.You = parent;
		}

#region Prefetch Properties - EmailSentCollectionByIdFileLocation
		/// <summary>
		/// Holds a collection of EmailSent. Gets set when traversing from EmailSent to FileLocation
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.EmailSentCollection EmailSentCollectionByIdFileLocation
		{
			get
			{
				// On the first read, both the collection and its query take the "CollLoad"
				// connection name for this entity's forced group before any load runs.
				if(_EmailSentCollectionByIdFileLocation == null)
				{
					_EmailSentCollectionByIdFileLocation = new BusinessObjects.EmailSentCollection();
					((esEntityCollectionBase)_EmailSentCollectionByIdFileLocation).es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					this.SetPostSave("EmailSentCollectionByIdFileLocation", _EmailSentCollectionByIdFileLocation);
				
					object key = this.IdFileLocation;
					this._EmailSentCollectionByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					// Skipping the load here leaves an empty but registered EmailSent collection.
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._EmailSentCollectionByIdFileLocation.Query).Where(this._EmailSentCollectionByIdFileLocation.Query.IdFileLocation == key);
						this._EmailSentCollectionByIdFileLocation.Query.Load();
					}
						
					this._EmailSentCollectionByIdFileLocation.fks.Add("IdFileLocation", key);
				}
				return this._EmailSentCollectionByIdFileLocation;
			}
			
			set 
			{
				// Only null is allowed; assigning it unregisters the post-save entry and forgets
				// the cached EmailSent rows.
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_EmailSentCollectionByIdFileLocation != null)
				{
					this.RemovePostSave("EmailSentCollectionByIdFileLocation");
					_EmailSentCollectionByIdFileLocation = null;
				}
			} 
		}
#endregion
		
		/// <summary>
		/// Static Prefetch merge method is used to speed up data access performance of your application by caching
		/// more than one record of data to reduce the number of calls to the database. The prefetch allows you
		/// to link entities together so they are loaded at the same time then pushed into their individual
		/// collections for your access.
		/// </summary>
		public static esPrefetchMap Prefetch_EquipmentTransactionPhotoCollectionByIdFileLocation
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				// Wires the EquipmentTransactionPhoto hop. It uses the same single-column
				// IdFileLocation join as the other eight maps.
				map.PrefetchDelegate = new esPrefetchDelegate(EquipmentTransactionPhotoCollectionByIdFileLocation_Delegate);
				map.PropertyName = "EquipmentTransactionPhotoCollectionByIdFileLocation";
				map.MyColumnName = "IdFileLocation";
				map.ParentColumnName = "IdFileLocation";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Joins the chain's root to a fresh FileLocation alias on IdFileLocation. It then hands
		/// that alias on through data.You for the next hop.
		/// </summary>
		static private void EquipmentTransactionPhotoCollectionByIdFileLocation_Delegate(esPrefetchParameters data)
		{
			FileLocationQuery parent = new FileLocationQuery(data.NextAlias());
			EquipmentTransactionPhotoQuery child = (data.You != null) ? (BusinessObjects.EquipmentTransactionPhotoQuery)data.You : new EquipmentTransactionPhotoQuery(data.NextAlias());
			if (null == data.Root) { data.Root = child; }
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdFileLocation == child.IdFileLocation);
			data.You = parent;
		}

#region Prefetch Properties - EquipmentTransactionPhotoCollectionByIdFileLocation
		/// <summary>
		/// Holds a collection of EquipmentTransactionPhoto. Gets set when traversing from EquipmentTransactionPhoto to FileLocation
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.EquipmentTransactionPhotoCollection EquipmentTransactionPhotoCollectionByIdFileLocation
		{
			get
			{
				// Creates and caches the EquipmentTransactionPhoto collection once. Later reads
				// skip the query entirely, even if rows changed in the database.
				if(_EquipmentTransactionPhotoCollectionByIdFileLocation == null)
				{
					_EquipmentTransactionPhotoCollectionByIdFileLocation = new BusinessObjects.EquipmentTransactionPhotoCollection();
					((esEntityCollectionBase)_EquipmentTransactionPhotoCollectionByIdFileLocation).es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					this.SetPostSave("EquipmentTransactionPhotoCollectionByIdFileLocation", _EquipmentTransactionPhotoCollectionByIdFileLocation);
				
					object key = this.IdFileLocation;
					this._EquipmentTransactionPhotoCollectionByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._EquipmentTransactionPhotoCollectionByIdFileLocation.Query).Where(this._EquipmentTransactionPhotoCollectionByIdFileLocation.Query.IdFileLocation == key);
						this._EquipmentTransactionPhotoCollectionByIdFileLocation.Query.Load();
					}
						
					this._EquipmentTransactionPhotoCollectionByIdFileLocation.fks.Add("IdFileLocation", key);
				}
				return this._EquipmentTransactionPhotoCollectionByIdFileLocation;
			}
			
			set 
			{
				// Null resets the cache; any other value throws before anything is changed.
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_EquipmentTransactionPhotoCollectionByIdFileLocation != null)
				{
					this.RemovePostSave("EquipmentTransactionPhotoCollectionByIdFileLocation");
					_EquipmentTransactionPhotoCollectionByIdFileLocation = null;
				}
			} 
		}
#endregion
		
		/// <summary>
		/// Static Prefetch merge method is used to speed up data access performance of your application by caching
		/// more than one record of data to reduce the number of calls to the database. The prefetch allows you
		/// to link entities together so they are loaded at the same time then pushed into their individual
		/// collections for your access.
		/// </summary>
		public static esPrefetchMap Prefetch_FtpDownloadCollectionByIdFileLocation
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				// Wires the FtpDownload hop for bulk loading of the FtpDownload collection.
				map.PrefetchDelegate = new esPrefetchDelegate(FtpDownloadCollectionByIdFileLocation_Delegate);
				map.PropertyName = "FtpDownloadCollectionByIdFileLocation";
				map.MyColumnName = "IdFileLocation";
				map.ParentColumnName = "IdFileLocation";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Chain step for FtpDownload. data.Root is set only when no earlier hop has already set
		/// it, so the first child query stays the root of the whole join.
		/// </summary>
		static private void FtpDownloadCollectionByIdFileLocation_Delegate(esPrefetchParameters data)
		{
			FileLocationQuery parent = new FileLocationQuery(data.NextAlias());
			FtpDownloadQuery child = (data.You != null) ? (BusinessObjects.FtpDownloadQuery)data.You : new FtpDownloadQuery(data.NextAlias());
			if (null == data.Root) { data.Root = child; }
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdFileLocation == child.IdFileLocation);
			data.You = parent;
		}

#region Prefetch Properties - FtpDownloadCollectionByIdFileLocation
		/// <summary>
		/// Holds a collection of FtpDownload. Gets set when traversing from FtpDownload to FileLocation
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.FtpDownloadCollection FtpDownloadCollectionByIdFileLocation
		{
			get
			{
				// The first read loads the FtpDownload rows matching this IdFileLocation. Later
				// reads reuse them.
				if(_FtpDownloadCollectionByIdFileLocation == null)
				{
					_FtpDownloadCollectionByIdFileLocation = new BusinessObjects.FtpDownloadCollection();
					((esEntityCollectionBase)_FtpDownloadCollectionByIdFileLocation).es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					this.SetPostSave("FtpDownloadCollectionByIdFileLocation", _FtpDownloadCollectionByIdFileLocation);
				
					object key = this.IdFileLocation;
					this._FtpDownloadCollectionByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._FtpDownloadCollectionByIdFileLocation.Query).Where(this._FtpDownloadCollectionByIdFileLocation.Query.IdFileLocation == key);
						this._FtpDownloadCollectionByIdFileLocation.Query.Load();
					}
						
					this._FtpDownloadCollectionByIdFileLocation.fks.Add("IdFileLocation", key);
				}
				return this._FtpDownloadCollectionByIdFileLocation;
			}
			
			set 
			{
				// Resetting with null makes the next read rebuild the FtpDownload collection from
				// the database.
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_FtpDownloadCollectionByIdFileLocation != null)
				{
					this.RemovePostSave("FtpDownloadCollectionByIdFileLocation");
					_FtpDownloadCollectionByIdFileLocation = null;
				}
			} 
		}
#endregion
		
		/// <summary>
		/// Static Prefetch merge method is used to speed up data access performance of your application by caching
		/// more than one record of data to reduce the number of calls to the database. The prefetch allows you
		/// to link entities together so they are loaded at the same time then pushed into their individual
		/// collections for your access.
		/// </summary>
		public static esPrefetchMap Prefetch_FtpSentFileCollectionByIdFileLocation
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				// Wires the FtpSentFile hop. It is returned fresh on every read.
				map.PrefetchDelegate = new esPrefetchDelegate(FtpSentFileCollectionByIdFileLocation_Delegate);
				map.PropertyName = "FtpSentFileCollectionByIdFileLocation";
				map.MyColumnName = "IdFileLocation";
				map.ParentColumnName = "IdFileLocation";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Chain step for FtpSentFile. Each call consumes one alias for the FileLocation side, plus
		/// one more when no earlier query is reused.
		/// </summary>
		static private void FtpSentFileCollectionByIdFileLocation_Delegate(esPrefetchParameters data)
		{
			FileLocationQuery parent = new FileLocationQuery(data.NextAlias());
			FtpSentFileQuery child = (data.You != null) ? (BusinessObjects.FtpSentFileQuery)data.You : new FtpSentFileQuery(data.NextAlias());
			if (null == data.Root) { data.Root = child; }
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdFileLocation == child.IdFileLocation);
			data.You = parent;
		}

#region Prefetch Properties - FtpSentFileCollectionByIdFileLocation
		/// <summary>
		/// Holds a collection of FtpSentFile. Gets set when traversing from FtpSentFile to FileLocation
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.FtpSentFileCollection FtpSentFileCollectionByIdFileLocation
		{
			get
			{
				// Lazily creates, registers and loads the FtpSentFile collection. The key recorded
				// in fks is the one captured at that moment.
				if(_FtpSentFileCollectionByIdFileLocation == null)
				{
					_FtpSentFileCollectionByIdFileLocation = new BusinessObjects.FtpSentFileCollection();
					((esEntityCollectionBase)_FtpSentFileCollectionByIdFileLocation).es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					this.SetPostSave("FtpSentFileCollectionByIdFileLocation", _FtpSentFileCollectionByIdFileLocation);
				
					object key = this.IdFileLocation;
					this._FtpSentFileCollectionByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._FtpSentFileCollectionByIdFileLocation.Query).Where(this._FtpSentFileCollectionByIdFileLocation.Query.IdFileLocation == key);
						this._FtpSentFileCollectionByIdFileLocation.Query.Load();
					}
						
					this._FtpSentFileCollectionByIdFileLocation.fks.Add("IdFileLocation", key);
				}
				return this._FtpSentFileCollectionByIdFileLocation;
			}
			
			set 
			{
				// Any non-null assignment throws. Null clears the FtpSentFile cache and its
				// registration.
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_FtpSentFileCollectionByIdFileLocation != null)
				{
					this.RemovePostSave("FtpSentFileCollectionByIdFileLocation");
					_FtpSentFileCollectionByIdFileLocation = null;
				}
			} 
		}
#endregion
		
		/// <summary>
		/// Static Prefetch merge method is used to speed up data access performance of your application by caching
		/// more than one record of data to reduce the number of calls to the database. The prefetch allows you
		/// to link entities together so they are loaded at the same time then pushed into their individual
		/// collections for your access.
		/// </summary>
		public static esPrefetchMap Prefetch_ImportFileCollectionByIdFileLocation
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				// Wires the ImportFile hop. The names used here are those
				// CreateCollectionForPrefetch switches on.
				map.PrefetchDelegate = new esPrefetchDelegate(ImportFileCollectionByIdFileLocation_Delegate);
				map.PropertyName = "ImportFileCollectionByIdFileLocation";
				map.MyColumnName = "IdFileLocation";
				map.ParentColumnName = "IdFileLocation";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Chain step for ImportFile. It inner-joins on IdFileLocation, so FileLocation rows with
		/// no matching join partner drop out of the prefetch result.
		/// </summary>
		static private void ImportFileCollectionByIdFileLocation_Delegate(esPrefetchParameters data)
		{
			FileLocationQuery parent = new FileLocationQuery(data.NextAlias());
			ImportFileQuery child = (data.You != null) ? (BusinessObjects.ImportFileQuery)data.You : new ImportFileQuery(data.NextAlias());
			if (null == data.Root) { data.Root = child; }
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdFileLocation == child.IdFileLocation);
			data.You = parent;
		}

#region Prefetch Properties - ImportFileCollectionByIdFileLocation
		/// <summary>
		/// Holds a collection of ImportFile. Gets set when traversing from ImportFile to FileLocation
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.ImportFileCollection ImportFileCollectionByIdFileLocation
		{
			get
			{
				// Lazily creates and loads the ImportFile collection on the first read, then
				// caches it.
				if(_ImportFileCollectionByIdFileLocation == null)
				{
					_ImportFileCollectionByIdFileLocation = new BusinessObjects.ImportFileCollection();
					((esEntityCollectionBase)_ImportFileCollectionByIdFileLocation).es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					this.SetPostSave("ImportFileCollectionByIdFileLocation", _ImportFileCollectionByIdFileLocation);
				
					object key = this.IdFileLocation;
					this._ImportFileCollectionByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._ImportFileCollectionByIdFileLocation.Query).Where(this._ImportFileCollectionByIdFileLocation.Query.IdFileLocation == key);
						this._ImportFileCollectionByIdFileLocation.Query.Load();
					}
						
					this._ImportFileCollectionByIdFileLocation.fks.Add("IdFileLocation", key);
				}
				return this._ImportFileCollectionByIdFileLocation;
			}
			
			set 
			{
				// Null discards the ImportFile cache so the next read queries again.
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_ImportFileCollectionByIdFileLocation != null)
				{
					this.RemovePostSave("ImportFileCollectionByIdFileLocation");
					_ImportFileCollectionByIdFileLocation = null;
				}
			} 
		}
#endregion
		
		/// <summary>
		/// Static Prefetch merge method is used to speed up data access performance of your application by caching
		/// more than one record of data to reduce the number of calls to the database. The prefetch allows you
		/// to link entities together so they are loaded at the same time then pushed into their individual
		/// collections for your access.
		/// </summary>
		public static esPrefetchMap Prefetch_ReportTemplateCollectionByIdFileLocation
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				// Wires the ReportTemplate hop.
				map.PrefetchDelegate = new esPrefetchDelegate(ReportTemplateCollectionByIdFileLocation_Delegate);
				map.PropertyName = "ReportTemplateCollectionByIdFileLocation";
				map.MyColumnName = "IdFileLocation";
				map.ParentColumnName = "IdFileLocation";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Chain step for ReportTemplate. It follows the same root and data.You handling as the
		/// other delegates.
		/// </summary>
		static private void ReportTemplateCollectionByIdFileLocation_Delegate(esPrefetchParameters data)
		{
			FileLocationQuery parent = new FileLocationQuery(data.NextAlias());
			ReportTemplateQuery child = (data.You != null) ? (BusinessObjects.ReportTemplateQuery)data.You : new ReportTemplateQuery(data.NextAlias());
			if (null == data.Root) { data.Root = child; }
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdFileLocation == child.IdFileLocation);
			data.You = parent;
		}

#region Prefetch Properties - ReportTemplateCollectionByIdFileLocation
		/// <summary>
		/// Holds a collection of ReportTemplate. Gets set when traversing from ReportTemplate to FileLocation
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.ReportTemplateCollection ReportTemplateCollectionByIdFileLocation
		{
			get
			{
				// The first read loads the ReportTemplate rows for this key. With lazy loading
				// disabled, the collection stays empty.
				if(_ReportTemplateCollectionByIdFileLocation == null)
				{
					_ReportTemplateCollectionByIdFileLocation = new BusinessObjects.ReportTemplateCollection();
					((esEntityCollectionBase)_ReportTemplateCollectionByIdFileLocation).es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					this.SetPostSave("ReportTemplateCollectionByIdFileLocation", _ReportTemplateCollectionByIdFileLocation);
				
					object key = this.IdFileLocation;
					this._ReportTemplateCollectionByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._ReportTemplateCollectionByIdFileLocation.Query).Where(this._ReportTemplateCollectionByIdFileLocation.Query.IdFileLocation == key);
						this._ReportTemplateCollectionByIdFileLocation.Query.Load();
					}
						
					this._ReportTemplateCollectionByIdFileLocation.fks.Add("IdFileLocation", key);
				}
				return this._ReportTemplateCollectionByIdFileLocation;
			}
			
			set 
			{
				// Rejects non-null values. Null drops the cached ReportTemplate rows and their
				// post-save registration.
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_ReportTemplateCollectionByIdFileLocation != null)
				{
					this.RemovePostSave("ReportTemplateCollectionByIdFileLocation");
					_ReportTemplateCollectionByIdFileLocation = null;
				}
			} 
		}
#endregion
		
		/// <summary>
		/// Static Prefetch merge method is used to speed up data access performance of your application by caching
		/// more than one record of data to reduce the number of calls to the database. The prefetch allows you
		/// to link entities together so they are loaded at the same time then pushed into their individual
		/// collections for your access.
		/// </summary>
		public static esPrefetchMap Prefetch_XmlImportMappingRuleCollectionByIdFileLocation
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				// Wires the XmlImportMappingRule hop, the last of the nine maps.
				map.PrefetchDelegate = new esPrefetchDelegate(XmlImportMappingRuleCollectionByIdFileLocation_Delegate);
				map.PropertyName = "XmlImportMappingRuleCollectionByIdFileLocation";
				map.MyColumnName = "IdFileLocation";
				map.ParentColumnName = "IdFileLocation";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Chain step for XmlImportMappingRule. The cast on data.You requires an
		/// XmlImportMappingRuleQuery from the previous hop.
		/// </summary>
		static private void XmlImportMappingRuleCollectionByIdFileLocation_Delegate(esPrefetchParameters data)
		{
			FileLocationQuery parent = new FileLocationQuery(data.NextAlias());
			XmlImportMappingRuleQuery child = (data.You != null) ? (BusinessObjects.XmlImportMappingRuleQuery)data.You : new XmlImportMappingRuleQuery(data.NextAlias());
			if (null == data.Root) { data.Root = child; }
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdFileLocation == child.IdFileLocation);
			data.You = parent;
		}

#region Prefetch Properties - XmlImportMappingRuleCollectionByIdFileLocation
		/// <summary>
		/// Holds a collection of XmlImportMappingRule. Gets set when traversing from XmlImportMappingRule to FileLocation
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.XmlImportMappingRuleCollection XmlImportMappingRuleCollectionByIdFileLocation
		{
			get
			{
				// Lazily creates, connects, registers and loads the XmlImportMappingRule
				// collection.
				if(_XmlImportMappingRuleCollectionByIdFileLocation == null)
				{
					_XmlImportMappingRuleCollectionByIdFileLocation = new BusinessObjects.XmlImportMappingRuleCollection();
					((esEntityCollectionBase)_XmlImportMappingRuleCollectionByIdFileLocation).es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					this.SetPostSave("XmlImportMappingRuleCollectionByIdFileLocation", _XmlImportMappingRuleCollectionByIdFileLocation);
				
					object key = this.IdFileLocation;
					this._XmlImportMappingRuleCollectionByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FileLocation", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._XmlImportMappingRuleCollectionByIdFileLocation.Query).Where(this._XmlImportMappingRuleCollectionByIdFileLocation.Query.IdFileLocation == key);
						this._XmlImportMappingRuleCollectionByIdFileLocation.Query.Load();
					}
						
					this._XmlImportMappingRuleCollectionByIdFileLocation.fks.Add("IdFileLocation", key);
				}
				return this._XmlImportMappingRuleCollectionByIdFileLocation;
			}
			
			set 
			{
				// Null clears the cache and unregisters it. Any other value throws.
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_XmlImportMappingRuleCollectionByIdFileLocation != null)
				{
					this.RemovePostSave("XmlImportMappingRuleCollectionByIdFileLocation");
					_XmlImportMappingRuleCollectionByIdFileLocation = null;
				}
			} 
		}
#endregion
		
		/// <summary>
		/// Maps a prefetch property name to its collection by reading the property. An unopened
		/// collection is therefore created, registered and, unless lazy loading is disabled,
		/// queried at this point. A name outside the nine cases returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			
			switch (name)
			{
				case "CloudPrintJobCollectionByIdFileLocation":
					coll = this.CloudPrintJobCollectionByIdFileLocation;
					break;
				case "EmailDownloadCollectionByIdFileLocation":
					coll = this.EmailDownloadCollectionByIdFileLocation;
					break;
				case "EmailSentCollectionByIdFileLocation":
					coll = this.EmailSentCollectionByIdFileLocation;
					break;
				case "EquipmentTransactionPhotoCollectionByIdFileLocation":
					coll = this.EquipmentTransactionPhotoCollectionByIdFileLocation;
					break;
				case "FtpDownloadCollectionByIdFileLocation":
					coll = this.FtpDownloadCollectionByIdFileLocation;
					break;
				case "FtpSentFileCollectionByIdFileLocation":
					coll = this.FtpSentFileCollectionByIdFileLocation;
					break;
				case "ImportFileCollectionByIdFileLocation":
					coll = this.ImportFileCollectionByIdFileLocation;
					break;
				case "ReportTemplateCollectionByIdFileLocation":
					coll = this.ReportTemplateCollectionByIdFileLocation;
					break;
				case "XmlImportMappingRuleCollectionByIdFileLocation":
					coll = this.XmlImportMappingRuleCollectionByIdFileLocation;
					break;
				default:
					break;
			}
			
			return coll;
		}

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Lists the nine child collections, each with its collection type and a blank entity
			// of the child type, in the same order as the fields. This is the set of hierarchical
			// properties reported for this entity.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "CloudPrintJobCollectionByIdFileLocation", typeof(BusinessObjects.CloudPrintJobCollection), new CloudPrintJob()));
			props.Add(new esPropertyDescriptor(this, "EmailDownloadCollectionByIdFileLocation", typeof(BusinessObjects.EmailDownloadCollection), new EmailDownload()));
			props.Add(new esPropertyDescriptor(this, "EmailSentCollectionByIdFileLocation", typeof(BusinessObjects.EmailSentCollection), new EmailSent()));
			props.Add(new esPropertyDescriptor(this, "EquipmentTransactionPhotoCollectionByIdFileLocation", typeof(BusinessObjects.EquipmentTransactionPhotoCollection), new EquipmentTransactionPhoto()));
			props.Add(new esPropertyDescriptor(this, "FtpDownloadCollectionByIdFileLocation", typeof(BusinessObjects.FtpDownloadCollection), new FtpDownload()));
			props.Add(new esPropertyDescriptor(this, "FtpSentFileCollectionByIdFileLocation", typeof(BusinessObjects.FtpSentFileCollection), new FtpSentFile()));
			props.Add(new esPropertyDescriptor(this, "ImportFileCollectionByIdFileLocation", typeof(BusinessObjects.ImportFileCollection), new ImportFile()));
			props.Add(new esPropertyDescriptor(this, "ReportTemplateCollectionByIdFileLocation", typeof(BusinessObjects.ReportTemplateCollection), new ReportTemplate()));
			props.Add(new esPropertyDescriptor(this, "XmlImportMappingRuleCollectionByIdFileLocation", typeof(BusinessObjects.XmlImportMappingRuleCollection), new XmlImportMappingRule()));
			return props;
		}


		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Only collections already cached are visited, through their fields, so no lazy load
			// is triggered here. Within each, only children flagged as added get this entity's
			// IdFileLocation, and existing children keep theirs. A new CloudPrintJob queued under
			// a parent saved with key 57 is stamped with 57.
			if(this._CloudPrintJobCollectionByIdFileLocation != null)
			{
				foreach(CloudPrintJob obj in this._CloudPrintJobCollectionByIdFileLocation)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFileLocation = this.IdFileLocation;
					}
				}
			}
			// The same stamping for new EmailDownload children. Rows loaded from the database keep
			// their IdFileLocation.
			if(this._EmailDownloadCollectionByIdFileLocation != null)
			{
				foreach(EmailDownload obj in this._EmailDownloadCollectionByIdFileLocation)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFileLocation = this.IdFileLocation;
					}
				}
			}
			// The same stamping for new EmailSent children, skipped while the collection is still
			// null.
			if(this._EmailSentCollectionByIdFileLocation != null)
			{
				foreach(EmailSent obj in this._EmailSentCollectionByIdFileLocation)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFileLocation = this.IdFileLocation;
					}
				}
			}
			// New EquipmentTransactionPhoto children take the parent key here.
			if(this._EquipmentTransactionPhotoCollectionByIdFileLocation != null)
			{
				foreach(EquipmentTransactionPhoto obj in this._EquipmentTransactionPhotoCollectionByIdFileLocation)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFileLocation = this.IdFileLocation;
					}
				}
			}
			// New FtpDownload children take the parent key here.
			if(this._FtpDownloadCollectionByIdFileLocation != null)
			{
				foreach(FtpDownload obj in this._FtpDownloadCollectionByIdFileLocation)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFileLocation = this.IdFileLocation;
					}
				}
			}
			// New FtpSentFile children take the parent key here.
			if(this._FtpSentFileCollectionByIdFileLocation != null)
			{
				foreach(FtpSentFile obj in this._FtpSentFileCollectionByIdFileLocation)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFileLocation = this.IdFileLocation;
					}
				}
			}
			// New ImportFile children take the parent key here.
			if(this._ImportFileCollectionByIdFileLocation != null)
			{
				foreach(ImportFile obj in this._ImportFileCollectionByIdFileLocation)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFileLocation = this.IdFileLocation;
					}
				}
			}
			// New ReportTemplate children take the parent key here.
			if(this._ReportTemplateCollectionByIdFileLocation != null)
			{
				foreach(ReportTemplate obj in this._ReportTemplateCollectionByIdFileLocation)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFileLocation = this.IdFileLocation;
					}
				}
			}
			// New XmlImportMappingRule children take the parent key. This is the last of the nine
			// cached collections checked.
			if(this._XmlImportMappingRuleCollectionByIdFileLocation != null)
			{
				foreach(XmlImportMappingRule obj in this._XmlImportMappingRuleCollectionByIdFileLocation)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFileLocation = this.IdFileLocation;
					}
				}
			}
		}
	}
}
