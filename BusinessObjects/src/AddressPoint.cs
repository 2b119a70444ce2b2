/*
 * Maps one row of the AddressPoint table onto an EntitySpaces entity and extends its Save so that
 * each insert, update or delete also goes to every other database group that SessionData lists for
 * the table. Save works in a fixed order. It picks a connection, builds one copy per extra group
 * from the row's current state, and records the changed columns as text. Then it writes the row,
 * the change log and a timing record, and only after that saves the queued copies. Two cached
 * child collections and two lazily loaded parents are tied into the save through pre-save and
 * post-save hooks. Parent keys flow into this row before it is written, and its new key flows into
 * newly added children afterwards. Prefetch maps let a query load the child collections by joining
 * on IdAddressPoint.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'AddressPoint' table
	/// </summary>
	[Serializable]
	[XmlType("AddressPoint")]
    [DebuggerDisplay("Data = {Debug}")]
	public class AddressPoint : esAddressPoint
	{			
	    #region Collection Properties
		
		/// <summary>
		/// Backing field for the contact-history collection. It stays null until the collection
		/// property is first read. It goes back to null only through that property's setter, and
		/// while it is null ApplyPostSaveKeys skips it.
		/// </summary>
		private AddressPointContactHistoryCollection _AddressPointContactHistoryCollectionByIdAddressPoint;
		/// <summary>
		/// Backing field for the link collection, handled exactly like the contact-history field
		/// above: filled on first read, cleared only by setting the property to null.
		/// </summary>
		private AddressPointLinkCollection _AddressPointLinkCollectionByIdAddressPoint;
        #endregion

		
		#region Runtime Extra
        /// <summary>
        /// Every new instance starts with this flag set to true. Save clears it on each copy it
        /// builds, and a copy with the flag cleared skips the change log and timing record and goes
        /// straight to base.Save. Being internal, it can only be changed from inside this assembly.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

	    /// <summary>
	    /// The constructor does no work. Clone&lt;T&gt; depends on it because
	    /// Activator.CreateInstance&lt;T&gt; needs a public parameterless constructor, and
	    /// CreateInstance and the static Delete helpers use it to get empty entities.
	    /// </summary>
	    public AddressPoint()
        {
        }

        /// <summary>
        /// The override only exists to carry this attribute. RootHidden makes the debugger show the
        /// elements of the array directly, and the DebuggerDisplay on the class builds its summary
        /// from this property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            // The array comes straight from the base class, so what the debugger shows is decided
            // there.
            get { return base.Debug; }
        }

		/// <summary>
		/// Returns a new, empty AddressPoint, so the factory hands back this concrete type rather
		/// than the base type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			// The new entity gets no column values and no connection name here.
			return new AddressPoint();
		}

		/// <summary>
		/// Builds a new T and copies every column but the key IdAddressPoint, so IdSuburb and
		/// IdClient are copied. The caller has to set the key if it needs one.
		/// </summary>
		public override T Clone<T>()
		{			
			// Needs a public parameterless constructor on T.
			T cloned = System.Activator.CreateInstance<T>();
			
            // Only the columns in the current list are visited. A column that is not in that list
            // is not copied at all.
            foreach (string col in GetCurrentListOfColumns())
            {
                // The key check is a plain string comparison against the metadata name, so it is
                // exact and case-sensitive.
                if (col != AddressPointMetadata.ColumnNames.IdAddressPoint)
                {
                    // The value is read as an object and passed to the target with no conversion
                    // in this method.
                    object colValue = GetColumn(col);
                    cloned.SetColumn(col, colValue);
                }
            }
			
			// The clone is returned without a database group or connection setting. Save calls
			// ForceDataBaseGroup on each clone it makes before saving it.
			return cloned;
		}
		
		/// <summary>
		/// Copies all the current instance's data (not collections) to a separate entity instance whose type is 
		/// known only to the caller 
		/// </summary>
		/// <param name="entity">The entity that receives the column values</param>
		public void Clone(esEntity entity)
		{
		    // Uses the same rule as Clone<T>. The key already in the target entity is left as it
		    // is.
		    foreach (string col in GetCurrentListOfColumns())
		    {
                // Same key check as in Clone<T>, so a target that was loaded from the database
                // keeps its own IdAddressPoint.
                if (col != AddressPointMetadata.ColumnNames.IdAddressPoint)
                {
                    object colValue = GetColumn(col);
                    // The target's SetColumn is called once for each copied column, so every
                    // non-key column in the list is overwritten, including columns whose values
                    // are equal.
                    entity.SetColumn(col, colValue);
                }
		    }
		}

		/// <summary>
		/// Saves this row, then sends the same change to each other database group listed for
		/// "AddressPoint". Those copies are built before base.Save, because RowState is reset once
		/// the save completes. When lookForOtherTablesToSave is false, only base.Save runs: there
		/// is no change log, no search text and no timing record.
		/// </summary>
		public override void Save()
		{ 
		    // The connection name is looked up again on every Save, from the first SQL slot, this
		    // entity's forceDatabaseGroup, the table name and the "Save" operation. Copies run
		    // this same statement when their own Save is called.
		    this.es.Connection.Name =
		        SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "Save");
		    // Capture this before base.Save. After the save the row is no longer Added, and the
		    // loop at the end needs this flag to copy the new key into each copy.
		    bool IsAdded = this.RowState == esDataRowState.Added;
		    // Holds the copies for the other groups. It stays empty when no groups are returned or
		    // when the row is unchanged, and then the loop at the end of Save does nothing.
		    List<AddressPoint> listForOtherDatabases = new List<AddressPoint>();
		    // Copies built by this method have the flag cleared, so this check stops them from
		    // fanning out any further.
		    if (lookForOtherTablesToSave)
		    {
                // There is one pass for each group number returned. A row in any state other than
                // Modified, Added or Deleted falls through all three branches, so nothing is
                // queued for it.
                foreach (int i in SessionData.IfCommonSavetoOtherGroupNumbers("AddressPoint", forceDatabaseGroup))
		        {
                    // The state is read again on every pass. Nothing inside the loop changes this
                    // row's RowState, so every group takes the same branch.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // A fresh entity is pointed at group i before the lookup, so the load by
                        // primary key runs against that group rather than against this row's
                        // connection.
                        AddressPoint toDelete = new AddressPoint();
                        toDelete.ForceDataBaseGroup(i);
                        // For a modified row, the target group may lack the record. In that case,
                        // and only for a group other than 0, a new row is built with the same key
                        // and auto-increment turned off so the insert keeps that key. For group 0,
                        // a failed load still goes on with an empty entity.
                        if (!toDelete.LoadByPrimaryKey(IdAddressPoint) &&
                            i != 0)
                        {
                            // Here the unloaded entity is dropped and replaced by a clone of this
                            // row, which already carries every non-key column.
                            toDelete = this.Clone<AddressPoint>();
                            // Clone<T> leaves out the key, so it is set by hand here to make the
                            // insert in group i keep the same IdAddressPoint.
                            toDelete.IdAddressPoint = this.IdAddressPoint;
                            // The flag is set through the copy's column metadata. The last
                            // statement of Save sets it back to true through this row's Meta.
                            toDelete.Meta.Columns.FindByColumnName("IdAddressPoint").IsAutoIncrement =
                                false;
                            
                            // The clone was made by Activator and has not been pointed at any
                            // group yet, so group i is set again here.
                            toDelete.ForceDataBaseGroup(i);
                            // Marking the clone as Added makes its later Save insert the row
                            // rather than update it.
                            toDelete.RowState = esDataRowState.Added;
                        }
                        // Copies must not fan out again. If this flag were left true, each copy's
                        // Save would look up other groups and could loop back into this one.
                        toDelete.lookForOtherTablesToSave = false;
                        // The copy gets the current values from this row. The key is skipped, so a
                        // loaded row keeps its own key.
                        this.Clone(toDelete);
                        // Copies are only queued at this point. None of them is saved until this
                        // row has been saved.
                        listForOtherDatabases.Add(toDelete);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an added row, the key is not known yet. Clone leaves out the key,
                        // and it is filled in after base.Save.
                        AddressPoint toAdd = this.Clone<AddressPoint>();
                        // The copy is pointed at group i now, but it is inserted only after this
                        // row's own insert has produced the key.
                        toAdd.ForceDataBaseGroup(i);
			            // With the flag cleared, the copy's own Save runs only base.Save, with no
			            // change log and no timing record.
			            toAdd.lookForOtherTablesToSave = false;
                        // The copy has no key yet. The final loop gives it this row's key because
                        // IsAdded was true.
                        listForOtherDatabases.Add(toAdd);
                    }
                    else if (this.RowState == esDataRowState.Deleted)
                    {
                        // For a deleted row, the copy in each group that holds it is deleted too.
                        AddressPoint toRemove = new AddressPoint();
                        // The entity is pointed at group i so that the lookup and the delete both
                        // run against that group.
                        toRemove.ForceDataBaseGroup(i);
                        // When group i does not hold the row, the load fails and nothing is queued
                        // for that group, so there is nothing to delete there.
                        if (toRemove.LoadByPrimaryKey(IdAddressPoint))
                        {
                            toRemove.lookForOtherTablesToSave = false;
                            // Only a row that was actually loaded is marked as deleted, so its
                            // Save issues a delete for that key.
                            toRemove.MarkAsDeleted();
                            // The delete in group i only happens in the final loop, after this
                            // row's own delete has been saved.
                            listForOtherDatabases.Add(toRemove);
                        }
                    }
                }
            }
            else
            {
                // This is the path that copies take. Their connection name was already set at the
                // top of Save.
                base.Save();
                // Returning here skips the change log, the timing record and the final loop, and
                // also skips resetting the auto-increment flag.
                return;
            }
            // The timing span includes the change logging, the search text and the save itself. It
            // does not include the saves to other groups.
            var startQuery = DateTime.UtcNow;

		    #region  Change Loggin....
		    // LogChanges fills this list. It stays empty for Added and Deleted rows, and then
		    // DataLog is never called.
		    var changeLogsList = new List<LoggingBase>();
            // The change log has to be built before base.Save, while the original column values
            // are still available. After the save they match the current values and nothing would
            // be logged.
            LogChanges(changeLogsList);
		    #endregion

			this.SetSearchText();
	        // The row itself is written here, using the connection name chosen at the top of Save.
	        // If it throws, none of the queued copies is saved.
	        base.Save();
			// The log is only written after the save returns. If the save throws, nothing is
			// logged.
			if (changeLogsList.Count > 0) DataLog.ProcessLog(changeLogsList);

            // The end time is taken after DataLog.ProcessLog, so the time spent writing the change
            // log is counted in the span as well.
            var endQuery = DateTime.UtcNow;
            // Records the time spent and the SQL from the last query, as one row for a Save.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            
		    // Copies are saved one by one after the main row. A failure on one group stops the
		    // groups after it. The main row has already been saved and is not rolled back.
		    foreach (AddressPoint a in listForOtherDatabases)
		    {
                // IsAdded holds the state from before the save. RowState can no longer be used
                // here, because the save has already changed it.
                if (IsAdded)
                {
                    // The identity that base.Save just produced is copied into each copy. With
                    // auto-increment turned off, every group stores the same IdAddressPoint.
                    a.IdAddressPoint = this.IdAddressPoint;
                    // Turning auto-increment off makes the copy's insert keep the key set just
                    // above, instead of taking a new identity in its own group.
                    a.Meta.Columns.FindByColumnName("IdAddressPoint").IsAutoIncrement =
                        false;				    
                }
                // Each copy runs this same Save override. Its cleared flag sends it down the
                // early-return path, so it runs base.Save with the connection name it gets from
                // the first statement.
                a.Save();
            }
            // The metadata is shared by every AddressPoint, so auto increment is turned back on for
            // later inserts.
            Meta.Columns.FindByColumnName("IdAddressPoint").IsAutoIncrement = true;
        }

        internal void  SetSearchText()
        {
        }

        /// <summary>
        /// Returns the .NET type name for a column of this table. For any other name it returns an
        /// empty string rather than throwing.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // Names are matched exactly and are case-sensitive. For example, "idaddresspoint"
            // falls through to the default. The 34 cases give the underlying type only. IdClient
            // and IdSuburb are checked against null elsewhere in this class, yet they are still
            // reported as System.Int64.
            switch (columnName)
            {
				 case "IdAddressPoint":
					return "System.Int64";
				 case "AddressPoint":
					return "System.String";
				 case "AddressPoint2":
					return "System.String";
				 case "IdSuburb":
					return "System.Int64";
				 case "AddressPointName":
					return "System.String";
				 // Latitude and longitude are reported as System.String, which matches the string
				 // properties that LogChanges reads for these columns.
				 case "AddressPointLat":
					return "System.String";
				 case "AddressPointLong":
					return "System.String";
				 case "AddressPointCreatedDate":
					return "System.DateTime";
				 case "AddressPointLastUsed":
					return "System.DateTime";
				 case "AddressPointPreviousReceiverNames":
					return "System.String";
				 case "IdClient":
					return "System.Int64";
				 case "AddressPointEnabled":
					return "System.Boolean";
				 case "AddressPointOverrideAddressCompareValue":
					return "System.Decimal";
				 case "AddressPointExtraStatus":
					return "System.Int32";
				 case "AddressPointLatLongNotes":
					return "System.String";
				 case "AddressSubIdClient":
					return "System.Int64";
				 case "AddressPointLastContactName":
					return "System.String";
				 case "AddressPointLastContactPhone":
					return "System.String";
				 case "AddressPointLastSpecialInstructionsDelivery":
					return "System.String";
				 case "AddressPointLastSpecialInstructionsPickup":
					return "System.String";
				 case "AddressPointLastContactEmail":
					return "System.String";
				 case "AddressPointReqParentCheck":
					return "System.Boolean";
				 case "AddressPointHeadportIdZone":
					return "System.Int64";
				 case "AddressPointHeadportIdZoneFailed":
					return "System.Boolean";
				 case "AddressPointUsedCount":
					return "System.Int32";
				 case "AddressPointPickupRequireBooking":
					return "System.Boolean";
				 case "AddressPointDeliveryRequireBooking":
					return "System.Boolean";
				 case "AddressPointLocationAccuracy":
					return "System.Int32";
				 case "AddressPointOrginalLat":
					return "System.String";
				 case "AddressPointOrginalLong":
					return "System.String";
				 case "AddressPointLastCloseTime":
					return "System.DateTime";
				 case "AddressPointLookupCode":
					return "System.String";
				 case "AddressPointLocationType":
					return "System.Int32";
				 case "AddressPointSalesGroup":
					return "System.String";
				// An empty string means the name is not one of the 34 columns handled above.
				default:
					return "";
            }
        }

        /// <summary>
        /// Fills the list only for Modified rows. Added and Deleted rows produce no entries. A
        /// field is logged only when both the old and new values are non-null and their text forms
        /// differ, so a change to or from null is never logged.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only the Modified case has a body, and there is no default. Four columns that
            // GetColumnType knows have no block here: IdAddressPoint, AddressPointLastUsed,
            // AddressPointExtraStatus and AddressPointUsedCount. Changes to these columns never
            // produce an entry.
            switch (this.RowState)
            {
                case esDataRowState.Modified:
					#region CHANGELOG Modify
                    #region AddressPoint
					{
                        // Each column block sits in its own braces, so that the same local names
                        // can be declared again in the next block.
                        String currentValue = null;
                        object orginalValue = null;
                        // The original value comes back as an object. It is compared as text
                        // against the string form of the current value.
                        orginalValue = base.GetOriginalColumnValue("AddressPoint");
                        currentValue =  this.AddressPoint;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        // The string != is an ordinal comparison. An original "12 Main St" against
                        // a current "12 main st" counts as a change and is logged.
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            // The original is converted to text again here, because the value used
                            // in the condition above was not kept.
                            string _orginalValue = Convert.ToString(orginalValue);
                             // Every block passes empty strings for the display name, enum name,
                             // lookup formulas and extra info, and passes false for
                             // hiddenDataChange.
                             AddChangeLog(_orginalValue, currentValue, "AddressPoint", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPoint2
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPoint2");
                        currentValue =  this.AddressPoint2;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPoint2", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region IdSuburb
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("IdSuburb");
                        // Non-string columns are read through str, which gives their string form.
                        // This lets them be compared with Convert.ToString of the original value.
                        currentValue =  this.str.IdSuburb;
						// The type text given here is the same as GetColumnType returns for this
						// column. It is only passed on to the log entry and is not used in the
						// comparison.
						string dataType = "System.Int64";
						string dataTypeExtraInfo = String.Empty;
                        // An Int64 original of 42 becomes "42", so an entry is added only when the
                        // current text is different from that.
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "IdSuburb", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointName
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointName");
                        currentValue =  this.AddressPointName;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointName", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLat
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLat");
                        currentValue =  this.AddressPointLat;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressPointLat", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLong
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLong");
                        currentValue =  this.AddressPointLong;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointLong", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointCreatedDate
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointCreatedDate");
                        // The comparison is still done on text at this point. Tick counts replace
                        // both values only after a difference has been found.
                        currentValue =  this.str.AddressPointCreatedDate;
						string dataType = "System.DateTime";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue =  Convert.ToString(orginalValue);
                            // Once a change is found, dates are logged as tick counts, not as
                            // text. For example, midnight on 1 Jan 2001 is logged as
                            // 631139040000000000.
                            if (orginalValue is System.DateTime)
                            {
                                // If the original is not a DateTime, both values stay in text form
                                // and are logged as text.
                                DateTime dt = (System.DateTime)orginalValue;
                                _orginalValue = dt.Ticks.ToString();
                                // The created date is read here without a null check, while the
                                // close-time block further down checks for null.
                                currentValue = this.AddressPointCreatedDate.Ticks.ToString();
                            }
                             AddChangeLog(_orginalValue, currentValue, "AddressPointCreatedDate", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointPreviousReceiverNames
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointPreviousReceiverNames");
                        currentValue =  this.AddressPointPreviousReceiverNames;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointPreviousReceiverNames", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region IdClient
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("IdClient");
                        currentValue =  this.str.IdClient;
						string dataType = "System.Int64";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "IdClient", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointEnabled
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointEnabled");
                        // Convert.ToString gives "True" or "False" for a boolean original, and an
                        // entry appears only when the current text differs from that.
                        currentValue =  this.str.AddressPointEnabled;
						string dataType = "System.Boolean";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressPointEnabled", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointOverrideAddressCompareValue
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointOverrideAddressCompareValue");
                        // Text from a decimal keeps its scale, so 1.50m becomes "1.50". If the
                        // current text were "1.5", the two would count as different even though
                        // the numbers are equal.
                        currentValue =  this.str.AddressPointOverrideAddressCompareValue;
						string dataType = "System.Decimal";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressPointOverrideAddressCompareValue", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLatLongNotes
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLatLongNotes");
                        currentValue =  this.AddressPointLatLongNotes;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointLatLongNotes", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressSubIdClient
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressSubIdClient");
                        currentValue =  this.str.AddressSubIdClient;
						string dataType = "System.Int64";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressSubIdClient", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLastContactName
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLastContactName");
                        currentValue =  this.AddressPointLastContactName;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointLastContactName", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLastContactPhone
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLastContactPhone");
                        currentValue =  this.AddressPointLastContactPhone;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointLastContactPhone", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLastSpecialInstructionsDelivery
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLastSpecialInstructionsDelivery");
                        currentValue =  this.AddressPointLastSpecialInstructionsDelivery;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointLastSpecialInstructionsDelivery", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLastSpecialInstructionsPickup
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLastSpecialInstructionsPickup");
                        currentValue =  this.AddressPointLastSpecialInstructionsPickup;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointLastSpecialInstructionsPickup", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLastContactEmail
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLastContactEmail");
                        currentValue =  this.AddressPointLastContactEmail;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointLastContactEmail", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointReqParentCheck
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointReqParentCheck");
                        currentValue =  this.str.AddressPointReqParentCheck;
						string dataType = "System.Boolean";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressPointReqParentCheck", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointHeadportIdZone
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointHeadportIdZone");
                        currentValue =  this.str.AddressPointHeadportIdZone;
						string dataType = "System.Int64";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressPointHeadportIdZone", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointHeadportIdZoneFailed
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointHeadportIdZoneFailed");
                        currentValue =  this.str.AddressPointHeadportIdZoneFailed;
						string dataType = "System.Boolean";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressPointHeadportIdZoneFailed", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointPickupRequireBooking
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointPickupRequireBooking");
                        currentValue =  this.str.AddressPointPickupRequireBooking;
						string dataType = "System.Boolean";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressPointPickupRequireBooking", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointDeliveryRequireBooking
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointDeliveryRequireBooking");
                        currentValue =  this.str.AddressPointDeliveryRequireBooking;
						string dataType = "System.Boolean";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressPointDeliveryRequireBooking", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLocationAccuracy
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLocationAccuracy");
                        // Int32 columns follow the same rule as Int64: the original's invariant
                        // digits are compared against the current text.
                        currentValue =  this.str.AddressPointLocationAccuracy;
						string dataType = "System.Int32";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressPointLocationAccuracy", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointOrginalLat
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointOrginalLat");
                        currentValue =  this.AddressPointOrginalLat;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointOrginalLat", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointOrginalLong
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointOrginalLong");
                        currentValue =  this.AddressPointOrginalLong;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointOrginalLong", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLastCloseTime
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLastCloseTime");
                        // As with the created date, the check is done on text first, and tick
                        // counts are used only for the logged values.
                        currentValue =  this.str.AddressPointLastCloseTime;
						string dataType = "System.DateTime";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue =  Convert.ToString(orginalValue);
                            if (orginalValue is System.DateTime)
                            {
                                DateTime dt = (System.DateTime)orginalValue;
                                _orginalValue = dt.Ticks.ToString();
                                // A null current time is logged as "0" ticks. This branch is
                                // reached only when str returned a non-null value.
                                currentValue = this.AddressPointLastCloseTime==null?"0":this.AddressPointLastCloseTime.Value.Ticks.ToString();
                            }
                             AddChangeLog(_orginalValue, currentValue, "AddressPointLastCloseTime", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLookupCode
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLookupCode");
                        currentValue =  this.AddressPointLookupCode;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointLookupCode", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointLocationType
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointLocationType");
                        currentValue =  this.str.AddressPointLocationType;
						string dataType = "System.Int32";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                             AddChangeLog(_orginalValue, currentValue, "AddressPointLocationType", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
                    #region AddressPointSalesGroup
					{
                        String currentValue = null;
                        object orginalValue = null;
                        orginalValue = base.GetOriginalColumnValue("AddressPointSalesGroup");
                        currentValue =  this.AddressPointSalesGroup;
						string dataType = "System.String";
						string dataTypeExtraInfo = String.Empty;
                        if ( orginalValue != null && currentValue != null &&
                            Convert.ToString(orginalValue)  != currentValue)
                        {
                            string _orginalValue = Convert.ToString(orginalValue);
                            AddChangeLog(_orginalValue, currentValue, "AddressPointSalesGroup", String.Empty , dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
						}
                    }
					#endregion
					#endregion
					// Other row states leave the switch without adding anything, so the caller's
					// list stays as it was.
					break;
            }
        }


        /// <summary>
        /// Adds one entry to the change list, keyed by IdAddressPoint. Note that extraInfo, not
        /// dataTypeExtraInfo, is what fills DataTypeExtraInfo.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,
									string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula,
									string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)

        {
            // The key is read when the entry is created. For a Modified row it is already the
            // stored key, so every entry in one Save carries the same Id.
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = IdAddressPoint,
                DataSetname = "AddressPoint",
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
        /// Performance logging is best effort. Any exception is swallowed so that a logging failure
        /// never breaks a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // When performance logging is turned off, the method returns before building
                // anything, so the query string is never looked at.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
                // A null query string is turned into an empty one before it is logged.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                // The table name is fixed as "AddressPoint". The row count and query type are
                // passed on exactly as the caller gave them.
                DataLog.ProcessLog(new DatabasePerformanceLogger("AddressPoint", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                //Logging shouldn't be writing to the event logs
            }
        }

		#endregion
	
		#region Static Quick access Methods
		/// <summary>
		/// Deletes a row by key without loading it first. AcceptChanges makes the new entity look
		/// unchanged, so MarkAsDeleted can then mark it as a delete of that key.
		/// </summary>
		public static void Delete(Int64 idAddressPoint)
		{
            // The new entity is given only its key. No other column is set, and no row is loaded
            // first.
            var obj = new AddressPoint();
			obj.IdAddressPoint = idAddressPoint;
			// AcceptChanges must come before MarkAsDeleted. Otherwise the entity would still count
			// as Added, not as an existing row.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// This goes through the overridden Save, so the delete is also sent to the other
			// groups that hold the row.
			obj.Save(); 
		}

		/// <summary>
		/// This overload marks the row the same way but calls Save(esSqlAccessType), a different
		/// method from the parameterless override in this class.
		/// </summary>
		public static void Delete(Int64 idAddressPoint, esSqlAccessType sqlAccessType)
		{
            var obj = new AddressPoint();
			obj.IdAddressPoint = idAddressPoint;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// This call goes to the Save overload that takes an access type, not to the override
			// above.
			obj.Save(sqlAccessType); 
		}	


		#endregion
		
        #region Prefetch Property Accessors
		
        		
		/// <summary>
		/// Represents the collection AddressPointContactHistoryCollectionByIdAddressPoint for AddressPoint
		/// </summary>
		public static esPrefetchMap Prefetch_AddressPointContactHistoryCollectionByIdAddressPoint
        {
            get
            {
				// A new map is built on every read. PropertyName must match the collection
				// property name, because CreateCollectionForPrefetch switches on that same string.
				return new esPrefetchMap()
				{
					PrefetchDelegate = AddressPointContactHistoryCollectionByIdAddressPoint_Delegate,
					PropertyName = "AddressPointContactHistoryCollectionByIdAddressPoint",
					MyColumnName = "IdAddressPoint",
					ParentColumnName = "IdAddressPoint",
					IsMultiPartKey = false
				};
            }
        }
		/// <summary>
		/// Joins AddressPoint onto the contact-history query on IdAddressPoint. The first call sets
		/// the root of the prefetch query, and data.You is moved on to this level.
		/// </summary>
		private static void AddressPointContactHistoryCollectionByIdAddressPoint_Delegate(esPrefetchParameters data)
        {
			// Each call takes a fresh alias, so the joined AddressPoint query does not clash with
			// other levels of the prefetch chain.
			var def1 = new AddressPointQuery(data.NextAlias());
			// data.You must be either null or an AddressPointContactHistoryQuery. The as cast
			// gives null for any other type.
			var you = data.You != null ? data.You as AddressPointContactHistoryQuery : new AddressPointContactHistoryQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = you;
			}
			// The join is always added to the root query, so later levels of the prefetch chain
			// join onto that same root.
			data.Root.InnerJoin(def1).On(def1.IdAddressPoint == you.IdAddressPoint);
            // Setting data.You to the AddressPoint query lets the next delegate in the chain join
            // from this level.
            data.You = def1;
        }
		 
		#endregion
	    	
		#region Collection Property Accessors

        /// <summary>
        /// XmlIgnore keeps the collection out of XML serialization, so serializing the entity does
        /// not set off a lazy load.
        /// </summary>
        [XmlIgnore]
		public AddressPointContactHistoryCollection AddressPointContactHistoryCollectionByIdAddressPoint
		{
			get
			{
                // The collection is created once and then cached. It is registered for post-save
                // so that new children get this row's key after the save.
                if(_AddressPointContactHistoryCollectionByIdAddressPoint == null)
                {
                    // The collection is created once. Until the setter clears the cache, every
                    // later read returns this same instance.
                    _AddressPointContactHistoryCollectionByIdAddressPoint = new AddressPointContactHistoryCollection();
                    // The collection's own connection and its query's connection are both set from
                    // forceDatabaseGroup with the "CollLoad" operation, so the load runs against
                    // this row's group.
                    _AddressPointContactHistoryCollectionByIdAddressPoint.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "CollLoad");
                    // Registering the collection before the load means it takes part in the
                    // post-save step even if lazy load is disabled.
                    this.SetPostSave("AddressPointContactHistoryCollectionByIdAddressPoint", _AddressPointContactHistoryCollectionByIdAddressPoint);
                    _AddressPointContactHistoryCollectionByIdAddressPoint.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint","CollLoad");
                    // When lazy load is disabled, the collection stays empty but is still returned
                    // and registered.
                    if(!this.es.IsLazyLoadDisabled)
				    {
						// The filter uses the key as it is at first read. For an Added row that
						// has not been saved, this is the key before any insert.
						_AddressPointContactHistoryCollectionByIdAddressPoint.Query.Where(_AddressPointContactHistoryCollectionByIdAddressPoint.Query.IdAddressPoint == this.IdAddressPoint);
                        _AddressPointContactHistoryCollectionByIdAddressPoint.Query.Load();
                    }
					
                    // Records the foreign key so that rows added to the collection can be linked
                    // to this row.
                    _AddressPointContactHistoryCollectionByIdAddressPoint.fks.Add("IdAddressPoint", this.IdAddressPoint);
                }

                return _AddressPointContactHistoryCollectionByIdAddressPoint;
			}
			
			set
			{
				// The setter only accepts null. It clears the cache and post-save registration, so
				// the next read loads again.
				if (value != null) throw new Exception("'value' Must be null");
				
                // Setting the property to null when nothing is cached does nothing, so no
                // post-save entry has to be removed.
                if(_AddressPointContactHistoryCollectionByIdAddressPoint != null)
                {
                    this.RemovePostSave("AddressPointContactHistoryCollectionByIdAddressPoint");
                    _AddressPointContactHistoryCollectionByIdAddressPoint = null;
                }
						
			} 
		}
			
        		
		/// <summary>
		/// Represents the collection AddressPointLinkCollectionByIdAddressPoint for AddressPoint
		/// </summary>
		public static esPrefetchMap Prefetch_AddressPointLinkCollectionByIdAddressPoint
        {
            get
            {
				// Built the same way as the contact-history map. The property name is the one
				// CreateCollectionForPrefetch matches on.
				return new esPrefetchMap()
				{
					PrefetchDelegate = AddressPointLinkCollectionByIdAddressPoint_Delegate,
					PropertyName = "AddressPointLinkCollectionByIdAddressPoint",
					MyColumnName = "IdAddressPoint",
					ParentColumnName = "IdAddressPoint",
					IsMultiPartKey = false
				};
            }
        }
		/// <summary>
		/// Works like the contact-history delegate, but joins through AddressPointLinkQuery.
		/// data.You must be null or of that type.
		/// </summary>
		private static void AddressPointLinkCollectionByIdAddressPoint_Delegate(esPrefetchParameters data)
        {
			var def1 = new AddressPointQuery(data.NextAlias());
			var you = data.You != null ? data.You as AddressPointLinkQuery : new AddressPointLinkQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = you;
			}
			// The link query, or the root already set earlier in the chain, is joined to
			// AddressPoint on IdAddressPoint.
			data.Root.InnerJoin(def1).On(def1.IdAddressPoint == you.IdAddressPoint);
            data.You = def1;
        }
		 
		#endregion
	    	
		#region Collection Property Accessors

        [XmlIgnore]
		public AddressPointLinkCollection AddressPointLinkCollectionByIdAddressPoint
		{
			get
			{
                if(_AddressPointLinkCollectionByIdAddressPoint == null)
                {
                    // Built on first read and then cached, in the same way as the contact-history
                    // collection.
                    _AddressPointLinkCollectionByIdAddressPoint = new AddressPointLinkCollection();
                    _AddressPointLinkCollectionByIdAddressPoint.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "CollLoad");
                    // Registering the collection for post-save is what lets ApplyPostSaveKeys give
                    // the new key to added links.
                    this.SetPostSave("AddressPointLinkCollectionByIdAddressPoint", _AddressPointLinkCollectionByIdAddressPoint);
                    _AddressPointLinkCollectionByIdAddressPoint.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint","CollLoad");
                    if(!this.es.IsLazyLoadDisabled)
				    {
						// The filter uses this row's key at the time of the first read.
						_AddressPointLinkCollectionByIdAddressPoint.Query.Where(_AddressPointLinkCollectionByIdAddressPoint.Query.IdAddressPoint == this.IdAddressPoint);
                        _AddressPointLinkCollectionByIdAddressPoint.Query.Load();
                    }
					
                    // The foreign key recorded here goes with this collection instance and is
                    // added only when the instance is created.
                    _AddressPointLinkCollectionByIdAddressPoint.fks.Add("IdAddressPoint", this.IdAddressPoint);
                }

                return _AddressPointLinkCollectionByIdAddressPoint;
			}
			
			set
			{
				// Any non-null value throws. Nulling the property is the only way to reset the
				// cache.
				if (value != null) throw new Exception("'value' Must be null");
				
                if(_AddressPointLinkCollectionByIdAddressPoint != null)
                {
                    this.RemovePostSave("AddressPointLinkCollectionByIdAddressPoint");
                    _AddressPointLinkCollectionByIdAddressPoint = null;
                }
						
			} 
		}
			
        #endregion
		
		#region Super Lazy Loading Properties
						
		/// <summary>
		/// XmlIgnore stops serialization from reading this getter, which could otherwise set off a
		/// query.
		/// </summary>
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
                // Returns null without querying when lazy load is disabled, even if a client was
                // set earlier.
                if (this.es.IsLazyLoadDisabled) return null;

                // The client is loaded only once, and only when IdClient has a value. It is
                // registered for pre-save so its key is applied before this row saves.
                if (_UpToClientByIdClient == null)
				{
					// When IdClient is null, nothing is cached, so a later read tries the load
					// again once a key has been set.
					if(this.IdClient != null)
					{
                        _UpToClientByIdClient = new Client();
						_UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "CollLoad");
						// The client is registered for pre-save before its load, so
						// ApplyPreSaveKeys will see it even if the load finds no row.
						this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				
						_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
						_UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "CollLoad");
						// The result of Load is not checked, so the Client object is cached and
						// returned even when no row matches IdClient.
						_UpToClientByIdClient.Query.Load();
					}
				}
	
				// When lazy load is enabled but IdClient is null, this returns null.
				return _UpToClientByIdClient;
			}
			
			// Setting this keeps IdClient in step with the client. Null clears both the key and
			// the cached client.
			set
			{
				// The old pre-save registration is removed first, so only the newly set client, or
				// none at all, stays registered.
				this.RemovePreSave("UpToClientByIdClient");
			
				if(value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					// The key is copied from the client now. ApplyPreSaveKeys copies it again at
					// save time, which picks up a key the client only gets when it is inserted.
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				}
				
			}
		}
		
		[XmlIgnore]
		public Suburbs UpToSuburbsByIdSuburb
		{
			get
			{
                // Like the client property, this returns null when lazy load is disabled, even if
                // a suburb was set earlier.
                if (this.es.IsLazyLoadDisabled) return null;

                if (_UpToSuburbsByIdSuburb == null)
				{
					// A null IdSuburb leaves the cache empty, so the lookup is tried again on a
					// later read.
					if(this.IdSuburb != null)
					{
                        _UpToSuburbsByIdSuburb = new Suburbs();
						_UpToSuburbsByIdSuburb.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "CollLoad");
						// The suburb is registered for pre-save before it loads, so its IdSuburb
						// is copied back in when this row saves.
						this.SetPreSave("UpToSuburbsByIdSuburb", _UpToSuburbsByIdSuburb);
				
						_UpToSuburbsByIdSuburb.Query.Where(_UpToSuburbsByIdSuburb.Query.IdSuburb == this.IdSuburb);
						_UpToSuburbsByIdSuburb.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "CollLoad");
						// The load result is not checked, so the cached Suburbs object is returned
						// even when no row matched.
						_UpToSuburbsByIdSuburb.Query.Load();
					}
				}
	
				return _UpToSuburbsByIdSuburb;
			}
			
			set
			{
				// Removing the old registration first keeps at most one suburb registered for
				// pre-save.
				this.RemovePreSave("UpToSuburbsByIdSuburb");
			
				if(value == null)
				{
					this.IdSuburb = null;
					this._UpToSuburbsByIdSuburb = null;
				}
				else
				{
					// The key is copied from the suburb at once, and copied again by
					// ApplyPreSaveKeys before each save.
					this.IdSuburb = value.IdSuburb;
					this._UpToSuburbsByIdSuburb = value;
					this.SetPreSave("UpToSuburbsByIdSuburb", _UpToSuburbsByIdSuburb);
				}
				
			}
		}
		
		#endregion
		
		#region ICollectionable Members

        /// <summary>
        /// Self Register in Collection
        /// </summary>
        override protected esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            // The names must be the same as the PropertyName strings in the two prefetch maps. Any
            // other name returns null.
            switch(name)
            {
                case "AddressPointContactHistoryCollectionByIdAddressPoint":
                    // Reading the property runs its lazy getter, so the collection may be built
                    // and loaded here unless lazy load is disabled.
                    return AddressPointContactHistoryCollectionByIdAddressPoint;
                case "AddressPointLinkCollectionByIdAddressPoint":
                    return AddressPointLinkCollectionByIdAddressPoint;
				default: 
				    return null;
            };
		}
		
		#endregion
		
		#region IHierarchical Members

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// A new list is built on every call. Each descriptor gets a fresh, empty child entity
			// for its element type.
			var props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "AddressPointContactHistoryCollectionByIdAddressPoint", typeof(AddressPointContactHistoryCollection), new AddressPointContactHistory()));
			props.Add(new esPropertyDescriptor(this, "AddressPointLinkCollectionByIdAddressPoint", typeof(AddressPointLinkCollection), new AddressPointLink()));
	
			// Only the two child collections are listed here. The Client and Suburbs parent
			// references are not included.
			return props;
		}
		#endregion
      
		#region Updated / Applied Methods

		/// <summary>
		/// Before saving, parent keys from any cached client or suburb are copied in, so parents
		/// that were just inserted give their new ids. Deleted rows are skipped.
		/// </summary>
		protected override void ApplyPreSaveKeys()
        {
            // Only the cached field is read here, not the property, so this step never sets off a
            // lazy load of the client.
            if (!this.es.IsDeleted && this._UpToClientByIdClient != null)
            {
				this.IdClient = this._UpToClientByIdClient.IdClient;
            }
            // Each parent is checked on its own, so one can be applied when the other is not
            // cached.
            if (!this.es.IsDeleted && this._UpToSuburbsByIdSuburb != null)
            {
				this.IdSuburb = this._UpToSuburbsByIdSuburb.IdSuburb;
            }
		}
	

        /// <summary>
        /// After saving, the new IdAddressPoint is pushed into child rows that are still Added, in
        /// both cached collections. Rows that already exist keep their key.
        /// </summary>
        protected override void ApplyPostSaveKeys() 
        {
            // The backing field is used so that a collection that was never read is skipped,
            // instead of being loaded just to be updated.
            if(this._AddressPointContactHistoryCollectionByIdAddressPoint != null)
			{
				foreach(AddressPointContactHistory obj in this._AddressPointContactHistoryCollectionByIdAddressPoint)
				{
					// Only children still marked Added get the key. Children that were loaded or
					// modified keep whatever IdAddressPoint they already have.
					if(obj.es.IsAdded)
					{
						obj.IdAddressPoint = this.IdAddressPoint;
					}
				}
			}
            // The link collection gets the same treatment, and is skipped when it was never read.
            if(this._AddressPointLinkCollectionByIdAddressPoint != null)
			{
				foreach(AddressPointLink obj in this._AddressPointLinkCollectionByIdAddressPoint)
				{
					if(obj.es.IsAdded)
					{
						obj.IdAddressPoint = this.IdAddressPoint;
					}
				}
			}
        }
		#endregion				
	}
}
