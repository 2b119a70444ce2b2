/*
 * Handles one invoice comment row: saving it, copying it into other database groups, recording
 * field-level change logs and save timing, and copying column values between instances. Save picks
 * a connection and builds a copy for each extra group that SessionData reports, using Clone<T> and
 * Clone(esEntity). It then runs LogChanges and SetSearchText, writes this row, and afterwards
 * saves the copies. Copies carry lookForOtherTablesToSave set to false, so their own Save skips
 * both copying and logging. LogChanges feeds AddChangeLog, which takes type names from
 * GetColumnType, and DataLog receives both change and timing records.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using System.Xml.Serialization;
using DataAccess;

#endregion

namespace BusinessObjects
{
	[Serializable]
	[XmlType("InvoiceComment")]
	[DebuggerDisplay("Data = {Debug}")]
	public class InvoiceComment : esInvoiceComment
	{
		/// <summary>
		/// True on an ordinary instance. Save sets it to false on the copies it builds, so a copy's
		/// Save goes straight to the base save and never copies itself onward.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public InvoiceComment()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger show the base view's entries directly under this object,
		/// with no separate Debug node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Lets code working through the esEntity base type create instances of this concrete
		/// class.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new InvoiceComment();
		}

		/// <summary>
		/// Builds a new T holding the current value of every column whose lowercase name does not
		/// begin with "id". So IdInvoiceComment, IdInvoice and IdClient stay unset, while
		/// InvoiceCommentIdUser and InvoiceComment are copied. Save sets the skipped values it
		/// needs on the copy afterwards.
		/// </summary>
		public override T Clone<T>()
		{
			var inst = new T();
			var columns = new List<string>(base.GetCurrentListOfColumns());

			foreach (var col in columns)
			{
				if (!col.ToLower().StartsWith("id"))
				{
					var val = GetColumn(col);
					inst.SetColumn(col, val);
				}
			}

			return inst;
		}

		/// <summary>
		/// Writes the same non-"id" columns into an existing entity and leaves its keys untouched.
		/// Save uses it to overwrite a row taken from another group with this row's values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			var columns = new List<string>(base.GetCurrentListOfColumns());

			foreach (var col in columns)
			{
				if (!col.ToLower().StartsWith("id"))
				{
					var val = GetColumn(col);
					entity.SetColumn(col, val);
				}
			}
		}

		#region Save - Do Not Delete

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
				this.forceDatabaseGroup, "InvoiceComment", "Save");

			// Read before any save runs, so the final branch acts on the state this row had on
			// entry.
			var isNew = this.RowState == esDataRowState.Added;

			List<InvoiceComment> duplicates = new List<InvoiceComment>();

			if (lookForOtherTablesToSave)
			{
				// The group list comes from SessionData for this table and the forced group. With
				// an empty list nothing is copied, but this row is still saved with logging. Rows
				// that are neither Modified nor Added, such as deleted ones, match no branch, so
				// no copies are made for them.
				foreach (int dataBaseNo in SessionData.IfCommonSavetoOtherGroupNumbers("InvoiceComment", this.forceDatabaseGroup))
				{
					// For an edited row, the copy starts from the row with the same key in that
					// group. If a group other than 0 has no such row, a clone is marked Added with
					// auto-increment off, so the insert keeps this row's key.
					if (this.RowState == esDataRowState.Modified)
					{
						InvoiceComment objToCopy = new InvoiceComment();
						objToCopy.ForceDataBaseGroup(dataBaseNo);
						if (!objToCopy.LoadByPrimaryKey(this.IdInvoiceComment))
						{
							if (dataBaseNo != 0)
							{
								objToCopy = Clone<InvoiceComment>();
								objToCopy.IdInvoiceComment = this.IdInvoiceComment;
								objToCopy.Meta.Columns.FindByColumnName("IdInvoiceComment").IsAutoIncrement = false;
								objToCopy.ForceDataBaseGroup(dataBaseNo);
								objToCopy.RowState = esDataRowState.Added;
							}
						}
						objToCopy.lookForOtherTablesToSave = false;
						// However the copy was obtained, its non-key columns are overwritten with
						// this row's current values.
						Clone(objToCopy);
						duplicates.Add(objToCopy);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The clone lacks IdInvoice and IdClient because Clone<T> skips "id"
						// columns, so they are set here. Its own key is assigned only after this
						// row has been inserted.
						InvoiceComment objToAdd = Clone<InvoiceComment>();
						objToAdd.IdInvoice = this.IdInvoice;
						objToAdd.IdClient = this.IdClient;
						objToAdd.ForceDataBaseGroup(dataBaseNo);
						objToAdd.lookForOtherTablesToSave = false;
						duplicates.Add(objToAdd);
					}
				}
			}
			else
			{
				// Copies built by another Save arrive here and are written by the base save alone,
				// with no change or timing logs.
				base.Save();
				return;
			}

			// The timed span covers change logging, the save and the processing of change entries.
			DateTime logDatabasePerformanceStartDateTimeUtc = DateTime.UtcNow;

			var changeLogsList = new List<LoggingBase>();

			// Must run before base.Save, while RowState is still Modified and original values can
			// be read. LogChanges does nothing in any other state.
			LogChanges(changeLogsList);
			SetSearchText();

			base.Save();

			// Entries are sent only after base.Save returns, so a save that throws records no
			// change entries.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime logDatabasePerformanceEndDaTetimeUtc = DateTime.UtcNow;

			// The row count is 1 because only this entity was written. The copies are saved next
			// and produce no timing record.
			LogDatabasePerformance(logDatabasePerformanceStartDateTimeUtc, logDatabasePerformanceEndDaTetimeUtc, QueryTypes.Save, 1, Query.es.LastQuery);
			// For an inserted row the key exists only after base.Save. Each copy takes that key
			// now and has auto-increment turned off before its insert, so every group ends up with
			// the same IdInvoiceComment.
			if (isNew)
			{
				foreach (InvoiceComment ent in duplicates)
				{
					ent.IdInvoiceComment = this.IdInvoiceComment;
					ent.Meta.Columns.FindByColumnName("IdInvoiceComment").IsAutoIncrement = false;
					ent.Save();
				}
			}
			else
			{
				// Copies of a modified row already hold the key, either loaded or set earlier, so
				// they are saved as they are.
				foreach (InvoiceComment ent in duplicates)
				{
					ent.Save();
				}
			}
		}

		#endregion

		#region Searching Functions

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;

			var searchable = string.Empty;
		}

		#endregion

		#region ChangeLogs

		/// <summary>
		/// Maps a column name to the .NET type name stored on change entries. The match is
		/// case-sensitive, and any name not listed yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdInvoiceComment":
					{
						return "System.Int64";
					}

				case "IdInvoice":
					{
						return "System.Int64";
					}

				case "IdClient":
					{
						return "System.Int64";
					}

				case "InvoiceCommentDate":
					{
						return "System.DateTime";
					}

				case "InvoiceCommentIdUser":
					{
						return "System.Int64";
					}

				case "InvoiceCommentStatus":
					{
						return "System.Int32";
					}

				case "InvoiceCommentType":
					{
						return "System.Int32";
					}

				case "InvoiceCommentDateIdTimeZone":
					{
						return "System.Int64";
					}

				case "InvoiceCommentIsPrivate":
					{
						return "System.Boolean";
					}

				case "InvoiceComment":
					{
						return "System.String";
					}

				default:
					{
						return string.Empty;
					}
			}
		}

		/// <summary>
		/// Adds one entry per changed column of a Modified row. It compares the string form of the
		/// original value with the current formatted value from str, and IdInvoiceComment itself is
		/// never checked. A column is skipped when either side is null, so a change to or from null
		/// is not recorded. For example, an original InvoiceCommentStatus of 1 and a current value
		/// of "2" give an entry with old "1" and new "2".
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState != esDataRowState.Modified)
				return;

			object orginalVal = null;

			string currentFormattedVal = null;

			var dataType = string.Empty;

			var extraInfo = string.Empty;

			orginalVal = this.GetOriginalColumnValue(InvoiceCommentMetadata.ColumnNames.IdInvoice);

			currentFormattedVal = this.str.IdInvoice;

			dataType = this.GetColumnType(InvoiceCommentMetadata.ColumnNames.IdInvoice);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceCommentMetadata.ColumnNames.IdInvoice, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceCommentMetadata.ColumnNames.IdClient);

			currentFormattedVal = this.str.IdClient;

			dataType = this.GetColumnType(InvoiceCommentMetadata.ColumnNames.IdClient);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceCommentMetadata.ColumnNames.IdClient, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceCommentMetadata.ColumnNames.InvoiceCommentDate);

			currentFormattedVal = this.str.InvoiceCommentDate;

			dataType = this.GetColumnType(InvoiceCommentMetadata.ColumnNames.InvoiceCommentDate);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				// The dates are first compared as strings. Once they differ, both sides are
				// recorded as tick counts, so the entry does not depend on a display format.
				var oldRecordedVal = Convert.ToString(orginalVal);
				if (orginalVal is DateTime dt)
				{
					oldRecordedVal = dt.Ticks.ToString();
					currentFormattedVal = this.InvoiceCommentDate.Ticks.ToString();
				}

				AddChangeLog(oldRecordedVal, currentFormattedVal, InvoiceCommentMetadata.ColumnNames.InvoiceCommentDate, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceCommentMetadata.ColumnNames.InvoiceCommentIdUser);

			currentFormattedVal = this.str.InvoiceCommentIdUser;

			dataType = this.GetColumnType(InvoiceCommentMetadata.ColumnNames.InvoiceCommentIdUser);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceCommentMetadata.ColumnNames.InvoiceCommentIdUser, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceCommentMetadata.ColumnNames.InvoiceCommentStatus);

			currentFormattedVal = this.str.InvoiceCommentStatus;

			dataType = this.GetColumnType(InvoiceCommentMetadata.ColumnNames.InvoiceCommentStatus);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceCommentMetadata.ColumnNames.InvoiceCommentStatus, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceCommentMetadata.ColumnNames.InvoiceCommentType);

			currentFormattedVal = this.str.InvoiceCommentType;

			dataType = this.GetColumnType(InvoiceCommentMetadata.ColumnNames.InvoiceCommentType);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceCommentMetadata.ColumnNames.InvoiceCommentType, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceCommentMetadata.ColumnNames.InvoiceCommentDateIdTimeZone);

			currentFormattedVal = this.str.InvoiceCommentDateIdTimeZone;

			dataType = this.GetColumnType(InvoiceCommentMetadata.ColumnNames.InvoiceCommentDateIdTimeZone);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceCommentMetadata.ColumnNames.InvoiceCommentDateIdTimeZone, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceCommentMetadata.ColumnNames.InvoiceCommentIsPrivate);

			currentFormattedVal = this.str.InvoiceCommentIsPrivate;

			dataType = this.GetColumnType(InvoiceCommentMetadata.ColumnNames.InvoiceCommentIsPrivate);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceCommentMetadata.ColumnNames.InvoiceCommentIsPrivate, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

			orginalVal = this.GetOriginalColumnValue(InvoiceCommentMetadata.ColumnNames.InvoiceComment);

			currentFormattedVal = this.str.InvoiceComment;

			dataType = this.GetColumnType(InvoiceCommentMetadata.ColumnNames.InvoiceComment);

			extraInfo = string.Empty;

			if (orginalVal != null && currentFormattedVal != null &&
				Convert.ToString(orginalVal) != currentFormattedVal)
			{
				AddChangeLog(Convert.ToString(orginalVal), currentFormattedVal, InvoiceCommentMetadata.ColumnNames.InvoiceComment, string.Empty, dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}

		}

		/// <summary>
		/// Appends a DataChangeLogger tagged with the table name and this row's IdInvoiceComment to
		/// the shared list. Callers pass empty strings for the display name, enum and lookup
		/// fields.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger
			{
				DataSetname = "InvoiceComment",
				Id = this.IdInvoiceComment,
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
		/// Writes a timing record only when DataLog's performance logging is enabled. Any exception
		/// is swallowed, so a logging failure never breaks the save that called it. Both this class
		/// and InvoiceCommentCollection call it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				queryStr = queryStr.IfNullOrEmpty(String.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("InvoiceComment", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}

		#endregion

		#region Store Procedures - Do Not Delete

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the new entity look like an
		/// existing unchanged row, so MarkAsDeleted turns Save into a delete of that key. Because
		/// the row is in the Deleted state, Save builds no copies for other groups.
		/// </summary>
		public static void Delete(Int64 idInvoiceComment)
		{
			InvoiceComment entity = new InvoiceComment();
			entity.IdInvoiceComment = idInvoiceComment;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the overload above, but saves with the given esSqlAccessType.
		/// </summary>
		public static void Delete(Int64 idInvoiceComment, esSqlAccessType sqlAccessType)
		{
			InvoiceComment entity = new InvoiceComment();
			entity.IdInvoiceComment = idInvoiceComment;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#endregion

	}
}
