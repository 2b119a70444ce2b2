/*
 * Extends the invoice entity with saving that spreads each insert, update or delete to other
 * database groups, per-column change logging, a checksum, timing logs, delete-by-key helpers and a
 * lazily loaded collection of export rows. Save() first picks a connection and reads the pre-save
 * row state. It then builds up to one copy per extra group, logs changed columns, saves this row,
 * writes the logs and a timing entry, and finally saves the copies. The copies have
 * lookForOtherTablesToSave set to false, so their own Save takes a short path. For new rows, the
 * copies get their key only after this row's insert, with auto-increment switched off on the
 * IdInvoice column metadata and turned back on at the end. The export collection is created on
 * first read and registered for post-save so that added children take this invoice's key; the same
 * collection answers prefetch requests by name.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections.Generic;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// XmlType fixes the XML type name as "Invoice". DebuggerDisplay builds the debugger summary
	/// from the Debug property overridden below.
	/// </summary>
	[Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("Invoice")]
	public class Invoice : esInvoice
	{
		/// <summary>
		/// Backing field for ExportInvoiceCollectionByIdInvoice. It stays null until the property
		/// is first read and is cleared only by assigning null to the property. ApplyPostSaveKeys
		/// checks it, so a collection that was never read costs nothing on save.
		/// </summary>
		ExportInvoiceCollection _ExportInvoiceCollectionByIdInvoice;
		/// <summary>
		/// Set to false on copies made for other database groups, so saving a copy does not fan out
		/// again and does not write change logs or timing entries a second time.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		/// <summary>
		/// Creates an empty entity with lookForOtherTablesToSave true, so a plain new Invoice fans
		/// out on Save() unless something clears that flag.
		/// </summary>
		public Invoice()
		{

		}
		/// <summary>
		/// Only this overload stamps the checksum. The parameterless Save below does not call
		/// CalcCrc.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType)
		{
			// Runs before the base save so the checksum written matches the fields being written.
			// It also rewrites InvoiceBiCrc in memory for a Deleted row.
			CalcCrc(this);
			// CalcCrc is the only step this override runs before the base call. None of the group
			// copying, change logging or timing in Save() is started by this method itself.
			base.Save(sqlAccessType);
		}

		/// <summary>
		/// Sets InvoiceBiCrc to a CRC-32 of "InvoiceNumber_GrandTotal_InvoiceDate_BaseTotal". For
		/// example, number "A1", grand total 110.00, base total 100.00 and a date give
		/// "A1_110.00_&lt;date text&gt;_100.00". The date and decimals use the current culture's
		/// ToString, so the same invoice saved under a different culture gets a different checksum.
		/// Null nullable totals add an empty segment.
		/// </summary>
		internal static void CalcCrc(Invoice obj)
		{
			// Plain string concatenation turns a null InvoiceNumber into an empty segment too, so
			// a null number and an empty number give the same checksum input. InvoiceDate is a
			// non-nullable DateTime here (its Ticks are read directly in LogChanges), so its
			// segment is never empty.
			string newCrC = Helpers.CalcCrc32(obj.InvoiceNumber + "_" + obj.InvoiceGrandTotal.ToString() + "_" + obj.InvoiceDate.ToString() + "_" + obj.InvoiceBaseTotal.ToString());
			// Both branches end with the field holding newCrC, so the stored value always matches
			// the current fields after this call.
			if (obj.InvoiceBiCrc == null) { obj.InvoiceBiCrc = newCrC; }
			else if(obj.InvoiceBiCrc != newCrC) 
			{
				obj.InvoiceBiCrc = newCrC; 
			}
		}

        #region Class Property Declarations
        /// <summary>
        /// RootHidden makes the debugger list the array's entries directly under the invoice
        /// instead of as one nested node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				// Returns the base view unchanged; the attribute above is the only difference from
				// the inherited property.
				return base.Debug;
			}
		}
		
		override public esEntity CreateInstance()
		{
			// Returns a new Invoice with lookForOtherTablesToSave true, the same as the public
			// constructor.
			return new Invoice();
		}

		/// <summary>
		/// Copies every column but the primary key IdInvoice, so IdClient and IdInvoiceGroupRule
		/// are copied too.
		/// </summary>
		public override T Clone<T>()
		{
			// T must have a parameterless constructor, so the copy starts as a fresh entity of
			// type T. Save() casts the result back to Invoice.
			T result = new T();
			// Walks only the columns present on this entity, so any column not in the current list
			// stays at the new entity's default.
			foreach (string ss in GetCurrentListOfColumns())
			{
				// Skipping the key lets the copy either get a key from its own insert or have one
				// assigned explicitly, as Save() does for other groups.
				if (ss != InvoiceMetadata.ColumnNames.IdInvoice)
				{
					// GetColumn reads the current value rather than the original one that
					// LogChanges reads, so pending edits are carried into the copy.
					object origValue = GetColumn(ss);
					result.SetColumn(ss, origValue);
				}
			}
			// The copy is returned unsaved; the caller sets its group, key and row state.
			return result;
		}

		/// <summary>
		/// Same column filter as Clone&lt;T&gt;: the key is left unchanged on the target. Existing
		/// values overwrite the target's.
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Used by Save() to push current values onto a row loaded from another group, or onto
			// a newly cloned insert, without touching that row's key.
			foreach (string ss in GetCurrentListOfColumns())
			{
				if (ss != InvoiceMetadata.ColumnNames.IdInvoice)
				{
					object origValue = GetColumn(ss);
					// Columns absent from this entity's current list keep whatever value the
					// target already had.
					entity.SetColumn(ss, origValue);
				}
			}
		}

        /// <summary>
        /// Saves this invoice to its own group, then saves a copy to every other group returned for
        /// "Invoice". Added and Modified rows are copied, and a deleted row is deleted in the other
        /// groups too.
        /// </summary>
        public override void Save()
        {
            // Runs for copies as well as originals, before the lookForOtherTablesToSave check.
            // Each save therefore takes its connection name from its own forceDatabaseGroup value,
            // together with the Invoice table name and the Save operation.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Invoice", "Save");
			// Captured before base.Save, because saving resets RowState. The copy loop at the end
			// relies on it to know the key has only just been generated.
			bool newRecord = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

			// The copies are built before base.Save because the branch taken depends on the
			// pre-save RowState.
			List<Invoice> objOtherDBGroups = new List<Invoice>();
			// True for entities created normally. The copy-building code below sets it to false,
			// so those copies take the else branch when they are saved.
			if (lookForOtherTablesToSave)
			{
				// An empty group list builds no copies, but this row still gets change logging and
				// timing. An Unchanged row matches none of the three branches below, so it also
				// builds no copies.
				foreach (int ii in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Invoice", forceDatabaseGroup))
				{
					// For an update, the row is looked up in the target group. If it is not found
					// there, and the group is not 0, a new row is inserted under the same key.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						// A fresh entity is used only to probe the target group for a row with the
						// same key.
						Invoice obj = new Invoice();
						obj.ForceDataBaseGroup(ii);
						// For group 0 with no matching row, the probe entity is kept as it is. It
						// still receives the copied values below and is still queued for saving.
						if (!obj.LoadByPrimaryKey(IdInvoice) && ii != 0)
						{
							// Replaces the failed probe with a full copy of this row. Clone
							// skipped the key, so the next line sets it to this row's existing
							// key.
							obj = (Invoice)this.Clone<Invoice>();
							obj.IdInvoice = IdInvoice;
							// Turning off auto-increment makes the insert write this IdInvoice
							// explicitly, so all groups share one key.
							obj.Meta.Columns.FindByColumnName("IdInvoice").IsAutoIncrement = false;
							// The clone is a new object, so the group chosen for the probe has to
							// be applied again.
							obj.ForceDataBaseGroup(ii);
							// Marks the clone as a new row so its save inserts it into group ii
							// under the shared key.
							obj.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// Applies to both the loaded row and the new insert, so saving either one
						// goes straight to base.Save without copying onward.
						obj.lookForOtherTablesToSave = false;
						// Copies the current values, all but the key, onto either the loaded row or
						// the new insert, so the target group ends up matching this row.
						this.Clone(obj);
						// Queued, not saved. Copies are written only after this row's own save has
						// returned.
						objOtherDBGroups.Add(obj);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// The copy has every column except IdInvoice, which does not exist yet for
						// a new row. Because newRecord is true, the loop after base.Save fills it
						// in.
						Invoice obj = (Invoice)this.Clone<Invoice>();
						obj.ForceDataBaseGroup(ii);
						obj.lookForOtherTablesToSave = false;
						objOtherDBGroups.Add(obj);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Deleted)
					{
						// The same key is removed from each other group where it exists.
						Invoice obj = new Invoice();
						obj.ForceDataBaseGroup(ii);
						// When the key is missing in group ii, nothing is queued for that group. A
						// row that exists only here is therefore deleted only here.
						if (obj.LoadByPrimaryKey(IdInvoice))
						{
							// Only the freshly loaded copy is marked here; this entity's own
							// deletion happens in base.Save below.
							obj.MarkAsDeleted();
							obj.lookForOtherTablesToSave = false;
							objOtherDBGroups.Add(obj);
						}
					}
				}
			}
			else
			{
				// Copies save directly: no change log, no timing entry, no further copying.
				base.Save(); return;
			}

			// Timing starts after the copies are built, so probing other groups by key is not
			// counted in the elapsed time.
			DateTime startQuery = DateTime.UtcNow;
			// Filled only for Modified rows. For Added, Deleted or Unchanged rows it stays empty,
			// and ProcessLog is skipped.
			List<LoggingBase> logs = new List<LoggingBase>();
			// Must run before base.Save, while the original column values are still available to
			// compare against.
			LogChanges(logs);
			// Runs after LogChanges and before base.Save. Since the row state is still Added or
			// Modified at this point, it returns without changing anything.
			SetSearchText();
			// Writes this row through the connection chosen at the top. For a new row, the
			// generated IdInvoice exists only after this call, and the copy loop depends on it. If
			// this throws, no change logs, timing entry or copies are written.
			base.Save();
            // A Modified row whose columns all match their original text, or involve null, also
            // yields zero entries here.
            if (logs.Count > 0)
            {
                // Change logs are written only after the database save has returned without an
                // exception.
                DataLog.ProcessLog(logs);
            }
			// Taken before the copies are saved, so their time is excluded. The copies log no
			// timing of their own because they take the early return.
			DateTime endQuery = DateTime.UtcNow;
			// Elapsed time covers change-log building and writing as well as the save itself.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			// Copies are saved one at a time, in the order their groups were returned by
			// IfCommonSavetoOtherGroupNumbers.
			foreach (Invoice dd  in objOtherDBGroups)
			{
				// The identity value exists only after base.Save. The copies take it and write it
				// explicitly instead of getting a new one from their own group.
				if (newRecord)
				{
					// Example: if this insert received IdInvoice 5012, every Added copy is given
					// 5012 here and is inserted into its own group with that key.
					dd.IdInvoice = IdInvoice;
					// Set before each copy's save; the line after the loop turns the flag back on.
					dd.Meta.Columns.FindByColumnName("IdInvoice").IsAutoIncrement = false;
				}
				// Each copy runs Save with lookForOtherTablesToSave false. An exception here
				// leaves this group saved and later groups unsaved.
				dd.Save();
			}
			// The metadata is shared by every Invoice, so auto increment is turned back on for
			// later inserts.
			Meta.Columns.FindByColumnName("IdInvoice").IsAutoIncrement = true;
		}

		
		/// <summary>
		/// Returns early for rows that are neither Added nor Modified. Otherwise it does nothing
		/// further.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified && this.RowState != EntitySpaces.Interfaces.esDataRowState.Added) { return; }
		}

		/// <summary>
		/// Maps a column name to the CLR type name used in change logs. Unknown names, including
		/// wrong casing, return an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// LogChanges does not call this method; it writes the same type names inline for each
			// column. Adding or retyping a column therefore needs both places changed. A null name
			// falls to the default branch.
			switch (columnName)
			{
				 // IdInvoice is listed here but has no block in LogChanges, so changes to the key
				 // are never logged.
				 case "IdInvoice": return "System.Int64";
				 case "InvoiceCreatedDate": return "System.DateTime";
				 case "InvoiceCreatedByIdUser": return "System.Int64";
				 case "InvoiceStatus": return "System.Int32";
				 case "CustomerAgentIdClient": return "System.Int64";
				 case "CustomerAgentLimit": return "System.Int32";
				 case "IdClient": return "System.Int64";
				 case "IdInvoiceGroupRule": return "System.Int64";
				 case "InvoiceLevyTotal": return "System.Decimal";
				 case "InvoiceTaxTotal": return "System.Decimal";
				 case "InvoiceBaseTotal": return "System.Decimal";
				 case "InvoiceGrandTotal": return "System.Decimal";
				 case "InvoiceAdditionalServiceTotal": return "System.Decimal";
				 case "InvoiceNumber": return "System.String";
				 case "InvoiceDate": return "System.DateTime";
				 case "InvoiceDateSetRuleSetType": return "System.Int32";
				 case "InvoiceCloseRuleSetType": return "System.Int32";
				 case "InvoiceRuleDateCloseType": return "System.Int32";
				 case "InvoiceTotalRowCount": return "System.Int32";
				 case "InvoiceTotalRowWeights": return "System.Decimal";
				 case "InvoiceTotalRowCubics": return "System.Decimal";
				 case "InvoiceTotalRowQtys": return "System.Decimal";
				 case "InvoiceApprovedByIdUser": return "System.Int64";
				 case "InvoiceApprovedDate": return "System.DateTime";
				 case "InvoiceDueDate": return "System.DateTime";
				 case "InvoiceDueDateType": return "System.Int32";
				 case "InvoiceType": return "System.Int32";
				 case "InvoicePaymentStatus": return "System.Int32";
				 case "InvoiceAccountPackageInvoiceId": return "System.String";
				 case "InvoiceDraftApprovedByIdUser": return "System.Int64";
				 case "InvoiceDraftApprovedDate": return "System.DateTime";
				 case "InvoiceServiceTaskRequired": return "System.Int32";
				 case "InvoiceServiceTaskLastNotes": return "System.String";
				 case "InvoiceServiceTaskLastRequestedIdUser": return "System.Int64";
				 case "NameOverrideIdAddressPoint": return "System.Int64";
				 case "NameOverrideDisplayField": return "System.String";
				 // Boolean columns are compared in LogChanges as "True"/"False" text.
				 case "InvoiceUpdateTotalRequired": return "System.Boolean";
				 case "InvoiceBiCrc": return "System.String";
				 case "InvoiceMemo": return "System.String";
				 case "InvoiceUnapprovedExportCheck": return "System.Boolean";
				 case "InvoicePaymentAmount": return "System.Decimal";
				 case "InvoiceGroupStr": return "System.String";
				 case "InvoiceOutstandingPriceDiffIssues": return "System.Boolean";
				 case "InvoiceCreatedExportCheck": return "System.Boolean";
				 case "InvoiceOverrideContactEmail": return "System.String";
				 case "InvoiceClosedExportCheck": return "System.Boolean";
				 // Returns the empty string, not null, so callers can compare the result without a
				 // null check.
				 default: return "";
			}
		}

		/// <summary>
		/// Adds one entry per changed column, but only for Modified rows. A column is skipped when
		/// either its original or its current value is null, so changes to or from null are never
		/// logged. Values are compared as strings.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
 
 			// Added and Deleted rows skip every block, so inserts and deletions produce no
 			// field-level entries.
 			if(this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified) 
			{
				
				// These four are reused by each column block below. Every block assigns them
				// before use, so no value carries over from one column to the next.
				object origValue = null;
				string currentVal = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				
				origValue = GetOriginalColumnValue("InvoiceCreatedDate");
				// currentVal comes from the str accessor as text. origValue stays a typed object
				// and is turned into text with Convert.ToString for the comparison.
				currentVal = str.InvoiceCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				// The decision is made on text. Convert.ToString formats the original DateTime
				// with the current culture, and only if that text differs from currentVal are the
				// values rewritten as ticks below.
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
					string preValue = Convert.ToString(origValue);
					// Dates are logged as tick counts, so the log holds a culture-independent
					// value rather than formatted text.
					if (origValue is DateTime)
					{
						// Ticks count 100-nanosecond units from the start of year 1, so the log
						// holds plain integers on both sides.
						preValue = ((DateTime)origValue).Ticks.ToString();
						// The new side is read from the typed property rather than from the str
						// text, so both values use the same tick format.
						currentVal = InvoiceCreatedDate.Ticks.ToString();
					}

					// Every block in this method passes false here and empty strings for the enum,
					// lookup, display and override names. Each entry therefore carries only the
					// field name, both values and the type.
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceCreatedDate";
					string overrideColumnName = "";
					// This only adds to changeLogsList. Nothing is written until Save passes the
					// list to DataLog.ProcessLog after the base save.
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceCreatedByIdUser");
				// Int64 values print as plain digits. For example, a user id changed from 17 to 42
				// gives OldValue "17" and, with the current text "42", NewValue "42".
				currentVal = str.InvoiceCreatedByIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceCreatedByIdUser";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceStatus");
				// Comparison is against the value loaded from the database, not the last
				// assignment. Setting InvoiceStatus to 3, then back to its loaded value, produces
				// no entry.
				currentVal = str.InvoiceStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceStatus";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("CustomerAgentIdClient");
				currentVal = str.CustomerAgentIdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "CustomerAgentIdClient";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("CustomerAgentLimit");
				currentVal = str.CustomerAgentLimit;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "CustomerAgentLimit";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("IdClient");
				// Clone copies IdClient to other groups, but this entry is logged only by the save
				// running with lookForOtherTablesToSave true. Copies skip LogChanges entirely.
				currentVal = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "IdClient";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("IdInvoiceGroupRule");
				currentVal = str.IdInvoiceGroupRule;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "IdInvoiceGroupRule";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceLevyTotal");
				// A decimal original keeps its scale when printed (10.50 prints as "10.50", 10.5
				// as "10.5"), so this is a text match against currentVal, not a numeric one.
				currentVal = str.InvoiceLevyTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceLevyTotal";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceTaxTotal");
				currentVal = str.InvoiceTaxTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceTaxTotal";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceBaseTotal");
				// InvoiceBaseTotal and InvoiceGrandTotal also feed the checksum, but this logging
				// runs in Save(), which does not call CalcCrc.
				currentVal = str.InvoiceBaseTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceBaseTotal";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceGrandTotal");
				currentVal = str.InvoiceGrandTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceGrandTotal";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceAdditionalServiceTotal");
				currentVal = str.InvoiceAdditionalServiceTotal;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceAdditionalServiceTotal";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceNumber");
				// Strings pass through Convert.ToString unchanged, and != is ordinal and
				// case-sensitive, so changing "a1" to "A1" is logged.
				currentVal = str.InvoiceNumber;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceNumber";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceDate");
				// Same tick conversion as InvoiceCreatedDate. InvoiceDate is non-nullable, so its
				// Ticks are read directly.
				currentVal = str.InvoiceDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
					string preValue = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						preValue = ((DateTime)origValue).Ticks.ToString();
						currentVal = InvoiceDate.Ticks.ToString();
					}

					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceDate";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceDateSetRuleSetType");
				currentVal = str.InvoiceDateSetRuleSetType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceDateSetRuleSetType";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceCloseRuleSetType");
				currentVal = str.InvoiceCloseRuleSetType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceCloseRuleSetType";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceRuleDateCloseType");
				currentVal = str.InvoiceRuleDateCloseType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceRuleDateCloseType";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceTotalRowCount");
				currentVal = str.InvoiceTotalRowCount;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceTotalRowCount";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceTotalRowWeights");
				currentVal = str.InvoiceTotalRowWeights;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceTotalRowWeights";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceTotalRowCubics");
				currentVal = str.InvoiceTotalRowCubics;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceTotalRowCubics";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceTotalRowQtys");
				currentVal = str.InvoiceTotalRowQtys;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceTotalRowQtys";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceApprovedByIdUser");
				currentVal = str.InvoiceApprovedByIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceApprovedByIdUser";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceApprovedDate");
				// Nullable date: the new-side ticks below are read through HasValue and Value
				// instead of directly.
				currentVal = str.InvoiceApprovedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
					string preValue = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						preValue = ((DateTime)origValue).Ticks.ToString();
						// A cleared nullable date is logged as "0" ticks. In practice this rarely
						// happens, because a null current value already skips the entry.
						currentVal = InvoiceApprovedDate.HasValue ? InvoiceApprovedDate.Value.Ticks.ToString() : "0";
					}

					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceApprovedDate";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceDueDate");
				// Handled like InvoiceApprovedDate, including the "0" fallback for a missing
				// current value.
				currentVal = str.InvoiceDueDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
					string preValue = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						preValue = ((DateTime)origValue).Ticks.ToString();
						currentVal = InvoiceDueDate.HasValue ? InvoiceDueDate.Value.Ticks.ToString() : "0";
					}

					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceDueDate";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceDueDateType");
				currentVal = str.InvoiceDueDateType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceDueDateType";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceType");
				currentVal = str.InvoiceType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceType";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoicePaymentStatus");
				// Int32 status codes are logged as their numeric text; no enum name is attached
				// because enumName is always empty here.
				currentVal = str.InvoicePaymentStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoicePaymentStatus";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceAccountPackageInvoiceId");
				// A string column, so the old and new identifiers must match exactly, character
				// for character, to avoid an entry.
				currentVal = str.InvoiceAccountPackageInvoiceId;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceAccountPackageInvoiceId";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceDraftApprovedByIdUser");
				currentVal = str.InvoiceDraftApprovedByIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceDraftApprovedByIdUser";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceDraftApprovedDate");
				// Same nullable-date handling as InvoiceApprovedDate.
				currentVal = str.InvoiceDraftApprovedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
					string preValue = Convert.ToString(origValue);
					if (origValue is DateTime)
					{
						preValue = ((DateTime)origValue).Ticks.ToString();
						currentVal = InvoiceDraftApprovedDate.HasValue ? InvoiceDraftApprovedDate.Value.Ticks.ToString() : "0";
					}

					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceDraftApprovedDate";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceServiceTaskRequired");
				currentVal = str.InvoiceServiceTaskRequired;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceServiceTaskRequired";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceServiceTaskLastNotes");
				// For a notes string, any edit to the text, including added trailing spaces,
				// counts as a change and is logged in full.
				currentVal = str.InvoiceServiceTaskLastNotes;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceServiceTaskLastNotes";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceServiceTaskLastRequestedIdUser");
				currentVal = str.InvoiceServiceTaskLastRequestedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceServiceTaskLastRequestedIdUser";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("NameOverrideIdAddressPoint");
				currentVal = str.NameOverrideIdAddressPoint;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "NameOverrideIdAddressPoint";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("NameOverrideDisplayField");
				// Compared as exact text; a change of letter case alone produces an entry.
				currentVal = str.NameOverrideDisplayField;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "NameOverrideDisplayField";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceUpdateTotalRequired");
				// Booleans print as "True" or "False". Flipping the flag from false to true logs
				// OldValue "False" and the current text as NewValue.
				currentVal = str.InvoiceUpdateTotalRequired;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceUpdateTotalRequired";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				// The checksum column is included, so any change to the fields it covers also
				// produces a log entry for InvoiceBiCrc.
				origValue = GetOriginalColumnValue("InvoiceBiCrc");
				currentVal = str.InvoiceBiCrc;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceBiCrc";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceMemo");
				// Memo edits are logged with the full old and new text; this method does not
				// shorten either value.
				currentVal = str.InvoiceMemo;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceMemo";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceUnapprovedExportCheck");
				currentVal = str.InvoiceUnapprovedExportCheck;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceUnapprovedExportCheck";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoicePaymentAmount");
				// A decimal column, so the scale note on InvoiceLevyTotal applies here too.
				currentVal = str.InvoicePaymentAmount;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoicePaymentAmount";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceGroupStr");
				currentVal = str.InvoiceGroupStr;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceGroupStr";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceOutstandingPriceDiffIssues");
				currentVal = str.InvoiceOutstandingPriceDiffIssues;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceOutstandingPriceDiffIssues";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceCreatedExportCheck");
				currentVal = str.InvoiceCreatedExportCheck;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceCreatedExportCheck";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceOverrideContactEmail");
				// Compared as exact text, so a change of letter case alone in the address is
				// logged.
				currentVal = str.InvoiceOverrideContactEmail;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceOverrideContactEmail";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
				origValue = GetOriginalColumnValue("InvoiceClosedExportCheck");
				// Last block. Entries are added in this fixed column order, one per qualifying
				// column, before the method returns.
				currentVal = str.InvoiceClosedExportCheck;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currentVal != null && Convert.ToString(origValue) != currentVal)
				{
						string preValue = Convert.ToString(origValue);
					bool logForHiddenDataChange = false;
					
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string displayField = "";
					string columnName = "InvoiceClosedExportCheck";
					string overrideColumnName = "";
					AddChangeLog(preValue, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, displayField, changeLogsList, logForHiddenDataChange);
				}
				
			}
		}

		/// <summary>
		/// extraInfo is written to DataTypeExtraInfo. The dataTypeExtraInfo argument is not stored.
		/// The entry is keyed by this invoice's IdInvoice.
		/// </summary>
		void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Each changed column gets its own new DataChangeLogger; no object is shared between
			// entries.
			DataChangeLogger dataLogger = new DataChangeLogger();
			// Only LogChanges calls this, and only for Modified rows, so the key of an existing
			// row is available here.
			dataLogger.Id = IdInvoice;
			// A fixed data set name, so all entries from this class are grouped under Invoice.
			dataLogger.DataSetname = "Invoice";
			dataLogger.FieldName = columnName;
			dataLogger.OldValue = orginalValue;
			dataLogger.NewValue = currentValue;
			dataLogger.DataType = dataType;
			// DisplayFieldName receives overrideColumnName, which every call in LogChanges passes
			// as an empty string.
			dataLogger.DisplayFieldName = overrideColumnName;
			dataLogger.EnumName = enumName;
			dataLogger.LookupRefFormula = lookupRefFormula;
			dataLogger.LookupForeignKeyFormula = lookupForeignKeyFormula;
			dataLogger.DataTypeExtraInfo = extraInfo;
			dataLogger.HiddenDataChange = hiddenDataChange;
			// Appends to the caller's list, so entries keep the order in which LogChanges found
			// them.
			changeLogsList.Add(dataLogger);
		}

		/// <summary>
		/// Any exception, including one from the logger itself, is swallowed so that timing logging
		/// can never fail a save.
		/// </summary>
		internal static void LogDatabasePerformance(System.DateTime startQuery, System.DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// Read inside the try, so an exception while reading the flag is swallowed like
				// any other.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }

				// A null query text becomes an empty string before it goes to the logger.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				// The table name is fixed as "Invoice", and rowCount is passed through unchanged;
				// Save always passes 1.
				DatabasePerformanceLogger dataLogger = new DatabasePerformanceLogger("Invoice", startQuery, endQuery, queryStr, rowCount, queryType);
				// Takes a single logger, whereas Save passes the whole list of change logs to
				// ProcessLog.
				DataLog.ProcessLog(dataLogger);
			}
			catch { }
		}

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges marks the bare entity as an
		/// existing row so that MarkAsDeleted produces a DELETE rather than discarding an unsaved
		/// insert.
		/// </summary>
		public static void Delete(System.Int64 idInvoice)
		{
			// Trace: Save() sees a Deleted row, so each other group holding the key gets a delete
			// copy. LogChanges then writes nothing, base.Save issues this group's delete, and one
			// timing entry is logged.
			Invoice entity = new Invoice();
			entity.IdInvoice = idInvoice;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// newRecord is false on this path, so the copy loop leaves the delete copies' keys as
			// they were loaded.
			entity.Save();
		}

		/// <summary>
		/// Same as Delete(long), but it goes through Save(esSqlAccessType), so CalcCrc runs on an
		/// entity that only has its key set.
		/// </summary>
		public static void Delete(System.Int64 idInvoice, esSqlAccessType sqlAccessType)
		{
			Invoice entity = new Invoice();
			entity.IdInvoice = idInvoice;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region esPrefetchMap

		/// <summary>
		/// Builds a new map on every read. The property name set here must match the collection
		/// property and the name tested in CreateCollectionForPrefetch.
		/// </summary>
		public static esPrefetchMap Prefetch_ExportInvoiceCollectionByIdInvoice
		{
			get
			{
                esPrefetchMap map = new esPrefetchMap();
				// The delegate adds the join that limits export rows to the invoices being
				// prefetched.
				map.PrefetchDelegate = ExportInvoiceCollectionByIdInvoice_Delegate;
				map.PropertyName = "ExportInvoiceCollectionByIdInvoice";
				// Both names are IdInvoice: the export row's IdInvoice links to the invoice's
				// IdInvoice.
				map.MyColumnName = "IdInvoice";
				map.ParentColumnName = "IdInvoice";
				// A single-column key, matching the one-condition join in the delegate.
				map.IsMultiPartKey = false;

                return map;
			}
		}

		/// <summary>
		/// Prefetch step: joins the export-invoice query to a new Invoice alias on IdInvoice. It
		/// starts the chain at the root query if none exists yet, and passes the Invoice alias on
		/// as the next level's query.
		/// </summary>
		static private void ExportInvoiceCollectionByIdInvoice_Delegate(esPrefetchParameters data)
		{
			// Each call takes a new alias, so repeated joins in one prefetch chain do not reuse a
			// name.
			InvoiceQuery parent = new InvoiceQuery(data.NextAlias());
			// Reuses the query passed on by the previous level when there is one; otherwise it
			// starts a new export-invoice query.
			ExportInvoiceQuery me = data.You != null ? data.You as ExportInvoiceQuery : new ExportInvoiceQuery(data.NextAlias());

			// Only the first level sets Root; later levels join onto the existing root.
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			// An inner join, so export rows with no matching invoice in the chain are left out of
			// the result.
			data.Root.InnerJoin(parent)
			   .On
				(
					parent.IdInvoice == me.IdInvoice
				);

			// The next level joins against this invoice alias.
			data.You = parent;
		}
		#endregion
		/// <summary>
		/// XmlIgnore stops XML serialization from reading the getter, which would otherwise create
		/// the collection and possibly load it.
		/// </summary>
		[XmlIgnore]
		public ExportInvoiceCollection ExportInvoiceCollectionByIdInvoice
		{
			get
			{
				// Created once and cached. It is registered for post-save so that new children
				// receive this invoice's key.
				if (_ExportInvoiceCollectionByIdInvoice == null) 
				{
					_ExportInvoiceCollectionByIdInvoice = new ExportInvoiceCollection();
					// The collection's connection name uses this invoice's forceDatabaseGroup,
					// with CollLoad as the operation.
					_ExportInvoiceCollectionByIdInvoice.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Invoice", "CollLoad");
					// Registered under the same name that the setter passes to RemovePostSave.
					this.SetPostSave("ExportInvoiceCollectionByIdInvoice", _ExportInvoiceCollectionByIdInvoice);
					
					// A new invoice with no key gets an empty collection, and no query is run.
					if(IdInvoice != null)
					{
						// The query gets its own connection name as well, set before the load
						// below.
						_ExportInvoiceCollectionByIdInvoice.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Invoice", "CollLoad");
						// With lazy loading disabled, the collection stays empty but still
						// receives the foreign-key default.
						if (!this.es.IsLazyLoadDisabled) 
						{
							// Filters export rows to this invoice's key, and Load runs at once, so
							// the first read of the property executes a query.
							_ExportInvoiceCollectionByIdInvoice.Query.Where(_ExportInvoiceCollectionByIdInvoice.Query.IdInvoice == this.IdInvoice);
							_ExportInvoiceCollectionByIdInvoice.Query.Load();
						}

						// Auto-hook up Foreign Key Properties for ExportInvoiceCollectionByIdInvoice
						_ExportInvoiceCollectionByIdInvoice.fks.Add(ExportInvoiceMetadata.ColumnNames.IdInvoice, this.IdInvoice);
					}
				}

				// Later reads return the cached collection without querying again, even if
				// IdInvoice has changed since.
				return _ExportInvoiceCollectionByIdInvoice;
			}
			
			set
			{
				// Only null may be assigned. Assigning null drops the cache and the post-save
				// hook, so the next read reloads from the database.
				if (value != null) throw new Exception("'value' Must be null"); 
				
				// Assigning null when nothing is cached does nothing.
				if(_ExportInvoiceCollectionByIdInvoice != null) 
				{ 
					RemovePostSave("ExportInvoiceCollectionByIdInvoice"); 
					_ExportInvoiceCollectionByIdInvoice = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Reports a single hierarchical property: the export collection, described by its type and
		/// a sample ExportInvoice.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ExportInvoiceCollectionByIdInvoice", typeof(ExportInvoiceCollection), new ExportInvoice()));
			return props;
		}
	
		
		/// <summary>
		/// Reading the property here creates the collection and, when the key is set and lazy
		/// loading is on, loads it.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			
			if(name == "ExportInvoiceCollectionByIdInvoice")
			{
				// Any other name returns null.
				coll = this.ExportInvoiceCollectionByIdInvoice;
			}
			
			return coll;
		}
		
		
		/// <summary>
		/// After this invoice saves, added export rows take its IdInvoice, which may only just have
		/// been generated. Existing rows are left unchanged.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// A collection that was never read has no children to update, so nothing happens.
			if (this._ExportInvoiceCollectionByIdInvoice != null)
			{
				foreach(ExportInvoice obj in this._ExportInvoiceCollectionByIdInvoice)
				{
					// Only rows still in the Added state take the key; Modified or Unchanged rows
					// keep theirs.
					if(obj.es.IsAdded)
					{
						// Example: when a new invoice is saved and receives key 7, each export row
						// added to its collection before the save gets IdInvoice 7.
						obj.IdInvoice = this.IdInvoice;
					}
				}
			}
		}
		#endregion
		
	}
}
