/*
 * Extends the extra-charge-type entity with a save path that picks a connection for its database
 * group, logs field-level edits, times the write, and mirrors inserts and edits into other
 * database groups. Save first works out which other groups need a copy and builds those copies
 * without writing them. It then collects old/new value pairs through LogChanges, writes the row
 * with base.Save, passes the entries to DataLog, and records a timing entry. Last, it saves each
 * prepared copy, giving inserted copies the key the main insert produced. CalcCrc stamps a
 * checksum on the Save(esSqlAccessType) path, the static Delete helpers remove a row by key, and
 * the remaining members wire the one-to-many QuoteExtraService relation for lazy loading, prefetch
 * and post-save key propagation.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Entity class layered on esExtraChargeType. XmlType fixes its XML type name as
	/// ExtraChargeType, and DebuggerDisplay shows the Debug property in the debugger.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ExtraChargeType")]
	public class ExtraChargeType : esExtraChargeType
	{
		/// <summary>
		/// When false, Save skips replication and logging and writes straight through. Replicated
		/// copies are created with false.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		/// <summary>
		/// A new instance starts with lookForOtherTablesToSave true, so saving it through Save()
		/// looks for other database groups to copy to.
		/// </summary>
		public ExtraChargeType()
		{
		}

		#region Save Override
		/// <summary>
		/// Entry point used when the caller passes an explicit SQL access type. The static Delete
		/// overload that takes an access type also comes through here.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType)
		{
			// The CRC is stored with the row, so it is recomputed on every save through this
			// overload. The parameterless Save does not call CalcCrc.
			ExtraChargeType.CalcCrc(this);
			base.Save(sqlAccessType);
		}

		/// <summary>
		/// Builds the CRC from name, enabled, units-required, driver-notes-required and
		/// photo-required, joined with "_". The mobile display type is appended only when it is set
		/// and non-zero. For example, name "Fuel", enabled true, others false and photo null gives
		/// "Fuel_True_False_False_False". With display type 2 it gives
		/// "Fuel_True_False_False_False_2". A null photo flag hashes the same as false.
		/// </summary>
		internal static void CalcCrc(ExtraChargeType obj)
		{
			// Each bool is rendered by ToString as "True" or "False". C# string concatenation
			// treats a null name as empty, so a null name still gives a source that begins with
			// "_", for example "_True_False_False_False".
			string crcSource = obj.ExtraChargeName + "_" + obj.ExtraChargeTypeEnabled.ToString() + "_" + obj.ExtraChargeUnitsRequired.ToString() + "_" + obj.ExtraChargeDriverNotesRequired.ToString() + "_" + obj.ExtraChargePhotoRequired.GetValueOrDefault(false).ToString();
			// A null display type and 0 hash the same way, so changing between them leaves the CRC
			// unchanged.
			if (obj.ExtraChargeMobileDisplayType.GetValueOrDefault(0) != 0)
				crcSource += "_" + obj.ExtraChargeMobileDisplayType.GetValueOrDefault(1).ToString();
			
			// The helper turns the assembled text into the stored checksum string. Any CRC value
			// the caller set earlier is overwritten, so ExtraChargeCrc always reflects the listed
			// columns after this runs.
			string crc = DataAccess.Helpers.CalcCrc32(crcSource);
			obj.ExtraChargeCrc = crc;
		}
		#endregion

		#region Debug
		/// <summary>
		/// Hides the root node in the debugger view so the entries from base.Debug appear directly,
		/// without an extra level. The getter adds nothing to the base view.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion Debug

		/// <summary>
		/// Returns this derived type, so an entity created through this method carries these Save,
		/// Clone and logging overrides, not only the base behaviour.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ExtraChargeType();
		}

		/// <summary>
		/// Copies every current column except those whose lower-cased name starts with "id". Both
		/// the key and IdClient are therefore left unset on the copy.
		/// </summary>
		public override T Clone<T>()
		{
			// The new instance gets column values only through the loop below, so any column
			// skipped there keeps whatever default a fresh T has.
			T clone = new T();

			var list = base.GetCurrentListOfColumns();
			// Worked example of the filter: "IdExtraChargeTypes" and "IdClient" lower-case to
			// names starting with "id" and are skipped. "ExtraChargeForceIdRate" becomes
			// "extrachargeforceidrate", which does not start with "id", so it is copied. Only a
			// leading "id" excludes a column.
			foreach (var l in list)
			{
				// The prefix test is case-insensitive, so any column named "Id..." or "id..." is
				// excluded.
				if (!l.ToLower().StartsWith("id"))
				{
					// GetColumn reads this entity's current value for the column, and SetColumn
					// writes it onto the clone by the same name.
					var col = GetColumn(l);
					((esEntity)clone).SetColumn(l, col);
				}
			}

			return clone;
		}

		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but it writes into an existing entity so its
		/// loaded key and row state are kept.
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Because id-prefixed columns are skipped, a target loaded from another group keeps
			// its own key and its own IdClient. Every other column listed here takes this entity's
			// value.
			var list = base.GetCurrentListOfColumns();
			foreach (var l in list)
			{
				if (!l.ToLower().StartsWith("id"))
				{
					var col = GetColumn(l);
					entity.SetColumn(l, col);
				}
			}
		}

		#region EntityBase
		
		/// <summary>
		/// Plain save used for normal edits and by the static Delete(Int64). forceDatabaseGroup
		/// decides both this entity's connection and which other groups get copies. Copies have
		/// their own group set through ForceDataBaseGroup before they are loaded or saved.
		/// </summary>
		public override void Save()
		{
			// The connection is chosen per save from the forced database group, so it must be set
			// before any load or save runs on this entity.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeType", "Save");
			// Captured before base.Save, which resets RowState to unchanged; the replication loop
			// at the end needs to know whether this row was newly inserted.
			bool hasNewRecordAddedToOriginalGroup = this.RowState == esDataRowState.Added;
			// Copies are only prepared inside the loop below. They are saved after the main write,
			// because an inserted copy needs the key that the main insert produces.
			var otherGrpEntityCollection = new List<ExtraChargeType>();

			//Create a separate ExtraChargeType for other Database Group. Loaded for each save
			//based on the GroupNumbers.GroupNumber created
			if (lookForOtherTablesToSave)
			{
				// Returns the group numbers that this table should be mirrored to from the current
				// group. When the result is empty, no copies are built, and the save goes on as a
				// single-group save with logging and timing.
				var extraDBGruop = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExtraChargeType", forceDatabaseGroup);
				foreach (var dbGroup in extraDBGruop)
				{
					// Deleted or unchanged rows match neither branch, so a delete only affects the
					// current group.
					if (this.RowState == esDataRowState.Modified)
					{
						var entity = new ExtraChargeType();
						// The group is set before LoadByPrimaryKey, so the key lookup runs against
						// the target group and not against this entity's group.
						entity.ForceDataBaseGroup(dbGroup);
						// If the other group has no row with this key and the group is not 0, an
						// Added copy with the same key is created. In group 0 the empty loaded
						// entity is kept and filled by Clone below.
						if (!entity.LoadByPrimaryKey(IdExtraChargeTypes) && dbGroup != 0)
						{
							// Replaces the loaded object with a fresh copy of this entity's
							// values. Clone<T> leaves id columns unset, so the key is filled in on
							// the next line.
							entity = Clone<ExtraChargeType>();
							entity.IdExtraChargeTypes = this.IdExtraChargeTypes;
							// Lets the copy insert the key it was given, not a generated one.
							entity.Meta.Columns.FindByColumnName("IdExtraChargeTypes").IsAutoIncrement = false;
							// Called again because the clone is a new object. The group set on the
							// discarded entity does not carry over.
							entity.ForceDataBaseGroup(dbGroup);
							// The row does not exist in the target group, so it is marked Added
							// and its save inserts it rather than trying to update a missing row.
							entity.RowState = esDataRowState.Added;
						}

						// Prevents the copy's own Save from replicating again, which would recurse
						// across groups.
						entity.lookForOtherTablesToSave = false;
						// Overwrites the loaded or cloned values with this entity's current column
						// values. Columns whose names start with "id" are left as they were.
						Clone(entity);
						// Both the loaded copy and the newly built copy go to the same list. They
						// are saved only after this entity's own write succeeds.
						otherGrpEntityCollection.Add(entity);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// On an insert, the key is not known yet; it is assigned in the loop after
						// the main save.
						var entity = Clone<ExtraChargeType>();
						// The copy is bound to its target group now. Its key is still unset at
						// this point, because the main insert has not run.
						entity.ForceDataBaseGroup(dbGroup);
						// Without this flag, saving the copy would look up other groups again and
						// build further copies of the copy.
						entity.lookForOtherTablesToSave = false;
						otherGrpEntityCollection.Add(entity);
					}
				}
			}
			else
			{
				// Replicated copies take this path, so their saves are neither change-logged nor
				// timed.
				base.Save();
				return;
			}
			#region get difference to log
			// The timing window also covers LogChanges and SetSearchText, not only the database
			// write.
			DateTime startQueryTime = DateTime.UtcNow;
			// Collects one entry for each changed column on this save. It stays empty for inserts
			// and deletes, because LogChanges handles only modified rows.
			var modificationLogs = new List<DataAccess.LoggingBase>();
			// Must run before base.Save, because GetOriginalColumnValue reads the pre-edit values
			// and those are replaced once the save is accepted.
			this.LogChanges(modificationLogs);

			// Runs after LogChanges and before the database write, while RowState is still Added
			// or Modified.
			SetSearchText();

			// Writes this row on the connection chosen at the start. For an insert, the loop below
			// reads IdExtraChargeTypes after this call to give the copies the same key.
			base.Save();

			//write to log file
			if (modificationLogs.Count > 0)
			{
				// Runs only after base.Save returns, so if the save throws, no change log is
				// written for it.
				DataAccess.DataLog.ProcessLog(modificationLogs);
			}
			// Taken after ProcessLog, so the measured time also includes handing the change
			// entries to the data log.
			DateTime endQueryTime = DateTime.UtcNow;

			// The row count is fixed at 1 because one entity is saved. The query text comes from
			// this entity's query object and may be null, which LogDatabasePerformance turns into
			// an empty string.
			LogDatabasePerformance(startQueryTime, endQueryTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
			#endregion
			//Save Extra Record("clone") - For marking Added when Edited in default db grp
			foreach (var grpCollection in otherGrpEntityCollection)
			{
				// True only when this save inserted the row. Edited copies already carry the right
				// key, either from LoadByPrimaryKey or from the assignment made when they were
				// cloned.
				if (hasNewRecordAddedToOriginalGroup)
				{
					// Worked example: if the main insert produced key 57, each prepared copy gets
					// 57 here and is inserted as 57 in its own group.
					grpCollection.IdExtraChargeTypes = this.IdExtraChargeTypes;
					// Turning off auto-increment makes the other group insert this exact key, not
					// a new one. This keeps the row's id the same across groups.
					grpCollection.Meta.Columns.FindByColumnName("IdExtraChargeTypes").IsAutoIncrement = false;
				}
				// Each copy has lookForOtherTablesToSave false, so this call goes straight to
				// base.Save without logging or further replication.
				grpCollection.Save();
			}
		}

		/// <summary>
		/// Called by Save between LogChanges and base.Save. Rows in any state other than Added or
		/// Modified leave at the first check.
		/// </summary>
		internal void SetSearchText()
		{
			// Only added or modified rows are processed; others return immediately.
			if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified))
				return;

			string columnValue = string.Empty;
		}

		/// <summary>
		/// Maps a column name to its CLR type name. Unknown names return an empty string, not an
		/// exception.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// Matching is exact and case-sensitive. "IdClient" returns "System.Int64" but
			// "idclient" falls to the default and returns "". The type names match the dataType
			// strings LogChanges attaches to each column.
			switch (columnName)
			{
				case "IdExtraChargeTypes":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "ExtraChargeName":
					return "System.String";
				case "ExtraChargeUnitsRequired":
					return "System.Boolean";
				case "ExtraChargeDriverNotesRequired":
					return "System.Boolean";
				case "ExtraChargeTypeEnabled":
					return "System.Boolean";
				case "ExtraChargeCrc":
					return "System.String";
				case "ExtraChargeCreatedDate":
					return "System.DateTime";
				case "ExtraChargeUsageType":
					return "System.Int32";
				case "ExtraChargeCreatedIdUser":
					return "System.Int64";
				case "ExtraChargeDefaultShowCustomer":
					return "System.Boolean";
				case "ExtraChargeAutoAddLogic":
					return "System.String";
				case "ExtraChargeSingleUsage":
					return "System.Boolean";
				case "ExtraChargeDefaultCustomerRate":
					return "System.Decimal";
				case "ExtraChargeDefaultAgentRate":
					return "System.Decimal";
				case "ExtraChargeDefaultCustomerRatePercent":
					return "System.Decimal";
				case "ExtraChargeDefaultAgentRatePercent":
					return "System.Decimal";
				case "ExtraChargeRequiresApproval":
					return "System.Boolean";
				case "ExtraChargeAutoAddToCustomerOnly":
					return "System.Boolean";
				case "ExtraChargeExcludeFromAllLevies":
					return "System.Boolean";
				case "ExtraChargeShowPriceCheck":
					return "System.Boolean";
				case "ExtraChargeAutoAddSpecialInst":
					return "System.Boolean";
				case "ExtraChargeTypeIsFlatRate":
					return "System.Boolean";
				case "ExtraChargeTypeAka":
					return "System.String";
				case "ExtraChargeForceIdRate":
					return "System.Int64";
				case "ExtraChargeMemo":
					return "System.String";
				case "ExtraChargePhotoRequired":
					return "System.Boolean";
				case "ExtraChargeDisableAtl":
					return "System.Boolean";
				case "ExtraChargeHideWidget":
					return "System.Boolean";
				case "ExtraChargeHidePortal":
					return "System.Boolean";
				case "ExtraChargeDefaultCustomerMinCharge":
					return "System.Decimal";
				case "ExtraChargeDefaultAgentMinCharge":
					return "System.Decimal";
				case "ExtraChargeShowFutilePickup":
					return "System.Boolean";
				case "ExtraChargeExcludeShadowMargin":
					return "System.Boolean";
				case "ExtraChargeExcludeServiceLevels":
					return "System.String";
				case "ExtraChargeExcludeCustomerDataFilterTags":
					return "System.String";
				case "ExtraChargeExcludeServiceLevelsWidget":
					return "System.String";
				case "ExtraChargePublicHelpText":
					return "System.String";
				case "ExtraChargeAllowMergeWithParent":
					return "System.Boolean";
				case "ExtraChargeMobileDisplayType":
					return "System.Int32";
                case "ExtraChargeHideFromAllCustomer":
                    return "System.Boolean";
                case "ExtraChargeIgnoreDriverQty":
                    return "System.Boolean";								
                case "ExtraChargeOverrideRelPublicTracking":
					return "System.Boolean";
				default:
					return "";
			}
		}

		//Log Changes 
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// Only edits are logged. Inserts and deletes produce no field-change entries here.
			if (this.RowState == esDataRowState.Modified)
			{

				// These locals are reused by every column block below. Each block sets all four
				// before it uses them, so no value leaks from one column to the next.
				Object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string displayFieldName = string.Empty;

				// Each block follows the same pattern: read the pre-edit value as an object, read
				// the current value through the str accessor as a string, and add an entry only
				// when both are non-null and their string forms differ.
				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.IdClient);
				currentValue = this.str.IdClient;
				dataType = "System.Int64";
				displayFieldName = string.Empty;
				// When either the old or the new value is null, no entry is made. Setting a field
				// to null or from null is therefore not logged.
				if (orginalValue != null && currentValue != null)
				{
					// Values are compared by their string forms, so a change that prints the same
					// is not logged.
					if (Convert.ToString(orginalValue) != currentValue)
					{
						// Every block passes the same fixed extras: not a hidden change, and no
						// enum, lookup formula, foreign-key formula or extra info.
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						// Arguments bind by position. The empty string fills overrideColumnName,
						// which AddChangeLog stores as DisplayFieldName. extraInfo fills the
						// extraInfo parameter, which AddChangeLog stores as DataTypeExtraInfo.
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.IdClient, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				// Worked example: a name changed from "" to "Fuel" is logged because both values
				// are non-null. A name changed from null to "Fuel" is not logged, because the
				// original value is null.
				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeName);
				currentValue = this.str.ExtraChargeName;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeName, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeUnitsRequired);
				currentValue = this.str.ExtraChargeUnitsRequired;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeUnitsRequired, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDriverNotesRequired);
				currentValue = this.str.ExtraChargeDriverNotesRequired;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDriverNotesRequired, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeEnabled);
				currentValue = this.str.ExtraChargeTypeEnabled;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeEnabled, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				// The checksum column is compared like any other column. On this Save() path it is
				// not recalculated, so it changes here only if something set it before the save.
				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCrc);
				currentValue = this.str.ExtraChargeCrc;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCrc, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				// The text comparison on the next lines decides whether a change exists. The
				// conversion to ticks only changes how that change is recorded.
				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCreatedDate);
				currentValue = this.str.ExtraChargeCreatedDate;
				dataType = "System.DateTime";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						// Dates are logged as tick counts, so the log keeps full precision rather
						// than a culture-formatted string.
						if (orginalValue is DateTime)
						{
							// The boxed DateTime is unboxed through a nullable cast. This branch
							// is entered only when the original value is a DateTime, so Value is
							// present.
							var date = orginalValue as DateTime?;
							orginalValue = date.Value.Ticks.ToString();
							// The current value is taken from the typed property, not from the str
							// accessor, so both sides are written as counts of 100-nanosecond
							// ticks. If the original value is not a DateTime, both strings are
							// logged as they are.
							currentValue = ExtraChargeCreatedDate.Ticks.ToString();
						}
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCreatedDate, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				// Integer columns compare by text, so a change from 1 to 2 gives the strings "1"
				// and "2" and produces an entry.
				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeUsageType);
				currentValue = this.str.ExtraChargeUsageType;
				dataType = "System.Int32";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeUsageType, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCreatedIdUser);
				currentValue = this.str.ExtraChargeCreatedIdUser;
				dataType = "System.Int64";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCreatedIdUser, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultShowCustomer);
				currentValue = this.str.ExtraChargeDefaultShowCustomer;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultShowCustomer, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddLogic);
				currentValue = this.str.ExtraChargeAutoAddLogic;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddLogic, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeSingleUsage);
				currentValue = this.str.ExtraChargeSingleUsage;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeSingleUsage, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				// Decimal columns follow the same text comparison. Whether two numerically equal
				// values with different scales count as a change depends on how each side is
				// rendered as a string.
				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerRate);
				currentValue = this.str.ExtraChargeDefaultCustomerRate;
				dataType = "System.Decimal";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerRate, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentRate);
				currentValue = this.str.ExtraChargeDefaultAgentRate;
				dataType = "System.Decimal";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentRate, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerRatePercent);
				currentValue = this.str.ExtraChargeDefaultCustomerRatePercent;
				dataType = "System.Decimal";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerRatePercent, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentRatePercent);
				currentValue = this.str.ExtraChargeDefaultAgentRatePercent;
				dataType = "System.Decimal";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentRatePercent, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeRequiresApproval);
				currentValue = this.str.ExtraChargeRequiresApproval;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeRequiresApproval, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddToCustomerOnly);
				currentValue = this.str.ExtraChargeAutoAddToCustomerOnly;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddToCustomerOnly, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeFromAllLevies);
				currentValue = this.str.ExtraChargeExcludeFromAllLevies;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeFromAllLevies, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeShowPriceCheck);
				currentValue = this.str.ExtraChargeShowPriceCheck;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeShowPriceCheck, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddSpecialInst);
				currentValue = this.str.ExtraChargeAutoAddSpecialInst;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddSpecialInst, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeIsFlatRate);
				currentValue = this.str.ExtraChargeTypeIsFlatRate;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeIsFlatRate, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeAka);
				currentValue = this.str.ExtraChargeTypeAka;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeAka, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeForceIdRate);
				currentValue = this.str.ExtraChargeForceIdRate;
				dataType = "System.Int64";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeForceIdRate, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeMemo);
				currentValue = this.str.ExtraChargeMemo;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeMemo, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				// The photo flag is nullable. A change from null to true adds no entry here, and
				// CalcCrc also treats the earlier null as false.
				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargePhotoRequired);
				currentValue = this.str.ExtraChargePhotoRequired;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargePhotoRequired, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDisableAtl);
				currentValue = this.str.ExtraChargeDisableAtl;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDisableAtl, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHideWidget);
				currentValue = this.str.ExtraChargeHideWidget;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHideWidget, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHidePortal);
				currentValue = this.str.ExtraChargeHidePortal;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHidePortal, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerMinCharge);
				currentValue = this.str.ExtraChargeDefaultCustomerMinCharge;
				dataType = "System.Decimal";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerMinCharge, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentMinCharge);
				currentValue = this.str.ExtraChargeDefaultAgentMinCharge;
				dataType = "System.Decimal";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentMinCharge, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeShowFutilePickup);
				currentValue = this.str.ExtraChargeShowFutilePickup;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeShowFutilePickup, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeShadowMargin);
				currentValue = this.str.ExtraChargeExcludeShadowMargin;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeShadowMargin, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevels);
				currentValue = this.str.ExtraChargeExcludeServiceLevels;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevels, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeCustomerDataFilterTags);
				currentValue = this.str.ExtraChargeExcludeCustomerDataFilterTags;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeCustomerDataFilterTags, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevelsWidget);
				currentValue = this.str.ExtraChargeExcludeServiceLevelsWidget;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevelsWidget, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargePublicHelpText);
				currentValue = this.str.ExtraChargePublicHelpText;
				dataType = "System.String";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargePublicHelpText, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAllowMergeWithParent);
				currentValue = this.str.ExtraChargeAllowMergeWithParent;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAllowMergeWithParent, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				// Worked example: a display type changed from null to 2 adds no entry, because the
				// original is null. A change from 0 to 2 is logged, and on the CRC path it also
				// changes the checksum source by appending "_2".
				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeMobileDisplayType);
				currentValue = this.str.ExtraChargeMobileDisplayType;
				dataType = "System.Int32";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeMobileDisplayType, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

				orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHideFromAllCustomer);
                currentValue = this.str.ExtraChargeHideFromAllCustomer;
                dataType = "System.Boolean";
                displayFieldName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        var hiddenDataChange = false;
                        string extraInfo = "";
                        string refFormula = "";
                        string lookupForeignKeyFormula = "";
                        string enumName = "";
                        this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHideFromAllCustomer, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeIgnoreDriverQty);
                currentValue = this.str.ExtraChargeIgnoreDriverQty;
                dataType = "System.Boolean";
                displayFieldName = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        var hiddenDataChange = false;
                        string extraInfo = "";
                        string refFormula = "";
                        string lookupForeignKeyFormula = "";
                        string enumName = "";
                        this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeIgnoreDriverQty, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                // This is the last column checked. Entries appear in the fixed order of these
                // blocks, not in the order the fields were edited.
                orginalValue = GetOriginalColumnValue(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeOverrideRelPublicTracking);
				currentValue = this.str.ExtraChargeOverrideRelPublicTracking;
				dataType = "System.Boolean";
				displayFieldName = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var hiddenDataChange = false;
						string extraInfo = "";
						string refFormula = "";
						string lookupForeignKeyFormula = "";
						string enumName = "";
						this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExtraChargeTypeMetadata.ColumnNames.ExtraChargeOverrideRelPublicTracking, "", dataType, displayFieldName, enumName, refFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

			}
		}
		
		//AddChangeLog
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,  List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Every entry carries this row's key and the fixed dataset name "ExtraChargeType". The
			// override column name goes into DisplayFieldName.
			changeLogsList.Add(new DataAccess.DataChangeLogger {
								Id = this.IdExtraChargeTypes,
								DataSetname =  "ExtraChargeType",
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
		/// Writes one timing record for a query. It returns early when the performance logger is
		/// disabled.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			// The whole body is guarded, and any exception from the logger is caught and dropped.
			// A failed timing record therefore does not surface from Save after the row has been
			// written.
			try
			{
				//do not write if logger disable
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				// A null query text is logged as empty.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);

				// Each call creates one record tagged with the table name ExtraChargeType,
				// together with the start and end times, the query text, the row count and the
				// query type.
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger( "ExtraChargeType", startQuery, endQuery, queryStr, rowCount, queryType ));
			}
			catch
			{
			}
		}

		#endregion

		//Without Logging
		public static void Delete(System.Int64 idExtraChargeTypes)
		{
			// No load is done here. The entity holds only the key, so the row is not checked for
			// existence before the delete, and the group used is the one a new entity has by
			// default.
			ExtraChargeType obj = new ExtraChargeType();
			// The key is set before AcceptChanges, so it is part of the accepted row that the
			// delete is issued for.
			obj.IdExtraChargeTypes = idExtraChargeTypes;
			// AcceptChanges marks the bare entity as an existing row, so MarkAsDeleted produces a
			// delete by key instead of discarding an unsaved insert.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// With RowState Deleted, Save skips both replication branches and LogChanges, so only
			// the current group's row is removed.
			obj.Save();
		}

		//Without Logging
		public static void Delete(System.Int64 idExtraChargeTypes, esSqlAccessType sqlAccessType)
		{
			// Same steps as the other overload. The save goes through Save(esSqlAccessType) rather
			// than Save(), so the group connection selection and timing in Save() are not called
			// directly from here.
			ExtraChargeType obj = new ExtraChargeType();
			obj.IdExtraChargeTypes = idExtraChargeTypes;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// This overload also passes through CalcCrc before the delete.
			obj.Save(sqlAccessType);
		}

		#region Class Property Declarations
		/// <summary>
		/// Represents the collection of QuoteExtraServiceCollectionByIdExtraChargeType for a 1 to many relationship.
		/// </summary>
		public static esPrefetchMap Prefetch_QuoteExtraServiceCollectionByIdExtraChargeType
		{
			get
			{
				// Describes the parent-to-children relation so a prefetch can load
				// QuoteExtraService rows for many ExtraChargeType rows in one query.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = QuoteExtraServiceCollectionByIdExtraChargeType_Delegate;
				map.PropertyName = "QuoteExtraServiceCollectionByIdExtraChargeType";
				// The child column IdExtraChargeType is matched to this parent's
				// IdExtraChargeTypes; the names differ by the trailing "s".
				map.MyColumnName = "IdExtraChargeType";
				map.ParentColumnName = "IdExtraChargeTypes";
				// The relation uses a single column on each side, so the join in the delegate
				// compares one pair of columns.
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void QuoteExtraServiceCollectionByIdExtraChargeType_Delegate(esPrefetchParameters data)
		{
			// Each prefetch level asks for a fresh alias, so a parent query joined at several
			// levels does not clash with an earlier alias.
			ExtraChargeTypeQuery parent = new ExtraChargeTypeQuery(data.NextAlias());
			// Reuses the query from the previous prefetch level when there is one, so nested
			// prefetches chain their joins.
			QuoteExtraServiceQuery me = data.You != null ? data.You as QuoteExtraServiceQuery : new QuoteExtraServiceQuery(data.NextAlias());

			if (data.Root == null)
			{
				// The first level becomes the root that all later joins attach to.
				data.Root = me;
			}
			
			// Adds one inner join for each call, linking the root child query to this level's
			// parent query on the key pair set in the map.
			data.Root.InnerJoin(parent)
			.On
			(
				parent.IdExtraChargeTypes == me.IdExtraChargeType
			);
			// The parent query becomes "You" for the next level, so a deeper prefetch joins from
			// here.
			data.You = parent;
		}
			
		[System.Xml.Serialization.XmlIgnore]
		public QuoteExtraServiceCollection QuoteExtraServiceCollectionByIdExtraChargeType
        {
            get
            {
                // The collection is created lazily on first access and cached in the field
                // afterward.
                if (this._QuoteExtraServiceCollectionByIdExtraChargeType == null)
                {
                    // Created before any key check, so even a new, unsaved parent returns a
                    // non-null, empty collection.
                    this._QuoteExtraServiceCollectionByIdExtraChargeType = new QuoteExtraServiceCollection();

                    // Uses the same group-aware connection lookup as Save, so children load from
                    // the group this entity is bound to.
                    this._QuoteExtraServiceCollectionByIdExtraChargeType.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeType", "CollLoad");
					
					// Registers the collection to be saved after this entity, so child rows are
					// written once the parent key exists.
					base.SetPostSave("QuoteExtraServiceCollectionByIdExtraChargeType", this._QuoteExtraServiceCollectionByIdExtraChargeType);
					
					// A new, unsaved parent has no key, so nothing is queried and no foreign key
					// is hooked up.
					if (this.IdExtraChargeTypes != null)
					{
						// The collection's query has its own connection setting, which is set
						// separately from the collection's. Both use the same group-aware name, so
						// loading and saving use the same group.
						this._QuoteExtraServiceCollectionByIdExtraChargeType.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeType", "CollLoad");
						
						// When lazy loading is disabled, the collection stays empty, but the
						// foreign-key hookup below still applies.
						if (!this.es.IsLazyLoadDisabled)
						{
                   		 	this._QuoteExtraServiceCollectionByIdExtraChargeType.Query.Where(this._QuoteExtraServiceCollectionByIdExtraChargeType.Query.IdExtraChargeType == this.IdExtraChargeTypes);
							// Loads only the children whose IdExtraChargeType equals this entity's
							// key, through the query connection set above.
							this._QuoteExtraServiceCollectionByIdExtraChargeType.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._QuoteExtraServiceCollectionByIdExtraChargeType.fks.Add(QuoteExtraServiceMetadata.ColumnNames.IdExtraChargeType, this.IdExtraChargeTypes);
					}
                }

                // After the first access this returns the cached instance, so later reads do not
                // query again until the property is set to null.
                return this._QuoteExtraServiceCollectionByIdExtraChargeType;
            }
            
            set
            {
                // Only null is accepted. Setting null drops the cached collection so the next
                // access reloads it.
                if (value != null) throw new Exception("'value' Must be null");
                
                // Setting null when nothing is cached does nothing.
                if (this._QuoteExtraServiceCollectionByIdExtraChargeType != null)
                {
					// The post-save registration is removed along with the cache, so a discarded
					// collection is not saved with the parent.
					RemovePostSave("QuoteExtraServiceCollectionByIdExtraChargeType");
                    // Clearing the field makes the next read run the lazy initializer again,
                    // including its query when the key is set.
                    this._QuoteExtraServiceCollectionByIdExtraChargeType = null;
                }
            }
        }

		/// <summary>
		/// Reading the property here runs its lazy initializer, which queries the database when the
		/// key is set and lazy loading is enabled.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			// Only this one relation is known; any other name returns null.
			if (name == "QuoteExtraServiceCollectionByIdExtraChargeType")
			{
				// Hands the prefetch the same cached collection the property returns, so
				// prefetched children and lazily loaded children share one instance.
				coll = this.QuoteExtraServiceCollectionByIdExtraChargeType;
			}						
		
			return coll;
		}

		/// <summary>
		/// Lists the child collection for hierarchical binding, with one descriptor for this
		/// entity's only relation.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			// A new QuoteExtraService is passed as the item instance, describing the element type
			// of the collection.
			props.Add(new esPropertyDescriptor(this, "QuoteExtraServiceCollectionByIdExtraChargeType", typeof(QuoteExtraServiceCollection), new QuoteExtraService()));

			return props;
		}
	
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// After the parent insert, newly added children receive its generated key. Existing
			// children keep theirs.
			if(this._QuoteExtraServiceCollectionByIdExtraChargeType != null)
			{
				// Walks only the collection that was already created. If the property was never
				// read, the field is null and no child is touched.
				foreach(QuoteExtraService obj in this._QuoteExtraServiceCollectionByIdExtraChargeType)
				{
					if(obj.es.IsAdded)
					{
						// Worked example: after the parent insert produces key 57, each added
						// child gets IdExtraChargeType 57 before the post-save collection is
						// written.
						obj.IdExtraChargeType = this.IdExtraChargeTypes;
					}
				}
			}
		}
		
		/// <summary>
		/// Cache behind the child collection property. It stays null until the property is first
		/// read and returns to null when the property is set to null.
		/// </summary>
		private QuoteExtraServiceCollection _QuoteExtraServiceCollectionByIdExtraChargeType;
		#endregion
	}
}
