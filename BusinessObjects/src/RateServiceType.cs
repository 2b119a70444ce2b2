/*
 * Defines a rate service type entity on top of its generated base class. It adds a save that
 * copies the row to other database groups, column change logging, query timing logs and lazily
 * loaded relations. Save sets the connection and queues one copy of the row per group number
 * returned by SessionData. It then logs changed columns, saves this row and records timing, then
 * saves each queued copy with copying turned off. The copies come from the Clone methods, which
 * skip every column whose name starts with "id" in any case. The parent relations and the child
 * row collection load on first read and register for pre- or post-save, so keys flow between them
 * during a hierarchical save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Relation properties below are marked XmlIgnore, so serializing this entity does not read
	/// them and does not set off their lazy database loads.
	/// </summary>
	[Serializable]
	[XmlType("RateServiceType")]
	[DebuggerDisplay("Data = {Debug}")]	
	public class RateServiceType : esRateServiceType
	{		
        #region Related Entities
		/// <summary>
		/// Cached child rows that reference this row by IdRateServiceType; stays null until the
		/// relation property is first read, and goes back to null when null is assigned to that
		/// property.
		/// </summary>
		private RateServiceTypeRowCollection _RateServiceTypeRowCollectionByIdRateServiceType;
		#endregion


		/// <summary>
		/// When true, Save copies the row out to the other database groups and writes change and
		/// timing logs. Save sets it to false on every copy it queues, so saving a copy goes
		/// straight to base.Save and cannot copy out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;


		public RateServiceType()
		{						
		}
		
		/// <summary>
		/// Hands back the base debugger rows; RootHidden makes the debugger show them directly, and
		/// the DebuggerDisplay attribute on the class reads this property.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
        }
		
		#region BusinessObjectsSaveExtension
		/// <summary>
		/// Lets the framework create new entities of this concrete type rather than of the
		/// generated base.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new RateServiceType();
		}
		#endregion
		

		
        ///<summary>
        /// Returns new RateServiceType after clone all the values in this entity, except ID's
        ///</summary>
        /// <returns>RateServiceType</returns>
		public override T Clone<T>()
		{
			// Activator requires T to have a public parameterless constructor; the new entity only
			// receives the columns the loop writes.
			T entity = Activator.CreateInstance<T>();
			foreach( string columnName in this.GetCurrentListOfColumns())
            {
				// The lower-cased prefix test skips the primary key and every foreign key. For
				// example "IdClient" becomes "idclient" and is skipped, while
				// RateServiceOverrideIdRateServiceType and RateServiceTypeCreatedIdUser are copied
				// because their names start with "rate".
				if (!columnName.ToLower().StartsWith("id"))
				{
					object columnValue = this.GetColumn(columnName);
					entity.SetColumn(columnName, columnValue);
				}
			}
			return entity;
		}
		
		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but writes into an existing entity: its non-id
		/// columns are overwritten and its id columns, including a key it already loaded, are left
		/// as they were.
		/// </summary>
		public void Clone(esEntity entity)
		{
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
				if (!columnName.ToLower().StartsWith("id"))
				{
					object columnValue = this.GetColumn(columnName);
					entity.SetColumn(columnName, columnValue);
				}
			}
			return;
		}

		public override void Save()
		{
			// The connection name comes from the session's SQL1 setting and this entity's forced
			// database group, so a copy forced to another group writes through that group's
			// connection.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "Save");

            // if this record will be added
            bool RowBeingAdded = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);

			// RowBeingAdded is taken before base.Save because the final loop needs the state the
			// row had on entry to decide whether to hand its key to the copies. listOtherSaves
			// collects at most one copy per extra group number.
			List<RateServiceType> listOtherSaves = new List<RateServiceType>();
			// Copies, and any row with this flag off, skip everything below: no group copies, no
			// change log, no timing log, only the base save.
			if (lookForOtherTablesToSave)
			{

				// list of dabatase groups to process
				List<int> DatabaseGroupsProcessed = SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceType", this.forceDatabaseGroup);

				// A row that is neither Modified nor Added, such as one marked for deletion,
				// queues nothing here, so its delete goes only through this entity's own
				// connection.
				foreach (int dbGroupNumber in DatabaseGroupsProcessed)
				{
					// For an update, the record in the other group is first loaded by this row's
					// key so the update targets the record already there.
					if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						RateServiceType entityCheck = new RateServiceType();
						entityCheck.ForceDataBaseGroup(dbGroupNumber);
						bool RecordFoundOnCKDb = entityCheck.LoadByPrimaryKey(this.IdRateServiceType);
						// When that group has no record with this key and the group number is not
						// 0, a fresh copy is built instead. It is marked Added and auto-increment
						// is switched off, so it is inserted with this row's exact key rather than
						// a new one.
						if (!RecordFoundOnCKDb && dbGroupNumber != 0)
						{
							entityCheck = this.Clone<RateServiceType>();
							entityCheck.IdRateServiceType = this.IdRateServiceType;
							entityCheck.Meta.Columns.FindByColumnName("IdRateServiceType").IsAutoIncrement = false;
							entityCheck.ForceDataBaseGroup(dbGroupNumber);
							entityCheck.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// Turning the flag off on the copy keeps its own Save from queuing more
						// copies or logging the changes a second time.
						entityCheck.lookForOtherTablesToSave = false;

						// Copies this row's current non-id values onto the loaded or newly built
						// copy; the copy's id columns, foreign keys included, keep whatever they
						// already held.
						Clone(entityCheck);

						listOtherSaves.Add(entityCheck);
					}
					else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// For an insert, the copy takes this row's non-id values now. Its key is
						// filled in only after base.Save below, once this row's own key exists.
						RateServiceType entityToBeAdded = this.Clone<RateServiceType>();
						entityToBeAdded.ForceDataBaseGroup(dbGroupNumber);
						entityToBeAdded.lookForOtherTablesToSave = false;
						listOtherSaves.Add(entityToBeAdded);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}
			
		
			
			// The timed span covers change logging, the base save and change log processing, but
			// not the saves of the group copies.
			DateTime startQuery = System.DateTime.UtcNow;


            List<LoggingBase> listOfChanges = new List<LoggingBase>();
            // Change logging runs before base.Save, while the entity still holds the original
            // values it compares against.
            LogChanges(listOfChanges);
            
			SetSearchText();				
			// Writes this row through the connection set at the top. For an insert with an
			// auto-increment key, this is where IdRateServiceType gets the value the copies then
			// take.
			base.Save();


            // DataLog is called only for a non-empty list, so inserts and updates with no logged
            // change make no call.
            if (listOfChanges.Count > 0)
            {
                DataLog.ProcessLog(listOfChanges);
            }

			DateTime endQuery = System.DateTime.UtcNow;

			// Records a row count of 1 with the last query text held by this entity's Query
			// object; any failure inside the logger is swallowed there.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// do all the others saves
			foreach (RateServiceType entityToBeSaved in listOtherSaves)
            {
				// Transfer primary Keys, except if it already exist on the ck db
				if (RowBeingAdded)
                {
					// For an insert, each copy takes this row's new key with auto-increment off,
					// so every group stores the same key. For example, if this insert got key 42,
					// each group's copy is inserted with 42.
					entityToBeSaved.IdRateServiceType = this.IdRateServiceType;
					entityToBeSaved.Meta.Columns.FindByColumnName("IdRateServiceType").IsAutoIncrement = false;
                }
				// Copies are saved in the order of the group list. An exception from one stops the
				// remaining copies, while this row has already been saved.
				entityToBeSaved.Save();
			
			}
		}
		
		internal void SetSearchText()
        {
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                return;
            }
		
        }

        /// <summary>
        /// Returns the .NET type name of a column
        /// </summary>
        /// <param name="columnName">String with the column Name</param>
        /// <returns>The type name, or an empty string for an unknown column</returns>
        public string GetColumnType(string columnName)
        {
            // Matching is exact and case-sensitive, so "idrate" gets the empty string; the type
            // names match those LogChanges passes as each column's data type.
            switch (columnName)
            {
                       
                case "IdRateServiceType":
                    return "System.Int64";			
                case "IdRateServiceLevel":
                    return "System.Int64";			
                case "IdRateSchedule":
                    return "System.Int64";			
                case "IdRate":
                    return "System.Int64";			
                case "IdClient":
                    return "System.Int64";			
                case "RateServiceTypeCreatedDate":
                    return "System.DateTime";			
                case "RateServiceTypeCreatedIdUser":
                    return "System.Int64";			
                case "RateServiceTypeTitle":
                    return "System.String";			
                case "RateServiceTypeStatus":
                    return "System.Int32";			
                case "RateServiceTypeDefault":
                    return "System.Boolean";			
                case "RateServiceTypeDefaultCubicConversion":
                    return "System.Decimal";			
                case "RateServiceTypeDataFilter":
                    return "System.String";			
                case "RateServiceOverrideIdRateServiceType":
                    return "System.Int64";			
                case "RateServiceOverrideValueChanges":
                    return "System.String";			
                case "RateServiceTypeProRataDefault":
                    return "System.Decimal";			
                case "RateServiceTypeProRataHeightDefault":
                    return "System.Decimal";			
                case "RateServiceTypeProRataXYDefault":
                    return "System.Decimal";			

                default:
                    return "";
            }
        }
		
        /// <summary>
        /// Called by Save(), adds a change log entry to the list for each modified column
        /// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
        {
			// Only updates are logged; added and deleted rows produce no entries. Each block below
			// checks one column, and the primary key is not among them.
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
			
				// These locals are reused by every block. ColumnName actually holds the column's
				// .NET type name, which AddChangeLog receives as the data type, while the real
				// column name goes in as displayFieldName.
				object OriginalValue;
				string CurrentValue;
				string ColumnName;
				{
					
					OriginalValue = this.GetOriginalColumnValue("IdRateServiceLevel");
					CurrentValue = this.str.IdRateServiceLevel;
					ColumnName = "System.Int64";
	
					string EnumName = string.Empty;
					// The original value, converted to text, is compared with the string form from
					// str. A change is logged only when both are non-null, so setting a column
					// from null, or clearing it to null, records nothing. For example, original 5
					// and current "7" compare as "5" != "7" and add one entry.
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "IdRateServiceLevel";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						// overrideColumnName is empty here; AddChangeLog stores it as the entry's
						// DisplayFieldName, while displayFieldName becomes FieldName.
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("IdRateSchedule");
					CurrentValue = this.str.IdRateSchedule;
					ColumnName = "System.Int64";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "IdRateSchedule";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("IdRate");
					CurrentValue = this.str.IdRate;
					ColumnName = "System.Int64";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "IdRate";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("IdClient");
					CurrentValue = this.str.IdClient;
					ColumnName = "System.Int64";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "IdClient";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceTypeCreatedDate");
					CurrentValue = this.str.RateServiceTypeCreatedDate;
					ColumnName = "System.DateTime";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
					// The text comparison above has already decided a change happened. For dates,
					// both logged values are then replaced by Ticks, the count of 100-nanosecond
					// intervals, written as decimal strings rather than formatted dates.
					if (OriginalValue is System.DateTime)
					{
						System.DateTime date = (System.DateTime)OriginalValue;
						OriginalValue = date.Ticks;
						CurrentValue = this.RateServiceTypeCreatedDate.Ticks.ToString();
					}
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceTypeCreatedDate";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceTypeCreatedIdUser");
					CurrentValue = this.str.RateServiceTypeCreatedIdUser;
					ColumnName = "System.Int64";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceTypeCreatedIdUser";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					// An empty original string is not null, so it still counts: changing "" to "A"
					// is recorded, while changing null to "A" is not.
					OriginalValue = this.GetOriginalColumnValue("RateServiceTypeTitle");
					CurrentValue = this.str.RateServiceTypeTitle;
					ColumnName = "System.String";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceTypeTitle";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceTypeStatus");
					CurrentValue = this.str.RateServiceTypeStatus;
					ColumnName = "System.Int32";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceTypeStatus";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceTypeDefault");
					CurrentValue = this.str.RateServiceTypeDefault;
					ColumnName = "System.Boolean";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceTypeDefault";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceTypeDefaultCubicConversion");
					CurrentValue = this.str.RateServiceTypeDefaultCubicConversion;
					ColumnName = "System.Decimal";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceTypeDefaultCubicConversion";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceTypeDataFilter");
					CurrentValue = this.str.RateServiceTypeDataFilter;
					ColumnName = "System.String";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceTypeDataFilter";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceOverrideIdRateServiceType");
					CurrentValue = this.str.RateServiceOverrideIdRateServiceType;
					ColumnName = "System.Int64";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceOverrideIdRateServiceType";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceOverrideValueChanges");
					CurrentValue = this.str.RateServiceOverrideValueChanges;
					ColumnName = "System.String";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceOverrideValueChanges";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceTypeProRataDefault");
					CurrentValue = this.str.RateServiceTypeProRataDefault;
					ColumnName = "System.Decimal";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceTypeProRataDefault";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceTypeProRataHeightDefault");
					CurrentValue = this.str.RateServiceTypeProRataHeightDefault;
					ColumnName = "System.Decimal";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceTypeProRataHeightDefault";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}
				{
					
					OriginalValue = this.GetOriginalColumnValue("RateServiceTypeProRataXYDefault");
					CurrentValue = this.str.RateServiceTypeProRataXYDefault;
					ColumnName = "System.Decimal";
	
					string EnumName = string.Empty;
					if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
					{
						
						string extraInfo = "";
						string lookUpRefFormula = "";
						string lookUpForeignKeyFormula = "";
						string dataTypeExtraInfo = "";
						string displayFieldName = "RateServiceTypeProRataXYDefault";
						string overrideColumnName = "";
						bool hideDataChange = false;
						
						AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, displayFieldName, overrideColumnName, 
                            ColumnName, dataTypeExtraInfo, EnumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hideDataChange);
					}
				}

			}
        }

        /// <summary>
        /// Builds one DataChangeLogger tagged with this row's key and the fixed data set name
        /// "RateServiceType". Entries are only collected here; Save passes the whole list to
        /// DataLog after this row is saved. Parameters land in logger fields as written, for
        /// example columnName in FieldName and overrideColumnName in DisplayFieldName.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo,
            string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {         
            changeLogsList.Add(new DataChangeLogger() 
            {                
                Id = this.IdRateServiceType,
                DataSetname = "RateServiceType",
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
        /// Timing is logged only when DataLog's performance logger is enabled. The query string is
        /// passed through IfNullOrEmpty with an empty fallback. Any exception from logging is
        /// swallowed, so a failed log never fails the save that called it.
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
                DataLog.ProcessLog(new DatabasePerformanceLogger("RateServiceType", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
		
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges turns the key-only entity into an
		/// existing, unchanged row before MarkAsDeleted, so Save treats it as a delete rather than
		/// an unsaved insert. Through the Save override, the deleted state queues no group copies
		/// and logs no column changes.
		/// </summary>
		public static void Delete(long idRateServiceType)
		{
			RateServiceType entity = new RateServiceType();
			entity.IdRateServiceType = idRateServiceType;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same key-only delete, but saved through the overload that takes an access type instead
		/// of the parameterless Save override.
		/// </summary>
		public static void Delete(long idRateServiceType, esSqlAccessType sqlAccessType)
		{
			RateServiceType entity = new RateServiceType();
			entity.IdRateServiceType = idRateServiceType;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
        #region RelationOneToMany_Save
        /// <summary>
        /// Each read builds a new map for the one-to-many link: the child rows' IdRateServiceType
        /// matched to this table's IdRateServiceType on a single-column key.
        /// </summary>
        public static esPrefetchMap Prefetch_RateServiceTypeRowCollectionByIdRateServiceType
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = RateServiceTypeRowCollectionByIdRateServiceType_Delegate;
                map.PropertyName = "RateServiceTypeRowCollectionByIdRateServiceType";
                map.MyColumnName = "IdRateServiceType";
                map.ParentColumnName = "IdRateServiceType";
                map.IsMultiPartKey = false;
                return map;
            }
        }
        
        /// <summary>
        /// Builds one join step for prefetching. It reuses the child query passed in data.You, or
        /// makes one with a fresh alias, and makes it the root if none exists yet. It then
        /// inner-joins this table on IdRateServiceType and leaves this table's query in data.You,
        /// so the next level joins onto it.
        /// </summary>
        static private void RateServiceTypeRowCollectionByIdRateServiceType_Delegate(esPrefetchParameters data)
        {
            RateServiceTypeQuery parent = new RateServiceTypeQuery(data.NextAlias());

            RateServiceTypeRowQuery me = (data.You != null) ? data.You as RateServiceTypeRowQuery : new RateServiceTypeRowQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent)
                .On(
                        parent.IdRateServiceType == me.IdRateServiceType
                    );

            data.You = parent;
        }
        #endregion
		
        /// <summary>
        /// Loads on first read and then returns the cached collection. The collection is registered
        /// to save after this entity and filtered by this row's key. With lazy loading disabled it
        /// stays unloaded but still records the key in fks. The setter accepts only null, which
        /// drops the cache and its post-save entry so the next read queries again.
        /// </summary>
        [ XmlIgnore]
		public RateServiceTypeRowCollection RateServiceTypeRowCollectionByIdRateServiceType
		{
			get
			{
					if(_RateServiceTypeRowCollectionByIdRateServiceType == null)
				{
					_RateServiceTypeRowCollectionByIdRateServiceType = new RateServiceTypeRowCollection();
					// Both the collection and, below, its query get the connection name, so the
					// load runs against this entity's database group.
					_RateServiceTypeRowCollectionByIdRateServiceType.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "CollLoad");
				
					SetPostSave("RateServiceTypeRowCollectionByIdRateServiceType", _RateServiceTypeRowCollectionByIdRateServiceType);
					var IdRateServiceType = this.IdRateServiceType;

					_RateServiceTypeRowCollectionByIdRateServiceType.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "CollLoad");
					if (!es.IsLazyLoadDisabled)
					{
						_RateServiceTypeRowCollectionByIdRateServiceType.Query.Where(_RateServiceTypeRowCollectionByIdRateServiceType.Query.IdRateServiceType == IdRateServiceType);
						_RateServiceTypeRowCollectionByIdRateServiceType.Query.Load();
					}
					_RateServiceTypeRowCollectionByIdRateServiceType.fks.Add("IdRateServiceType", IdRateServiceType);
				}
				return _RateServiceTypeRowCollectionByIdRateServiceType;
			}
			
			set
			{
				if(value!=null) throw new Exception("'value' Must be null");
				if(_RateServiceTypeRowCollectionByIdRateServiceType != null)
				{
					RemovePostSave("RateServiceTypeRowCollectionByIdRateServiceType");
					_RateServiceTypeRowCollectionByIdRateServiceType = null;
				}
			} 
		}

		/// <summary>
		/// Returns null whenever lazy loading is disabled, even after a client was assigned through
		/// the setter. On first read with a non-null IdClient, it loads the client by that key and
		/// registers it to save before this entity. A null IdClient returns null without a query,
		/// and a loaded client stays cached even if IdClient changes later.
		/// </summary>
		[ XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
                if (es.IsLazyLoadDisabled) return null;

				if(_UpToClientByIdClient == null && IdClient != null)
				{
					_UpToClientByIdClient = new Client();
					_UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "CollLoad");
					
					SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
					_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
					_UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "CollLoad");
					_UpToClientByIdClient.Query.Load();
				}

				return _UpToClientByIdClient;
			}
			
			set
			{
				// Any earlier pre-save parent is dropped first. Null also clears IdClient, while a
				// client copies its IdClient here and again in ApplyPreSaveKeys once that client
				// has been saved.
				RemovePreSave("UpToClientByIdClient");
				

				if(value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				}
				
			}
		}

		/// <summary>
		/// Same lazy pattern as the client relation, keyed by IdRate: null when lazy loading is off
		/// or IdRate is null, otherwise loaded once, cached and saved before this entity.
		/// </summary>
		[ XmlIgnore]
		public Rate UpToRateByIdRate
		{
			get
			{
                if (es.IsLazyLoadDisabled) return null;

				if(_UpToRateByIdRate == null && IdRate != null)
				{
					_UpToRateByIdRate = new Rate();
					_UpToRateByIdRate.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "CollLoad");
					
					SetPreSave("UpToRateByIdRate", _UpToRateByIdRate);
					_UpToRateByIdRate.Query.Where(_UpToRateByIdRate.Query.IdRate == this.IdRate);
					_UpToRateByIdRate.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "CollLoad");
					_UpToRateByIdRate.Query.Load();
				}

				return _UpToRateByIdRate;
			}
			
			set
			{
				// Assigning a rate copies its IdRate and registers it for pre-save; assigning null
				// clears both IdRate and the cache.
				RemovePreSave("UpToRateByIdRate");
				

				if(value == null)
				{
					this.IdRate = null;
					this._UpToRateByIdRate = null;
				}
				else
				{
					this.IdRate = value.IdRate;
					this._UpToRateByIdRate = value;
					SetPreSave("UpToRateByIdRate", _UpToRateByIdRate);
				}
				
			}
		}

		/// <summary>
		/// Same lazy pattern keyed by IdRateSchedule; the loaded schedule is kept until the setter
		/// replaces or clears it.
		/// </summary>
		[ XmlIgnore]
		public RateSchedule UpToRateScheduleByIdRateSchedule
		{
			get
			{
                if (es.IsLazyLoadDisabled) return null;

				if(_UpToRateScheduleByIdRateSchedule == null && IdRateSchedule != null)
				{
					_UpToRateScheduleByIdRateSchedule = new RateSchedule();
					_UpToRateScheduleByIdRateSchedule.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "CollLoad");
					
					SetPreSave("UpToRateScheduleByIdRateSchedule", _UpToRateScheduleByIdRateSchedule);
					_UpToRateScheduleByIdRateSchedule.Query.Where(_UpToRateScheduleByIdRateSchedule.Query.IdRateSchedule == this.IdRateSchedule);
					_UpToRateScheduleByIdRateSchedule.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "CollLoad");
					_UpToRateScheduleByIdRateSchedule.Query.Load();
				}

				return _UpToRateScheduleByIdRateSchedule;
			}
			
			set
			{
				RemovePreSave("UpToRateScheduleByIdRateSchedule");
				

				if(value == null)
				{
					this.IdRateSchedule = null;
					this._UpToRateScheduleByIdRateSchedule = null;
				}
				else
				{
					this.IdRateSchedule = value.IdRateSchedule;
					this._UpToRateScheduleByIdRateSchedule = value;
					SetPreSave("UpToRateScheduleByIdRateSchedule", _UpToRateScheduleByIdRateSchedule);
				}
				
			}
		}

		/// <summary>
		/// Same lazy pattern keyed by IdRateServiceLevel; with a null key the getter returns null
		/// without touching the database.
		/// </summary>
		[ XmlIgnore]
		public RateServiceLevel UpToRateServiceLevelByIdRateServiceLevel
		{
			get
			{
                if (es.IsLazyLoadDisabled) return null;

				if(_UpToRateServiceLevelByIdRateServiceLevel == null && IdRateServiceLevel != null)
				{
					_UpToRateServiceLevelByIdRateServiceLevel = new RateServiceLevel();
					_UpToRateServiceLevelByIdRateServiceLevel.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "CollLoad");
					
					SetPreSave("UpToRateServiceLevelByIdRateServiceLevel", _UpToRateServiceLevelByIdRateServiceLevel);
					_UpToRateServiceLevelByIdRateServiceLevel.Query.Where(_UpToRateServiceLevelByIdRateServiceLevel.Query.IdRateServiceLevel == this.IdRateServiceLevel);
					_UpToRateServiceLevelByIdRateServiceLevel.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceType", "CollLoad");
					_UpToRateServiceLevelByIdRateServiceLevel.Query.Load();
				}

				return _UpToRateServiceLevelByIdRateServiceLevel;
			}
			
			set
			{
				RemovePreSave("UpToRateServiceLevelByIdRateServiceLevel");
				

				if(value == null)
				{
					this.IdRateServiceLevel = null;
					this._UpToRateServiceLevelByIdRateServiceLevel = null;
				}
				else
				{
					this.IdRateServiceLevel = value.IdRateServiceLevel;
					this._UpToRateServiceLevelByIdRateServiceLevel = value;
					SetPreSave("UpToRateServiceLevelByIdRateServiceLevel", _UpToRateServiceLevelByIdRateServiceLevel);
				}
				
			}
		}
		

		/// <summary>
		/// Only the one child collection name is recognized; any other name yields null. Reading
		/// the property here creates and, unless lazy loading is off, loads the collection.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			
			if(name == "RateServiceTypeRowCollectionByIdRateServiceType")
			{
				coll = this.RateServiceTypeRowCollectionByIdRateServiceType;
			}
			
			return coll;
		}

		/// <summary>
		/// Lists the single child collection as a hierarchical property, using a new
		/// RateServiceTypeRow to describe its items.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			props.Add(new esPropertyDescriptor(this, "RateServiceTypeRowCollectionByIdRateServiceType", typeof(RateServiceTypeRowCollection), new RateServiceTypeRow()));

			return props;
		}
		
		
	
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for a deleted row. Each cached parent's key is copied in, so a parent
			// inserted earlier in the same save supplies its newly generated key; parents never
			// read or assigned are null and leave the foreign keys unchanged.
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToRateByIdRate != null)
			{
				this.IdRate = this._UpToRateByIdRate.IdRate;
			}
			if(!this.es.IsDeleted && this._UpToRateScheduleByIdRateSchedule != null)
			{
				this.IdRateSchedule = this._UpToRateScheduleByIdRateSchedule.IdRateSchedule;
			}
			if(!this.es.IsDeleted && this._UpToRateServiceLevelByIdRateServiceLevel != null)
			{
				this.IdRateServiceLevel = this._UpToRateServiceLevelByIdRateServiceLevel.IdRateServiceLevel;
			}
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// With no cached collection nothing happens. Otherwise only child rows still marked
			// added receive this row's key, so existing children keep the value they have.
			if(this._RateServiceTypeRowCollectionByIdRateServiceType != null)
			{
				foreach(RateServiceTypeRow obj in this._RateServiceTypeRowCollectionByIdRateServiceType)
				{
					if(obj.es.IsAdded)
					{
						obj.IdRateServiceType = this.IdRateServiceType;
					}
				}
			}
		}

	}
}
