/*
 * Saves one quote-wizard row through the EntitySpaces base entity and, on each save, copies it to
 * every database group number that SessionData.IfCommonSavetoOtherGroupNumbers yields. Save first
 * builds the per-group copies as updates or inserts, then collects changed-column logs through
 * LogChanges, saves this row, records timing through LogDatabasePerformance, and finally saves the
 * copies under this row's key. Copies have lookForOtherTablesToSave cleared, so their own Save
 * skips the fan-out and the logging and goes straight to base.Save. Three child collections and
 * one parent ClientCard load lazily on the connection chosen for forceDatabaseGroup and register
 * as post-save or pre-save work. ApplyPostSaveKeys and ApplyPreSaveKeys stamp their keys, and the
 * prefetch maps let the framework join child queries back to this table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;

using BusinessObjects;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// The debugger shows the Debug property, and XML serialization names the type
	/// WidgetQuoteWizard whatever the CLR name is.
	/// </summary>
	[Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("WidgetQuoteWizard")]
	public class WidgetQuoteWizard : esWidgetQuoteWizard
	{
		/// <summary>
		/// When true, Save runs the multi-group copy and change-logging path. Save sets it to false
		/// on every copy it builds, so saving a copy goes straight to base.Save and cannot start
		/// another round of copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public WidgetQuoteWizard()
		{
			
		}

		#region Debug

		/// <summary>
		/// RootHidden makes the debugger list the base view entries directly, without an extra node
		/// for the array itself.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		#endregion


		/// <summary>
		/// Factory the framework calls when it needs a fresh entity of this concrete type, for
		/// example while filling collections.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new WidgetQuoteWizard();
		}
		
		/// <summary>
		/// Copies every current column except those whose lower-cased name starts with "id".
		/// IdWidgetQuoteWizard, IdClient, IdClientCard, IdInvoice and the other Id* columns are
		/// therefore left unset on the new entity, while SenderIdSuburb is copied because it starts
		/// with "sender". The result has no key, so a save of it inserts unless the caller sets the
		/// key.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();

			// GetCurrentListOfColumns decides the set, so only columns present in this entity's
			// current data are copied.
			foreach (string column in GetCurrentListOfColumns())
			{
				// The prefix test is case-insensitive: "IdClient" becomes "idclient" and is
				// skipped.
				if (!column.ToLower().StartsWith("id"))
				{
					object val = GetColumn(column);
					entity.SetColumn(column, val);
				}
			}

			return entity;
		}

		/// <summary>
		/// Same column filter as the generic Clone, but writes into an existing entity. This keeps
		/// the target's key and row state, which lets Save overlay this row's values onto a copy
		/// already loaded from another group.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (string column in GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					object val = GetColumn(column);
					entity.SetColumn(column, val);
				}
			}
		}
	#region Save

		/// <summary>
		/// The order is: pick this row's connection, build copies for other groups, log changes,
		/// save this row, time it, then save the copies. The copies must be saved last because an
		/// inserted row's key is only known after base.Save.
		/// </summary>
		public override void Save()
		{
            // The connection name is resolved from forceDatabaseGroup, so a copy whose group was
            // forced by ForceDataBaseGroup saves on that group's connection.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizard", "Save");
            
            // Captured before base.Save, whose completion can move the row out of the Added state.
            // The final loop relies on this flag to know whether the copies must reuse the new
            // key.
            bool isSaveAsInsert = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            
            // Common save to other customers.
            var otherIdSaveNumbers = new List<WidgetQuoteWizard>();
        
            // Copies (lookForOtherTablesToSave false) take the else branch, so they get no copies
            // of their own, no change log and no timing entry.
            if (lookForOtherTablesToSave == true) 
            { 
	            // Each group number yielded for this table and this row's forced group produces at
	            // most one copy. Deleted or unchanged rows match neither case below, so no copies
	            // are built for them, and the Delete helpers therefore remove the row from this
	            // group only.
	            foreach (var id in SessionData.IfCommonSavetoOtherGroupNumbers("WidgetQuoteWizard", this.forceDatabaseGroup))
	            {
		            switch ( this.RowState)
		            {
			            // For an update, the copy is first looked up by the same key in the target
			            // group, so an existing row there is updated rather than duplicated.
			            case EntitySpaces.Interfaces.esDataRowState.Modified:
			            {
				            var clone = new WidgetQuoteWizard();
				            // The group is forced before LoadByPrimaryKey so the lookup runs
				            // against group id, not against this row's group.
				            clone.ForceDataBaseGroup(id);

                            // When the key is missing in the target group, an insert is built for
                            // every non-zero group number. For group 0 the copy stays the empty,
                            // unloaded entity and only receives the non-id columns at the next
                            // step.
                            if (!clone.LoadByPrimaryKey(this.IdWidgetQuoteWizard))
                            {
                                if (id != 0)
                                {
                                    // A fresh copy is needed because the failed load left nothing
                                    // to update. It takes this row's key explicitly so both groups
                                    // share the same IdWidgetQuoteWizard.
                                    clone = this.Clone<WidgetQuoteWizard>();

                                    clone.IdWidgetQuoteWizard = this.IdWidgetQuoteWizard;
                                    // Auto-increment is switched off on the key column so the
                                    // insert writes the supplied key instead of letting the
                                    // database generate a different one.
                                    clone.Meta.Columns.FindByColumnName("IdWidgetQuoteWizard").IsAutoIncrement = false;
                                    clone.ForceDataBaseGroup(id);
                                    // Set it up as Insert command.
                                    clone.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                                }
                            }

                            // Set after the branches above because the insert branch replaces the
                            // clone variable. Setting it earlier would leave the replacement with
                            // the default true and let it fan out again.
                            clone.lookForOtherTablesToSave = false;
                            
                            // Overlays this row's current non-id values onto the copy. A copy that
                            // loaded successfully keeps its own key and becomes an update carrying
                            // these values.
                            this.Clone(clone);
				            
				            otherIdSaveNumbers.Add(clone);
				            break;
			            }
			            // For an insert, this row has no key yet, so the copy is made now without
			            // one. The loop after base.Save gives it the generated key.
			            case EntitySpaces.Interfaces.esDataRowState.Added:
			            {
				            var clone = this.Clone<WidgetQuoteWizard>();
				            // The generic Clone returns a new entity, so the target group must be
				            // forced on it here.
				            clone.ForceDataBaseGroup(id);
				            clone.lookForOtherTablesToSave = false;
				            otherIdSaveNumbers.Add(clone);
				            break;
			            }
		            }
	            }
            }
            else
            {
	            // Path for copies: they are saved as plain rows with no change log and no
	            // performance entry.
	            base.Save();
	            return;
            } 
            
            // The elapsed time from here to endQuery covers logging, search-text preparation and
            // the database save, not only the SQL call.
            DateTime startQuery = System.DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            
			// Must run before base.Save: it compares original column values with current ones, and
			// those differences are what the save is about to persist.
			LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            // The logger is called only when at least one column changed, so inserts (never logged
            // by LogChanges) send nothing.
            if (changeLogsList.Count > 0)
            {
	           DataLog.ProcessLog(changeLogsList); 
            }

            DateTime endQuery = System.DateTime.UtcNow;
            // Records one row of type Save with the last SQL text the query object holds. Failures
            // inside are swallowed, so timing problems never abort a save that already reached the
            // database.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);


            // Copies are saved one by one after this row. If one throws, this row is already
            // saved, and later copies in the list are not attempted.
            foreach (var entity in otherIdSaveNumbers)
            {
	          // Only when this row was an insert do the copies still lack a key; copies of an
	          // update already carry theirs.
	          if (isSaveAsInsert)
	          {
		            // In the event the current save mode is insert then we need to make sure all other common entity objects are insert as well.
		            entity.IdWidgetQuoteWizard = this.IdWidgetQuoteWizard;
		            // Turning off auto-increment makes each copy insert with the key just
		            // generated for this row, for example key 1234 in every group rather than a
		            // new key per group.
		            entity.Meta.Columns.FindByColumnName("IdWidgetQuoteWizard").IsAutoIncrement = false;
	          }
	          // Each copy was built with lookForOtherTablesToSave false, so this call goes
	          // straight to base.Save on the copy's forced group.
	          entity.Save();
            }
		}

		internal void SetSearchText()
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added || this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
                var SearchText = String.Empty;
			}
		}

		/// <summary>
		/// Maps a column name to the CLR type name used in the change log's DataType. For example,
		/// "SenderIdSuburb" gives "System.Int64" and "ContainsDangerousGoods" gives
		/// "System.Boolean". Matching is exact and case-sensitive.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdWidgetQuoteWizard": return "System.Int64";
				case "WidgetQuoteWizardCreatedDate":  return "System.DateTime";
				case "IdClient":  return "System.Int64";
				case "SenderIdSuburb":  return "System.Int64";
				case "ReceiverIdSuburb":  return "System.Int64";
				case "SenderName":  return "System.String";
				case "ReceiverName":  return "System.String";
				case "SenderAddress":  return "System.String";
				case "SenderAddress2":  return "System.String";
				case "ReceiverAddress":  return "System.String";
				case "ReceiverAddress2":  return "System.String";
				case "PickupSpecialInstructions":  return "System.String";
				case "DeliverySpecialInstructions":  return "System.String";
				case "WidgetQuoteWizardStatus":  return "System.Int32";
				case "ConsignmentServiceType":  return "System.String";
				case "WidgetQuoteWizardIpAddress":  return "System.String";
				case "SenderContact":  return "System.String";
				case "SenderContactPhone":  return "System.String";
				case "SenderContactEmail":  return "System.String";
				case "ReceiverContact":  return "System.String";
				case "ReceiverContactPhone":  return "System.String";
				case "ReceiverContactEmail":  return "System.String";
				case "IdClientCard":  return "System.Int64";
				case "WidgetQuoteWizardLastErrorMsg":  return "System.String";
				case "IdClientCardTxn":  return "System.Int64";
				case "IdInvoice":  return "System.Int64";
				case "IdConsignment":  return "System.Int64";
				case "ForcedAgentIdClient":  return "System.Int64";
				case "SenderForceIdAddressPoint":  return "System.Int64";
				case "ReceiverForceIdAddressPoint":  return "System.Int64";
				case "AcceptedTandCIp":  return "System.String";
				case "AcceptedTandCDateTime":  return "System.DateTime";
				case "ContainsDangerousGoods":  return "System.Boolean";
				case "SignatureRequired":  return "System.Boolean";
				case "InsuranceCoverCost":  return "System.Decimal";
				case "InsuranceCoverAmount":  return "System.Decimal";
				case "InsuranceCoverAcceptedTandCIp":  return "System.String";
				case "InsuranceCoverAcceptedTandCDateTime":  return "System.DateTime";
				case "TailLiftRequiredOnPickup":  return "System.Boolean";
				case "TailLiftRequiredOnDelivery":  return "System.Boolean";
				case "OverrideCustomerEmail":  return "System.String";
				case "PickupReadyDate":  return "System.DateTime";
				case "PickupCloseTime":  return "System.DateTime";
				// Any name not listed, including a different casing of a listed one, yields an
				// empty string rather than an error.
				default: return "";
			}
		}
 
	
		/// <summary>
		/// Builds one change record per column whose value differs from the value originally
		/// loaded, adding them to the caller's list. Only Modified rows are examined, so inserts
		/// and deletes produce no records. Each block reads the original value, reads the current
		/// value as a string through str, and compares them as strings.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList) 
		{
			// Added rows have no meaningful original values, so they are skipped. Deleted and
			// unchanged rows are skipped as well.
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)  
			{
				// These locals are reused by every column block below and reassigned at the start
				// of each block.
				object originalValue = null;
				string originalValueString = null;
				string dataType = String.Empty;
				string extraInfo = String.Empty;

				// The key column IdWidgetQuoteWizard is not compared, so a changed key is never
				// logged.
				originalValue = this.GetOriginalColumnValue("WidgetQuoteWizardCreatedDate");
				// str supplies the current value already converted to a string, which is compared
				// with Convert.ToString of the original.
				originalValueString = this.str.WidgetQuoteWizardCreatedDate; 
				dataType = "System.DateTime";
				extraInfo = String.Empty;
				
				// A column is logged only when both values are non-null and their strings differ.
				// A change from null to a value, or from a value to null, produces no record.
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					var oldValues = Convert.ToString(originalValue);
					
					// Dates are logged as tick counts rather than formatted text, so the log holds
					// exact, culture-independent values for both sides.
					if (originalValue is DateTime)
					{
						oldValues = ((DateTime)originalValue).Ticks.ToString();
						// Ticks is read directly here with no null check, unlike the later date
						// columns, which fall back to "0" when the current value is empty.
						originalValueString = this.WidgetQuoteWizardCreatedDate.Ticks.ToString();
					}
					
					AddChangeLog(oldValues, originalValueString, "WidgetQuoteWizardCreatedDate", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				// The numeric, text and flag columns below are logged with their string forms
				// unchanged. For example, an original IdClient of 5 and a current str value "7"
				// yield OldValue "5" and NewValue "7".
				originalValue = this.GetOriginalColumnValue("IdClient");
				originalValueString = this.str.IdClient; 
				dataType = "System.Int64";
				extraInfo = String.Empty;
				
				// Same null and string-difference test as every block in this method; only the
				// column name and dataType change.
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "IdClient", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("SenderIdSuburb");
				originalValueString = this.str.SenderIdSuburb; 
				dataType = "System.Int64";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "SenderIdSuburb", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ReceiverIdSuburb");
				originalValueString = this.str.ReceiverIdSuburb; 
				dataType = "System.Int64";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ReceiverIdSuburb", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("SenderName");
				originalValueString = this.str.SenderName; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "SenderName", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ReceiverName");
				originalValueString = this.str.ReceiverName; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ReceiverName", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("SenderAddress");
				originalValueString = this.str.SenderAddress; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "SenderAddress", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("SenderAddress2");
				originalValueString = this.str.SenderAddress2; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "SenderAddress2", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ReceiverAddress");
				originalValueString = this.str.ReceiverAddress; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ReceiverAddress", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ReceiverAddress2");
				originalValueString = this.str.ReceiverAddress2; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ReceiverAddress2", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("PickupSpecialInstructions");
				originalValueString = this.str.PickupSpecialInstructions; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "PickupSpecialInstructions", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("DeliverySpecialInstructions");
				originalValueString = this.str.DeliverySpecialInstructions; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "DeliverySpecialInstructions", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				// The Int32 status column follows the same rule: an original 2 with a current "3"
				// is logged as "2" to "3".
				originalValue = this.GetOriginalColumnValue("WidgetQuoteWizardStatus");
				originalValueString = this.str.WidgetQuoteWizardStatus; 
				dataType = "System.Int32";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "WidgetQuoteWizardStatus", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentServiceType");
				originalValueString = this.str.ConsignmentServiceType; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ConsignmentServiceType", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("WidgetQuoteWizardIpAddress");
				originalValueString = this.str.WidgetQuoteWizardIpAddress; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "WidgetQuoteWizardIpAddress", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("SenderContact");
				originalValueString = this.str.SenderContact; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "SenderContact", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("SenderContactPhone");
				originalValueString = this.str.SenderContactPhone; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "SenderContactPhone", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("SenderContactEmail");
				originalValueString = this.str.SenderContactEmail; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "SenderContactEmail", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ReceiverContact");
				originalValueString = this.str.ReceiverContact; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ReceiverContact", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ReceiverContactPhone");
				originalValueString = this.str.ReceiverContactPhone; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ReceiverContactPhone", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ReceiverContactEmail");
				originalValueString = this.str.ReceiverContactEmail; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ReceiverContactEmail", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("IdClientCard");
				originalValueString = this.str.IdClientCard; 
				dataType = "System.Int64";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "IdClientCard", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("WidgetQuoteWizardLastErrorMsg");
				originalValueString = this.str.WidgetQuoteWizardLastErrorMsg; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "WidgetQuoteWizardLastErrorMsg", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("IdClientCardTxn");
				originalValueString = this.str.IdClientCardTxn; 
				dataType = "System.Int64";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "IdClientCardTxn", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("IdInvoice");
				originalValueString = this.str.IdInvoice; 
				dataType = "System.Int64";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "IdInvoice", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("IdConsignment");
				originalValueString = this.str.IdConsignment; 
				dataType = "System.Int64";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "IdConsignment", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ForcedAgentIdClient");
				originalValueString = this.str.ForcedAgentIdClient; 
				dataType = "System.Int64";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ForcedAgentIdClient", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("SenderForceIdAddressPoint");
				originalValueString = this.str.SenderForceIdAddressPoint; 
				dataType = "System.Int64";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "SenderForceIdAddressPoint", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ReceiverForceIdAddressPoint");
				originalValueString = this.str.ReceiverForceIdAddressPoint; 
				dataType = "System.Int64";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ReceiverForceIdAddressPoint", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("AcceptedTandCIp");
				originalValueString = this.str.AcceptedTandCIp; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "AcceptedTandCIp", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				// Nullable date column: when it is logged, the current side is converted to ticks,
				// or to "0" if it now has no value.
				originalValue = this.GetOriginalColumnValue("AcceptedTandCDateTime");
				originalValueString = this.str.AcceptedTandCDateTime; 
				dataType = "System.DateTime";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					var oldValues = Convert.ToString(originalValue);
					
					if (originalValue is DateTime)
					{
						oldValues = ((DateTime)originalValue).Ticks.ToString();
						// The HasValue test avoids reading Value on an empty nullable. An empty
						// current date is written as the tick string "0".
						originalValueString = AcceptedTandCDateTime.HasValue == false ? "0" : AcceptedTandCDateTime.Value.Ticks.ToString();
					}
					
					AddChangeLog(oldValues, originalValueString, "AcceptedTandCDateTime", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				// Boolean columns compare their string forms, so a change logs as the old and new
				// string values, for example "False" to "True".
				originalValue = this.GetOriginalColumnValue("ContainsDangerousGoods");
				originalValueString = this.str.ContainsDangerousGoods; 
				dataType = "System.Boolean";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "ContainsDangerousGoods", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("SignatureRequired");
				originalValueString = this.str.SignatureRequired; 
				dataType = "System.Boolean";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "SignatureRequired", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				// Decimal columns are compared and logged by their string forms, so the log keeps
				// whatever text Convert.ToString and str produce.
				originalValue = this.GetOriginalColumnValue("InsuranceCoverCost");
				originalValueString = this.str.InsuranceCoverCost; 
				dataType = "System.Decimal";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "InsuranceCoverCost", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("InsuranceCoverAmount");
				originalValueString = this.str.InsuranceCoverAmount; 
				dataType = "System.Decimal";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "InsuranceCoverAmount", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("InsuranceCoverAcceptedTandCIp");
				originalValueString = this.str.InsuranceCoverAcceptedTandCIp; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "InsuranceCoverAcceptedTandCIp", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("InsuranceCoverAcceptedTandCDateTime");
				originalValueString = this.str.InsuranceCoverAcceptedTandCDateTime; 
				dataType = "System.DateTime";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					var oldValues = Convert.ToString(originalValue);
					
					if (originalValue is DateTime)
					{
						oldValues = ((DateTime)originalValue).Ticks.ToString();
						originalValueString = InsuranceCoverAcceptedTandCDateTime.HasValue == false ? "0" : InsuranceCoverAcceptedTandCDateTime.Value.Ticks.ToString();
					}
					
					AddChangeLog(oldValues, originalValueString, "InsuranceCoverAcceptedTandCDateTime", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("TailLiftRequiredOnPickup");
				originalValueString = this.str.TailLiftRequiredOnPickup; 
				dataType = "System.Boolean";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "TailLiftRequiredOnPickup", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("TailLiftRequiredOnDelivery");
				originalValueString = this.str.TailLiftRequiredOnDelivery; 
				dataType = "System.Boolean";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "TailLiftRequiredOnDelivery", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("OverrideCustomerEmail");
				originalValueString = this.str.OverrideCustomerEmail; 
				dataType = "System.String";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					AddChangeLog(Convert.ToString(originalValue), originalValueString, "OverrideCustomerEmail", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("PickupReadyDate");
				originalValueString = this.str.PickupReadyDate; 
				dataType = "System.DateTime";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					var oldValues = Convert.ToString(originalValue);
					
					if (originalValue is DateTime)
					{
						oldValues = ((DateTime)originalValue).Ticks.ToString();
						originalValueString = PickupReadyDate.HasValue == false ? "0" : PickupReadyDate.Value.Ticks.ToString();
					}
					
					AddChangeLog(oldValues, originalValueString, "PickupReadyDate", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("PickupCloseTime");
				originalValueString = this.str.PickupCloseTime; 
				dataType = "System.DateTime";
				extraInfo = String.Empty;
				
				if (originalValue != null && originalValueString != null && Convert.ToString(originalValue) != originalValueString)
				{
					var oldValues = Convert.ToString(originalValue);
					
					if (originalValue is DateTime)
					{
						oldValues = ((DateTime)originalValue).Ticks.ToString();
						originalValueString = PickupCloseTime.HasValue == false ? "0" : PickupCloseTime.Value.Ticks.ToString();
					}
					
					AddChangeLog(oldValues, originalValueString, "PickupCloseTime", string.Empty, dataType, extraInfo ,"" ,"" ,"" ,"", changeLogsList, false);
				}

			}
		}

		/// <summary>
		/// Wraps one column difference in a DataChangeLogger tagged with this row's key and the
		/// data-set name "WidgetQuoteWizard", then appends it to the caller's list. Nothing is
		/// written here; Save hands the list to DataLog.ProcessLog after base.Save.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,
			string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// DataTypeExtraInfo is filled from the extraInfo parameter, the tenth argument, and
			// overrideColumnName becomes DisplayFieldName. Every caller in LogChanges passes empty
			// strings for all of these and false for hiddenDataChange.
			changeLogsList.Add(new DataAccess.DataChangeLogger() 
			{ 
				Id = this.IdWidgetQuoteWizard,
				DataSetname = "WidgetQuoteWizard",
				FieldName =  columnName,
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
		/// Sends one timing record for a query on this table to DataLog, unless performance logging
		/// is switched off. Any exception, including one from a null-handling call or from the
		/// logger itself, is caught so it never reaches the caller.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// Checking the switch first avoids building the logger object when it would be
				// discarded.
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
				{
					return;
				}
				
				// A null or empty query text is replaced with an empty string before it reaches
				// the logger.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("WidgetQuoteWizard", startQuery, endQuery, queryStr, rowCount, queryType));
			}
		    catch
			{
				// If logging fails then just go on ... nothing to worry about.
			}
		}
		#endregion
		
		#region Delete

		/// <summary>
		/// Deletes a row by key without loading it first. Because the resulting row state is
		/// Deleted, Save builds no copies for other groups, so only the row in the default group is
		/// removed.
		/// </summary>
		public static void Delete(long idWidgetQuoteWizard)
		{
     			var entity = new WidgetQuoteWizard();
			entity.IdWidgetQuoteWizard = idWidgetQuoteWizard;
			// AcceptChanges before MarkAsDeleted moves the row out of the Added state, so the
			// following Save is issued as a delete of the given key rather than an insert.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		} 

		/// <summary>
		/// Same delete-by-key sequence, but the save uses the caller's SQL access type through the
		/// base overload, which bypasses this class's Save override.
		/// </summary>
		public static void Delete(long idWidgetQuoteWizard, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
     			var entity = new WidgetQuoteWizard();
			entity.IdWidgetQuoteWizard = idWidgetQuoteWizard;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		} 
		#endregion
		
		#region Prefetch

		/// <summary>
		/// Describes to the framework how to prefetch the additional-service children: which
		/// delegate builds the join, which property receives the rows, and that both sides use the
		/// single IdWidgetQuoteWizard column. A new map is returned on every read.
		/// </summary>
		public static EntitySpaces.Interfaces.esPrefetchMap Prefetch_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard 
		{
			get
			{
				return new EntitySpaces.Interfaces.esPrefetchMap
					{
						PrefetchDelegate = new EntitySpaces.Interfaces.esPrefetchDelegate(WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard_Delegate),
						PropertyName = "WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard",
						MyColumnName = "IdWidgetQuoteWizard",
						ParentColumnName = "IdWidgetQuoteWizard",
						IsMultiPartKey = false
					};
			}
		}
		
		/// <summary>
		/// Adds one hop to a prefetch join chain: the current child query (data.You, or a new one
		/// at the start of the chain) is inner-joined from the root to a fresh parent query on
		/// IdWidgetQuoteWizard.
		/// </summary>
		static void WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			// NextAlias gives each query object in the chain its own alias, so the same table can
			// appear more than once in one statement.
			WidgetQuoteWizardQuery parent = new WidgetQuoteWizardQuery(data.NextAlias());
			WidgetQuoteWizardAdditionalServiceQuery me = data.You != null ? data.You as WidgetQuoteWizardAdditionalServiceQuery : new WidgetQuoteWizardAdditionalServiceQuery(data.NextAlias());

			// The first query created in the chain becomes the root that all later joins hang
			// from.
			if (data.Root == null)
				data.Root = me;


				data.Root.InnerJoin(parent)
					.On(parent.IdWidgetQuoteWizard == me.IdWidgetQuoteWizard);

			// The parent query becomes the next level's "you", so a deeper prefetch joins from
			// this table rather than from the children.
			data.You = parent;

		} 


		/// <summary>
		/// Cache for the child collection; null means not built yet, or cleared through the setter.
		/// </summary>
		WidgetQuoteWizardAdditionalServiceCollection _WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard;
		[System.Xml.Serialization.XmlIgnore]
		public WidgetQuoteWizardAdditionalServiceCollection WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard
		{
			get
			{
				// Built on first access only. Later reads return the same collection, including
				// any unsaved items added to it.
				if(_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard == null)
				{
					_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard = new WidgetQuoteWizardAdditionalServiceCollection();
					_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizard", "CollLoad");
					// Registering the collection as post-save work makes the framework save it
					// after this row, once the parent key exists.
					this.SetPostSave("WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard", _WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard);
				
					// A row with no key yet, for example a new insert, gets an empty collection
					// with no query. Its items receive the key later in ApplyPostSaveKeys.
					if (this.IdWidgetQuoteWizard != null)
					{
						_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizard", "CollLoad");
						// When lazy loading is disabled, the collection stays empty but still
						// records the foreign key below, so newly added items can still be keyed.
						if (!this.es.IsLazyLoadDisabled) 
						{
							_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard.Query
								.Where(_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard.Query.IdWidgetQuoteWizard == IdWidgetQuoteWizard);
							_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard.Query.Load();
						}
						
						// Stores the parent key for this relation on the collection, under the key
						// column name.
						_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard.fks.Add("IdWidgetQuoteWizard", this.IdWidgetQuoteWizard);
					}
				}

				return _WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard;
			}
			
			set
			{
				// Only null may be assigned; it is the way to discard the cached collection. Any
				// other value throws.
				if (value != null)
				{
					throw new Exception("'value' Must be null");
				}

				// Clearing unregisters the post-save entry as well, so dropped unsaved items are
				// no longer saved with this row, and the next read loads afresh.
				if (_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard != null) 
				{ 
					this.RemovePostSave("WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard"); 
					_WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard = null;
				}
			} 
		}

		/// <summary>
		/// Same prefetch description as the additional-service map, for the item children.
		/// </summary>
		public static EntitySpaces.Interfaces.esPrefetchMap Prefetch_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard 
		{
			get
			{
				return new EntitySpaces.Interfaces.esPrefetchMap
					{
						PrefetchDelegate = new EntitySpaces.Interfaces.esPrefetchDelegate(WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard_Delegate),
						PropertyName = "WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard",
						MyColumnName = "IdWidgetQuoteWizard",
						ParentColumnName = "IdWidgetQuoteWizard",
						IsMultiPartKey = false
					};
			}
		}
		
		/// <summary>
		/// Same join-building step as the additional-service delegate, with item queries as the
		/// child side.
		/// </summary>
		static void WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			WidgetQuoteWizardQuery parent = new WidgetQuoteWizardQuery(data.NextAlias());
			WidgetQuoteWizardItemsQuery me = data.You != null ? data.You as WidgetQuoteWizardItemsQuery : new WidgetQuoteWizardItemsQuery(data.NextAlias());

			if (data.Root == null)
				data.Root = me;


				data.Root.InnerJoin(parent)
					.On(parent.IdWidgetQuoteWizard == me.IdWidgetQuoteWizard);

			data.You = parent;

		} 


		/// <summary>
		/// Lazily built item collection; its getter and setter follow the same load, register and
		/// clear rules as the additional-service collection.
		/// </summary>
		WidgetQuoteWizardItemsCollection _WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard;
		[System.Xml.Serialization.XmlIgnore]
		public WidgetQuoteWizardItemsCollection WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard
		{
			get
			{
				if(_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard == null)
				{
					_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard = new WidgetQuoteWizardItemsCollection();
					_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizard", "CollLoad");
					this.SetPostSave("WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard", _WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard);
				
					if (this.IdWidgetQuoteWizard != null)
					{
						_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizard", "CollLoad");
						if (!this.es.IsLazyLoadDisabled) 
						{
							_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard.Query
								.Where(_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard.Query.IdWidgetQuoteWizard == IdWidgetQuoteWizard);
							_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard.Query.Load();
						}
						
						_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard.fks.Add("IdWidgetQuoteWizard", this.IdWidgetQuoteWizard);
					}
				}

				return _WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard;
			}
			
			set
			{
				if (value != null)
				{
					throw new Exception("'value' Must be null");
				}

				if (_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard != null) 
				{ 
					this.RemovePostSave("WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard"); 
					_WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard = null;
				}
			} 
		}

		/// <summary>
		/// Same prefetch description, for the price children.
		/// </summary>
		public static EntitySpaces.Interfaces.esPrefetchMap Prefetch_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard 
		{
			get
			{
				return new EntitySpaces.Interfaces.esPrefetchMap
					{
						PrefetchDelegate = new EntitySpaces.Interfaces.esPrefetchDelegate(WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard_Delegate),
						PropertyName = "WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard",
						MyColumnName = "IdWidgetQuoteWizard",
						ParentColumnName = "IdWidgetQuoteWizard",
						IsMultiPartKey = false
					};
			}
		}
		
		static void WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			WidgetQuoteWizardQuery parent = new WidgetQuoteWizardQuery(data.NextAlias());
			WidgetQuoteWizardPriceQuery me = data.You != null ? data.You as WidgetQuoteWizardPriceQuery : new WidgetQuoteWizardPriceQuery(data.NextAlias());

			if (data.Root == null)
				data.Root = me;


				data.Root.InnerJoin(parent)
					.On(parent.IdWidgetQuoteWizard == me.IdWidgetQuoteWizard);

			data.You = parent;

		} 


		/// <summary>
		/// Lazily built price collection with the same rules as the other two child collections.
		/// </summary>
		WidgetQuoteWizardPriceCollection _WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard;
		[System.Xml.Serialization.XmlIgnore]
		public WidgetQuoteWizardPriceCollection WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard
		{
			get
			{
				if(_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard == null)
				{
					_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard = new WidgetQuoteWizardPriceCollection();
					_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizard", "CollLoad");
					this.SetPostSave("WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard", _WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard);
				
					if (this.IdWidgetQuoteWizard != null)
					{
						_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizard", "CollLoad");
						if (!this.es.IsLazyLoadDisabled) 
						{
							_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard.Query
								.Where(_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard.Query.IdWidgetQuoteWizard == IdWidgetQuoteWizard);
							_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard.Query.Load();
						}
						
						_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard.fks.Add("IdWidgetQuoteWizard", this.IdWidgetQuoteWizard);
					}
				}

				return _WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard;
			}
			
			set
			{
				if (value != null)
				{
					throw new Exception("'value' Must be null");
				}

				if (_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard != null) 
				{ 
					this.RemovePostSave("WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard"); 
					_WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard = null;
				}
			} 
		}

		/// <summary>
		/// Parent ClientCard reached through IdClientCard, loaded on first read and registered as
		/// pre-save work so it is saved before this row.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ClientCard UpToClientCardByIdClientCard
		{
			get
			{
				// With lazy loading disabled this returns null even when a card was cached or
				// assigned through the setter.
				if (this.es.IsLazyLoadDisabled)
				{
					return null;
				}

				// No query runs when IdClientCard is null. In that case the getter returns null,
				// or the cached card when one was assigned.
				if(this._UpToClientCardByIdClientCard == null && IdClientCard != null)
				{
					this._UpToClientCardByIdClientCard = new ClientCard();
					this._UpToClientCardByIdClientCard.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizard", "CollLoad");
		
					// Pre-save registration makes the framework save the card before this row, so
					// ApplyPreSaveKeys can copy a newly generated card key.
					this.SetPreSave("UpToClientCardByIdClientCard", _UpToClientCardByIdClientCard);
					this._UpToClientCardByIdClientCard.Query.Where(this._UpToClientCardByIdClientCard.Query.IdClientCard == this.IdClientCard);
					this._UpToClientCardByIdClientCard.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizard", "CollLoad");
					// Load fills the cached card from the first query result. If no card matches,
					// the empty entity is still cached and returned.
					this._UpToClientCardByIdClientCard.Query.Load();
				}
				
				return this._UpToClientCardByIdClientCard;
			}
			
			set
			{
				// Any earlier registration is dropped first, so reassigning never leaves two
				// pre-save entries under this name.
				this.RemovePreSave("UpToClientCardByIdClientCard");
				
				// Assigning null clears both the foreign key and the cached card.
				if(value == null)
				{
					this.IdClientCard = null;
					this._UpToClientCardByIdClientCard = null;
				}
				else
				{
					// The key is copied now, and again by ApplyPreSaveKeys at save time, in case
					// the card has no key yet when it is assigned.
					this.IdClientCard = value.IdClientCard;
					this._UpToClientCardByIdClientCard = value;
					this.SetPreSave("UpToClientCardByIdClientCard", this._UpToClientCardByIdClientCard);
				}
				
			}
		}

		#endregion
		
		#region esDoCreateCollectionForPrefetch

		/// <summary>
		/// Maps a prefetch property name to its child collection by reading the property, which
		/// builds the collection and may load it. An unknown name returns null.
		/// </summary>
		protected override EntitySpaces.Core.esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			EntitySpaces.Core.esEntityCollectionBase coll = null;

			switch (name)
			{
				// These names must match PropertyName in the Prefetch_ maps above, or prefetched
				// rows have no collection to land in.
				case "WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard":
					coll = this.WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard;
					break;
				case "WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard":
					coll = this.WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard;
					break;
				case "WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard":
					coll = this.WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard;
					break;
			}

			// Null here lets the caller detect a property name this entity does not know.
			return coll;
		}
		#endregion

		#region esGetHierarchicalProperties

		/// <summary>
		/// Lists the three child collections as hierarchical properties, each with its collection
		/// type and a sample child entity, so binding and hierarchical tools can walk from this row
		/// to its children.
		/// </summary>
		protected override List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			return new List<EntitySpaces.Core.esPropertyDescriptor>
			{
			new EntitySpaces.Core.esPropertyDescriptor(this, "WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard", typeof(WidgetQuoteWizardAdditionalServiceCollection), new WidgetQuoteWizardAdditionalService() as EntitySpaces.Core.esEntity),
new EntitySpaces.Core.esPropertyDescriptor(this, "WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard", typeof(WidgetQuoteWizardItemsCollection), new WidgetQuoteWizardItems() as EntitySpaces.Core.esEntity),
new EntitySpaces.Core.esPropertyDescriptor(this, "WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard", typeof(WidgetQuoteWizardPriceCollection), new WidgetQuoteWizardPrice() as EntitySpaces.Core.esEntity)

			};
		}
		
		#endregion
		
		#region esApplyPreSave
		
		/// <summary>
		/// Runs before this row is saved. It copies the key of the cached ClientCard, which may
		/// have just been inserted by its pre-save, into IdClientCard.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows are skipped, so deleting this row never rewrites its foreign key.
			if (!this.es.IsDeleted)
			{
			// Only a card that was read or assigned is cached, so a row whose card was never
			// touched keeps its IdClientCard unchanged.
			if(this._UpToClientCardByIdClientCard != null)
			{
				this.IdClientCard = this._UpToClientCardByIdClientCard.IdClientCard;
			}
			}
		}

		#endregion

		#region esApplyPostSave

		/// <summary>
		/// Runs after this row is saved. Each newly added child in a built collection receives this
		/// row's key, which for an insert has just been generated; collections never read are null
		/// and skipped.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Children already in the database keep their key. Only added rows are stamped, before
			// the post-save step saves them.
			if(this._WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard != null)
			{
				foreach(WidgetQuoteWizardAdditionalService obj in this._WidgetQuoteWizardAdditionalServiceCollectionByIdWidgetQuoteWizard)
				{
					// IsAdded limits the update to new rows. For example, an item added to a new
					// quote gets key 1234 here once the quote's insert returns 1234.
					if(obj.es.IsAdded)
					{
						obj.IdWidgetQuoteWizard = this.IdWidgetQuoteWizard;
					}
				}
			}
			if(this._WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard != null)
			{
				foreach(WidgetQuoteWizardItems obj in this._WidgetQuoteWizardItemsCollectionByIdWidgetQuoteWizard)
				{
					if(obj.es.IsAdded)
					{
						obj.IdWidgetQuoteWizard = this.IdWidgetQuoteWizard;
					}
				}
			}
			if(this._WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard != null)
			{
				foreach(WidgetQuoteWizardPrice obj in this._WidgetQuoteWizardPriceCollectionByIdWidgetQuoteWizard)
				{
					if(obj.es.IsAdded)
					{
						obj.IdWidgetQuoteWizard = this.IdWidgetQuoteWizard;
					}
				}
			}
			
		}
		
		#endregion		
	}
}
