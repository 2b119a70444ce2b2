/*
 * Extends the generated WidgetQuoteWizardPrice entity so that an insert or update is saved in this
 * row's database group and then in each group number that DataAccess.SessionData lists for this
 * table. It also adds per-column change logging and save timing. Save first builds the copies it
 * needs, then saves and logs this row, and only then saves the copies, giving inserted copies the
 * key this row holds after its own save. Each copy has lookForOtherTablesToSave set to false, so
 * its own Save goes straight to base.Save and the fan-out stops after one level. A lazily loaded
 * parent property keeps IdWidgetQuoteWizard in step with an assigned or loaded WidgetQuoteWizard
 * entity.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'WidgetQuoteWizardPrice' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("WidgetQuoteWizardPrice")]
	public class WidgetQuoteWizardPrice : esWidgetQuoteWizardPrice
	{
        /// <summary>
        /// Defaults to true, so a caller's Save fans the row out to other groups. Save sets it to
        /// false on every copy it builds, so saving a copy takes the plain base.Save branch, skips
        /// change logging and does not fan out again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
		public WidgetQuoteWizardPrice()
		{
		}

        /// <summary>
        /// RootHidden makes the debugger show the elements of the returned array directly instead
        /// of a Debug node; the class-level DebuggerDisplay also reads this property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

		/// <summary>
		/// Returns a new empty entity of this concrete type, so code that creates entities through
		/// the esEntity override gets WidgetQuoteWizardPrice instances rather than the generated
		/// base type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new WidgetQuoteWizardPrice();
		}
		
		/// <summary>
		/// Copies every current column except those whose lowercased name starts with "id". This
		/// skips both IdWidgetQuoteWizardPrice and IdWidgetQuoteWizard, so the clone has neither
		/// the key nor the parent link until the caller sets them. Save relies on this to get a
		/// key-free row it can then give a key explicitly.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();
			
			foreach(string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object columnValue = this.GetColumn(columnName);
					entity.SetColumn(columnName, columnValue);
				}
			}
			
			return entity;
		}

		/// <summary>
		/// Does the same column copy as Clone&lt;T&gt;, but into an existing entity, so that entity
		/// keeps its own key and IdWidgetQuoteWizard. Save uses it to overwrite the values of a row
		/// found in another group while keeping that row's identity.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach(string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object columnValue = this.GetColumn(columnName);
					entity.SetColumn(columnName, columnValue);
				}
			}
		}

		/// <summary>
		/// Only Added and Modified rows get copies, so a deleted or unchanged row is saved here
		/// alone, even when other groups are configured.
		/// </summary>
		public override void Save()
		{
		  
		    // The connection name is chosen on each call from the forced database group, the table
		    // name and the operation. Each copy saved later therefore resolves its own connection
		    // from the group forced on it.
		    this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "Save" );
		    
			// Records before base.Save whether this is an insert. After the save, the copies use
			// it to decide whether they must take this row's key.
			bool toReturnValue = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			List<WidgetQuoteWizardPrice> lsCopyTo = new List<WidgetQuoteWizardPrice>();
			
			// check to see if I should save to other tables
			if(lookForOtherTablesToSave == true)
			{
				// Returns the group numbers this table is also written to. An empty list still
				// goes through the logging path below and saves only this row.
				List<int> databaseGroupList = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("WidgetQuoteWizardPrice",  this.forceDatabaseGroup);
				for(int i = 0; i < databaseGroupList.Count; i++)
				{
					// we are editing an existing row
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						// For an update, the target group is searched for the same key first, so
						// an existing row there is updated rather than duplicated.
						WidgetQuoteWizardPrice widgetQuoteWizardPrice = new WidgetQuoteWizardPrice ();
						// The group is forced before LoadByPrimaryKey so the lookup runs against
						// the target group.
						widgetQuoteWizardPrice.ForceDataBaseGroup(databaseGroupList[i]);
						
						// see if it already exist in our database
						if (!widgetQuoteWizardPrice.LoadByPrimaryKey(this.IdWidgetQuoteWizardPrice) && databaseGroupList[i] != 0)
						{
							widgetQuoteWizardPrice = this.Clone<WidgetQuoteWizardPrice>();
							widgetQuoteWizardPrice.IdWidgetQuoteWizardPrice = this.IdWidgetQuoteWizardPrice;
							widgetQuoteWizardPrice.Meta.Columns.FindByColumnName("IdWidgetQuoteWizardPrice").IsAutoIncrement = false;
							widgetQuoteWizardPrice.ForceDataBaseGroup(databaseGroupList[i]);
							widgetQuoteWizardPrice.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// Whichever entity was chosen, its flag is cleared and this row's non-id
						// values are copied onto it.
						widgetQuoteWizardPrice.lookForOtherTablesToSave = false;
						this.Clone(widgetQuoteWizardPrice);
						lsCopyTo.Add(widgetQuoteWizardPrice);
					}
					// if new row, rowstate will automatically be added so just take this.clone and force group
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// An insert needs no lookup. The clone carries every non-id value, and its
						// key is filled in after this row is saved.
						WidgetQuoteWizardPrice copyToTable = this.Clone<WidgetQuoteWizardPrice>();
						copyToTable.ForceDataBaseGroup(databaseGroupList[i]);
						copyToTable.lookForOtherTablesToSave = false;
						lsCopyTo.Add(copyToTable);
					}
				}
			}
			else // do normal save procedure
			{
			    // Copies reach this branch. The plain save writes no change or timing log, so only
			    // the row the caller saved is logged.
			    base.Save();

				return;
			}

			#region DataChangeLogging
			// Changes are read before base.Save because LogChanges needs the row still marked
			// Modified, with its original column values available.
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();

            this.LogChanges(changeLogsList);
            
            this.SetSearchText();
			#endregion
						
			
			base.Save();
			
			#region DataChangeLogging
			// DataLog is called only when at least one column changed. For example, an insert, or
			// an update that touched nothing, yields an empty list.
			if(changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			// Times only this row's save, before the copies, with a row count of 1 and the last
			// query text the entity's Query reports.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			#endregion
			
			// Copies are saved one by one after this row; each takes the plain branch of Save
			// because its flag is false.
			foreach(WidgetQuoteWizardPrice price in lsCopyTo)
			{
				// For an insert, every copy is given the key this row holds after its own save,
				// with auto-increment off, so all groups hold the row under the same key.
				if(toReturnValue == true)
				{
					price.IdWidgetQuoteWizardPrice = this.IdWidgetQuoteWizardPrice;	
					price.Meta.Columns.FindByColumnName("IdWidgetQuoteWizardPrice").IsAutoIncrement = false;
				}
				price.Save();			
			}
		}
		
		internal void SetSearchText()
		{
		    //Search field not set.
		    if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified && 
		        this.RowState != EntitySpaces.Interfaces.esDataRowState.Added)
		        return;
            
		    string newSearchText = String.Empty;

		}
		
        /// <summary>
        /// Maps a column name to the .NET type name of its values. Matching is exact and
        /// case-sensitive, so the service-level column must be asked for as
        /// "WidgetQuoteWIzardPriceServiceLevel". Any unknown name returns an empty string rather
        /// than throwing.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            string type = "";
            switch (columnName)
            {
                case "IdWidgetQuoteWizardPrice": return "System.Int64";
                case "IdWidgetQuoteWizard": return "System.Int64";
                case "WidgetQuoteWizardPriceTitle": return "System.String";
                case "WidgetQuoteWizardPrice": return "System.Decimal";
                case "WidgetQuoteWizardPriceCreatedDate": return "System.DateTime";
                case "WidgetQuoteWizardPriceStatus": return "System.Int32";
                case "WidgetQuoteWizardPriceIdRateSchedule": return "System.Int64";
                case "WidgetQuoteWIzardPriceServiceLevel": return "System.String";
                case "WidgetQuoteWizardPriceIdRateServiceLevel": return "System.Int64";
                case "ForcedAgentIdClient": return "System.Int64";
                case "WidgetQuoteWizardBasePrice": return "System.Decimal";
                case "WidgetQuoteWizardAdditionalPrice": return "System.Decimal";
                case "WidgetQuoteWizardLevyPrice": return "System.Decimal";
                case "WidgetQuoteWizardTaxPrice": return "System.Decimal";
                case "WidgetQuoteWizardNotes": return "System.String";
                case "WidgetQuoteWizardLevyTitle": return "System.String";
                case "WidgetQuoteWizardTaxTitle": return "System.String";
                default: break;
            }
            return type;
        }

        /// <summary>
        /// Appends one DataChangeLogger entry per changed column to the caller's list, for Modified
        /// rows only; Added, Deleted and Unchanged rows add nothing. The key column is not compared
        /// because it identifies the row in each entry.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string columnName = "";
                string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
                
				/* field IdWidgetQuoteWizard */
				columnName = "IdWidgetQuoteWizard";
				// Each column follows the same steps. The original value from
				// GetOriginalColumnValue is compared as text with the current value read through
				// the str accessor as a string.
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.IdWidgetQuoteWizard;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
                
				// If either side is null the column is skipped, so setting a value from null, or
				// clearing it to null, produces no entry.
				if(originalValue != null && currentValue != null)
				{
					// The comparison is ordinal string equality of the two text forms. For
					// example, an original 5 and a current "5" match, while "5" against "6" logs a
					// change.
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						// The formula, enum, override and extra-info arguments are passed empty
						// and hiddenDataChange is false. Entries therefore carry only the field
						// name, both values and the type name.
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardPriceTitle */
				columnName = "WidgetQuoteWizardPriceTitle";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardPriceTitle;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardPrice */
				columnName = "WidgetQuoteWizardPrice";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardPrice;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardPriceCreatedDate */
				columnName = "WidgetQuoteWizardPriceCreatedDate";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardPriceCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						// For the date column, once the text differs, both sides are logged as
						// tick counts instead of formatted text. For example, midnight on 1
						// January of year 1 becomes "0". The current side reads the typed property
						// rather than the str form.
						if(originalValue is DateTime)
						{
							DateTime tempOriginalValue = (DateTime)originalValue;
							
							orginalValueStr = tempOriginalValue.Ticks.ToString();
							currentValue = this.WidgetQuoteWizardPriceCreatedDate.Ticks.ToString();
						}
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardPriceStatus */
				columnName = "WidgetQuoteWizardPriceStatus";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardPriceStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardPriceIdRateSchedule */
				columnName = "WidgetQuoteWizardPriceIdRateSchedule";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardPriceIdRateSchedule;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWIzardPriceServiceLevel */
				columnName = "WidgetQuoteWIzardPriceServiceLevel";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWIzardPriceServiceLevel;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardPriceIdRateServiceLevel */
				columnName = "WidgetQuoteWizardPriceIdRateServiceLevel";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardPriceIdRateServiceLevel;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field ForcedAgentIdClient */
				columnName = "ForcedAgentIdClient";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.ForcedAgentIdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardBasePrice */
				columnName = "WidgetQuoteWizardBasePrice";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardBasePrice;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardAdditionalPrice */
				columnName = "WidgetQuoteWizardAdditionalPrice";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardAdditionalPrice;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardLevyPrice */
				columnName = "WidgetQuoteWizardLevyPrice";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardLevyPrice;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardTaxPrice */
				columnName = "WidgetQuoteWizardTaxPrice";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardTaxPrice;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardNotes */
				columnName = "WidgetQuoteWizardNotes";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardNotes;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardLevyTitle */
				columnName = "WidgetQuoteWizardLevyTitle";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardLevyTitle;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
				/* field WidgetQuoteWizardTaxTitle */
				columnName = "WidgetQuoteWizardTaxTitle";
				originalValue = this.GetOriginalColumnValue(columnName);
				currentValue = this.str.WidgetQuoteWizardTaxTitle;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
                
				if(originalValue != null && currentValue != null)
				{
					if(Convert.ToString(originalValue) != currentValue)
					{
						string orginalValueStr = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						
						string displayColumnName = columnName;
						string lookForeignKeyFormula = "";
						string lookupRefFormula = "";
						string overrideColumnName = "";
						string enumName = "";
							
						this.AddChangeLog(orginalValueStr, currentValue, displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookForeignKeyFormula, "", changeLogsList, hiddenDataChange);
					}
				}
				
            }
        }
		
		/// <summary>
        /// LogChanges Helper to create a log entry
        /// </summary> 
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// The entry records this row's key and the table name. FieldName comes from
			// columnName, DisplayFieldName from overrideColumnName, and DataTypeExtraInfo from the
			// extraInfo argument.
			changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdWidgetQuoteWizardPrice,
                DataSetname = "WidgetQuoteWizardPrice",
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
        /// LogDatabasePerformance Helper to log how log it takes for call to complete.
        /// </summary> 
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Static and internal so the collection's Save can time a whole batch with it. The try
			// also covers the enabled check, so no exception from checking or logging reaches the
			// save that called it.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
			    		return; 
				}

				// queryStr passes through IfNullOrEmpty with an empty fallback before it goes into
				// the DatabasePerformanceLogger.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				
				DataLog.ProcessLog(new DatabasePerformanceLogger("WidgetQuoteWizardPrice", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { } //prevent logging from continueing if anything bad happens so people can continue working.
		}
        
        
        
        

        /// <summary>
        /// Delete a row from the 'WidgetQuoteWizardPrice' table.
        /// </summary>
        /// <param name="idWidgetQuoteWizardPrice">IdWidgetQuoteWizardPrice: </param>
        /// <returns></returns>
		public static void Delete(Int64 idWidgetQuoteWizardPrice)
		{
			// Deletes by key without reading the row. AcceptChanges makes the key-only entity look
			// like an existing unchanged row, so MarkAsDeleted can flag it and Save issues the
			// delete. In the Save override a deleted row gets no copies and LogChanges adds
			// nothing, so only this group's row is removed and no change entries are written.
			WidgetQuoteWizardPrice entity = new WidgetQuoteWizardPrice();
			entity.IdWidgetQuoteWizardPrice = idWidgetQuoteWizardPrice;
			
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

        /// <summary>
        /// Delete a row from the 'WidgetQuoteWizardPrice' table using the given access type.
        /// </summary>
        /// <param name="idWidgetQuoteWizardPrice">IdWidgetQuoteWizardPrice: </param>
        /// <param name="sqlAccessType">Either esSqlAccessType StoredProcedure or DynamicSQL</param>
        /// <returns></returns>
		public static void Delete(Int64 idWidgetQuoteWizardPrice, esSqlAccessType sqlAccessType)
		{
			// Uses the same key-only delete, but through the Save overload that takes an access
			// type rather than the parameterless override above.
			WidgetQuoteWizardPrice entity = new WidgetQuoteWizardPrice();
			entity.IdWidgetQuoteWizardPrice = idWidgetQuoteWizardPrice;
			
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		[XmlIgnore]	
		public WidgetQuoteWizard UpToWidgetQuoteWizardByIdWidgetQuoteWizard
		{
			get
			{
			    // With lazy loading disabled, the getter always returns null, even when a parent
			    // was assigned through the setter.
			    if(es.IsLazyLoadDisabled) return null;
			
				// Loads at most once: the parent is fetched only while the cache is empty and
				// IdWidgetQuoteWizard has a value. Once created, the entity stays cached even if
				// the query found no row, so later reads return it without querying again.
				if(this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard == null)
				{
					if (this.IdWidgetQuoteWizard != null)
					{
						this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = new WidgetQuoteWizard();
						// Both the entity and its query get a connection name built from this
						// row's forced group, so the parent is read from the same group as this
						// row.
						this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "CollLoad" );
						// The new parent is registered under the property's name with SetPreSave;
						// the setter removes and re-adds this same registration.
						this.SetPreSave("UpToWidgetQuoteWizardByIdWidgetQuoteWizard", this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard);
	                    this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.Where(this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.IdWidgetQuoteWizard == this.IdWidgetQuoteWizard);
	                    this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "CollLoad" );
                        this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.Load();                        
					}
				}
				
				return this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard;
			}
			
			set
			{
				// The old SetPreSave registration is removed first, so only the newly assigned
				// parent, if any, stays registered.
				this.RemovePreSave("UpToWidgetQuoteWizardByIdWidgetQuoteWizard");
				

				// Null clears both the foreign key and the cache. A later read with lazy loading
				// on then returns null instead of loading, because the key is now null.
				if(value == null)
				{
					this.IdWidgetQuoteWizard = null;
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = null;
				}
				else
				{
					// Copies the parent's current key at once. ApplyPreSaveKeys repeats this copy,
					// so a key the parent gets after assignment is also picked up.
					this.IdWidgetQuoteWizard = value.IdWidgetQuoteWizard;
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = value;
					this.SetPreSave("UpToWidgetQuoteWizardByIdWidgetQuoteWizard", this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard);
				}
				
			}
		}


        /// <summary>
        /// Runs for any row not being deleted that has a cached parent, including one loaded
        /// lazily. It overwrites IdWidgetQuoteWizard with that parent's current key.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
		    if (!this.es.IsDeleted && this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard != null)
            {
				this.IdWidgetQuoteWizard = this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.IdWidgetQuoteWizard;
			}
        }
		
	}
}
