/*
 * Extends the generated esFormCompleted entity with multi-database saving, change logging and
 * navigation to related rows. Save() picks a connection name for this row's database group. Unless
 * lookForOtherTablesToSave is false, it asks SessionData for other groups and builds a copy for
 * each: a loaded or newly built row for a modified entity, or a clone for an added one. It then
 * gathers per-column change logs, saves the main row, logs timing, and saves each copy with the
 * flag cleared so the copies spread no further. The answer collection and parent Form load lazily
 * through the same group-specific connection name, and the pre- and post-save hooks pass keys
 * between this row and them.
 */
using System;
using System.Data;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using System.Xml.Serialization;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("FormCompleted")]
	public class FormCompleted : esFormCompleted
	{
		/// <summary>
		/// When true, Save() mirrors the row into the other database groups. Every copy Save()
		/// builds sets this to false, so the copy's own Save() takes the plain base path and looks
		/// for no further groups.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		/// <summary>
		/// Backing field for the lazily loaded answer collection. It is null until the property
		/// getter first runs, and is reset to null only by assigning null to the property.
		/// </summary>
		private FormCompletedAnswerCollection _FormCompletedAnswerCollectionByIdFormCompleted;

		public FormCompleted()
		{

		}

		/// <summary>
		/// Refreshes FormCompletedCrc from the current values, then calls the base save with the
		/// given access type. It does not go through the parameterless Save() below.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType)
		{
			CalcCrc(this);

			base.Save(sqlAccessType);
		}

		/// <summary>
		/// Joins four values with underscores, in this order: the cleared-by user, the title, the
		/// cleared-by user again with null read as 0, and the cleared date-time with null read as
		/// the default DateTime. It stores the CRC-32 of that text from Helpers.CalcCrc32.
		/// </summary>
		internal static void CalcCrc(FormCompleted obj)
		{
			// Example: with the user null and the title "A", the text is "_A_0_" followed by the
			// default DateTime's text, because a null nullable concatenates as an empty string.
			string newCrc = Helpers.CalcCrc32(
				obj.FormCompletedFlagClearedByIdUser
				+ "_" + obj.FormCompletedTitle
				+ "_" + obj.FormCompletedFlagClearedByIdUser.GetValueOrDefault(0)
				+ "_" + obj.FormCompletedFlagClearedDateTime.GetValueOrDefault()
			);
			// Assigning only on a mismatch leaves the column untouched when the inputs have not
			// changed. A null stored CRC always takes this branch.
			if (obj.FormCompletedCrc == null || obj.FormCompletedCrc != newCrc)
			{
				// possible DB update.	
				obj.FormCompletedCrc = newCrc;
			}
		}

		/// <summary>
		/// RootHidden makes the debugger list the base entries directly instead of under a Debug
		/// node. The getter adds nothing to the base.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		/// <summary>
		/// Returns this subclass, so base code that creates entities through this override gets the
		/// Save and Clone overrides defined here.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new FormCompleted();
		}

		/// <summary>
		/// Creates a fresh T with its parameterless constructor and copies each column reported by
		/// GetCurrentListOfColumns through GetColumn and SetColumn. The name comparison ignores
		/// case, so any column whose name matches IdFormCompleted in any casing is skipped. Save()
		/// relies on the missing key and fills it in after the main insert.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();

			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				// Only the primary key column is skipped. Foreign keys such as IdForm and IdClient
				// are copied, so a clone carries no primary key until it is set.
				if (!columnName.Equals(FormCompletedMetadata.ColumnNames.IdFormCompleted, StringComparison.OrdinalIgnoreCase)) //  IMPORTANT: NEVER copy the primary key
				{ 
					// Get the value
					object columnValue = this.GetColumn(columnName);

					// Set the column value
					clone.SetColumn(columnName, columnValue);
				}
			}

			return clone;
		}

		/// <summary>
		/// This copies every column except the primary key into an entity that already exists, so
		/// that entity keeps its own key and row state.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.Equals(FormCompletedMetadata.ColumnNames.IdFormCompleted, StringComparison.OrdinalIgnoreCase)) //  IMPORTANT: NEVER copy the primary key
				{
					// Get the value
					object columnValue = this.GetColumn(columnName);

					// Set the column value
					entity.SetColumn(columnName, columnValue);
				}
			}
		}

		/// <summary>
		/// The order of steps matters. isAdded is captured and the copies are prepared before
		/// base.Save(), while the row state still says whether this is an insert or an update. The
		/// copies are saved only after the main row, so an insert's generated key can be handed to
		/// them.
		/// </summary>
		public override void Save()
		{
			// The name comes from SessionData for the SQL1 connection and this entity's forced
			// database group, tagged with the table name and "Save". Each copy runs this same line
			// in its own Save(), so it gets the name for its own forced group.
			this.es.Connection.Name =
				SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FormCompleted", "Save");
		
			bool isAdded = RowState == esDataRowState.Added; 

			// Copies to save into other database groups once the main save has finished.
			List<FormCompleted> saveToOtherDatabases = new List<FormCompleted>();
			if (lookForOtherTablesToSave)
			{
				// Lists the other groups that also store FormCompleted rows for this entity's
				// group. An empty list means no copies, and only the main save and its logging
				// run.
				List<int> databaseGroups = SessionData.IfCommonSavetoOtherGroupNumbers("FormCompleted", this.forceDatabaseGroup);
				foreach(int databaseGroup in databaseGroups)
				{
					if (RowState == esDataRowState.Modified)
					{
						// A fresh entity forced to the target group checks whether the row already
						// exists there.
						FormCompleted dalObj = new FormCompleted();
						dalObj.ForceDataBaseGroup(databaseGroup);
						// When the row is missing in this group (and the group is not 0), an
						// insert is built in its place. It carries the same id, auto-increment is
						// off, and it is marked Added. When the row is found in the group, the
						// loaded entity is updated instead. Group 0 gets no copy of a missing row.
						if (!dalObj.LoadByPrimaryKey(this.IdFormCompleted))
						{
							if (databaseGroup == 0) continue;
							dalObj = Clone<FormCompleted>();
							dalObj.IdFormCompleted = this.IdFormCompleted;
							dalObj.Meta.Columns.FindByColumnName(FormCompletedMetadata.ColumnNames.IdFormCompleted).IsAutoIncrement = false;
							dalObj.ForceDataBaseGroup(databaseGroup);
							dalObj.RowState = esDataRowState.Added;
						}
						dalObj.lookForOtherTablesToSave = false;
						// This copies every non-primary-key column from this entity over the loaded or
						// newly built entity. Only the current values reach the other group, and
						// its own key is kept.
						this.Clone(dalObj);
						saveToOtherDatabases.Add(dalObj);
					}
					else if (RowState == esDataRowState.Added)
					{
						// An insert's copy is cloned now, before the main save, so it has no
						// primary key until the final loop sets it. A row in any other state, such
						// as Deleted, gets no copies, but still goes through the logged path
						// below.
						FormCompleted dalObj = this.Clone<FormCompleted>();
						dalObj.ForceDataBaseGroup(databaseGroup);
						dalObj.lookForOtherTablesToSave = false;
						saveToOtherDatabases.Add(dalObj);
					}
				}
			}
			else
			{
				// Copies built by another Save() arrive here with the flag off and get only the
				// base save: no change logging, timing or further mirroring.
				base.Save();
				return;
			}

			// The timing covers change logging, search text, the main save and log processing, but
			// not the saves to other groups that follow.
			DateTime overallStartQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Change logs are gathered before base.Save() because they compare each column's
			// original value with its current one. Only a Modified row produces entries.
			LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();	// Do the main database work
			// The logs reach DataLog only after the main save returns, so a save that throws sends
			// none.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime overallEndQuery = DateTime.UtcNow;
			// Passes a row count of 1 and the last query text recorded on this entity's Query
			// object. LogDatabasePerformance returns at once when performance logging is off.
			FormCompleted.LogDatabasePerformance(overallStartQuery, overallEndQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Each copy's Save() sets its connection from its own forced group and then, with its
			// flag off, does only the base save.
			foreach (FormCompleted dalObj in saveToOtherDatabases)
			{
				if (isAdded)
				{
					// Added copies were cloned before the insert, and Clone skips the primary key
					// column, so they hold no key yet. They get the key the
					// main insert produced, and auto-increment is switched off so each group
					// stores the same id instead of generating its own.
					dalObj.IdFormCompleted = this.IdFormCompleted;
					dalObj.Meta.Columns.FindByColumnName(FormCompletedMetadata.ColumnNames.IdFormCompleted).IsAutoIncrement = false;
				}
			
				dalObj.Save();
			}

		}

		internal void SetSearchText()
		{
			if ((RowState != esDataRowState.Added) && 
				(RowState != esDataRowState.Modified))
			{
				return;
			}			// add search text , must be from the actual DAL field.
			string SearchText = "";
		
		}

		/// <summary>
		/// Maps a column-name constant to the .NET type name of that column; for example, IdClient
		/// gives "System.Int64" and FormCompletedCrc gives "System.String". The string switch is
		/// case-sensitive, so an unknown name, or one that differs only in case, returns an empty
		/// string instead of throwing.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case FormCompletedMetadata.ColumnNames.IdFormCompleted: return "System.Int64";

				case FormCompletedMetadata.ColumnNames.IdForm: return "System.Int64";

				case FormCompletedMetadata.ColumnNames.FormCompletedDate: return "System.DateTime";

				case FormCompletedMetadata.ColumnNames.FormCompletedByIdUser: return "System.Int64";

				case FormCompletedMetadata.ColumnNames.FormCompletedStatus: return "System.Int32";

				case FormCompletedMetadata.ColumnNames.FormCompletedByIdVehicle: return "System.Int64";

				case FormCompletedMetadata.ColumnNames.FormCompletedScanValueType: return "System.String";

				case FormCompletedMetadata.ColumnNames.FormCompletedBasedOnType: return "System.Int32";

				case FormCompletedMetadata.ColumnNames.FormCompletedAlertEmailAddress: return "System.String";

				case FormCompletedMetadata.ColumnNames.FormCompletedTitle: return "System.String";

				case FormCompletedMetadata.ColumnNames.IdClient: return "System.Int64";

				case FormCompletedMetadata.ColumnNames.FormCompletedLat: return "System.String";

				case FormCompletedMetadata.ColumnNames.FormCompletedLong: return "System.String";

				case FormCompletedMetadata.ColumnNames.FormCompletedLatLongReadTime: return "System.DateTime";

				case FormCompletedMetadata.ColumnNames.FormCompletedMedium: return "System.Int32";

				case FormCompletedMetadata.ColumnNames.FormCompletedEventType: return "System.Int32";

				case FormCompletedMetadata.ColumnNames.FormCompletedFlagWithAlerts: return "System.Boolean";

				case FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedByIdUser: return "System.Int64";

				case FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedDateTime: return "System.DateTime";

				case FormCompletedMetadata.ColumnNames.FormCompletedAdminNotes: return "System.String";

				case FormCompletedMetadata.ColumnNames.FormCompletedAlertSmsPhone: return "System.String";

				case FormCompletedMetadata.ColumnNames.FormCompletedHeadport: return "System.String";

				case FormCompletedMetadata.ColumnNames.FormCompletedFormToCustomerServiceTicket: return "System.Int32";

				case FormCompletedMetadata.ColumnNames.FormCompletedIdFileLocation: return "System.Int64";

				case FormCompletedMetadata.ColumnNames.FormCompletedCrc: return "System.String";
				default: return "";
			}
		}

		/// <summary>
		/// Examines only a Modified row, and never checks the primary key column. For each other
		/// column it reads the original value and the current text from the str accessor. It adds
		/// an entry only when both are non-null and their texts differ, so a column whose original
		/// value or current text is null is not logged. Each entry carries the column's .NET type
		/// name, the same names GetColumnType returns.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (RowState == esDataRowState.Modified)
			{
				object originalValue = null;
				string currentValue = null;
				string ordinalString = string.Empty;
				string dataTypeString = string.Empty;

				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.IdForm);
				currentValue = this.str.IdForm;
				ordinalString = "System.Int64";
				dataTypeString = string.Empty;

				// Example: if the original IdForm is 5 and the current one is 7, "5" differs from
				// "7", so an entry is added with OldValue "5", NewValue "7" and DataType
				// "System.Int64".
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.IdForm, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedDate);
				currentValue = this.str.FormCompletedDate;
				ordinalString = "System.DateTime";
				dataTypeString = string.Empty;

				// Date columns are first compared as text. When they differ and the original is a
				// DateTime, both sides are logged as tick counts instead of formatted text; for
				// example, one second after DateTime.MinValue logs as "10000000".
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string changedColumnOriginal= Convert.ToString(originalValue);
					if (originalValue is DateTime)
					{
						changedColumnOriginal = ((DateTime)originalValue).Ticks.ToString();
						// FormCompletedDate is a plain DateTime here, as the direct .Ticks access
						// shows, so it needs no null branch, unlike the nullable date columns
						// below.
						currentValue = this.FormCompletedDate.Ticks.ToString();
					}
					AddChangeLog(changedColumnOriginal, currentValue, FormCompletedMetadata.ColumnNames.FormCompletedDate, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedByIdUser);
				currentValue = this.str.FormCompletedByIdUser;
				ordinalString = "System.Int64";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedByIdUser, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedStatus);
				currentValue = this.str.FormCompletedStatus;
				ordinalString = "System.Int32";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedStatus, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedByIdVehicle);
				currentValue = this.str.FormCompletedByIdVehicle;
				ordinalString = "System.Int64";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedByIdVehicle, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedScanValueType);
				currentValue = this.str.FormCompletedScanValueType;
				ordinalString = "System.String";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedScanValueType, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedBasedOnType);
				currentValue = this.str.FormCompletedBasedOnType;
				ordinalString = "System.Int32";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedBasedOnType, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedAlertEmailAddress);
				currentValue = this.str.FormCompletedAlertEmailAddress;
				ordinalString = "System.String";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedAlertEmailAddress, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedTitle);
				currentValue = this.str.FormCompletedTitle;
				ordinalString = "System.String";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedTitle, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.IdClient);
				currentValue = this.str.IdClient;
				ordinalString = "System.Int64";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.IdClient, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedLat);
				currentValue = this.str.FormCompletedLat;
				ordinalString = "System.String";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedLat, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedLong);
				currentValue = this.str.FormCompletedLong;
				ordinalString = "System.String";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedLong, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedLatLongReadTime);
				currentValue = this.str.FormCompletedLatLongReadTime;
				ordinalString = "System.DateTime";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string changedColumnOriginal= Convert.ToString(originalValue);
					if (originalValue is DateTime)
					{
						changedColumnOriginal = ((DateTime)originalValue).Ticks.ToString();
						// A null current value is logged as "0".
						currentValue = this.FormCompletedLatLongReadTime == null ? "0" : this.FormCompletedLatLongReadTime.Value.Ticks.ToString();
					}
					AddChangeLog(changedColumnOriginal, currentValue, FormCompletedMetadata.ColumnNames.FormCompletedLatLongReadTime, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedMedium);
				currentValue = this.str.FormCompletedMedium;
				ordinalString = "System.Int32";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedMedium, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedEventType);
				currentValue = this.str.FormCompletedEventType;
				ordinalString = "System.Int32";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedEventType, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedFlagWithAlerts);
				currentValue = this.str.FormCompletedFlagWithAlerts;
				ordinalString = "System.Boolean";
				dataTypeString = string.Empty;

				// Convert.ToString of a Boolean gives "True" or "False", so an entry appears only
				// when the str text differs from that form.
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedFlagWithAlerts, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedByIdUser);
				currentValue = this.str.FormCompletedFlagClearedByIdUser;
				ordinalString = "System.Int64";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedByIdUser, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedDateTime);
				currentValue = this.str.FormCompletedFlagClearedDateTime;
				ordinalString = "System.DateTime";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string changedColumnOriginal= Convert.ToString(originalValue);
					if (originalValue is DateTime)
					{
						changedColumnOriginal = ((DateTime)originalValue).Ticks.ToString();
						currentValue = this.FormCompletedFlagClearedDateTime == null ? "0" : this.FormCompletedFlagClearedDateTime.Value.Ticks.ToString();
					}
					AddChangeLog(changedColumnOriginal, currentValue, FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedDateTime, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedAdminNotes);
				currentValue = this.str.FormCompletedAdminNotes;
				ordinalString = "System.String";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedAdminNotes, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedAlertSmsPhone);
				currentValue = this.str.FormCompletedAlertSmsPhone;
				ordinalString = "System.String";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedAlertSmsPhone, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedHeadport);
				currentValue = this.str.FormCompletedHeadport;
				ordinalString = "System.String";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedHeadport, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedFormToCustomerServiceTicket);
				currentValue = this.str.FormCompletedFormToCustomerServiceTicket;
				ordinalString = "System.Int32";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedFormToCustomerServiceTicket, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedIdFileLocation);
				currentValue = this.str.FormCompletedIdFileLocation;
				ordinalString = "System.Int64";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedIdFileLocation, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
				originalValue = this.GetOriginalColumnValue(FormCompletedMetadata.ColumnNames.FormCompletedCrc);
				currentValue = this.str.FormCompletedCrc;
				ordinalString = "System.String";
				dataTypeString = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, FormCompletedMetadata.ColumnNames.FormCompletedCrc, string.Empty, ordinalString, dataTypeString, "", "", "", "", changeLogsList, false);
				}
			}
		}

		/// <summary>
		/// Wraps one column change as a DataChangeLogger, keyed by this row's IdFormCompleted and
		/// the data set name "FormCompleted", and appends it to the caller's list. Nothing is
		/// written until Save() passes the list to DataLog.ProcessLog. LogChanges passes empty
		/// strings for the display name, enum and formulas, and false for the hidden flag.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger 
				{
					Id = IdFormCompleted,
					DataSetname = "FormCompleted",
					FieldName = columnName,
					OldValue = orginalValue,
					NewValue = currentValue,
					DataType = dataType,
					DisplayFieldName = overrideColumnName,
					EnumName = enumName,
					LookupRefFormula = lookupRefFormula,
					LookupForeignKeyFormula = lookupForeignKeyFormula,
					DataTypeExtraInfo = extraInfo,		// can be used in ColumnDefinition has string
					HiddenDataChange = hiddenDataChange
				}
			);
		}

		/// <summary>
		/// Builds a DatabasePerformanceLogger for the FormCompleted table and hands it to DataLog
		/// only when performance logging is enabled. A null or empty query text becomes an empty
		/// string through IfNullOrEmpty. The empty catch swallows any exception, so a logging
		/// failure cannot abort the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
	
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("FormCompleted", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}
		#region Deletion

		/// <summary>
		/// Deletes by key without loading the row. A new entity gets only the id, AcceptChanges
		/// makes it an existing unchanged row, and MarkAsDeleted turns it into a delete. Save()
		/// then sees a Deleted row, so it builds no copies for other groups. The logging and timing
		/// path still runs, but LogChanges adds nothing for a row that is not Modified.
		/// </summary>
		public static void Delete(Int64 idFormCompleted)
		{
			FormCompleted entityToDelete = new FormCompleted();
			entityToDelete.IdFormCompleted = idFormCompleted;
			entityToDelete.AcceptChanges();		// Mark the existing record as existing and loaded.			
			entityToDelete.MarkAsDeleted();
			entityToDelete.Save();
		}

		/// <summary>
		/// Same steps as above, but the save goes through Save(esSqlAccessType), which recomputes
		/// the CRC and calls the base save with the given access type instead of the parameterless
		/// Save().
		/// </summary>
		public static void Delete(Int64 idFormCompleted, esSqlAccessType sqlAccessType)
		{
			FormCompleted entityToDelete = new FormCompleted();
			entityToDelete.IdFormCompleted = idFormCompleted;
			entityToDelete.AcceptChanges();		// Mark the existing record as existing and loaded.			
			entityToDelete.MarkAsDeleted();
			entityToDelete.Save(sqlAccessType);
		}

		#endregion	// Deletion
		#region CollectionProperties

		/// <summary>
		/// Each read builds a new map that describes the answer prefetch: the delegate joins on
		/// IdFormCompleted on both sides, results fill the named collection property, and the key
		/// is a single column.
		/// </summary>
		public static esPrefetchMap Prefetch_FormCompletedAnswerCollectionByIdFormCompleted
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();

				map.PrefetchDelegate = FormCompletedAnswerCollectionByIdFormCompleted_Delegate;
				map.PropertyName = "FormCompletedAnswerCollectionByIdFormCompleted";
				map.MyColumnName = "IdFormCompleted";
				map.ParentColumnName = "IdFormCompleted";
				map.IsMultiPartKey = false;


				return map;
			}
		}

		/// <summary>
		/// Runs while a prefetch path is built. It reuses the answer query in data.You or creates
		/// one with a fresh alias, and makes that query the root if no root exists yet. It then
		/// inner-joins a new FormCompleted query on IdFormCompleted and leaves that query in
		/// data.You for the next step.
		/// </summary>
		private static void FormCompletedAnswerCollectionByIdFormCompleted_Delegate(esPrefetchParameters data)
		{
			FormCompletedQuery entity =new FormCompletedQuery(data.NextAlias());
			FormCompletedAnswerQuery source = data.You != null ? data.You as FormCompletedAnswerQuery : 
				new FormCompletedAnswerQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = source;
			}

			data.Root.InnerJoin(entity).On(entity.IdFormCompleted == source.IdFormCompleted);

			data.You = entity;
		}
		#endregion
		
		/// <summary>
		/// On first read, creates the collection and points both it and its query at the
		/// group-specific connection name with the "CollLoad" tag. It registers the collection with
		/// SetPostSave, which ApplyPostSaveKeys relies on to give added answers this row's key.
		/// Unless lazy loading is disabled, it loads every answer with this IdFormCompleted. Later
		/// reads return the same instance, even if IdFormCompleted changes afterwards.
		/// </summary>
		[XmlIgnore]
		public FormCompletedAnswerCollection FormCompletedAnswerCollectionByIdFormCompleted
		{
			get
			{
				if(_FormCompletedAnswerCollectionByIdFormCompleted == null)
				{
					_FormCompletedAnswerCollectionByIdFormCompleted = new FormCompletedAnswerCollection();
					this._FormCompletedAnswerCollectionByIdFormCompleted.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FormCompleted", "CollLoad");
					this.SetPostSave("FormCompletedAnswerCollectionByIdFormCompleted", _FormCompletedAnswerCollectionByIdFormCompleted);

					_FormCompletedAnswerCollectionByIdFormCompleted.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FormCompleted", "CollLoad");
				
					if (!this.es.IsLazyLoadDisabled)
					{
						_FormCompletedAnswerCollectionByIdFormCompleted.Query.Where(_FormCompletedAnswerCollectionByIdFormCompleted.Query.IdFormCompleted == this.IdFormCompleted);
						_FormCompletedAnswerCollectionByIdFormCompleted.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_FormCompletedAnswerCollectionByIdFormCompleted.fks.Add(FormCompletedAnswerMetadata.ColumnNames.IdFormCompleted, this.IdFormCompleted);
				}

				return _FormCompletedAnswerCollectionByIdFormCompleted;
			}
			
			// Only null may be assigned; any other value throws. Assigning null drops the cached
			// collection and its post-save registration, so the next read builds and loads it
			// again.
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if(_FormCompletedAnswerCollectionByIdFormCompleted != null) 
				{ 
					this.RemovePostSave("FormCompletedAnswerCollectionByIdFormCompleted"); 
					_FormCompletedAnswerCollectionByIdFormCompleted = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Returns null outright while lazy loading is disabled, even if a Form was cached or
		/// assigned earlier. Otherwise, on the first read with IdForm set, it loads the parent Form
		/// by IdForm through the group-specific connection and registers it for pre-save. With
		/// IdForm null it returns the cached value, which is null unless a Form was assigned.
		/// </summary>
		[XmlIgnore]
		public Form UpToFormByIdForm
		{
			get
			{
				if(es.IsLazyLoadDisabled) return null;

				if (this._UpToFormByIdForm == null
					&& IdForm != null					)
				{
					this._UpToFormByIdForm = new Form();
					this._UpToFormByIdForm.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FormCompleted", "CollLoad");
					this.SetPreSave("UpToFormByIdForm", this._UpToFormByIdForm);
					this._UpToFormByIdForm.Query.Where(this._UpToFormByIdForm.Query.IdForm == this.IdForm);
					this._UpToFormByIdForm.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FormCompleted", "CollLoad");
					this._UpToFormByIdForm.Query.Load();
				}
				
				return _UpToFormByIdForm;
			}
			
			// Removes any earlier pre-save registration first. Assigning null clears both IdForm
			// and the cache. Assigning a Form copies its IdForm into this row and registers it for
			// pre-save, where ApplyPreSaveKeys copies the key again, so a key the Form receives
			// before this row is saved is picked up.
			set
			{
				this.RemovePreSave("UpToFormByIdForm");
				
				if(value == null)
				{
					this.IdForm = null;
					this._UpToFormByIdForm = null;
				}
				else
				{
					this.IdForm = value.IdForm;
					this._UpToFormByIdForm = value;
					this.SetPreSave("UpToFormByIdForm", this._UpToFormByIdForm);
				}
				
			}
		}

		/// <summary>
		/// Hands the prefetch machinery the collection for a property name. Only the answer
		/// collection's name is recognised, and any other name returns null. Reading it through the
		/// property creates the collection, and loads it unless lazy loading is disabled.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			if (name == "FormCompletedAnswerCollectionByIdFormCompleted")
			{
				coll = this.FormCompletedAnswerCollectionByIdFormCompleted;
			}

			return coll;
		}

		/// <summary>
		/// Reports the single child collection used for hierarchical binding, passing its type and
		/// a new FormCompletedAnswer instance.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "FormCompletedAnswerCollectionByIdFormCompleted", typeof(FormCompletedAnswerCollection), new FormCompletedAnswer()));
			return props;
		}
	
		/// <summary>
		/// 	Called by ApplyPreSaveKeys
		/// 	Override this method to attach your Foreign Keys to the foreign object prior to saving.
		///		Useful for any many-to-many relationship updates on a DataTable editor.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// A deleted row skips this step, so its IdForm is not overwritten from the cached
			// Form.
			if (!this.es.IsDeleted)
			{
				if (this._UpToFormByIdForm != null)
				{
					this.IdForm = this._UpToFormByIdForm.IdForm;
				}
			}
		}		 

		/// <summary>
		/// 	Called by ApplyPostSaveKeys
		/// 	Override this method to attach your Foreign Keys to the foreign objects after to saving.
		///		This is useful for updating identity columns after an insert.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Does nothing if the collection was never read. Only answers still marked Added get
			// this row's key, which is known by this point after an insert; existing answers keep
			// theirs.
			if (this._FormCompletedAnswerCollectionByIdFormCompleted != null)
			{
				foreach (FormCompletedAnswer obj in this._FormCompletedAnswerCollectionByIdFormCompleted)
				{
					if (obj.es.IsAdded)
					{
						obj.IdFormCompleted = this.IdFormCompleted;
					}
				}
			}
		}
	}
}
