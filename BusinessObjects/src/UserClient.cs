/*
 * Extends a table entity for the UserClient table with a save that copies each insert or update
 * into other database groups, plus field-level change logging and timing logs. Save first builds
 * one mirror copy per group reported by SessionData, then logs changed fields, saves this row, and
 * finally saves each copy with the row's key and parent keys. Copies have lookForOtherTablesToSave
 * cleared, so their own Save goes straight to the base save and does not fan out again. The class
 * also has static delete helpers, prefetch join delegates, lazily loaded child collections and
 * parent references, and it hooks into the framework's pre-save and post-save key steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using BusinessObjects;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one UserClient row, linking an IdUser to an IdClient. It is serializable, and the
	/// debugger shows it through the Debug property. Every connection name it sets comes from
	/// SessionData.GetSqlConnName, which is called with forceDatabaseGroup so the row can be
	/// pointed at a specific database group.
	/// </summary>
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}"), System.Xml.Serialization.XmlType("UserClient")]
	public class UserClient : esUserClient
	{
				/// <summary>
				/// Cached child collection. It is built on the first read of
				/// SecurityValueCollectionByIdUserClient and stays null until then, which
				/// ApplyPostSaveKeys depends on to skip collections that were never touched.
				/// </summary>
				private SecurityValueCollection _SecurityValueCollectionByIdUserClient;
				/// <summary>
				/// Cached child collection for UserClientRoleCollectionByIdUserClient. It is built
				/// the same way as the field above and is cleared only through the property setter.
				/// </summary>
				private UserClientRoleCollection _UserClientRoleCollectionByIdUserClient;
				/// <summary>
				/// When true, Save copies this row into the other database groups and writes change
				/// and performance logs. Mirror copies set it to false, so their Save only calls
				/// base.Save and returns, which keeps the copying from repeating without end.
				/// </summary>
				internal bool lookForOtherTablesToSave = true;

		#region GetHashCode, Constructor, Clone Functions
		public UserClient()
		{
		}
		#endregion

		/// <summary>
		/// Hides the wrapper node in the debugger so the base entity's column view appears directly
		/// under the object, as the DebuggerDisplay attribute on the class refers to it.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

		/// <summary>
		/// Factory the framework uses when it needs a fresh UserClient, for example when filling
		/// collections; it returns an empty new entity with no columns set.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new UserClient();
		}

		/// <summary>
		/// Creates a new T and copies every current column value except those whose name starts
		/// with "id", ignoring case. For this table that skips IdUserClient, IdUser and IdClient,
		/// but UserBasedHeadportIdZone and SupervisorIdUser are copied because "id" is not at the
		/// start of their names. The caller must set any key it needs on the copy.
		/// </summary>
		public override T Clone<T>()
		{
            T clone = new T ();
            var properties = GetCurrentListOfColumns ();

            foreach (var p in properties)
            {
                // ToLower makes the check case-insensitive, so "IdUser", "idUser" and "IDUSER" are
                // all skipped.
                if(p.ToLower ().StartsWith ("id"))
                {
                    continue;
                }

                // Values are copied as the objects GetColumn returns, so DBNull or null values
                // pass through unchanged.
                var o = GetColumn(p);
                clone.SetColumn (p, o);
            }

            return clone;
		}

		/// <summary>
		/// Same column rule as Clone&lt;T&gt;, but it writes into an existing entity rather than a
		/// new one. Save uses it to overwrite a mirror row loaded from another group while keeping
		/// that row's own key and parent ids.
		/// </summary>
		public void Clone (esEntity entity)
		{
            var properties = GetCurrentListOfColumns ();

            foreach (var p in properties)
            {
                if(p.ToLower ().StartsWith ("id"))
                 {
                continue;
                } 
 
                var o = this.GetColumn (p);
                entity.SetColumn (p, o);
            }
		}

		/// <summary>
		/// Saves this row and, while lookForOtherTablesToSave is true, mirrors it. The steps are:
		/// set the connection, build the copies, log changes, save this row, log timing, then save
		/// each copy. The copies are saved only after this row, because an added row's IdUserClient
		/// is known only once base.Save has run.
		/// </summary>
		public override void Save()
		{
		    // The connection name is chosen per call for this table and the "Save" operation, so
		    // it must be set before any database work below.
		    es.Connection.Name = SessionData.Instance.GetSqlConnName (SessionData.SQL1, forceDatabaseGroup, "UserClient", "Save");

			// Captured before base.Save because that save changes the row state. The loop at the
			// end still needs to know whether this was an insert.
			var rowIsAdded = RowState == esDataRowState.Added;

			var otherTableClones = new List<UserClient> ();
			
            // A mirror copy arrives here with the flag false and takes the else branch, so only
            // the top-level save loops over groups.
            if(lookForOtherTablesToSave)
            {
                // One copy is built for each group number the helper returns for this table. A row
                // that is neither Modified nor Added, such as a deleted one, gets no copy.
                foreach (int intOtherDb in SessionData.IfCommonSavetoOtherGroupNumbers("UserClient", forceDatabaseGroup))
                {
                    // For an update, the matching row in the other group is loaded by the same
                    // IdUserClient, so the update lands on that row rather than creating a new
                    // one.
                    if (RowState == esDataRowState.Modified)
                    {
                       var otherDataBaseEntity = new UserClient();
                       otherDataBaseEntity.ForceDataBaseGroup(intOtherDb);

                       // When no row with this key exists in a non-zero group, the copy becomes an
                       // insert that carries the same IdUserClient, so both groups use one key.
                       if (!otherDataBaseEntity.LoadByPrimaryKey(this.IdUserClient) && intOtherDb != 0)
                       {
                          otherDataBaseEntity = this.Clone<UserClient>();
                          otherDataBaseEntity.IdUserClient = this.IdUserClient;
                          // Auto-increment is switched off on the copy so the insert writes the
                          // given IdUserClient instead of letting the database generate a new one.
                          otherDataBaseEntity.Meta.Columns.FindByColumnName("IdUserClient").IsAutoIncrement = false;
                          otherDataBaseEntity.ForceDataBaseGroup(intOtherDb);
                          // Forced to Added so the copy's save inserts the row rather than trying
                          // an update that would match nothing.
                          otherDataBaseEntity.RowState = esDataRowState.Added;
                       }
                       // Stops the copy's own Save from mirroring again and from writing change
                       // logs.
                       otherDataBaseEntity.lookForOtherTablesToSave = false;
                       // Writes this row's current non-id values onto the loaded or cloned copy,
                       // so the copy matches the updated row.
                       Clone(otherDataBaseEntity);
                       otherTableClones.Add(otherDataBaseEntity);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // For an insert the copy is a plain clone without any ids. IdUserClient,
                        // IdUser and IdClient are filled in after this row is saved, in the loop
                        // at the end.
                        var otherDataBaseEntity = this.Clone<UserClient>();
                        otherDataBaseEntity.ForceDataBaseGroup(intOtherDb);
                        otherDataBaseEntity.lookForOtherTablesToSave = false;

                        otherTableClones.Add(otherDataBaseEntity);
                    }
                }
            }
            else
            {
                // Path for mirror copies: a plain save with no change log, no performance log and
                // no further copies.
                base.Save();
                return;
            }
            // Start time for the performance log. It is taken after the copies are built, so the
            // measured span covers change logging and base.Save but not the loading of other
            // groups.
            var preSaveQueryTime = System.DateTime.UtcNow;
            var changeLogsList = new List <LoggingBase>();
            // Must run before base.Save, which accepts the changes. After that the original and
            // current values would be equal and no differences would be found.
            LogChanges (changeLogsList);

            SetSearchText();
			// Saves this row. For an insert, this is also where IdUserClient gets its generated
			// value and where the pre-save parent keys are applied.
			base.Save();

            // Change logs are sent only when at least one field differs. An insert never produces
            // any, because LogChanges only handles Modified rows.
            if (changeLogsList.Count > 0)
            {
               DataLog.ProcessLog (changeLogsList);
            }
			var postSaveQueryTime = System.DateTime.UtcNow;
			// Logs one row with the last query text the framework recorded, and only if
			// performance logging is enabled.
			LogDatabasePerformance(preSaveQueryTime, postSaveQueryTime, QueryTypes.Save, 1, Query.es.LastQuery);
            // Each copy is saved after this row, so a failure in one group leaves this row and any
            // copies saved earlier already written.
            foreach (var otherTableClone in otherTableClones)
            {
                // For an insert, the key generated a moment ago is copied onto the copy, and
                // auto-increment is turned off so the copy inserts that exact value.
                if (rowIsAdded)
                {
                    otherTableClone.IdUserClient = this.IdUserClient;
                    otherTableClone.Meta.Columns.FindByColumnName("IdUserClient").IsAutoIncrement = false;
                }
                // Clone skips IdUser and IdClient, so they are copied here, after base.Save has
                // applied any pre-save parent key.
                otherTableClone.IdUser = this.IdUser;
                otherTableClone.IdClient = this.IdClient;

		        // The copy has lookForOtherTablesToSave false, so this call reaches base.Save
		        // directly.
		        otherTableClone.Save();
            }
		}



        #region individual table specific overide functions
		internal void SetSearchText()
		{
		if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
		{
			return;
		}
        }
        #endregion

            /// <summary>
            /// Maps a column name to the .NET type name of its value. For example, "Status" gives
            /// "System.Int32" and "UserClientCreatedDate" gives "System.DateTime". Names are
            /// matched exactly and are case-sensitive.
            /// </summary>
            public string GetColumnType(string columnName)
            {
                switch (columnName)
                {
    case "IdUserClient":
	return "System.Int64";
    case "IdUser":
	return "System.Int64";
    case "IdClient":
	return "System.Int64";
    case "Status":
	return "System.Int32";
    case "UserClientCreatedDate":
	return "System.DateTime";
    case "UserClientCreatedBy":
	return "System.String";
    case "UserClientMobileEnabled":
	return "System.Boolean";
    case "UserClientAllowMobileAssignment":
	return "System.Boolean";
    case "UserClientAllowMobileLocationCheck":
	return "System.Boolean";
    case "UserClientMobileHeadportToAllocate":
	return "System.String";
    case "UserClientMobileHeadportToTrack":
	return "System.String";
    case "UserClientSecurityImpersonateEnable":
	return "System.Boolean";
    case "UserClientSecuritySettingMode":
	return "System.Boolean";
    case "UserBasedHeadportIdZone":
	return "System.Int64";
    case "UserBasedHeadportIdZoneServerSet":
	return "System.DateTime";
    case "UserEquipmentControlEnabledInWeek":
	return "System.Boolean";
    case "UserVehicleMonitorControlEnabledInWeek":
	return "System.Boolean";
    case "UserClientSettingsDto":
	return "System.String";
    case "UserRouteOptimizationEnabledInWeek":
	return "System.Boolean";
    case "UserClientCustomerServiceEnabled":
	return "System.Boolean";
    case "UserClientAutoLoginKey":
	return "System.String";
    case "UserClientAutoLoginWanIP":
	return "System.String";
    case "UserClientAutoLoginDefaultPage":
	return "System.String";
    case "UserClientBiCrc":
	return "System.String";
    case "UserClientIgnoreSalesManagerLimits":
	return "System.Boolean";
    case "UserClientActiveChatGroups":
	return "System.String";
    case "SupervisorIdUser":
	return "System.Int64";
    case "UserClientMemo":
	return "System.String";
                }
                // An unknown or wrongly cased name, such as "status", gives an empty string rather
                // than an exception.
                return "";
            }

        /// <summary>
        /// Adds one change entry to changeLogsList for each column whose original and current
        /// values differ. It covers every column in GetColumnType except the key IdUserClient. Each
        /// column gets its own brace block so the local names can be reused.
        /// </summary>
        internal void LogChanges (List<LoggingBase> changeLogsList)
		{
			// Added, unchanged and deleted rows produce no entries.
			if (RowState == esDataRowState.Modified)
			{
						{
							// Each block follows the same pattern: read the original value, read
							// the current value as text through str, and compare them as strings.
							// The lookup, enum and extra-info fields are passed empty, and
							// hideDataChange is always false.
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							// The original value is the one the row held before the current
							// changes, as kept by the framework.
							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.IdUser);
							// The str accessor gives the current value as a string, so both sides
							// are compared in text form; for example, original 42 and current "42"
							// count as unchanged.
							current  = str.IdUser;
							type = "System.Int64";
							alternateDisplay = @"";
							// A change to or from null is not logged, because both sides must be
							// non-null for the comparison to run.
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.IdUser, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.IdClient);
							current  = str.IdClient;
							type = "System.Int64";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.IdClient, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.Status);
							current  = str.Status;
							type = "System.Int32";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.Status, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientCreatedDate);
							current  = str.UserClientCreatedDate;
							type = "System.DateTime";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								// For dates, once a difference is found, both values are replaced
								// with their tick counts. The log then holds exact numeric values
								// instead of text that depends on culture formatting.
								if(original is System.DateTime)
						        {
						        System.DateTime orgDateType = (System.DateTime) original;
						           orgVal = orgDateType.Ticks.ToString();
						           // The current date also goes to ticks, and "0" is used when it
						           // has no value. The check above ensures the current text was
						           // non-null.
						           current = UserClientCreatedDate.HasValue ? UserClientCreatedDate.Value.Ticks.ToString() : "0" ;
								}
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientCreatedDate, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientCreatedBy);
							current  = str.UserClientCreatedBy;
							type = "System.String";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientCreatedBy, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientMobileEnabled);
							current  = str.UserClientMobileEnabled;
							type = "System.Boolean";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientMobileEnabled, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientAllowMobileAssignment);
							current  = str.UserClientAllowMobileAssignment;
							type = "System.Boolean";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientAllowMobileAssignment, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientAllowMobileLocationCheck);
							current  = str.UserClientAllowMobileLocationCheck;
							type = "System.Boolean";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientAllowMobileLocationCheck, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientMobileHeadportToAllocate);
							current  = str.UserClientMobileHeadportToAllocate;
							type = "System.String";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientMobileHeadportToAllocate, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientMobileHeadportToTrack);
							current  = str.UserClientMobileHeadportToTrack;
							type = "System.String";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientMobileHeadportToTrack, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientSecurityImpersonateEnable);
							current  = str.UserClientSecurityImpersonateEnable;
							type = "System.Boolean";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientSecurityImpersonateEnable, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientSecuritySettingMode);
							current  = str.UserClientSecuritySettingMode;
							type = "System.Boolean";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientSecuritySettingMode, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserBasedHeadportIdZone);
							current  = str.UserBasedHeadportIdZone;
							type = "System.Int64";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserBasedHeadportIdZone, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserEquipmentControlEnabledInWeek);
							current  = str.UserEquipmentControlEnabledInWeek;
							type = "System.Boolean";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserEquipmentControlEnabledInWeek, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserVehicleMonitorControlEnabledInWeek);
							current  = str.UserVehicleMonitorControlEnabledInWeek;
							type = "System.Boolean";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserVehicleMonitorControlEnabledInWeek, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientSettingsDto);
							current  = str.UserClientSettingsDto;
							type = "System.String";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientSettingsDto, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserRouteOptimizationEnabledInWeek);
							current  = str.UserRouteOptimizationEnabledInWeek;
							type = "System.Boolean";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserRouteOptimizationEnabledInWeek, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientCustomerServiceEnabled);
							current  = str.UserClientCustomerServiceEnabled;
							type = "System.Boolean";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientCustomerServiceEnabled, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientAutoLoginKey);
							current  = str.UserClientAutoLoginKey;
							type = "System.String";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientAutoLoginKey, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientAutoLoginWanIP);
							current  = str.UserClientAutoLoginWanIP;
							type = "System.String";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientAutoLoginWanIP, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientAutoLoginDefaultPage);
							current  = str.UserClientAutoLoginDefaultPage;
							type = "System.String";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientAutoLoginDefaultPage, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientBiCrc);
							current  = str.UserClientBiCrc;
							type = "System.String";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientBiCrc, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientIgnoreSalesManagerLimits);
							current  = str.UserClientIgnoreSalesManagerLimits;
							type = "System.Boolean";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientIgnoreSalesManagerLimits, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientActiveChatGroups);
							current  = str.UserClientActiveChatGroups;
							type = "System.String";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientActiveChatGroups, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.SupervisorIdUser);
							current  = str.SupervisorIdUser;
							type = "System.Int64";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.SupervisorIdUser, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
						{
							object original = null;
							string current = null;
							string type = string.Empty;
							string alternateDisplay = string.Empty;

							original = GetOriginalColumnValue (UserClientMetadata.ColumnNames.UserClientMemo);
							current  = str.UserClientMemo;
							type = "System.String";
							alternateDisplay = @"";
							if (original != null && current != null && Convert.ToString(original) != current)
							{
								string orgVal = Convert.ToString(original);
								var hideDataChange = false;
                                string lookupRefFormula = @"";
								string lookupForeignKeyFormula = @"";
                                var lookupForeignKey = @"";
                                string extraInfo = @"";
		                        string enumName = @"";

								AddChangeLog(orgVal, current, UserClientMetadata.ColumnNames.UserClientMemo, alternateDisplay, type, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, lookupForeignKey, changeLogsList, hideDataChange);
							}
						}
			}		
		}

        /// <summary>
        /// Wraps one field difference in a DataChangeLogger tagged with dataset "UserClient" and
        /// this row's IdUserClient, then adds it to the caller's list. Nothing is written here;
        /// Save sends the list to DataLog.ProcessLog after the row is saved.
        /// </summary>
        private void AddChangeLog (string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List <LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add (new DataChangeLogger
             {
                 Id = IdUserClient,
                 DataSetname = "UserClient",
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
		/// Sends one timing record for a query on this table to DataLog. It is static so other code
		/// for this table can report loads as well as saves.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Any exception from the check or the logging call is caught and dropped, so a logging
			// failure never fails the save that called it.
			try
			{
				// Returns early when the performance logger is switched off, so no record is
				// built.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				// Replaces a null or empty query text with an empty string before the record is
				// built.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog (new DatabasePerformanceLogger("UserClient", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}
        /// <summary>
        /// Deletes by key without loading the row. The new entity gets only its key, AcceptChanges
        /// makes it look like an existing unchanged row so it can be marked deleted, and Save then
        /// sends the delete. In the Save override a deleted row gets no copies, so only this row's
        /// group is touched.
        /// </summary>
        public static void Delete (long idUserClient)
        {
            var entity = new UserClient();
            // Only the key is set; every other column stays empty, and the delete does not need
            // them.
            entity.IdUserClient = idUserClient;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        /// <summary>
        /// Same as the delete above, but the given access type is passed to the Save overload that
        /// takes one.
        /// </summary>
        public static void Delete (long idUserClient, esSqlAccessType sqlAccessType)
        {
            var entity = new UserClient();
            entity.IdUserClient = idUserClient;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        #region Named Callback Delegates & Methods

		/// <summary>
		/// Prefetch map for loading SecurityValue children of many UserClient rows in one query. It
		/// names the property to fill and the key column, IdUserClient, that is matched on both
		/// sides.
		/// </summary>
		public static esPrefetchMap Prefetch_SecurityValueCollectionByIdUserClient
		{
			get 
			{
				esPrefetchMap prefetch = new esPrefetchMap();
				prefetch.PrefetchDelegate = SecurityValueCollectionByIdUserClient_Delegate;
				prefetch.PropertyName = "SecurityValueCollectionByIdUserClient";
				// The key is a single column with the same name on both sides, which is why
				// IsMultiPartKey is false.
				prefetch.MyColumnName = "IdUserClient";
				prefetch.ParentColumnName = "IdUserClient";
				prefetch.IsMultiPartKey = false;
				return prefetch;
			}
		}
		/// <summary>
		/// Builds one level of the prefetch join chain. The child query, reused from data.You or
		/// newly created, is joined to a new UserClientQuery on IdUserClient.
		/// </summary>
		static private void SecurityValueCollectionByIdUserClient_Delegate(esPrefetchParameters data)
		{
			UserClientQuery parent = new UserClientQuery(data.NextAlias());
			// Each query gets a fresh alias from data.NextAlias, so several levels of the chain
			// can join the same tables without name clashes.
			SecurityValueQuery me = data.You != null ? data.You as SecurityValueQuery : new SecurityValueQuery(data.NextAlias());

			// The first delegate in a chain sets the root query, and every later join is added to
			// that root.
			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdUserClient == me.IdUserClient );
			
			// Passing the parent query on as data.You lets the next level join from UserClient
			// further up the hierarchy.
			data.You = parent;
		}			

			
		/// <summary>
		/// Same kind of prefetch map as above, for the UserClientRole children of this row.
		/// </summary>
		public static esPrefetchMap Prefetch_UserClientRoleCollectionByIdUserClient
		{
			get 
			{
				esPrefetchMap prefetch = new esPrefetchMap();
				prefetch.PrefetchDelegate = UserClientRoleCollectionByIdUserClient_Delegate;
				prefetch.PropertyName = "UserClientRoleCollectionByIdUserClient";
				prefetch.MyColumnName = "IdUserClient";
				prefetch.ParentColumnName = "IdUserClient";
				prefetch.IsMultiPartKey = false;
				return prefetch;
			}
		}
		/// <summary>
		/// Same join pattern as the SecurityValue delegate, with UserClientRoleQuery as the child
		/// side.
		/// </summary>
		static private void UserClientRoleCollectionByIdUserClient_Delegate(esPrefetchParameters data)
		{
			UserClientQuery parent = new UserClientQuery(data.NextAlias());
			UserClientRoleQuery me = data.You != null ? data.You as UserClientRoleQuery : new UserClientRoleQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdUserClient == me.IdUserClient );
			
			data.You = parent;
		}			

		#endregion	
		
		#region Hierarchical properties
		
		/// <summary>
		/// Lazily built list of SecurityValue rows that reference this row. The first read creates
		/// the list, registers it to be saved after this row, loads matching rows unless lazy
		/// loading is off, and records the foreign key. Later reads return the cached list.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public SecurityValueCollection SecurityValueCollectionByIdUserClient
		{
			get
			{
				if(_SecurityValueCollectionByIdUserClient == null)
				{
					_SecurityValueCollectionByIdUserClient = new SecurityValueCollection();
					this._SecurityValueCollectionByIdUserClient.es.Connection.Name = SessionData.Instance.GetSqlConnName (SessionData.SQL1, forceDatabaseGroup, "UserClient", "CollLoad");
					// Registering the list for post-save lets a deep save write the children after
					// this row, once ApplyPostSaveKeys has given new children the row's key.
					this.SetPostSave("SecurityValueCollectionByIdUserClient", this._SecurityValueCollectionByIdUserClient);
					

					this._SecurityValueCollectionByIdUserClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName (SessionData.SQL1, forceDatabaseGroup, "UserClient", "CollLoad");
                    // With lazy loading off, the list stays empty instead of querying, but it is
                    // still registered and keyed so new children can be added and saved.
                    if (!es.IsLazyLoadDisabled)
                    {
					// The filter uses the key as it is when the list is first read. For an unsaved
					// row that key may not exist yet, so nothing would match.
					this._SecurityValueCollectionByIdUserClient.Query.Where(this._SecurityValueCollectionByIdUserClient.Query.IdUserClient == IdUserClient);
					this._SecurityValueCollectionByIdUserClient.Query.Load();
                    }

					// Auto-hook up Foreign Key
					this._SecurityValueCollectionByIdUserClient.fks.Add(SecurityValueMetadata.ColumnNames.IdUserClient, this.IdUserClient);
				}
				return this._SecurityValueCollectionByIdUserClient;
			}
			
			set 
			{
				// Only null can be assigned. That clears the cached list and its post-save entry,
				// so the next read loads it again; any other value throws.
				if ( value != null) throw new Exception("'value' Must be null");
				
				if(this._SecurityValueCollectionByIdUserClient != null)
				{
					RemovePostSave("SecurityValueCollectionByIdUserClient");
					this._SecurityValueCollectionByIdUserClient = null;
				}

			} 			
		}

		/// <summary>
		/// Same lazy pattern as SecurityValueCollectionByIdUserClient, for UserClientRole rows that
		/// reference this row.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public UserClientRoleCollection UserClientRoleCollectionByIdUserClient
		{
			get
			{
				if(_UserClientRoleCollectionByIdUserClient == null)
				{
					_UserClientRoleCollectionByIdUserClient = new UserClientRoleCollection();
					this._UserClientRoleCollectionByIdUserClient.es.Connection.Name = SessionData.Instance.GetSqlConnName (SessionData.SQL1, forceDatabaseGroup, "UserClient", "CollLoad");
					this.SetPostSave("UserClientRoleCollectionByIdUserClient", this._UserClientRoleCollectionByIdUserClient);
					

					this._UserClientRoleCollectionByIdUserClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName (SessionData.SQL1, forceDatabaseGroup, "UserClient", "CollLoad");
                    if (!es.IsLazyLoadDisabled)
                    {
					this._UserClientRoleCollectionByIdUserClient.Query.Where(this._UserClientRoleCollectionByIdUserClient.Query.IdUserClient == IdUserClient);
					this._UserClientRoleCollectionByIdUserClient.Query.Load();
                    }

					// Auto-hook up Foreign Key
					this._UserClientRoleCollectionByIdUserClient.fks.Add(UserClientRoleMetadata.ColumnNames.IdUserClient, this.IdUserClient);
				}
				return this._UserClientRoleCollectionByIdUserClient;
			}
			
			set 
			{
				if ( value != null) throw new Exception("'value' Must be null");
				
				if(this._UserClientRoleCollectionByIdUserClient != null)
				{
					RemovePostSave("UserClientRoleCollectionByIdUserClient");
					this._UserClientRoleCollectionByIdUserClient = null;
				}

			} 			
		}
		
		/// <summary>
		/// The Client this row points to through IdClient. It is loaded on first read when IdClient
		/// is set, then cached and registered to be saved before this row.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
                // With lazy loading off, this returns null even when a Client was assigned earlier
                // through the setter.
                if (es.IsLazyLoadDisabled)
                {
                    return null;
                }

				// No query runs when IdClient is null; the getter then returns null.
				if (this._UpToClientByIdClient == null && this.IdClient != null)
				{				
					this._UpToClientByIdClient = new Client();
					this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName (SessionData.SQL1, forceDatabaseGroup, "UserClient", "CollLoad");
					// Registering the parent for pre-save means it is saved first, and
					// ApplyPreSaveKeys then copies its IdClient onto this row.
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
					this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
					this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName (SessionData.SQL1, forceDatabaseGroup, "UserClient", "CollLoad");
					this._UpToClientByIdClient.Query.Load();
				}
				
				return this._UpToClientByIdClient;
			}
			
			set
			{
				// The old pre-save entry is always removed first, so replacing the parent never
				// leaves the previous one registered.
				this.RemovePreSave("UpToClientByIdClient");
				
				if(value == null)
				{
				// Assigning null also clears IdClient, unlinking the row from any client.
				this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
				}
				
			}
		}
		
		/// <summary>
		/// Same pattern as UpToClientByIdClient, for the User referenced by IdUser.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public User UpToUserByIdUser
		{
			get
			{
                if (es.IsLazyLoadDisabled)
                {
                    return null;
                }

				if (this._UpToUserByIdUser == null && this.IdUser != null)
				{				
					this._UpToUserByIdUser = new User();
					this._UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName (SessionData.SQL1, forceDatabaseGroup, "UserClient", "CollLoad");
					this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
					this._UpToUserByIdUser.Query.Where(this._UpToUserByIdUser.Query.IdUser == this.IdUser);
					this._UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName (SessionData.SQL1, forceDatabaseGroup, "UserClient", "CollLoad");
					this._UpToUserByIdUser.Query.Load();
				}
				
				return this._UpToUserByIdUser;
			}
			
			set
			{
				this.RemovePreSave("UpToUserByIdUser");
				
				if(value == null)
				{
				this.IdUser = null;
					this._UpToUserByIdUser = null;
				}
				else
				{
					this.IdUser = value.IdUser;
					this._UpToUserByIdUser = value;
					this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
				}
				
			}
		}
		
		#endregion
		
		/// <summary>
		/// Called by the framework during prefetch to get the collection a given prefetch map
		/// should fill. The names match the PropertyName values set in the prefetch maps. Reading
		/// the property creates, and unless lazy loading is off, loads the collection.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			switch (name)
			{
				case "SecurityValueCollectionByIdUserClient":
					coll = this.SecurityValueCollectionByIdUserClient;
					break;
				case "UserClientRoleCollectionByIdUserClient":
					coll = this.UserClientRoleCollectionByIdUserClient;
					break;
			}
			// Any other name gives null.
			return coll;
		}
		
			/// <summary>
			///  Gets all associated HierarchicalCollection for deep save
			/// </summary>
			protected override List<esPropertyDescriptor> GetHierarchicalProperties()
			{
				// Lists both child collection properties together with a sample element type, so a
				// deep save can find and walk them.
				List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
				props.Add(new esPropertyDescriptor(this, "SecurityValueCollectionByIdUserClient", typeof(SecurityValueCollection), new SecurityValue()));
				props.Add(new esPropertyDescriptor(this, "UserClientRoleCollectionByIdUserClient", typeof(UserClientRoleCollection), new UserClientRole()));
			
				return props;
			}

		
			/// <summary>
			/// Called by ApplyPreSaveKeys
			/// Useful to override when you need to 
			/// move values to keys before a save
			/// </summary>
			protected override void ApplyPreSaveKeys()
			{
				// Runs before this row is saved. It copies each assigned parent's key onto this
				// row, so a parent inserted in the same save gives its new key. It is skipped for
				// deleted rows, and parents never read or set are left alone.
				if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
				{
					this.IdClient = this._UpToClientByIdClient.IdClient;
				}
				if(!this.es.IsDeleted && this._UpToUserByIdUser != null)
				{
					this.IdUser = this._UpToUserByIdUser.IdUser;
				}
			}
			
		
			/// <summary>
			/// Called by ApplyPostSaveKeys
			/// Useful to override when you need to 
			/// move values to keys after a save
			/// </summary>
			protected override void ApplyPostSaveKeys()
			{
				// Runs after this row is saved. It gives the row's IdUserClient, now known even
				// for a new row, to every child added to a loaded collection before the children
				// are saved. Existing children keep their values.
				if(this._SecurityValueCollectionByIdUserClient != null)
				{
					foreach(SecurityValue obj in this._SecurityValueCollectionByIdUserClient)
					{
						if(obj.es.IsAdded)
						{
							obj.IdUserClient = this.IdUserClient;
						}
					}
				}
				if(this._UserClientRoleCollectionByIdUserClient != null)
				{
					foreach(UserClientRole obj in this._UserClientRoleCollectionByIdUserClient)
					{
						if(obj.es.IsAdded)
						{
							obj.IdUserClient = this.IdUserClient;
						}
					}
				}
			}
			
	}
}
