/*
 * Extends the RouteTableTimes entity so that one save can be written to several database groups,
 * with field-level change logging and query timing around it. Save picks a connection for the
 * current group. When lookForOtherTablesToSave is set, it asks SessionData which other groups
 * share this table and uses the Clone methods to build copies for them, each with the flag
 * cleared. It then gathers change entries through LogChanges and AddChangeLog, saves this row, and
 * hands the entries and a timing record to DataLog. Only after that does it save the copies,
 * giving inserts the new key and every copy the parent IdRouteTable. The
 * UpToRouteTableByIdRouteTable property loads and caches the parent RouteTable and registers it,
 * so ApplyPreSaveKeys can copy its key into IdRouteTable before a save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// DebuggerDisplay evaluates the Debug property declared below, and XmlType fixes the element
	/// name used when the entity is XML-serialized.
	/// </summary>
	[Serializable, System.Xml.Serialization.XmlType("RouteTableTimes"), DebuggerDisplay("Data = {Debug}")]	
	public class RouteTableTimes : esRouteTableTimes
	{
		/// <summary>
		/// Starts true on every new instance, including those made by CreateInstance and
		/// Clone&lt;T&gt;, so a caller's entity fans out to other groups by default. Save sets it
		/// to false on each copy it builds, and that makes the copy's own Save take the plain
		/// branch with no change log, timing entry or further copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		/// <summary>
		/// Field initializers still run here, so every instance built through this constructor
		/// begins with lookForOtherTablesToSave true.
		/// </summary>
		public RouteTableTimes()
		{

		}

		/// <summary>
		/// RootHidden makes the debugger show the array's elements directly in place of a single
		/// Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				// Returns the base view unchanged, so the override only adds the attribute above.
				return base.Debug;
			}
		}

		/// <summary>
		/// Any caller that creates rows through the base CreateInstance on this type gets a
		/// RouteTableTimes, so the Save override below applies to those rows too.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new RouteTableTimes();
		}

		/// <summary>
		/// Builds a new T and copies values column by column by name through GetColumn and
		/// SetColumn. Save calls it with T = RouteTableTimes to make the copies that go to other
		/// database groups, and fills in the skipped columns afterwards.
		/// </summary>
		public override T Clone<T>()
		{
   			// Requires T to have a public parameterless constructor and to be an esEntity, or the
   			// cast below fails.
   			T o = System.Activator.CreateInstance<T>();

			// Only the columns the current entity reports are visited, and each value is written
			// under the same column name on the target.
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				// Every column whose name starts with "id" in any case is skipped, so the copy
				// gets neither the key nor foreign keys such as IdRouteTable; the caller must set
				// those itself.
				if (!columnName.ToLower().StartsWith("id"))
				{
					// The value is handed over as the object GetColumn returns, with no type
					// conversion.
					object value = GetColumn(columnName);
					((esEntity)(object)o).SetColumn(columnName, value);
				}
			}
			// The returned entity has no IdRouteTableTimes or IdRouteTable value, because both
			// were skipped by the filter.
			return o;			
		}

		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but writes into an existing entity, so its key and
		/// "id" columns are kept.
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Used by Save on copies that either loaded from the other group or were rebuilt from
			// this row. In both cases the current edited values overwrite the target's, while the
			// target's key stays as it was.
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				// The test is case-insensitive on the prefix. "IdRouteTable" lowercases to
				// "idroutetable" and is skipped, while "RouteTableTimeCreatedIdUser" lowercases to
				// "routetabletimecreatediduser" and is copied.
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = GetColumn(columnName);
					// A null entity throws NullReferenceException on the first copied column.
					entity.SetColumn(columnName, value);
				}
			}
		}

		////SaveOverride used to save to common dbs (SaveOtherGroupNumbers) also
		public override void Save()
		{
			// The connection name comes from SessionData for this entity's forceDatabaseGroup,
			// with the table name and the "Save" tag. A copy gets its own group before its Save
			// runs, so this line picks that group's connection for it.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTimes", "Save");

			// Captured before base.Save, because after saving the row state is no longer Added and
			// the copies would not get the new key.
			bool needAddingId = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

			// Holds the copies until this row has been saved, because inserted copies need the key
			// that the primary insert produces.
			List<RouteTableTimes> tablesToSave = new List<RouteTableTimes>();

           	if (this.lookForOtherTablesToSave)
           	{
           		// Only runs when this record is the primary save; each copy below has the flag
           		// cleared so its own Save goes straight to base.Save and does not fan out again.
           		foreach (int i in SessionData.IfCommonSavetoOtherGroupNumbers("RouteTableTimes", forceDatabaseGroup))
                {
	                // The row state does not change inside the loop, so every group takes the same
	                // branch. Unchanged and Deleted rows match neither branch and get no copies,
	                // although they still go through logging and base.Save below.
	                if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
	                {
	                	// Starts as an empty entity that is used only to probe the other group for
	                	// an existing row with the same key.
	                	RouteTableTimes newData = new RouteTableTimes();
	                	// The group is set before LoadByPrimaryKey, so the lookup is made with
	                	// group i in force.
	                	newData.ForceDataBaseGroup(i);

				    	// For an edit, the copy database may not hold the row yet. If the load
				    	// misses, the row is rebuilt from this entity and marked Added so it is
				    	// inserted there with the same key instead of updated; group 0 is skipped.
				    	if (!newData.LoadByPrimaryKey(this.IdRouteTableTimes))
				    	{
				    		// Example: if the groups returned are 0 and 3 and neither holds the
				    		// row, only group 3 receives an insert. Group 0 gets nothing for this
				    		// save.
				    		if (i == 0) continue;
				    		// newData now refers to a fresh clone, and the probing entity with its
				    		// group setting is discarded.
				    		newData = this.Clone<RouteTableTimes>();
				    		// Copied by hand because Clone<T> skips every column starting with
				    		// "id".
				    		newData.IdRouteTableTimes = this.IdRouteTableTimes;
							// The key must be written as given rather than generated, so the copy
							// keeps the same IdRouteTableTimes as the primary row.
							newData.Meta.Columns.FindByColumnName("IdRouteTableTimes").IsAutoIncrement = false;

				    		// Needed again because the clone made above is a new entity that never
				    		// had group i set.
				    		newData.ForceDataBaseGroup(i);
			   				// Forced to Added so base.Save inserts the row into group i rather
			   				// than trying to update a row that is not there.
			   				newData.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
			    		}
			    		// Set on both paths so the copy's Save does not look for other tables
			    		// again.
			    		newData.lookForOtherTablesToSave = false;
						// Copies every non-"Id" column onto the copy, so a row that did load still
						// receives the current edited values before it is saved.
						this.Clone(newData);
						// A copy that loaded keeps its loaded state, so its base.Save updates the
						// existing row in group i with the values just copied onto it.
						tablesToSave.Add(newData);
	                }
	                else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
	                {
	            		// For a new record the key is not known yet; it is filled in after
	            		// base.Save below, once the primary insert has produced it.
	            		RouteTableTimes newData = this.Clone<RouteTableTimes>();

						// Unlike the Modified branch, no lookup is made, and the copy is always
						// inserted into group i, group 0 included.
						newData.ForceDataBaseGroup(i);
            			// Without this, the copy's Save would query SessionData again and build
            			// copies of the copy.
            			newData.lookForOtherTablesToSave = false;
						// The copy still lacks IdRouteTableTimes and IdRouteTable at this point;
						// both are set in the loop after base.Save.
						tablesToSave.Add(newData);
	                }
	            }
           	}
           	else
           	{
           		// Path taken by the copies themselves: a plain save with no change log and no
           		// timing entry.
           		base.Save();
           		// Returning here keeps the copy's save out of DataLog, so each change is logged
           		// once, by the primary row.
           		return;
           	}
        
			// Change logging must run before base.Save: afterwards the original column values are
			// reset and no differences would be found.
			DateTime startQuery = DateTime.UtcNow;
			// Filled by LogChanges and sent to DataLog only after base.Save has succeeded.
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Adds entries only when this row is Modified, so inserts and deletes leave the list
			// empty.
			this.LogChanges(changeLogsList);
			this.SetSearchText();            

           	// Writes this row to the connection chosen above. For an Added row, IdRouteTableTimes
           	// holds the generated key afterwards, and the copy loop reads it from there.
           	base.Save();
           	
           	// Logs are written only after the save succeeds; if base.Save throws, nothing is
           	// logged and no copies are saved.
           	if (changeLogsList.Count > 0) { DataLog.ProcessLog(changeLogsList); }
			
			// The timing covers change logging, the save and the DataLog call, not just the
			// database round trip.
			DateTime endQuery = DateTime.UtcNow;
			// The row count is always 1 here. Query.es.LastQuery supplies the query text, and
			// LogDatabasePerformance turns a null or empty value into an empty string.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);
           	
        	// Copies are saved after the primary row, so a failure here leaves the primary saved
        	// and later copies unsaved.
        	foreach (RouteTableTimes newData in tablesToSave)
            {
            	// True only when this row was Added before base.Save. Modified copies already
            	// carry the key from the load or from the rebuild.
            	if (needAddingId)
            	{
	                // Gives each copy the key generated by the primary insert and turns off
	                // auto-increment so that key is inserted as is.
	                newData.IdRouteTableTimes = this.IdRouteTableTimes;
					// Without this, the insert on the copy would let the other database generate
					// its own key, and the copy would no longer match the primary row.
					newData.Meta.Columns.FindByColumnName("IdRouteTableTimes").IsAutoIncrement = false;
				}
				// Clone skips "id" columns, so the parent link is copied here from the saved row.
				newData.IdRouteTable = this.IdRouteTable;
			    // Runs this same Save with the flag false, so the copy goes straight to base.Save
			    // on group i's connection.
			    newData.Save();
            	
            }
		}

		/// <summary>
		/// Called by Save and by the collection's Save, each time before base.Save.
		/// </summary>
		internal void SetSearchText()
		{
			// Only new or edited rows get search text; for other states this returns straight
			// away.
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
				return;

			string searchTxt = string.Empty;
			
			//No columns matching 'SearchText' found.
		}
		
		/// <summary>
		/// Returns the CLR type name for a column, or an empty string for an unknown name.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// Names are matched exactly and case-sensitively. For example, "IdRouteTable" returns
			// "System.Int64", while "idroutetable" or an unknown column returns an empty string.
			// The type strings match the dataType values that LogChanges records for the same
			// columns.
			switch(columnName)
			{
				case "IdRouteTableTimes": return "System.Int64";
				case "IdRouteTable": return "System.Int64";
				case "RouteTableTimeLogic": return "System.String";
				case "RouteTableExpectFirstScanDays": return "System.Int32";
				case "RouteTableExpectDeliveryDays": return "System.Int32";
				// Like the other DateTime columns here, this is one of the columns whose
				// change-log values LogChanges records as ticks.
				case "RouteTableExpectDeliveryTime": return "System.DateTime";
				case "RouteTableExpectIncludePublicHol": return "System.Boolean";
				case "RouteTableExpectIncludeSat": return "System.Boolean";
				case "RouteTableExpectIncludeSun": return "System.Boolean";
				case "RouteTableTimeStatus": return "System.Int32";
				case "RouteTableTimeName": return "System.String";
				case "RouteTableTimeCreatedDate": return "System.DateTime";
				case "RouteTableTimeCreatedIdUser": return "System.Int64";
				case "RouteTableTimeConsignDateToUse": return "System.Int32";
				case "RouteTableExpectFirstScanDaysReturn": return "System.Int32";
				case "RouteTableExpectDeliveryDaysReturn": return "System.Int32";
				case "RouteTableExpectDeliveryTimeReturn": return "System.DateTime";
				case "RouteTableExpectExcludeMon": return "System.Boolean";
				case "RouteTableExpectExcludeTue": return "System.Boolean";
				case "RouteTableExpectExcludeWed": return "System.Boolean";
				case "RouteTableExpectExcludeThur": return "System.Boolean";
				case "RouteTableExpectExcludeFri": return "System.Boolean";
				case "RouteTableDisplayTransitTime": return "System.String";
				case "RouteTableExpectDeliveryDaysMin": return "System.Int32";
				case "RouteTableExpectDeliveryDaysReturnMin": return "System.Int32";
				case "RouteTableLinehaulDaysOnly": return "System.Int32";
				// No exception is thrown for an unknown name, so callers must check for the empty
				// string.
				default: return "";
			}
		}

		/// <summary>
		/// Adds one entry per column whose value changed, only when the row is Modified. A column
		/// is skipped when either the original or current value is null, so changes to or from null
		/// are not logged.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Added, Deleted and Unchanged rows produce no entries, because only an edit has
			// original values to compare against.
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				// These four locals are reused by every column block below and overwritten at the
				// start of each one.
				object originalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				// The primary key is not compared; IdRouteTable is the first column checked.
				originalValue = this.GetOriginalColumnValue("IdRouteTable");
				currentValue = str.IdRouteTable;
				dataType = "System.Int64"; dataTypeExtraInfo = string.Empty;
				// The second if is the whole body of the first, so both values must be non-null
				// before they are compared. For example, a change from null to "3" is skipped.
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					// For a change of IdRouteTable from 10 to 12, this gives "10", and
					// currentValue is compared as "12", so the entry records "10" to "12".
					string orginalValueToLog = Convert.ToString(originalValue);
					// The six settings that follow are fixed defaults: the change is not hidden,
					// and there is no enum, lookup formula, display name or extra information.
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "IdRouteTable";
					string overrideColumnName = "";
					// Appends to the caller's list. Nothing is written until Save hands the list
					// to DataLog.
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				// String columns are compared with the ordinal, case-sensitive != operator, so a
				// change from "abc" to "ABC" is logged.
				originalValue = this.GetOriginalColumnValue("RouteTableTimeLogic");
				currentValue = str.RouteTableTimeLogic;
				dataType = "System.String"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableTimeLogic";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectFirstScanDays");
				currentValue = str.RouteTableExpectFirstScanDays;
				dataType = "System.Int32"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectFirstScanDays";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectDeliveryDays");
				currentValue = str.RouteTableExpectDeliveryDays;
				dataType = "System.Int32"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectDeliveryDays";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				// The comparison just below is made on the string forms. The ticks conversion
				// happens only after a difference has been found, so it affects what is logged and
				// not whether a change is logged.
				originalValue = this.GetOriginalColumnValue("RouteTableExpectDeliveryTime");
				currentValue = str.RouteTableExpectDeliveryTime;
				dataType = "System.DateTime"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					// DateTimes are logged as ticks so no culture formatting is involved, e.g.
					// midnight on 1 Jan of year 1 logs "0". A missing current value is logged as
					// "0".
					if (originalValue is DateTime) { orginalValueToLog = ((DateTime)originalValue).Ticks.ToString(); currentValue = this.RouteTableExpectDeliveryTime.HasValue ? this.RouteTableExpectDeliveryTime.Value.Ticks.ToString() : "0"; }
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectDeliveryTime";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				// Boolean columns go through the same string comparison, so a change is logged
				// only when the two string forms differ.
				originalValue = this.GetOriginalColumnValue("RouteTableExpectIncludePublicHol");
				currentValue = str.RouteTableExpectIncludePublicHol;
				dataType = "System.Boolean"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectIncludePublicHol";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectIncludeSat");
				currentValue = str.RouteTableExpectIncludeSat;
				dataType = "System.Boolean"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectIncludeSat";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectIncludeSun");
				currentValue = str.RouteTableExpectIncludeSun;
				dataType = "System.Boolean"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectIncludeSun";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableTimeStatus");
				currentValue = str.RouteTableTimeStatus;
				dataType = "System.Int32"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableTimeStatus";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableTimeName");
				currentValue = str.RouteTableTimeName;
				dataType = "System.String"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableTimeName";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				// CreatedDate follows the same ticks handling as the delivery-time columns, so its
				// old and new values are logged as tick counts.
				originalValue = this.GetOriginalColumnValue("RouteTableTimeCreatedDate");
				currentValue = str.RouteTableTimeCreatedDate;
				dataType = "System.DateTime"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					if (originalValue is DateTime) { orginalValueToLog = ((DateTime)originalValue).Ticks.ToString(); currentValue = this.RouteTableTimeCreatedDate.HasValue ? this.RouteTableTimeCreatedDate.Value.Ticks.ToString() : "0"; }
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableTimeCreatedDate";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableTimeCreatedIdUser");
				currentValue = str.RouteTableTimeCreatedIdUser;
				dataType = "System.Int64"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableTimeCreatedIdUser";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableTimeConsignDateToUse");
				currentValue = str.RouteTableTimeConsignDateToUse;
				dataType = "System.Int32"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableTimeConsignDateToUse";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectFirstScanDaysReturn");
				currentValue = str.RouteTableExpectFirstScanDaysReturn;
				dataType = "System.Int32"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectFirstScanDaysReturn";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectDeliveryDaysReturn");
				currentValue = str.RouteTableExpectDeliveryDaysReturn;
				dataType = "System.Int32"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectDeliveryDaysReturn";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				// The return-trip delivery time is also logged as ticks, and a missing current
				// value is logged as "0".
				originalValue = this.GetOriginalColumnValue("RouteTableExpectDeliveryTimeReturn");
				currentValue = str.RouteTableExpectDeliveryTimeReturn;
				dataType = "System.DateTime"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					if (originalValue is DateTime) { orginalValueToLog = ((DateTime)originalValue).Ticks.ToString(); currentValue = this.RouteTableExpectDeliveryTimeReturn.HasValue ? this.RouteTableExpectDeliveryTimeReturn.Value.Ticks.ToString() : "0"; }
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectDeliveryTimeReturn";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectExcludeMon");
				currentValue = str.RouteTableExpectExcludeMon;
				dataType = "System.Boolean"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectExcludeMon";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectExcludeTue");
				currentValue = str.RouteTableExpectExcludeTue;
				dataType = "System.Boolean"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectExcludeTue";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectExcludeWed");
				currentValue = str.RouteTableExpectExcludeWed;
				dataType = "System.Boolean"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectExcludeWed";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectExcludeThur");
				currentValue = str.RouteTableExpectExcludeThur;
				dataType = "System.Boolean"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectExcludeThur";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectExcludeFri");
				currentValue = str.RouteTableExpectExcludeFri;
				dataType = "System.Boolean"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectExcludeFri";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableDisplayTransitTime");
				currentValue = str.RouteTableDisplayTransitTime;
				dataType = "System.String"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableDisplayTransitTime";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectDeliveryDaysMin");
				currentValue = str.RouteTableExpectDeliveryDaysMin;
				dataType = "System.Int32"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectDeliveryDaysMin";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				originalValue = this.GetOriginalColumnValue("RouteTableExpectDeliveryDaysReturnMin");
				currentValue = str.RouteTableExpectDeliveryDaysReturnMin;
				dataType = "System.Int32"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableExpectDeliveryDaysReturnMin";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}

				// This is the last column checked. Adding a column to the entity needs a matching
				// block here, or its changes are never logged.
				originalValue = this.GetOriginalColumnValue("RouteTableLinehaulDaysOnly");
				currentValue = str.RouteTableLinehaulDaysOnly;
				dataType = "System.Int32"; dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				if (Convert.ToString(originalValue) != currentValue)
				{
					string orginalValueToLog = Convert.ToString(originalValue);
					bool hiddenDataChangeToLog = false;
					string enumNameToLog = "";
					string lookupRefFormulaToLog = "";
					string lookupFkFormulaToLog = "";
					string extraInfoToLog = "";

					string columnName = "RouteTableLinehaulDaysOnly";
					string overrideColumnName = "";
					AddChangeLog(orginalValueToLog, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumNameToLog, lookupRefFormulaToLog, lookupFkFormulaToLog, extraInfoToLog, changeLogsList, hiddenDataChangeToLog);
				}
			}
		}
		
		/// <summary>
		/// Every entry carries this record's IdRouteTableTimes, so it must be set before logging.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// DataSetname is fixed to "RouteTableTimes", FieldName takes the raw column name, and
			// DisplayFieldName takes overrideColumnName, which every caller here passes as an
			// empty string. OldValue and NewValue take the two strings as given.
			changeLogsList.Add(new DataChangeLogger() { 
				Id = IdRouteTableTimes, DataSetname = "RouteTableTimes", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange
			});
		}

		/// <summary>
		/// Any failure while logging timing is swallowed so it never breaks the save or load being
		/// measured.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Covers both the enabled check and the DataLog call, so an exception from either is
			// discarded.
			try
			{
				// When the logger is disabled, the query string is never touched and nothing is
				// built.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }

				// LastQuery may be null or empty; it is logged as an empty string then.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);

				// The entry is tagged with the entity name "RouteTableTimes", the start and end
				// times, the row count and the query type passed in.
				DataLog.ProcessLog(new DatabasePerformanceLogger("RouteTableTimes", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{ }
		}
		
		/// <summary>
		/// Method to Delete this From the Database
		/// </summary>
		/// <param name="idRouteTableTimes">IdRouteTableTimes: Primary Key.</param>
		public static void Delete(Int64 idRouteTableTimes)
		{
			// Builds an entity holding only the key; AcceptChanges makes it look loaded so
			// MarkAsDeleted produces a delete for that key. No row is read first.
			RouteTableTimes entity = new RouteTableTimes() { IdRouteTableTimes = idRouteTableTimes };
			// Without AcceptChanges, the entity would still be in the Added state from setting the
			// key, and MarkAsDeleted would not produce a delete of an existing row.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Goes through the Save override. Because the row state is Deleted, no copies are
			// built and LogChanges adds nothing, so only the current group's database receives the
			// delete, followed by one timing entry.
			entity.Save();
		}

		/// <summary>
		/// Same key-only delete as the overload above, but the access type is passed to the base
		/// Save(esSqlAccessType), so this class's Save() override is not called directly.
		/// </summary>
		public static void Delete(Int64 idRouteTableTimes, esSqlAccessType sqlAccessType)
		{
			RouteTableTimes entity = new RouteTableTimes() { IdRouteTableTimes = idRouteTableTimes };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		#region Parent Properties
		#region UpToRouteTableByIdRouteTable - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public RouteTable UpToRouteTableByIdRouteTable
		{
			// The parent is loaded on first access through its own query, using the "CollLoad"
			// tag, and is kept in the backing field afterwards.
			get
			{
				// When lazy loading is off this returns null even if IdRouteTable is set.
				if(base.es.IsLazyLoadDisabled) return null;

				// Loads once and caches; a later change to IdRouteTable does not reload, so the
				// cached parent can go stale.
				if(this._UpToRouteTableByIdRouteTable == null && IdRouteTable != null)
				{
					// The new entity gets its connection for this row's database group before any
					// query runs, so the parent is read from the same group as this row.
					this._UpToRouteTableByIdRouteTable = new RouteTable();
					this._UpToRouteTableByIdRouteTable.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTimes", "CollLoad");
					// Registered for pre-save so ApplyPreSaveKeys copies the parent's key into
					// IdRouteTable before this row is saved.
					this.SetPreSave("UpToRouteTableByIdRouteTable", this._UpToRouteTableByIdRouteTable);
					// Filters on the parent's IdRouteTable equal to this row's current
					// IdRouteTable, which is the value read at the time of first access.
					this._UpToRouteTableByIdRouteTable.Query.Where(this._UpToRouteTableByIdRouteTable.Query.IdRouteTable == this.IdRouteTable);
					this._UpToRouteTableByIdRouteTable.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTimes", "CollLoad");
					// The entity is cached whatever the query returns, so a later access does not
					// query again.
					this._UpToRouteTableByIdRouteTable.Query.Load();
				}

				return this._UpToRouteTableByIdRouteTable;
			}

			// Assigning a parent also registers it for pre-save, so its key is read again when
			// this row is saved.
			set
			{
				// Clears any earlier parent so a replaced or removed parent no longer overwrites
				// IdRouteTable at save.
				this.RemovePreSave("UpToRouteTableByIdRouteTable");

				if(value == null)
				{
					// A null value clears both the foreign key and the cache, and with no pre-save
					// registered, ApplyPreSaveKeys leaves IdRouteTable null.
					this.IdRouteTable = null;
					this._UpToRouteTableByIdRouteTable = null;
				}
				else
				{
					// The key is copied at once as well as at save time, so code that reads
					// IdRouteTable before saving already sees the new parent's key.
					this.IdRouteTable = value.IdRouteTable;
					this._UpToRouteTableByIdRouteTable = value;
					this.SetPreSave("UpToRouteTableByIdRouteTable", this._UpToRouteTableByIdRouteTable);
				}
			}
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Copies the cached parent's current IdRouteTable into this row. This covers a parent that
		/// had no key when it was assigned and received one when it was saved.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows keep their key as is; only rows being inserted or updated take the
			// parent's current key, which covers a parent whose key was assigned when it was
			// saved.
			if(!this.es.IsDeleted)
			{
				// Update the parent's key field
				if(this._UpToRouteTableByIdRouteTable != null)
				{
					// Only a parent cached by the getter or the setter is used. With no cached
					// parent, the IdRouteTable already on the row is kept.
					this.IdRouteTable = this._UpToRouteTableByIdRouteTable.IdRouteTable;
				}
				
			}
		}
	}
}
