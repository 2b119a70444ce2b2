/*
 * Extends the generated esUser entity with checksum upkeep, change logging and saving across
 * several database groups. The parameterless Save resolves a connection, prepares copies of an
 * inserted or updated row for every other group that also keeps users, records column changes,
 * writes the primary row, and then writes the copies, handing them the new key when the row was an
 * insert. A copy carries lookForOtherTablesToSave set to false, which sends its own Save down a
 * short direct path, so the fan-out never goes deeper than one level. Twenty child collections are
 * created on first read, registered to be saved with the user and loaded by this user's key when
 * one exists. ApplyPostSaveKeys later stamps that key on children still waiting to be inserted.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// DebuggerDisplay shows the Debug property overridden below, and XmlType fixes the XML element
	/// name as User. The child collection properties carry XmlIgnore, so XmlSerializer never reads
	/// them and never triggers their lazy loads.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("User")]
	public class User : esUser
	{
		/// <summary>
		/// Each of these twenty fields caches one child collection. A field stays null until its
		/// property is first read, and goes back to null only when null is assigned to that
		/// property. ApplyPostSaveKeys skips any field that is still null.
		/// </summary>
		private CloudPrinterCollection _CloudPrinterCollectionByCloudPrinterAuthedByIdUser;
		private ConsignmentCollection _ConsignmentCollectionByConsignmentCreatedIdUser;
		private ConsignmentAgentMapCollection _ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser;
		/// <summary>
		/// Manifests are matched on a column also named ConsignmentCreatedIdUser, but that column
		/// lives on ConsignmentManifest, not on Consignment.
		/// </summary>
		private ConsignmentManifestCollection _ConsignmentManifestCollectionByConsignmentCreatedIdUser;
		private ConsignmentOnDeviceCollection _ConsignmentOnDeviceCollectionByIdUser;
		private EquipmentTransactionPhotoCollection _EquipmentTransactionPhotoCollectionByIdUser;
		private FtpServerCollection _FtpServerCollectionByFtpServerCreatedIdUser;
		private HistoryUserCollection _HistoryUserCollectionByIdUser;
		private ImportRuleCollection _ImportRuleCollectionByImportRuleCreatedIdUser;
		private OrderAgentMapCollection _OrderAgentMapCollectionByOrderAgentMapIdUser;
		private RunsheetCollection _RunsheetCollectionByRunsheetCreatedIdUser;
		/// <summary>
		/// A second Runsheet cache. This one follows Runsheet.IdUser, while the one above follows
		/// RunsheetCreatedIdUser, so one user can reach two different sets of runsheets.
		/// </summary>
		private RunsheetCollection _RunsheetCollectionByIdUser;
		private RunsheetMobileLogCollection _RunsheetMobileLogCollectionByIdUser;
		private SavedQueriesCollection _SavedQueriesCollectionByIdUser;
		private DortanixTicketsCollection _DortanixTicketsCollectionByIdUser;
		private UserClientCollection _UserClientCollectionByIdUser;
		private UserClientMapRequestCollection _UserClientMapRequestCollectionByIdUser;
		private UserDailySummaryCollection _UserDailySummaryCollectionByIdUser;
		private UserPasswordResetCollection _UserPasswordResetCollectionByIdUser;
		private UserSettingCollection _UserSettingCollectionByIdUser;

		/// <summary>
		/// Starts as true on every instance a caller creates. Save sets it to false only on the
		/// copies it builds for other groups, and that flag is what sends a copy's Save to the
		/// direct branch.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public User()
		{
		}

		/// <summary>
		/// Computes the three checksums before saving. The parameterless Save does not call these,
		/// so a save through it keeps whatever checksum values are already set.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType)
		{
			// Both checksum steps run before base.Save, so the row that is written carries the
			// fresh UserCrc, UserLastKnownLocationCrc and UserBiCrc values.
			User.CalcCrc(this);
			User.CalcLocationCrc(this);

			base.Save(sqlAccessType);
		}

		/// <summary>
		/// Builds a CRC32 over the name fields and the current zone. A null zone counts as 0, so a
		/// null zone and zone 0 give the same checksum. Example: first name "Al", last name "Bo",
		/// short name "AB", zone null gives the input "Al_Bo_AB_0_".
		/// </summary>
		internal static void CalcCrc(User obj)
		{
			string toCalc = 
				  obj.UserFirstName + "_" 
				+ obj.UserLastName + "_" 
				+ obj.UserShortName + "_" 
				+ obj.UserCurrentIdZone.GetValueOrDefault(0) + "_";

			// The helper hashes the whole joined string. Adding a field, reordering the fields or
			// changing a separator therefore changes every checksum computed from then on.
			string userCrc = DataAccess.Helpers.CalcCrc32(toCalc);

			// UserCrc is the only column this method sets. Writing it is left to the caller, as
			// Save(esSqlAccessType) does right after.
			obj.UserCrc = userCrc;
		}

		/// <summary>
		/// Computes two CRC32 values, one over the last known location and one over the contact
		/// fields. A null zone again counts as 0.
		/// </summary>
		internal static void CalcLocationCrc(User obj)
		{
			// Latitude and longitude are strings joined as they are, and a null one becomes empty
			// text. When no location time is set, the current UTC time is used, so the checksum
			// for such a row depends on the moment it is computed. Example: lat "1.5", long "2.5"
			// and a set time give "1.5_2.5_" followed by that time's tick count, with no trailing
			// separator.
			string toCalcLocationCrc =
				  obj.UserLastKnownLat + "_"
				+ obj.UserLastKnownLong + "_"
				+ (obj.UserLastKnownLocationTime ?? DateTime.UtcNow).Ticks;

			// Example: first name "Al", email null, last name "Bo", mobile null and zone 7 give
			// "Al__Bo__7", because C# joins a null string as empty text. Unlike the CalcCrc input,
			// this one has no trailing separator.
			string toCalcBiCrc =
				  obj.UserFirstName + "_"
				+ obj.UserEmailAddress + "_"
				+ obj.UserLastName + "_"
				+ obj.UserMobileNumber + "_"
				+ obj.UserCurrentIdZone.GetValueOrDefault(0);

			// Both strings go through the same CRC32 helper that CalcCrc uses, so all three
			// checksums share one format.
			string userLastKnownLocationCrc = DataAccess.Helpers.CalcCrc32(toCalcLocationCrc);
			string userBiCrc = DataAccess.Helpers.CalcCrc32(toCalcBiCrc);

			// These two properties are the only ones changed here, and neither is written until a
			// save runs.
			obj.UserLastKnownLocationCrc = userLastKnownLocationCrc;
			obj.UserBiCrc = userBiCrc;
		}

		#region esDefault

		/// <summary>
		/// RootHidden makes the debugger list the array's entries directly instead of under a Debug
		/// node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			// Adds nothing to the base view beyond the attribute above.
			get { return base.Debug; }
		}

		/// <summary>
		/// Used internally by the entity's DefaultsToProperties method.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new User();
		}
		#endregion

		/// <summary>
		/// Copies every column except those whose lowercased name starts with "id". That skips
		/// IdUser and also IdUserAsp, so the copy keeps neither value.
		/// </summary>
		public override T Clone<T>()
		{
			// T needs a parameterless constructor for Activator. If T is not an esEntity, the cast
			// at the SetColumn call throws InvalidCastException.
			var clone = Activator.CreateInstance<T>();
			// Walks the columns the entity currently lists and copies the value of each one that
			// passes the test below.
			foreach (string column in base.GetCurrentListOfColumns())
			{
				// The name is lowercased before the test. Example: "UserLastIdClient" becomes
				// "userlastidclient", which does not start with "id", so it is copied even though
				// it holds an id value.
				if (!column.ToLower().StartsWith("id"))	// id will be ignored when duplicating.
				{
					// GetColumn returns the value in the column, and SetColumn puts that same
					// value on the clone.
					var dataVal = this.GetColumn(column);
					((esEntity)(object)clone).SetColumn(column, dataVal);
				}
			}
			// Id columns are never set on the clone, so a caller that needs the key, as Save does,
			// has to copy it afterwards.
			return clone;
		}

		/// <summary>
		/// Copies into an existing entity with the same skip rule. Columns already set on the
		/// target are overwritten, and id columns are left as they are.
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Goes through the same column list as Clone<T>. A null entity throws at the first
			// SetColumn when any column passes the test.
			foreach (string column in base.GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))	// id will be ignored when duplicating.
				{
					// Columns that pass the test overwrite the target's values, including with
					// null when this entity holds null.
					var dataVal = this.GetColumn(column);
					entity.SetColumn(column, dataVal);
				}
			}
		}

		public override void Save()
		{
			// Runs first on every call, copies included, so both the direct branch and the full
			// path save through the connection name picked here from forceDatabaseGroup.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "Save");

			// Persist row state
			var isRecordAdded = this.RowState == esDataRowState.Added;

			// Copies for the other database groups are built before the primary save, while
			// RowState still tells an insert from an update. They are saved only after the primary
			// row has its key.
			var commonGroupSaveList = new List<User>();
			// This is false on mirror copies, so saving a copy writes one row and never fans out
			// again.
			if (lookForOtherTablesToSave)
			{
				// Lists the other database groups that also keep User rows. An empty result means
				// only the primary row is saved, but the logging and timing below still run.
				var commonSaveGroups = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("User", forceDatabaseGroup);
				// Each group number yields at most one copy, and a Deleted or Unchanged row yields
				// none, so commonGroupSaveList can end up shorter than commonSaveGroups.
				foreach (int dbGroup in commonSaveGroups)
				{
					// Deleted and Unchanged rows are not mirrored. Only updates and inserts reach
					// the other groups.
					if (this.RowState == esDataRowState.Modified)
					{
						// A new User per group, so each copy has its own row state and its own
						// forced group.
						var newObj = new User();
						newObj.ForceDataBaseGroup(dbGroup);
						// For an update, the row already in the target group is loaded by the same
						// key. When that row is missing, a new row is created instead, except in
						// group 0, where the loaded-but-empty object is used as it is.
						if (!newObj.LoadByPrimaryKey(this.IdUser) && dbGroup != 0)
						{
							// Clone skips every column whose name starts with "id", so the key is
							// copied back by hand. Auto-increment is turned off so the insert
							// keeps that key instead of taking a new one from the target database.
							newObj = this.Clone<User>();
							newObj.IdUser = this.IdUser;
							newObj.Meta.Columns.FindByColumnName("IdUser").IsAutoIncrement = false;  // Set IdUser not to auto increment
							// Clone<T> builds a new object, so the group must be forced again on
							// that object.
							newObj.ForceDataBaseGroup(dbGroup);
							newObj.RowState = esDataRowState.Added;
						}

						newObj.lookForOtherTablesToSave = false; // stop looping
						// Copies the current non-id values over whichever row was loaded or
						// created, so the mirror ends up matching this row's values.
						this.Clone(newObj);

						commonGroupSaveList.Add(newObj);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// An inserted copy carries no IdUser yet, because the key is only known
						// after the primary insert. It is set in the loop at the end of this
						// method.
						var newObj = this.Clone<User>();
						newObj.ForceDataBaseGroup(dbGroup);
						newObj.lookForOtherTablesToSave = false; // stop looping

						commonGroupSaveList.Add(newObj);
					}
				}
			}
			else
			{
				// This path is for mirror copies. It saves with no change log, no timing and no
				// further fan-out.
				base.Save();
				// The mirror loop at the end is skipped here. For a copy it would be empty anyway,
				// since nothing is added to its list on this path.
				return;
			}

			// The timing covers change logging, search text and the save itself.
			DateTime startQuery = DateTime.UtcNow;

			// Log changes
			var changeLogsList = new List<DataAccess.LoggingBase>();
			// Must run before base.Save, because the original column values it compares against no
			// longer differ from the current ones after the save.
			this.LogChanges(changeLogsList);

			// Set SearchText
			this.SetSearchText();

			// Save
			base.Save();

			// The change log is written only after the save succeeds. A throwing save leaves no
			// log entries.
			if (changeLogsList.Count > 0)
			{
				// ProcessLog gets the whole batch in one call. A modified row whose columns show
				// no difference between non-null values leaves the list empty, and then no call is
				// made.
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			
			// The end time is taken after the change log has been processed, so that processing
			// counts toward the recorded duration.
			DateTime endQuery = DateTime.UtcNow;

			// The row count is always 1, since this saves a single entity.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			// Mirrors are saved after the primary row. A failure here leaves the primary row
			// already saved.
			foreach (var obj in commonGroupSaveList)
			{
				// A new primary row now has its generated key. Each copy takes that key with
				// auto-increment off, so every group holds the same IdUser.
				if (isRecordAdded)
				{
					obj.IdUser = this.IdUser;
					obj.Meta.Columns.FindByColumnName("IdUser").IsAutoIncrement = false;  // Set IdUser not to auto increment
				}

				// lookForOtherTablesToSave is false on these copies, so this call takes the
				// direct-save branch.
				obj.Save();
			}
		}

		/// <summary>
		/// Save calls this between change logging and the base save.
		/// </summary>
		internal void SetSearchText()
		{
			// Only added or modified rows get past this check.
			if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified))
				return;
		}

		/// <summary>
		/// Maps a column name to the CLR type name of its value. An unknown name returns an empty
		/// string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			string colType = "";
			// The match is exact and case-sensitive, so "UserStatus" gives "System.Int32" while
			// "userstatus" gives "". The cases cover thirty-six columns, IdUser included.
			switch (columnName)
			{
				case "IdUser":	colType = "System.Int64"; break;
				case "IdUserAsp":	colType = "System.String"; break;
				case "UserEmailAddress":	colType = "System.String"; break;
				case "UserFirstName":	colType = "System.String"; break;
				case "UserLastName":	colType = "System.String"; break;
				case "UserMobileNumber":	colType = "System.String"; break;
				case "UserCreatedDate":	colType = "System.DateTime"; break;
				case "UserLastLogin":	colType = "System.DateTime"; break;
				case "UserLastActivity":	colType = "System.DateTime"; break;
				case "UserStatus":	colType = "System.Int32"; break;
				case "UserLastIdClient":	colType = "System.Int64"; break;
				case "UserCrc":	colType = "System.String"; break;
				case "UserShortName":	colType = "System.String"; break;
				case "UserLastKnownLat":	colType = "System.String"; break;
				case "UserLastKnownLong":	colType = "System.String"; break;
				case "UserLastKnownLocationTime":	colType = "System.DateTime"; break;
				case "UserLastKnownLocationCrc":	colType = "System.String"; break;
				case "UserCurrentIdZone":	colType = "System.Int64"; break;
				case "UserTimeZone":	colType = "System.String"; break;
				case "UserItSupportOnly":	colType = "System.Boolean"; break;
				case "UserLastLoginUrl":	colType = "System.String"; break;
				case "UserEmployeeCode":	colType = "System.String"; break;
				case "UserChatGroups":	colType = "System.String"; break;
				case "UserTermsOfServiceAcceptance":	colType = "System.DateTime"; break;
				case "UserTermsOfServiceInfo":	colType = "System.String"; break;
				case "GoogleTwoFactorEnabled":	colType = "System.Boolean"; break;
				case "GoogleTwoFactorSecretKey":	colType = "System.String"; break;
				case "GoogleTwoFactorRequired":	colType = "System.Boolean"; break;
				case "UserTogglId":	colType = "System.Int32"; break;
				case "UserBiCrc":	colType = "System.String"; break;
				case "UserForceArchiveDatabaseGroup":	colType = "System.Int32"; break;
				case "PlivoEndpoint":	colType = "System.String"; break;
				case "DuoUserName":	colType = "System.String"; break;
				case "DuoTxnId":	colType = "System.String"; break;
				case "UserLastKnownIdVehicle":	colType = "System.Int64"; break;
				case "UserForcePwdReset":	colType = "System.Boolean"; break;
			}
			return colType;
		}

		/// <summary>
		/// Adds one entry per changed column to changeLogsList, and only for modified rows. A
		/// column is skipped when either its original or current value is null, so a change to or
		/// from null is not logged. Values are compared as strings.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// Thirty columns are checked in a fixed order, and entries land in changeLogsList in
			// that order. IdUser, UserLastLogin, UserLastActivity, UserLastKnownLat,
			// UserLastKnownLong and UserLastKnownLocationTime have no block here, so a change to
			// any of them never produces an entry.
			if (this.RowState == esDataRowState.Modified)
			{
				// These locals are set again at the start of each block, so nothing set in one
				// block carries into the next.
				object orginalVal = null;
				string currentVal = null;

				// columnType is the same type name GetColumnType gives for the column, and it
				// becomes the entry's DataType.
				string columnType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				#region IdUserAsp
				// GetOriginalColumnValue returns the value from before the current edits as an
				// object. str.IdUserAsp below returns the current value already as a string, so
				// the test compares the two as strings.
				orginalVal = this.GetOriginalColumnValue("IdUserAsp");
				currentVal = this.str.IdUserAsp;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				// Example: IdUserAsp going from "a" to "b" gives one entry with old "a", new "b"
				// and type System.String. Setting it back to "a" before the save gives no entry,
				// because only the original and the final values are compared.
				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					// orgVal is the string form of the original. The other locals are fixed values
					// that AddChangeLog copies onto the entry.
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "IdUserAsp";
					var overrideColumnName = "";

					// Every block passes an empty extraInfo, so DataTypeExtraInfo is empty on
					// every entry this method creates.
					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserEmailAddress
				// Both the old and the new email address are logged in clear text, unlike the
				// two-factor secret further down.
				orginalVal = this.GetOriginalColumnValue("UserEmailAddress");
				currentVal = this.str.UserEmailAddress;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserEmailAddress";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserFirstName
				// Name columns also feed the checksums from CalcCrc and CalcLocationCrc. A
				// checksum column gets an entry of its own only when its stored value differs too.
				orginalVal = this.GetOriginalColumnValue("UserFirstName");
				currentVal = this.str.UserFirstName;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserFirstName";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserLastName
				orginalVal = this.GetOriginalColumnValue("UserLastName");
				currentVal = this.str.UserLastName;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserLastName";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserMobileNumber
				// The mobile number feeds UserBiCrc but not UserCrc. It is logged here like any
				// other string.
				orginalVal = this.GetOriginalColumnValue("UserMobileNumber");
				currentVal = this.str.UserMobileNumber;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserMobileNumber";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserCreatedDate
				// The creation date is one of the two DateTime columns logged here. The other is
				// the terms-of-service acceptance date.
				orginalVal = this.GetOriginalColumnValue("UserCreatedDate");
				currentVal = this.str.UserCreatedDate;

				columnType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;

				// The string forms from Convert.ToString and str decide whether the dates differ.
				// The tick conversion below only changes what gets logged.
				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					// Both dates are logged as tick counts, so the entry does not depend on
					// culture date formatting.
					if (orginalVal is System.DateTime)
					{
						// Example: a current value one second later than the original is logged as
						// a tick count 10,000,000 higher than the old one.
						orgVal = ((DateTime)orginalVal).Ticks.ToString();
						currentVal = this.UserCreatedDate.Ticks.ToString();
					}
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserCreatedDate";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserStatus
				// Example: original 1 and current "2" give Convert.ToString(1) = "1", which
				// differs from "2", so one entry is logged with old "1", new "2" and type
				// System.Int32.
				orginalVal = this.GetOriginalColumnValue("UserStatus");
				currentVal = this.str.UserStatus;

				columnType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserStatus";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserLastIdClient
				// This column holds a client id but starts with "User", so it is logged here, and
				// Clone copies it as well.
				orginalVal = this.GetOriginalColumnValue("UserLastIdClient");
				currentVal = this.str.UserLastIdClient;

				columnType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserLastIdClient";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserCrc
				// UserCrc is compared like any other string column. It only differs here if
				// CalcCrc or a caller changed it before this method ran.
				orginalVal = this.GetOriginalColumnValue("UserCrc");
				currentVal = this.str.UserCrc;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserCrc";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserShortName
				orginalVal = this.GetOriginalColumnValue("UserShortName");
				currentVal = this.str.UserShortName;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserShortName";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserLastKnownLocationCrc
				// The location checksum is logged when it changes, although the latitude,
				// longitude and time behind it have no blocks of their own.
				orginalVal = this.GetOriginalColumnValue("UserLastKnownLocationCrc");
				currentVal = this.str.UserLastKnownLocationCrc;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserLastKnownLocationCrc";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserCurrentIdZone
				// A zone cleared to null gives no entry here, while CalcCrc counts a null zone as
				// 0.
				orginalVal = this.GetOriginalColumnValue("UserCurrentIdZone");
				currentVal = this.str.UserCurrentIdZone;

				columnType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserCurrentIdZone";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserTimeZone
				orginalVal = this.GetOriginalColumnValue("UserTimeZone");
				currentVal = this.str.UserTimeZone;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserTimeZone";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserItSupportOnly
				// Boolean values are compared through their text forms, so any difference between
				// the two texts counts as a change.
				orginalVal = this.GetOriginalColumnValue("UserItSupportOnly");
				currentVal = this.str.UserItSupportOnly;

				columnType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserItSupportOnly";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserLastLoginUrl
				orginalVal = this.GetOriginalColumnValue("UserLastLoginUrl");
				currentVal = this.str.UserLastLoginUrl;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserLastLoginUrl";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserEmployeeCode
				orginalVal = this.GetOriginalColumnValue("UserEmployeeCode");
				currentVal = this.str.UserEmployeeCode;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserEmployeeCode";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserChatGroups
				orginalVal = this.GetOriginalColumnValue("UserChatGroups");
				currentVal = this.str.UserChatGroups;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserChatGroups";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserTermsOfServiceAcceptance
				orginalVal = this.GetOriginalColumnValue("UserTermsOfServiceAcceptance");
				currentVal = this.str.UserTermsOfServiceAcceptance;

				columnType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;

				// Only the original value decides whether the tick conversion below runs. A
				// non-DateTime original is logged in its plain string form.
				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					if (orginalVal is System.DateTime)
					{
						orgVal = ((DateTime)orginalVal).Ticks.ToString();
						// A cleared acceptance date is logged with a current value of "0".
						currentVal = this.UserTermsOfServiceAcceptance.HasValue
							? this.UserTermsOfServiceAcceptance.Value.Ticks.ToString()
							: "0";
					}
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserTermsOfServiceAcceptance";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserTermsOfServiceInfo
				orginalVal = this.GetOriginalColumnValue("UserTermsOfServiceInfo");
				currentVal = this.str.UserTermsOfServiceInfo;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserTermsOfServiceInfo";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region GoogleTwoFactorEnabled
				// Both two-factor flags are logged with their values in clear text. Only the
				// secret key below is masked.
				orginalVal = this.GetOriginalColumnValue("GoogleTwoFactorEnabled");
				currentVal = this.str.GoogleTwoFactorEnabled;

				columnType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "GoogleTwoFactorEnabled";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region GoogleTwoFactorSecretKey
				// The original and current secrets are still read and compared in full here. Only
				// what goes into the log is masked.
				orginalVal = this.GetOriginalColumnValue("GoogleTwoFactorSecretKey");
				currentVal = this.str.GoogleTwoFactorSecretKey;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					// The secret itself is never written to the change log.
					var orgVal = "********";
					// The change is still recorded so the update shows in history, but both values
					// are masked.
					var maskedVal = "********";
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "GoogleTwoFactorSecretKey";
					var overrideColumnName = "";

					AddChangeLog(orgVal, maskedVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region GoogleTwoFactorRequired
				orginalVal = this.GetOriginalColumnValue("GoogleTwoFactorRequired");
				currentVal = this.str.GoogleTwoFactorRequired;

				columnType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "GoogleTwoFactorRequired";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserTogglId
				// An Int32 id of an outside service. It is logged like UserStatus, as the text
				// forms of the two numbers.
				orginalVal = this.GetOriginalColumnValue("UserTogglId");
				currentVal = this.str.UserTogglId;

				columnType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserTogglId";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserBiCrc
				orginalVal = this.GetOriginalColumnValue("UserBiCrc");
				currentVal = this.str.UserBiCrc;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserBiCrc";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserForceArchiveDatabaseGroup
				// An Int32 group number compared as text, so changing it from 2 to 3 logs old "2"
				// and new "3".
				orginalVal = this.GetOriginalColumnValue("UserForceArchiveDatabaseGroup");
				currentVal = this.str.UserForceArchiveDatabaseGroup;

				columnType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserForceArchiveDatabaseGroup";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region PlivoEndpoint
				orginalVal = this.GetOriginalColumnValue("PlivoEndpoint");
				currentVal = this.str.PlivoEndpoint;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "PlivoEndpoint";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region DuoUserName
				// The Duo columns are logged as plain strings with no masking, unlike
				// GoogleTwoFactorSecretKey.
				orginalVal = this.GetOriginalColumnValue("DuoUserName");
				currentVal = this.str.DuoUserName;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "DuoUserName";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region DuoTxnId
				orginalVal = this.GetOriginalColumnValue("DuoTxnId");
				currentVal = this.str.DuoTxnId;

				columnType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "DuoTxnId";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserLastKnownIdVehicle
				// This column name starts with "User", so Clone copies it to other groups, and its
				// changes are logged here.
				orginalVal = this.GetOriginalColumnValue("UserLastKnownIdVehicle");
				currentVal = this.str.UserLastKnownIdVehicle;

				columnType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserLastKnownIdVehicle";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion

				#region UserForcePwdReset
				// The last block. A Boolean change here is the final entry added to the list for
				// this save.
				orginalVal = this.GetOriginalColumnValue("UserForcePwdReset");
				currentVal = this.str.UserForcePwdReset;

				columnType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;

				if ((orginalVal != null) && (currentVal != null) && (Convert.ToString(orginalVal) != currentVal))
				{
					var orgVal = Convert.ToString(orginalVal);
					var hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForgeignKeyFormula = "";
					var columnName = "UserForcePwdReset";
					var overrideColumnName = "";

					AddChangeLog(orgVal, currentVal, columnName, overrideColumnName,
						columnType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForgeignKeyFormula, "", changeLogsList, hiddenDataChange);

				}
				#endregion
			}
		}

		/// <summary>
		/// Wraps one column change as a DataChangeLogger entry keyed by this user's IdUser.
		/// overrideColumnName becomes the display name, and extraInfo, not dataTypeExtraInfo, fills
		/// DataTypeExtraInfo.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName
			, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo
			, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Id is the IdUser held when LogChanges runs, before base.Save. Entries are only made
			// for Modified rows, which already have a key. Every entry is marked "User" and has
			// HiddenDataChange false.
			changeLogsList.Add(new DataAccess.DataChangeLogger
			{
				Id = this.IdUser,
				DataSetname = "User",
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
		/// Timing is best-effort. Any exception is swallowed so that logging can never fail a save
		/// that has already happened.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// When the performance logger is off, nothing is built or queued.
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				// A null query string is stored as empty.
				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

				// One entry per call, tagged "User", with both timestamps, the query text, the row
				// count and the query type as given.
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("User", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the new object look like an
		/// unchanged loaded row, so MarkAsDeleted issues a delete for that IdUser.
		/// </summary>
		public static void Delete(long idUser)
		{
			// Only IdUser is set on the new object, and the stored row is never read.
			var obj = new User();
			obj.IdUser = idUser;
			obj.AcceptChanges();

			// A deleted row is neither Added nor Modified, so Save does not mirror the delete to
			// other groups.
			obj.MarkAsDeleted();
			// Goes through the parameterless Save. The connection is resolved, a Deleted row
			// builds no copies, LogChanges adds nothing, and the performance entry is still
			// written.
			obj.Save();
		}

		/// <summary>
		/// The same delete by key, routed through the Save overload that recomputes the checksums
		/// first.
		/// </summary>
		public static void Delete(long idUser, esSqlAccessType sqlAccessType)
		{
			// Builds the same key-only object as the overload above.
			var obj = new User();
			obj.IdUser = idUser;
			obj.AcceptChanges();

			obj.MarkAsDeleted();
			// The checksums computed on the way come from an object that holds only IdUser, so the
			// name fields count as empty and the zone as 0.
			obj.Save(sqlAccessType);
		}

		#region Prefetch

		/// <summary>
		/// Describes the CloudPrinter relation for prefetching: child column
		/// CloudPrinterAuthedByIdUser against parent IdUser, with the join built by the delegate
		/// below. A new map object is made on every read.
		/// </summary>
		static public esPrefetchMap Prefetch_CloudPrinterCollectionByCloudPrinterAuthedByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = CloudPrinterCollectionByCloudPrinterAuthedByIdUser_Delegate;
				map.PropertyName = "CloudPrinterCollectionByCloudPrinterAuthedByIdUser";
				map.MyColumnName = "CloudPrinterAuthedByIdUser";
				map.ParentColumnName = "IdUser";
				// A single-column key, so one column pair is enough to match children to this
				// user.
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Adds one join level to a prefetch chain. The first level becomes the root query, and the
		/// User query becomes "You" so that a further level joins onto it.
		/// </summary>
		static private void CloudPrinterCollectionByCloudPrinterAuthedByIdUser_Delegate(esPrefetchParameters data)
		{
			// The parent side of this level is a new User query. The aliases for both queries come
			// from data.NextAlias.
			UserQuery parent = new UserQuery(data.NextAlias());
			// If the chain already holds a query in You, this level uses it as the child side. A
			// You of any other query type makes the as cast give null, and the join below then
			// throws NullReferenceException.
			CloudPrinterQuery me = data.You != null ? data.You as CloudPrinterQuery : new CloudPrinterQuery(data.NextAlias());

			// Only the first level sets Root. Later levels join onto the query already there.
			if (data.Root == null)
			{
				data.Root = me;
			}

			// An inner join, so only printers whose CloudPrinterAuthedByIdUser matches an existing
			// user are kept.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.CloudPrinterAuthedByIdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public CloudPrinterCollection CloudPrinterCollectionByCloudPrinterAuthedByIdUser
		{
			get
			{
				// Built once and cached. Later reads return the same collection until the setter
				// clears it.
				if (_CloudPrinterCollectionByCloudPrinterAuthedByIdUser == null)
				{
					// The collection and its query each get a connection name for the "CollLoad"
					// operation, from the same forceDatabaseGroup as this user.
					_CloudPrinterCollectionByCloudPrinterAuthedByIdUser = new CloudPrinterCollection();
                    _CloudPrinterCollectionByCloudPrinterAuthedByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    // Registering the collection means it is saved along with this user, and
                    // ApplyPostSaveKeys fills in the user key on new children.
                    this.SetPostSave("CloudPrinterCollectionByCloudPrinterAuthedByIdUser", _CloudPrinterCollectionByCloudPrinterAuthedByIdUser);

					// A user with no key yet gets an empty collection with no query and no
					// foreign-key hookup.
					if (this.IdUser != null)
					{
						// The query's connection is set only when there is a key to filter on.
						_CloudPrinterCollectionByCloudPrinterAuthedByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						// With lazy loading off, no query runs, but the foreign key is still
						// hooked up so that new children point at this user.
						if (!this.es.IsLazyLoadDisabled)
						{
							// Example: for IdUser 42 this loads only printers whose
							// CloudPrinterAuthedByIdUser is 42, once, on the first read.
							_CloudPrinterCollectionByCloudPrinterAuthedByIdUser.Query.Where(_CloudPrinterCollectionByCloudPrinterAuthedByIdUser.Query.CloudPrinterAuthedByIdUser == this.IdUser);
							_CloudPrinterCollectionByCloudPrinterAuthedByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_CloudPrinterCollectionByCloudPrinterAuthedByIdUser.fks.Add("CloudPrinterAuthedByIdUser", this.IdUser);
					}
				}

				// Returned even when no load ran, so a caller always gets a collection, never
				// null.
				return _CloudPrinterCollectionByCloudPrinterAuthedByIdUser;
			}
			
			set
			{
				// Only null is accepted. Assigning null drops the cached collection and its save
				// registration, so the next read loads again.
				if (value != null) throw new Exception("'value' Must be null"); 
				
				// Assigning null when nothing is cached does nothing.
				if(_CloudPrinterCollectionByCloudPrinterAuthedByIdUser != null) 
				{ 
					this.RemovePostSave("CloudPrinterCollectionByCloudPrinterAuthedByIdUser"); 
					_CloudPrinterCollectionByCloudPrinterAuthedByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Prefetch map for consignments created by this user, matched on
		/// Consignment.ConsignmentCreatedIdUser.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentCollectionByConsignmentCreatedIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentCollectionByConsignmentCreatedIdUser_Delegate;
				map.PropertyName = "ConsignmentCollectionByConsignmentCreatedIdUser";
				map.MyColumnName = "ConsignmentCreatedIdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// The same join step as the CloudPrinter delegate, with a ConsignmentQuery as the child
		/// side.
		/// </summary>
		static private void ConsignmentCollectionByConsignmentCreatedIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			ConsignmentQuery me = data.You != null ? data.You as ConsignmentQuery : new ConsignmentQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Joins on the creator column, so consignments with no creator set drop out of the
			// inner join.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.ConsignmentCreatedIdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public ConsignmentCollection ConsignmentCollectionByConsignmentCreatedIdUser
		{
			get
			{
				if (_ConsignmentCollectionByConsignmentCreatedIdUser == null)
				{
					_ConsignmentCollectionByConsignmentCreatedIdUser = new ConsignmentCollection();
                    _ConsignmentCollectionByConsignmentCreatedIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    // From here on the consignment collection is saved together with the user,
                    // even if it never gets loaded.
                    this.SetPostSave("ConsignmentCollectionByConsignmentCreatedIdUser", _ConsignmentCollectionByConsignmentCreatedIdUser);

					if (this.IdUser != null)
					{
						_ConsignmentCollectionByConsignmentCreatedIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Filters by the creator column, not by any other user column on
							// Consignment.
							_ConsignmentCollectionByConsignmentCreatedIdUser.Query.Where(_ConsignmentCollectionByConsignmentCreatedIdUser.Query.ConsignmentCreatedIdUser == this.IdUser);
							_ConsignmentCollectionByConsignmentCreatedIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_ConsignmentCollectionByConsignmentCreatedIdUser.fks.Add("ConsignmentCreatedIdUser", this.IdUser);
					}
				}

				return _ConsignmentCollectionByConsignmentCreatedIdUser;
			}
			
			set
			{
				// Any non-null value throws, another ConsignmentCollection included. The only way
				// to replace the cache is to clear it and read the property again.
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_ConsignmentCollectionByConsignmentCreatedIdUser != null) 
				{ 
					this.RemovePostSave("ConsignmentCollectionByConsignmentCreatedIdUser"); 
					_ConsignmentCollectionByConsignmentCreatedIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Links this user to ConsignmentAgentMap rows through ConsignmentAgentMapIdUser.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser_Delegate;
				map.PropertyName = "ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser";
				map.MyColumnName = "ConsignmentAgentMapIdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			ConsignmentAgentMapQuery me = data.You != null ? data.You as ConsignmentAgentMapQuery : new ConsignmentAgentMapQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// A mapping row whose ConsignmentAgentMapIdUser is null or points at a missing user is
			// left out by the inner join.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.ConsignmentAgentMapIdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public ConsignmentAgentMapCollection ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser
		{
			get
			{
				if (_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser == null)
				{
					// Built on the first read only. Later reads reuse it, so rows added in the
					// database afterwards are not seen until the cache is cleared.
					_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser = new ConsignmentAgentMapCollection();
                    _ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser", _ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser);

					if (this.IdUser != null)
					{
						_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Selects mapping rows whose ConsignmentAgentMapIdUser equals this
							// user's key.
							_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser.Query.Where(_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser.Query.ConsignmentAgentMapIdUser == this.IdUser);
							_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser.fks.Add("ConsignmentAgentMapIdUser", this.IdUser);
					}
				}

				return _ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser != null) 
				{ 
					this.RemovePostSave("ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser"); 
					_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Uses the same column name, ConsignmentCreatedIdUser, as the Consignment relation, but on
		/// ConsignmentManifest. The two maps differ in delegate and property name.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentManifestCollectionByConsignmentCreatedIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentManifestCollectionByConsignmentCreatedIdUser_Delegate;
				map.PropertyName = "ConsignmentManifestCollectionByConsignmentCreatedIdUser";
				map.MyColumnName = "ConsignmentCreatedIdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// The child side must be a ConsignmentManifestQuery. A ConsignmentQuery arriving through
		/// You fails the as cast.
		/// </summary>
		static private void ConsignmentManifestCollectionByConsignmentCreatedIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			ConsignmentManifestQuery me = data.You != null ? data.You as ConsignmentManifestQuery : new ConsignmentManifestQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdUser == me.ConsignmentCreatedIdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public ConsignmentManifestCollection ConsignmentManifestCollectionByConsignmentCreatedIdUser
		{
			get
			{
				if (_ConsignmentManifestCollectionByConsignmentCreatedIdUser == null)
				{
					_ConsignmentManifestCollectionByConsignmentCreatedIdUser = new ConsignmentManifestCollection();
                    _ConsignmentManifestCollectionByConsignmentCreatedIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("ConsignmentManifestCollectionByConsignmentCreatedIdUser", _ConsignmentManifestCollectionByConsignmentCreatedIdUser);

					if (this.IdUser != null)
					{
						_ConsignmentManifestCollectionByConsignmentCreatedIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Loads manifests created by this user, keyed on the manifest's own
							// ConsignmentCreatedIdUser column.
							_ConsignmentManifestCollectionByConsignmentCreatedIdUser.Query.Where(_ConsignmentManifestCollectionByConsignmentCreatedIdUser.Query.ConsignmentCreatedIdUser == this.IdUser);
							_ConsignmentManifestCollectionByConsignmentCreatedIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_ConsignmentManifestCollectionByConsignmentCreatedIdUser.fks.Add("ConsignmentCreatedIdUser", this.IdUser);
					}
				}

				return _ConsignmentManifestCollectionByConsignmentCreatedIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_ConsignmentManifestCollectionByConsignmentCreatedIdUser != null) 
				{ 
					this.RemovePostSave("ConsignmentManifestCollectionByConsignmentCreatedIdUser"); 
					_ConsignmentManifestCollectionByConsignmentCreatedIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Here the child column has the same name as the parent key, IdUser, so MyColumnName and
		/// ParentColumnName match.
		/// </summary>
		static public esPrefetchMap Prefetch_ConsignmentOnDeviceCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentOnDeviceCollectionByIdUser_Delegate;
				map.PropertyName = "ConsignmentOnDeviceCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void ConsignmentOnDeviceCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			ConsignmentOnDeviceQuery me = data.You != null ? data.You as ConsignmentOnDeviceQuery : new ConsignmentOnDeviceQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Both sides of the join use a column called IdUser, told apart by the aliases of the
			// two queries.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public ConsignmentOnDeviceCollection ConsignmentOnDeviceCollectionByIdUser
		{
			get
			{
				if (_ConsignmentOnDeviceCollectionByIdUser == null)
				{
					_ConsignmentOnDeviceCollectionByIdUser = new ConsignmentOnDeviceCollection();
                    _ConsignmentOnDeviceCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("ConsignmentOnDeviceCollectionByIdUser", _ConsignmentOnDeviceCollectionByIdUser);

					if (this.IdUser != null)
					{
						_ConsignmentOnDeviceCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Selects ConsignmentOnDevice rows whose IdUser equals this user's
							// key.
							_ConsignmentOnDeviceCollectionByIdUser.Query.Where(_ConsignmentOnDeviceCollectionByIdUser.Query.IdUser == this.IdUser);
							_ConsignmentOnDeviceCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_ConsignmentOnDeviceCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _ConsignmentOnDeviceCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_ConsignmentOnDeviceCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("ConsignmentOnDeviceCollectionByIdUser"); 
					_ConsignmentOnDeviceCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to EquipmentTransactionPhoto through its IdUser column.
		/// </summary>
		static public esPrefetchMap Prefetch_EquipmentTransactionPhotoCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = EquipmentTransactionPhotoCollectionByIdUser_Delegate;
				map.PropertyName = "EquipmentTransactionPhotoCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void EquipmentTransactionPhotoCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			EquipmentTransactionPhotoQuery me = data.You != null ? data.You as EquipmentTransactionPhotoQuery : new EquipmentTransactionPhotoQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Only photos whose IdUser matches an existing user survive the inner join.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public EquipmentTransactionPhotoCollection EquipmentTransactionPhotoCollectionByIdUser
		{
			get
			{
				if (_EquipmentTransactionPhotoCollectionByIdUser == null)
				{
					_EquipmentTransactionPhotoCollectionByIdUser = new EquipmentTransactionPhotoCollection();
                    _EquipmentTransactionPhotoCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("EquipmentTransactionPhotoCollectionByIdUser", _EquipmentTransactionPhotoCollectionByIdUser);

					if (this.IdUser != null)
					{
						_EquipmentTransactionPhotoCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Example: a user with key 7 loads only photos whose IdUser is 7.
							_EquipmentTransactionPhotoCollectionByIdUser.Query.Where(_EquipmentTransactionPhotoCollectionByIdUser.Query.IdUser == this.IdUser);
							_EquipmentTransactionPhotoCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_EquipmentTransactionPhotoCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _EquipmentTransactionPhotoCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_EquipmentTransactionPhotoCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("EquipmentTransactionPhotoCollectionByIdUser"); 
					_EquipmentTransactionPhotoCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to FTP servers created by this user, through FtpServerCreatedIdUser.
		/// </summary>
		static public esPrefetchMap Prefetch_FtpServerCollectionByFtpServerCreatedIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = FtpServerCollectionByFtpServerCreatedIdUser_Delegate;
				map.PropertyName = "FtpServerCollectionByFtpServerCreatedIdUser";
				map.MyColumnName = "FtpServerCreatedIdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void FtpServerCollectionByFtpServerCreatedIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			FtpServerQuery me = data.You != null ? data.You as FtpServerQuery : new FtpServerQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Joins on the creator column, so servers with no creator set are not returned by a
			// prefetch.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.FtpServerCreatedIdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public FtpServerCollection FtpServerCollectionByFtpServerCreatedIdUser
		{
			get
			{
				if (_FtpServerCollectionByFtpServerCreatedIdUser == null)
				{
					_FtpServerCollectionByFtpServerCreatedIdUser = new FtpServerCollection();
                    _FtpServerCollectionByFtpServerCreatedIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("FtpServerCollectionByFtpServerCreatedIdUser", _FtpServerCollectionByFtpServerCreatedIdUser);

					if (this.IdUser != null)
					{
						_FtpServerCollectionByFtpServerCreatedIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Selects servers whose FtpServerCreatedIdUser equals this user's key.
							_FtpServerCollectionByFtpServerCreatedIdUser.Query.Where(_FtpServerCollectionByFtpServerCreatedIdUser.Query.FtpServerCreatedIdUser == this.IdUser);
							_FtpServerCollectionByFtpServerCreatedIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_FtpServerCollectionByFtpServerCreatedIdUser.fks.Add("FtpServerCreatedIdUser", this.IdUser);
					}
				}

				return _FtpServerCollectionByFtpServerCreatedIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_FtpServerCollectionByFtpServerCreatedIdUser != null) 
				{ 
					this.RemovePostSave("FtpServerCollectionByFtpServerCreatedIdUser"); 
					_FtpServerCollectionByFtpServerCreatedIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to HistoryUser rows through their IdUser column.
		/// </summary>
		static public esPrefetchMap Prefetch_HistoryUserCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = HistoryUserCollectionByIdUser_Delegate;
				map.PropertyName = "HistoryUserCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void HistoryUserCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			HistoryUserQuery me = data.You != null ? data.You as HistoryUserQuery : new HistoryUserQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// The HistoryUser side takes its alias from data.NextAlias, like every other child
			// query in this file.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public HistoryUserCollection HistoryUserCollectionByIdUser
		{
			get
			{
				if (_HistoryUserCollectionByIdUser == null)
				{
					_HistoryUserCollectionByIdUser = new HistoryUserCollection();
                    _HistoryUserCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("HistoryUserCollectionByIdUser", _HistoryUserCollectionByIdUser);

					if (this.IdUser != null)
					{
						_HistoryUserCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Loads every HistoryUser row for this key at once, with no paging.
							_HistoryUserCollectionByIdUser.Query.Where(_HistoryUserCollectionByIdUser.Query.IdUser == this.IdUser);
							_HistoryUserCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_HistoryUserCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _HistoryUserCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_HistoryUserCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("HistoryUserCollectionByIdUser"); 
					_HistoryUserCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to import rules created by this user, through ImportRuleCreatedIdUser.
		/// </summary>
		static public esPrefetchMap Prefetch_ImportRuleCollectionByImportRuleCreatedIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ImportRuleCollectionByImportRuleCreatedIdUser_Delegate;
				map.PropertyName = "ImportRuleCollectionByImportRuleCreatedIdUser";
				map.MyColumnName = "ImportRuleCreatedIdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void ImportRuleCollectionByImportRuleCreatedIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			ImportRuleQuery me = data.You != null ? data.You as ImportRuleQuery : new ImportRuleQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Rules without a creator drop out of this inner join.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.ImportRuleCreatedIdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public ImportRuleCollection ImportRuleCollectionByImportRuleCreatedIdUser
		{
			get
			{
				if (_ImportRuleCollectionByImportRuleCreatedIdUser == null)
				{
					_ImportRuleCollectionByImportRuleCreatedIdUser = new ImportRuleCollection();
                    _ImportRuleCollectionByImportRuleCreatedIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("ImportRuleCollectionByImportRuleCreatedIdUser", _ImportRuleCollectionByImportRuleCreatedIdUser);

					if (this.IdUser != null)
					{
						_ImportRuleCollectionByImportRuleCreatedIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Selects rules whose ImportRuleCreatedIdUser equals this user's key.
							_ImportRuleCollectionByImportRuleCreatedIdUser.Query.Where(_ImportRuleCollectionByImportRuleCreatedIdUser.Query.ImportRuleCreatedIdUser == this.IdUser);
							_ImportRuleCollectionByImportRuleCreatedIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_ImportRuleCollectionByImportRuleCreatedIdUser.fks.Add("ImportRuleCreatedIdUser", this.IdUser);
					}
				}

				return _ImportRuleCollectionByImportRuleCreatedIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_ImportRuleCollectionByImportRuleCreatedIdUser != null) 
				{ 
					this.RemovePostSave("ImportRuleCollectionByImportRuleCreatedIdUser"); 
					_ImportRuleCollectionByImportRuleCreatedIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Links this user to OrderAgentMap rows through OrderAgentMapIdUser.
		/// </summary>
		static public esPrefetchMap Prefetch_OrderAgentMapCollectionByOrderAgentMapIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = OrderAgentMapCollectionByOrderAgentMapIdUser_Delegate;
				map.PropertyName = "OrderAgentMapCollectionByOrderAgentMapIdUser";
				map.MyColumnName = "OrderAgentMapIdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void OrderAgentMapCollectionByOrderAgentMapIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			OrderAgentMapQuery me = data.You != null ? data.You as OrderAgentMapQuery : new OrderAgentMapQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// The join uses the mapping table's own user column, not IdUser.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.OrderAgentMapIdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public OrderAgentMapCollection OrderAgentMapCollectionByOrderAgentMapIdUser
		{
			get
			{
				if (_OrderAgentMapCollectionByOrderAgentMapIdUser == null)
				{
					_OrderAgentMapCollectionByOrderAgentMapIdUser = new OrderAgentMapCollection();
                    _OrderAgentMapCollectionByOrderAgentMapIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("OrderAgentMapCollectionByOrderAgentMapIdUser", _OrderAgentMapCollectionByOrderAgentMapIdUser);

					if (this.IdUser != null)
					{
						_OrderAgentMapCollectionByOrderAgentMapIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Selects mapping rows whose OrderAgentMapIdUser equals this user's
							// key.
							_OrderAgentMapCollectionByOrderAgentMapIdUser.Query.Where(_OrderAgentMapCollectionByOrderAgentMapIdUser.Query.OrderAgentMapIdUser == this.IdUser);
							_OrderAgentMapCollectionByOrderAgentMapIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_OrderAgentMapCollectionByOrderAgentMapIdUser.fks.Add("OrderAgentMapIdUser", this.IdUser);
					}
				}

				return _OrderAgentMapCollectionByOrderAgentMapIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_OrderAgentMapCollectionByOrderAgentMapIdUser != null) 
				{ 
					this.RemovePostSave("OrderAgentMapCollectionByOrderAgentMapIdUser"); 
					_OrderAgentMapCollectionByOrderAgentMapIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// The first of two Runsheet relations. This one matches on RunsheetCreatedIdUser.
		/// </summary>
		static public esPrefetchMap Prefetch_RunsheetCollectionByRunsheetCreatedIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RunsheetCollectionByRunsheetCreatedIdUser_Delegate;
				map.PropertyName = "RunsheetCollectionByRunsheetCreatedIdUser";
				map.MyColumnName = "RunsheetCreatedIdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Shares RunsheetQuery with the other Runsheet delegate and differs only in the join
		/// column below.
		/// </summary>
		static private void RunsheetCollectionByRunsheetCreatedIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			RunsheetQuery me = data.You != null ? data.You as RunsheetQuery : new RunsheetQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Matches the creator column, so a runsheet joins here only through the user who
			// created it.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.RunsheetCreatedIdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public RunsheetCollection RunsheetCollectionByRunsheetCreatedIdUser
		{
			get
			{
				if (_RunsheetCollectionByRunsheetCreatedIdUser == null)
				{
					_RunsheetCollectionByRunsheetCreatedIdUser = new RunsheetCollection();
                    _RunsheetCollectionByRunsheetCreatedIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("RunsheetCollectionByRunsheetCreatedIdUser", _RunsheetCollectionByRunsheetCreatedIdUser);

					if (this.IdUser != null)
					{
						_RunsheetCollectionByRunsheetCreatedIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Loads runsheets created by this user, which may differ from those
							// loaded through RunsheetCollectionByIdUser.
							_RunsheetCollectionByRunsheetCreatedIdUser.Query.Where(_RunsheetCollectionByRunsheetCreatedIdUser.Query.RunsheetCreatedIdUser == this.IdUser);
							_RunsheetCollectionByRunsheetCreatedIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_RunsheetCollectionByRunsheetCreatedIdUser.fks.Add("RunsheetCreatedIdUser", this.IdUser);
					}
				}

				return _RunsheetCollectionByRunsheetCreatedIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_RunsheetCollectionByRunsheetCreatedIdUser != null) 
				{ 
					this.RemovePostSave("RunsheetCollectionByRunsheetCreatedIdUser"); 
					_RunsheetCollectionByRunsheetCreatedIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// The second Runsheet relation, matching Runsheet.IdUser against this user's key.
		/// </summary>
		static public esPrefetchMap Prefetch_RunsheetCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RunsheetCollectionByIdUser_Delegate;
				map.PropertyName = "RunsheetCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Builds the same shape of join as the creator delegate, but on Runsheet.IdUser.
		/// </summary>
		static private void RunsheetCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			RunsheetQuery me = data.You != null ? data.You as RunsheetQuery : new RunsheetQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Matches the IdUser column, so a runsheet can show up here and under the creator
			// relation for different users.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public RunsheetCollection RunsheetCollectionByIdUser
		{
			get
			{
				if (_RunsheetCollectionByIdUser == null)
				{
					_RunsheetCollectionByIdUser = new RunsheetCollection();
                    _RunsheetCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("RunsheetCollectionByIdUser", _RunsheetCollectionByIdUser);

					if (this.IdUser != null)
					{
						_RunsheetCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Selects runsheets whose IdUser equals this user's key. This cache is
							// separate from the creator one.
							_RunsheetCollectionByIdUser.Query.Where(_RunsheetCollectionByIdUser.Query.IdUser == this.IdUser);
							_RunsheetCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_RunsheetCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _RunsheetCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_RunsheetCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("RunsheetCollectionByIdUser"); 
					_RunsheetCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to RunsheetMobileLog rows through their IdUser column.
		/// </summary>
		static public esPrefetchMap Prefetch_RunsheetMobileLogCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RunsheetMobileLogCollectionByIdUser_Delegate;
				map.PropertyName = "RunsheetMobileLogCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void RunsheetMobileLogCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			RunsheetMobileLogQuery me = data.You != null ? data.You as RunsheetMobileLogQuery : new RunsheetMobileLogQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Inner join, so log rows whose IdUser is null are left out.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public RunsheetMobileLogCollection RunsheetMobileLogCollectionByIdUser
		{
			get
			{
				if (_RunsheetMobileLogCollectionByIdUser == null)
				{
					_RunsheetMobileLogCollectionByIdUser = new RunsheetMobileLogCollection();
                    _RunsheetMobileLogCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("RunsheetMobileLogCollectionByIdUser", _RunsheetMobileLogCollectionByIdUser);

					if (this.IdUser != null)
					{
						_RunsheetMobileLogCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Loads every mobile log row for this user on first read, with no
							// limit.
							_RunsheetMobileLogCollectionByIdUser.Query.Where(_RunsheetMobileLogCollectionByIdUser.Query.IdUser == this.IdUser);
							_RunsheetMobileLogCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_RunsheetMobileLogCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _RunsheetMobileLogCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_RunsheetMobileLogCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("RunsheetMobileLogCollectionByIdUser"); 
					_RunsheetMobileLogCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to SavedQueries rows through their IdUser column.
		/// </summary>
		static public esPrefetchMap Prefetch_SavedQueriesCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = SavedQueriesCollectionByIdUser_Delegate;
				map.PropertyName = "SavedQueriesCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void SavedQueriesCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			SavedQueriesQuery me = data.You != null ? data.You as SavedQueriesQuery : new SavedQueriesQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Matches SavedQueries.IdUser against the user's key.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public SavedQueriesCollection SavedQueriesCollectionByIdUser
		{
			get
			{
				if (_SavedQueriesCollectionByIdUser == null)
				{
					_SavedQueriesCollectionByIdUser = new SavedQueriesCollection();
                    _SavedQueriesCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("SavedQueriesCollectionByIdUser", _SavedQueriesCollectionByIdUser);

					if (this.IdUser != null)
					{
						_SavedQueriesCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Selects saved queries whose IdUser equals this user's key.
							_SavedQueriesCollectionByIdUser.Query.Where(_SavedQueriesCollectionByIdUser.Query.IdUser == this.IdUser);
							_SavedQueriesCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_SavedQueriesCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _SavedQueriesCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_SavedQueriesCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("SavedQueriesCollectionByIdUser"); 
					_SavedQueriesCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to DortanixTickets rows through their IdUser column.
		/// </summary>
		static public esPrefetchMap Prefetch_DortanixTicketsCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = DortanixTicketsCollectionByIdUser_Delegate;
				map.PropertyName = "DortanixTicketsCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void DortanixTicketsCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			DortanixTicketsQuery me = data.You != null ? data.You as DortanixTicketsQuery : new DortanixTicketsQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Only tickets linked to an existing user are kept by the inner join.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public DortanixTicketsCollection DortanixTicketsCollectionByIdUser
		{
			get
			{
				if (_DortanixTicketsCollectionByIdUser == null)
				{
					_DortanixTicketsCollectionByIdUser = new DortanixTicketsCollection();
                    _DortanixTicketsCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("DortanixTicketsCollectionByIdUser", _DortanixTicketsCollectionByIdUser);

					if (this.IdUser != null)
					{
						_DortanixTicketsCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Selects tickets whose IdUser equals this user's key.
							_DortanixTicketsCollectionByIdUser.Query.Where(_DortanixTicketsCollectionByIdUser.Query.IdUser == this.IdUser);
							_DortanixTicketsCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_DortanixTicketsCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _DortanixTicketsCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_DortanixTicketsCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("DortanixTicketsCollectionByIdUser"); 
					_DortanixTicketsCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to UserClient rows through their IdUser column.
		/// </summary>
		static public esPrefetchMap Prefetch_UserClientCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = UserClientCollectionByIdUser_Delegate;
				map.PropertyName = "UserClientCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void UserClientCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			UserClientQuery me = data.You != null ? data.You as UserClientQuery : new UserClientQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Matches UserClient.IdUser against the user's key.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public UserClientCollection UserClientCollectionByIdUser
		{
			get
			{
				if (_UserClientCollectionByIdUser == null)
				{
					_UserClientCollectionByIdUser = new UserClientCollection();
                    _UserClientCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("UserClientCollectionByIdUser", _UserClientCollectionByIdUser);

					if (this.IdUser != null)
					{
						_UserClientCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Loads every UserClient row for this user.
							_UserClientCollectionByIdUser.Query.Where(_UserClientCollectionByIdUser.Query.IdUser == this.IdUser);
							_UserClientCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_UserClientCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _UserClientCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_UserClientCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("UserClientCollectionByIdUser"); 
					_UserClientCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to UserClientMapRequest rows through their IdUser column.
		/// </summary>
		static public esPrefetchMap Prefetch_UserClientMapRequestCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = UserClientMapRequestCollectionByIdUser_Delegate;
				map.PropertyName = "UserClientMapRequestCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void UserClientMapRequestCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			UserClientMapRequestQuery me = data.You != null ? data.You as UserClientMapRequestQuery : new UserClientMapRequestQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Request rows with no user set are excluded by the inner join.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public UserClientMapRequestCollection UserClientMapRequestCollectionByIdUser
		{
			get
			{
				if (_UserClientMapRequestCollectionByIdUser == null)
				{
					_UserClientMapRequestCollectionByIdUser = new UserClientMapRequestCollection();
                    _UserClientMapRequestCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("UserClientMapRequestCollectionByIdUser", _UserClientMapRequestCollectionByIdUser);

					if (this.IdUser != null)
					{
						_UserClientMapRequestCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Selects request rows whose IdUser equals this user's key.
							_UserClientMapRequestCollectionByIdUser.Query.Where(_UserClientMapRequestCollectionByIdUser.Query.IdUser == this.IdUser);
							_UserClientMapRequestCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_UserClientMapRequestCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _UserClientMapRequestCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_UserClientMapRequestCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("UserClientMapRequestCollectionByIdUser"); 
					_UserClientMapRequestCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to UserDailySummary rows through their IdUser column.
		/// </summary>
		static public esPrefetchMap Prefetch_UserDailySummaryCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = UserDailySummaryCollectionByIdUser_Delegate;
				map.PropertyName = "UserDailySummaryCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void UserDailySummaryCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			UserDailySummaryQuery me = data.You != null ? data.You as UserDailySummaryQuery : new UserDailySummaryQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Matches each summary row's IdUser against the user's key.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public UserDailySummaryCollection UserDailySummaryCollectionByIdUser
		{
			get
			{
				if (_UserDailySummaryCollectionByIdUser == null)
				{
					_UserDailySummaryCollectionByIdUser = new UserDailySummaryCollection();
                    _UserDailySummaryCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("UserDailySummaryCollectionByIdUser", _UserDailySummaryCollectionByIdUser);

					if (this.IdUser != null)
					{
						_UserDailySummaryCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Loads every daily summary row for this user on first read, across
							// all dates.
							_UserDailySummaryCollectionByIdUser.Query.Where(_UserDailySummaryCollectionByIdUser.Query.IdUser == this.IdUser);
							_UserDailySummaryCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_UserDailySummaryCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _UserDailySummaryCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_UserDailySummaryCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("UserDailySummaryCollectionByIdUser"); 
					_UserDailySummaryCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to UserPasswordReset rows through their IdUser column.
		/// </summary>
		static public esPrefetchMap Prefetch_UserPasswordResetCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = UserPasswordResetCollectionByIdUser_Delegate;
				map.PropertyName = "UserPasswordResetCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void UserPasswordResetCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			UserPasswordResetQuery me = data.You != null ? data.You as UserPasswordResetQuery : new UserPasswordResetQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Reset rows with no user set are excluded by the inner join.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public UserPasswordResetCollection UserPasswordResetCollectionByIdUser
		{
			get
			{
				if (_UserPasswordResetCollectionByIdUser == null)
				{
					_UserPasswordResetCollectionByIdUser = new UserPasswordResetCollection();
                    _UserPasswordResetCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("UserPasswordResetCollectionByIdUser", _UserPasswordResetCollectionByIdUser);

					if (this.IdUser != null)
					{
						_UserPasswordResetCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Selects reset rows whose IdUser equals this user's key.
							_UserPasswordResetCollectionByIdUser.Query.Where(_UserPasswordResetCollectionByIdUser.Query.IdUser == this.IdUser);
							_UserPasswordResetCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_UserPasswordResetCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _UserPasswordResetCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_UserPasswordResetCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("UserPasswordResetCollectionByIdUser"); 
					_UserPasswordResetCollectionByIdUser = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Relation to UserSetting rows through their IdUser column. This is the last of the twenty
		/// relations.
		/// </summary>
		static public esPrefetchMap Prefetch_UserSettingCollectionByIdUser
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = UserSettingCollectionByIdUser_Delegate;
				map.PropertyName = "UserSettingCollectionByIdUser";
				map.MyColumnName = "IdUser";
				map.ParentColumnName = "IdUser";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		static private void UserSettingCollectionByIdUser_Delegate(esPrefetchParameters data)
		{
			UserQuery parent = new UserQuery(data.NextAlias());
			UserSettingQuery me = data.You != null ? data.You as UserSettingQuery : new UserSettingQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// Matches UserSetting.IdUser against the user's key.
			data.Root.InnerJoin(parent).On(parent.IdUser == me.IdUser);
			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public UserSettingCollection UserSettingCollectionByIdUser
		{
			get
			{
				if (_UserSettingCollectionByIdUser == null)
				{
					_UserSettingCollectionByIdUser = new UserSettingCollection();
                    _UserSettingCollectionByIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
                    this.SetPostSave("UserSettingCollectionByIdUser", _UserSettingCollectionByIdUser);

					if (this.IdUser != null)
					{
						_UserSettingCollectionByIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "User", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							// Loads every setting row for this user.
							_UserSettingCollectionByIdUser.Query.Where(_UserSettingCollectionByIdUser.Query.IdUser == this.IdUser);
							_UserSettingCollectionByIdUser.Query.Load();
						}

						// Auto hookup Foreign Keys
						_UserSettingCollectionByIdUser.fks.Add("IdUser", this.IdUser);
					}
				}

				return _UserSettingCollectionByIdUser;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
				
				if(_UserSettingCollectionByIdUser != null) 
				{ 
					this.RemovePostSave("UserSettingCollectionByIdUser"); 
					_UserSettingCollectionByIdUser = null;
					
				} 
			} 			
		}
		#endregion

		#region esPrefetchMap
		/// <summary>
		/// Maps a prefetch property name to its collection, loading it on first access. An unknown
		/// name returns null.
		/// </summary>
		override protected esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			// Stays null when the name matches no case. Names are compared exactly and
			// case-sensitively.
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "CloudPrinterCollectionByCloudPrinterAuthedByIdUser":
					// Reading the property runs its lazy getter, so this creates the collection,
					// registers it for saving and may load it.
					coll = this.CloudPrinterCollectionByCloudPrinterAuthedByIdUser;
					break;
				case "ConsignmentCollectionByConsignmentCreatedIdUser":
					coll = this.ConsignmentCollectionByConsignmentCreatedIdUser;
					break;
				case "ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser":
					coll = this.ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser;
					break;
				case "ConsignmentManifestCollectionByConsignmentCreatedIdUser":
					coll = this.ConsignmentManifestCollectionByConsignmentCreatedIdUser;
					break;
				case "ConsignmentOnDeviceCollectionByIdUser":
					coll = this.ConsignmentOnDeviceCollectionByIdUser;
					break;
				case "EquipmentTransactionPhotoCollectionByIdUser":
					coll = this.EquipmentTransactionPhotoCollectionByIdUser;
					break;
				case "FtpServerCollectionByFtpServerCreatedIdUser":
					coll = this.FtpServerCollectionByFtpServerCreatedIdUser;
					break;
				case "HistoryUserCollectionByIdUser":
					coll = this.HistoryUserCollectionByIdUser;
					break;
				case "ImportRuleCollectionByImportRuleCreatedIdUser":
					coll = this.ImportRuleCollectionByImportRuleCreatedIdUser;
					break;
				case "OrderAgentMapCollectionByOrderAgentMapIdUser":
					coll = this.OrderAgentMapCollectionByOrderAgentMapIdUser;
					break;
				case "RunsheetCollectionByRunsheetCreatedIdUser":
					coll = this.RunsheetCollectionByRunsheetCreatedIdUser;
					break;
				// The two Runsheet names lead to two separate collections, one by creator and one
				// by IdUser.
				case "RunsheetCollectionByIdUser":
					coll = this.RunsheetCollectionByIdUser;
					break;
				case "RunsheetMobileLogCollectionByIdUser":
					coll = this.RunsheetMobileLogCollectionByIdUser;
					break;
				case "SavedQueriesCollectionByIdUser":
					coll = this.SavedQueriesCollectionByIdUser;
					break;
				case "DortanixTicketsCollectionByIdUser":
					coll = this.DortanixTicketsCollectionByIdUser;
					break;
				case "UserClientCollectionByIdUser":
					coll = this.UserClientCollectionByIdUser;
					break;
				case "UserClientMapRequestCollectionByIdUser":
					coll = this.UserClientMapRequestCollectionByIdUser;
					break;
				case "UserDailySummaryCollectionByIdUser":
					coll = this.UserDailySummaryCollectionByIdUser;
					break;
				case "UserPasswordResetCollectionByIdUser":
					coll = this.UserPasswordResetCollectionByIdUser;
					break;
				case "UserSettingCollectionByIdUser":
					coll = this.UserSettingCollectionByIdUser;
					break;
			}

			// The collection comes back already cached on this user, so a second request for the
			// same name returns the same object.
			return coll;
		}

        /// <summary>
        /// Lists the child collections for data binding. Each entry supplies a sample entity of the
        /// child type.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            // Entries follow the order of the fields. Each call builds new sample entities.
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            // The sample CloudPrinter only tells binding code the item type. It is never added to
            // the collection.
            props.Add(new esPropertyDescriptor(this, "CloudPrinterCollectionByCloudPrinterAuthedByIdUser", typeof(CloudPrinterCollection), new CloudPrinter()));
            props.Add(new esPropertyDescriptor(this, "ConsignmentCollectionByConsignmentCreatedIdUser", typeof(ConsignmentCollection), new Consignment()));
            props.Add(new esPropertyDescriptor(this, "ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser", typeof(ConsignmentAgentMapCollection), new ConsignmentAgentMap()));
            props.Add(new esPropertyDescriptor(this, "ConsignmentManifestCollectionByConsignmentCreatedIdUser", typeof(ConsignmentManifestCollection), new ConsignmentManifest()));
            props.Add(new esPropertyDescriptor(this, "ConsignmentOnDeviceCollectionByIdUser", typeof(ConsignmentOnDeviceCollection), new ConsignmentOnDevice()));
            props.Add(new esPropertyDescriptor(this, "EquipmentTransactionPhotoCollectionByIdUser", typeof(EquipmentTransactionPhotoCollection), new EquipmentTransactionPhoto()));
            props.Add(new esPropertyDescriptor(this, "FtpServerCollectionByFtpServerCreatedIdUser", typeof(FtpServerCollection), new FtpServer()));
            props.Add(new esPropertyDescriptor(this, "HistoryUserCollectionByIdUser", typeof(HistoryUserCollection), new HistoryUser()));
            props.Add(new esPropertyDescriptor(this, "ImportRuleCollectionByImportRuleCreatedIdUser", typeof(ImportRuleCollection), new ImportRule()));
            props.Add(new esPropertyDescriptor(this, "OrderAgentMapCollectionByOrderAgentMapIdUser", typeof(OrderAgentMapCollection), new OrderAgentMap()));
            props.Add(new esPropertyDescriptor(this, "RunsheetCollectionByRunsheetCreatedIdUser", typeof(RunsheetCollection), new Runsheet()));
            // The second Runsheet entry has the same collection type as the one above and is told
            // apart only by its property name.
            props.Add(new esPropertyDescriptor(this, "RunsheetCollectionByIdUser", typeof(RunsheetCollection), new Runsheet()));
            props.Add(new esPropertyDescriptor(this, "RunsheetMobileLogCollectionByIdUser", typeof(RunsheetMobileLogCollection), new RunsheetMobileLog()));
            props.Add(new esPropertyDescriptor(this, "SavedQueriesCollectionByIdUser", typeof(SavedQueriesCollection), new SavedQueries()));
            props.Add(new esPropertyDescriptor(this, "DortanixTicketsCollectionByIdUser", typeof(DortanixTicketsCollection), new DortanixTickets()));
            props.Add(new esPropertyDescriptor(this, "UserClientCollectionByIdUser", typeof(UserClientCollection), new UserClient()));
            props.Add(new esPropertyDescriptor(this, "UserClientMapRequestCollectionByIdUser", typeof(UserClientMapRequestCollection), new UserClientMapRequest()));
            props.Add(new esPropertyDescriptor(this, "UserDailySummaryCollectionByIdUser", typeof(UserDailySummaryCollection), new UserDailySummary()));
            props.Add(new esPropertyDescriptor(this, "UserPasswordResetCollectionByIdUser", typeof(UserPasswordResetCollection), new UserPasswordReset()));
            props.Add(new esPropertyDescriptor(this, "UserSettingCollectionByIdUser", typeof(UserSettingCollection), new UserSetting()));
            // Always twenty entries, one per child collection property.
            return props;
        }
		#endregion

		/// <summary>
		/// Runs after this user is saved. Only children still pending insert get the user's current
		/// IdUser, and existing children keep their stored value. Collections that were never read
		/// are skipped.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Example: a new user saved with key 42 and one new printer in this collection leaves
			// that printer with CloudPrinterAuthedByIdUser 42, while a printer loaded earlier
			// keeps its stored value.
			if(_CloudPrinterCollectionByCloudPrinterAuthedByIdUser != null)
			{
				foreach(CloudPrinter obj in _CloudPrinterCollectionByCloudPrinterAuthedByIdUser)
				{
					// es.IsAdded picks out children still waiting to be inserted.
					if(obj.es.IsAdded)
					{
						// Sets the user key even when the printer already held another value, as
						// long as it is pending insert.
						obj.CloudPrinterAuthedByIdUser = this.IdUser;
					}
				}
			}
			if(_ConsignmentCollectionByConsignmentCreatedIdUser != null)
			{
				foreach(Consignment obj in _ConsignmentCollectionByConsignmentCreatedIdUser)
				{
					if(obj.es.IsAdded)
					{
						// New consignments get this user as their creator.
						obj.ConsignmentCreatedIdUser = this.IdUser;
					}
				}
			}
			if(_ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser != null)
			{
				foreach(ConsignmentAgentMap obj in _ConsignmentAgentMapCollectionByConsignmentAgentMapIdUser)
				{
					if(obj.es.IsAdded)
					{
						// Sets the mapping row's own user column, not an IdUser column.
						obj.ConsignmentAgentMapIdUser = this.IdUser;
					}
				}
			}
			if(_ConsignmentManifestCollectionByConsignmentCreatedIdUser != null)
			{
				foreach(ConsignmentManifest obj in _ConsignmentManifestCollectionByConsignmentCreatedIdUser)
				{
					if(obj.es.IsAdded)
					{
						// New manifests get this user in their ConsignmentCreatedIdUser column,
						// the same column name the consignments use.
						obj.ConsignmentCreatedIdUser = this.IdUser;
					}
				}
			}
			if(_ConsignmentOnDeviceCollectionByIdUser != null)
			{
				foreach(ConsignmentOnDevice obj in _ConsignmentOnDeviceCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						// The child's column is named IdUser, like the parent key.
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_EquipmentTransactionPhotoCollectionByIdUser != null)
			{
				foreach(EquipmentTransactionPhoto obj in _EquipmentTransactionPhotoCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_FtpServerCollectionByFtpServerCreatedIdUser != null)
			{
				foreach(FtpServer obj in _FtpServerCollectionByFtpServerCreatedIdUser)
				{
					if(obj.es.IsAdded)
					{
						// New FTP servers get this user as their creator.
						obj.FtpServerCreatedIdUser = this.IdUser;
					}
				}
			}
			if(_HistoryUserCollectionByIdUser != null)
			{
				foreach(HistoryUser obj in _HistoryUserCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_ImportRuleCollectionByImportRuleCreatedIdUser != null)
			{
				foreach(ImportRule obj in _ImportRuleCollectionByImportRuleCreatedIdUser)
				{
					if(obj.es.IsAdded)
					{
						// New import rules get this user as their creator.
						obj.ImportRuleCreatedIdUser = this.IdUser;
					}
				}
			}
			if(_OrderAgentMapCollectionByOrderAgentMapIdUser != null)
			{
				foreach(OrderAgentMap obj in _OrderAgentMapCollectionByOrderAgentMapIdUser)
				{
					if(obj.es.IsAdded)
					{
						// Sets OrderAgentMapIdUser on pending mapping rows.
						obj.OrderAgentMapIdUser = this.IdUser;
					}
				}
			}
			if(_RunsheetCollectionByRunsheetCreatedIdUser != null)
			{
				foreach(Runsheet obj in _RunsheetCollectionByRunsheetCreatedIdUser)
				{
					if(obj.es.IsAdded)
					{
						// Only the creator column is set here. A runsheet added to this collection
						// keeps whatever IdUser it already had.
						obj.RunsheetCreatedIdUser = this.IdUser;
					}
				}
			}
			if(_RunsheetCollectionByIdUser != null)
			{
				foreach(Runsheet obj in _RunsheetCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						// Only IdUser is set here. A runsheet added to this collection keeps
						// whatever creator it already had.
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_RunsheetMobileLogCollectionByIdUser != null)
			{
				foreach(RunsheetMobileLog obj in _RunsheetMobileLogCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_SavedQueriesCollectionByIdUser != null)
			{
				foreach(SavedQueries obj in _SavedQueriesCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_DortanixTicketsCollectionByIdUser != null)
			{
				foreach(DortanixTickets obj in _DortanixTicketsCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_UserClientCollectionByIdUser != null)
			{
				foreach(UserClient obj in _UserClientCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_UserClientMapRequestCollectionByIdUser != null)
			{
				foreach(UserClientMapRequest obj in _UserClientMapRequestCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_UserDailySummaryCollectionByIdUser != null)
			{
				foreach(UserDailySummary obj in _UserDailySummaryCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_UserPasswordResetCollectionByIdUser != null)
			{
				foreach(UserPasswordReset obj in _UserPasswordResetCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						obj.IdUser = this.IdUser;
					}
				}
			}
			if(_UserSettingCollectionByIdUser != null)
			{
				foreach(UserSetting obj in _UserSettingCollectionByIdUser)
				{
					if(obj.es.IsAdded)
					{
						// The last collection. After this every pending child in every created
						// collection points at this user's key.
						obj.IdUser = this.IdUser;
					}
				}
			}
		}
	}
}
