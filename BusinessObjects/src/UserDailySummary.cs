/*
 * Saves a per-user daily summary row and repeats each insert or update in the other database
 * groups that SessionData lists for this table. Save() points the row at its group's connection
 * and prepares one copy per other group. For a modified row it also records field-level change
 * entries. It then saves the primary row, logs timing, and saves every copy under the primary's
 * key. Copies carry lookForOtherTablesToSave = false, so their own Save() goes straight to the
 * base save. Save(esSqlAccessType) instead stamps a CRC built from eleven measure columns, and the
 * lazy User reference keeps IdUser in step through pre-save keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one UserDailySummary row. DebuggerDisplay shows the Debug view declared below,
	/// and XmlType fixes the serialized element name as UserDailySummary.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("UserDailySummary")]
	public class UserDailySummary : esUserDailySummary
	{	
		/// <summary>
		/// When true, Save() builds and saves copies for other database groups and writes change
		/// and timing logs; when false, it only calls base.Save(). Save() sets this to false on
		/// every copy it makes, so a copy's save never fans out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Default Constructor
		public UserDailySummary()
		{
			// used for defaulting values for tables
		}
		#endregion

		#region Save (Override)

		/// <summary>
		/// Stamps UserDailySummaryCrc, then hands off to the base save with the given access type.
		/// The parameterless Save() below does not call CalcCrc, so only saves through this
		/// overload refresh the CRC here. The Delete overload that takes an access type also comes
		/// through this path.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType)
		{
			UserDailySummary.CalcCrc(this);

			base.Save(sqlAccessType);
		}
		
		/// <summary>
		/// Joins eleven measure columns with underscores and stores the CalcCrc32 result of that
		/// text in UserDailySummaryCrc. Null numbers become 0 and null times become
		/// default(DateTime), whose Ticks is 0, so null and zero give the same text and the same
		/// CRC. Example: with only UserTravelDistance = 12 and UserTotalDriveTimeMinutes = 30 set,
		/// the text is "0_12_30_0_0_0_0_0_0_0_0". Columns outside these eleven, such as
		/// UserFullName or the depot times, do not affect the CRC.
		/// </summary>
		internal static void CalcCrc(UserDailySummary obj)
		{
			// Dates enter as raw Ticks, not formatted text. Decimals use ToString(), which keeps
			// their scale and the current culture's separator, so a weight of 1.5 and one of 1.50
			// give different text and therefore different CRCs.
			string crcData = DataAccess.Helpers.CalcCrc32(
				
				obj.UserLastActivityTime.GetValueOrDefault().Ticks.ToString() + "_" +
				obj.UserTravelDistance.GetValueOrDefault(0).ToString() + "_" +
				obj.UserTotalDriveTimeMinutes.GetValueOrDefault(0).ToString() + "_" +
				obj.UserTotalStopTimeBetweenDropsMinutes.GetValueOrDefault(0).ToString() + "_" +
				obj.UserPickupDeliveryStopTimeMinutes.GetValueOrDefault(0).ToString() + "_" +
				obj.UserConsignmentTotalWeight.GetValueOrDefault(0).ToString() + "_" +
				obj.UserConsignmentTotalCubic.GetValueOrDefault(0).ToString() + "_" +
				obj.UserConsignmentCount.GetValueOrDefault(0).ToString() + "_" +
				obj.UserUniquePickupDropLocations.GetValueOrDefault(0).ToString() + "_" +
				obj.UserDropCountPerHour.GetValueOrDefault(0).ToString() + "_" +
				obj.UserFirstPickupTime.GetValueOrDefault().Ticks.ToString()

			);

			// Setting the column marks it changed like any other property set, so the base save
			// that follows in Save(esSqlAccessType) writes the new CRC with the row.
			obj.UserDailySummaryCrc =crcData;
		}
		
		#endregion

		#region Declarations

		/// <summary>
		/// RootHidden makes the debugger list the base view's entries directly instead of nesting
		/// them under a Debug node; the getter only forwards to the base view.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		#endregion
		
		#region CreateInstance

		/// <summary>
		/// Lets base-class code create a blank entity of this concrete type rather than of
		/// esUserDailySummary.
		/// </summary>
		override public esEntity CreateInstance()
		{
			return new UserDailySummary();
		}

		#endregion
		
		#region Clone

		/// <summary>
		/// Builds a new T and copies every current column except those whose lowercased name starts
		/// with "id", so IdUserDailySummary, IdUser and IdClient are all left unset on the copy.
		/// Example: "IdClient" lowers to "idclient" and is skipped, while "UserFullName" is copied.
		/// Save() relies on this to give copies their key explicitly. Any column whose name begins
		/// with Id, in any letter case, is skipped the same way.
		/// </summary>
		override public T Clone<T>()
		{
			T cloned = new T();

			// Column names come from GetCurrentListOfColumns, and values move one column at a time
			// through the untyped GetColumn/SetColumn pair.
			foreach (string column in GetCurrentListOfColumns())
			{
				// ignore id columns
				if (!column.ToLower().StartsWith("id"))
				{
					object value = GetColumn(column);
					cloned.SetColumn(column, value);
				}
			}
            return cloned;
		}

		/// <summary>
		/// Applies the same column filter as Clone&lt;T&gt;, but writes into an existing entity.
		/// Save() uses it to overwrite a row loaded from another group with this row's values while
		/// leaving that row's IdUserDailySummary, IdUser and IdClient as loaded.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in GetCurrentListOfColumns())
			{
				// ignore id columns
				if (!column.ToLower().StartsWith("id"))
				{
					object value = GetColumn(column);
					entity.SetColumn(column, value);
				}
			}          
		}
		#endregion

		#region Save (Override)

		/// <summary>
		/// Saves this row through the SQL1 connection for its database group. Unless
		/// lookForOtherTablesToSave is false, it also repeats the insert or update in each other
		/// group listed for this table. Order matters: copies are prepared while RowState still
		/// shows Added or Modified, and change entries are taken before base.Save(). Copies are
		/// saved only afterwards, so a new row's generated key can be handed to them. A row in any
		/// other state, such as a deleted one, gets no copies.
		/// </summary>
		public override void Save()
		{
			// Computed from this entity's forceDatabaseGroup every time Save() runs, including the
			// run for each copy further down.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserDailySummary", "Save");

			// Captured before base.Save(), because the final loop still needs to know whether this
			// was an insert after the save has run and the row state may have moved on.
			bool dataRowAdded = (this.RowState == esDataRowState.Added);

			// Copies collected here are saved only after this row, in list order.
			List<UserDailySummary> additionalDbInserts = new List<UserDailySummary> { };

			if (lookForOtherTablesToSave)
			{
				// Gets the group numbers this table's saves are repeated into, for the current
				// forceDatabaseGroup. With an empty list the method behaves like a plain save plus
				// logging.
				List<int> commonSavetoOtherGroups = SessionData.IfCommonSavetoOtherGroupNumbers("UserDailySummary", forceDatabaseGroup);

				foreach (int commonSavetoOtherGroup in commonSavetoOtherGroups)
				{
					// Update case: each target group gets either its existing row with the same
					// key, refreshed from this row, or a new row inserted under this row's key.
					if (this.RowState == esDataRowState.Modified)
					{
						var tmp = new UserDailySummary();
						// The group is forced before LoadByPrimaryKey, so the lookup runs against
						// that group's database.
						tmp.ForceDataBaseGroup(commonSavetoOtherGroup);
						bool checkLoad = tmp.LoadByPrimaryKey(this.IdUserDailySummary);
						// Group 0 is left out of the rebuild, so a row missing there gets no
						// copy.
						if (!checkLoad)
						{
							if (commonSavetoOtherGroup == 0) continue;
							// Clone leaves the key unset, so the next line copies it across.
							// Auto-increment is switched off on the key column so the explicit
							// value is inserted instead of a generated one. RowState Added makes
							// the later save an insert.
							tmp = this.Clone<UserDailySummary>();
							tmp.IdUserDailySummary = this.IdUserDailySummary;
							tmp.Meta.Columns.FindByColumnName("IdUserDailySummary").IsAutoIncrement = false;
							tmp.ForceDataBaseGroup(commonSavetoOtherGroup);
							tmp.RowState = esDataRowState.Added;
						}
						// Set before the copy is saved, so it takes the plain base.Save() path and
						// neither fans out again nor writes change and timing logs.
						tmp.lookForOtherTablesToSave = false;
						// For a row loaded from the target group, this overwrites every non-id
						// column with this row's values; IdUser and IdClient stay as that group
						// had them. For a freshly cloned row it writes the same values again.
						this.Clone(tmp);
						additionalDbInserts.Add(tmp);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// Insert case: the clone has no key yet because the database assigns it
						// during base.Save(); the loop at the end fills it in.
						var obj = this.Clone<UserDailySummary>();
						obj.ForceDataBaseGroup(commonSavetoOtherGroup);
						obj.lookForOtherTablesToSave = false;
						additionalDbInserts.Add(obj);
					}
				}
			}
			else
			{
				// Copies, and any row with lookForOtherTablesToSave false, end here with no change
				// entries, no timing log and no further copies.
				base.Save();
				return;
			}

			// The timed span starts before change detection and ends after the change log is
			// processed, so the logged duration covers both, not just the database call.
			var queryResultStartTime = DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
			// Must run before base.Save(). LogChanges only acts while RowState is Modified, and it
			// compares against the original column values.
			this.LogChanges(changeLogsList);
			this.SetSearchText();

			base.Save();

			// Nothing is sent when no column changed or when the row was not Modified, since
			// LogChanges adds entries only in that state.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			var queryResultEndTime = DateTime.UtcNow;
			// Logs one row for the save, with the text of the last query the Query object ran.
			// LogDatabasePerformance swallows its own errors, so a logging failure does not stop
			// the copies below from being saved.
			LogDatabasePerformance(queryResultStartTime, queryResultEndTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			// Copies are saved one by one after the primary; if one throws, the rest of the list
			// is not attempted.
			foreach (var obj in additionalDbInserts)
			{
				if (dataRowAdded)
				{
					// For an insert, the primary now holds its database-generated key. Each copy
					// gets that same key with auto-increment turned off, so every group stores the
					// row under one IdUserDailySummary.
					obj.IdUserDailySummary = IdUserDailySummary;
					obj.Meta.Columns.FindByColumnName("IdUserDailySummary").IsAutoIncrement = false;
					// Clone skips IdUser and IdClient; they are taken after base.Save(), which
					// may have applied the key of a user saved first.
					obj.IdUser = this.IdUser;
					obj.IdClient = this.IdClient;
				}
				// Each copy's Save() reruns this method with lookForOtherTablesToSave false, so it
				// sets its own connection name and goes straight to base.Save().
				obj.Save();
			}
		}
		
		#endregion

		#region Set SearchText

		internal void SetSearchText()
		{
			if (RowState == esDataRowState.Added || RowState == esDataRowState.Modified)
			{
				string val = string.Empty;
			}
		}
		#endregion

		/// <summary>
		/// Returns the CLR type name of a column, or an empty string for a name it does not list.
		/// Matching is exact and case-sensitive: "IdUser" returns "System.Int64", while "iduser"
		/// returns "". The names match the columnLogType values that LogChanges uses.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName) {
				// Key and foreign-key columns are 64-bit integers; counts, minutes, distance and
				// type codes are 32-bit integers; weights, cubic and rate values are decimals.
				case "IdUserDailySummary": return "System.Int64";
				case "IdUser": return "System.Int64";
				case "UserDailySummaryReportDate": return "System.DateTime";
				case "UserDailySummaryCreatedDate": return "System.DateTime";
				case "UserStartTime": return "System.DateTime";
				case "UserEndTime": return "System.DateTime";
				case "UserConsignmentCount": return "System.Int32";
				case "UserDailySummaryStatus": return "System.Int32";
				case "UserConsignmentTotalWeight": return "System.Decimal";
				case "UserConsignmentTotalCubic": return "System.Decimal";
				case "UserUniquePickupDropLocations": return "System.Int32";
				case "UserTravelDistance": return "System.Int32";
				case "UserFirstPickupDropTime": return "System.DateTime";
				case "UserLastPickupDropTime": return "System.DateTime";
				case "UserFirstLoadVehicleTime": return "System.DateTime";
				case "UserTotalDriveTimeMinutes": return "System.Int32";
				case "UserTotalStopTimeBetweenDropsMinutes": return "System.Int32";
				case "UserStartTimeType": return "System.Int32";
				case "UserEndTimeType": return "System.Int32";
				case "UserDropCountPerDistance": return "System.Decimal";
				case "UserDropCountPerHour": return "System.Decimal";
				case "UserLastActivityTime": return "System.DateTime";
				case "UserLastActivityType": return "System.Int32";
				case "UserAveragePickupDropTimeMinutes": return "System.Decimal";
				case "IdClient": return "System.Int64";
				case "UserLastLoadVehicleTime": return "System.DateTime";
				case "UserPickupDeliveryStopTimeMinutes": return "System.Int32";
				case "UserFullName": return "System.String";
				case "UserFirstLoadVehicleTime2": return "System.DateTime";
				case "UserFirstLoadVehicleTime3": return "System.DateTime";
				case "UserReturnDepotTime": return "System.DateTime";
				case "UserReturnDepotTime2": return "System.DateTime";
				case "UserReturnDepotTime3": return "System.DateTime";
				case "UserLastReturnDepotTime": return "System.DateTime";
				case "UserLeaveDepotTime": return "System.DateTime";
				case "UserLeaveDepotTime2": return "System.DateTime";
				case "UserLeaveDepotTime3": return "System.DateTime";
				case "UserLastLeaveDepotTime": return "System.DateTime";
				case "UserLeaveDepotTimeGeoFence": return "System.DateTime";
				case "UserLeaveDepotTimeGeoFence2": return "System.DateTime";
				case "UserLeaveDepotTimeGeoFence3": return "System.DateTime";
				case "UserReturnDepotTimeGeoFence": return "System.DateTime";
				case "UserReturnDepotTimeGeoFence2": return "System.DateTime";
				case "UserReturnDepotTimeGeoFence3": return "System.DateTime";
                // UserDailySummaryCrc holds the string that CalcCrc32 returns, hence
                // System.String.
                case "UserDailySummaryCrc": return "System.String";
                case "UserFirstPickupTime": return "System.DateTime";

				// Unknown names fall through to an empty string rather than throwing, so callers
				// have to check for "".
				default: return "";
			}
		}
					/// <summary>
					/// For a Modified row, compares each column's original value with its current
					/// text and adds one DataChangeLogger entry per difference to changeLogsList;
					/// rows in any other state add nothing. IdUserDailySummary is not compared. A
					/// column is compared only when both the original and the current value are
					/// non-null, so a change from or to null is not logged. Original values go
					/// through Convert.ToString, current ones come from str, and any textual
					/// difference counts as a change.
					/// </summary>
					internal void LogChanges(List<LoggingBase> changeLogsList)
    {
        if (this.RowState == esDataRowState.Modified)
        {
			
			// These four locals are shared by every column block below and reassigned at the start
			// of each one.
			object orginalValue = null;
			string currentValue = null;
			string columnLogType = string.Empty;
			string strExtraInfo = string.Empty;
			// IdUser example: original 5 and current "7" give an entry with OldValue "5", NewValue
			// "7" and data type System.Int64.
			orginalValue = this.GetOriginalColumnValue("IdUser");
			currentValue = str.IdUser;
			columnLogType = "System.Int64";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					// hiddenDataChange is false for every column in this method, and the display
					// name, enum and lookup arguments are always empty strings.
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdUser", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserDailySummaryReportDate is read through .Ticks with no HasValue check, so it is a
			// non-nullable DateTime and never falls back to "0".
			orginalValue = this.GetOriginalColumnValue("UserDailySummaryReportDate");
			currentValue = str.UserDailySummaryReportDate;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				// Dates are compared as text first. Only when the texts differ are both sides
				// rewritten as Ticks, so the log stores tick counts rather than formatted dates.
				// If the original is not a DateTime object, both sides stay as text. Two dates
				// whose texts match produce no entry even if their ticks differ.
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = this.UserDailySummaryReportDate.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserDailySummaryReportDate", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserDailySummaryCreatedDate is handled like the report date: it is non-nullable, so
			// its current ticks are always taken directly.
			orginalValue = this.GetOriginalColumnValue("UserDailySummaryCreatedDate");
			currentValue = str.UserDailySummaryCreatedDate;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = this.UserDailySummaryCreatedDate.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserDailySummaryCreatedDate", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// From UserStartTime on, the date columns are nullable; a current value with HasValue
			// false is written as "0" once the texts differ.
			orginalValue = this.GetOriginalColumnValue("UserStartTime");
			currentValue = str.UserStartTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserStartTime.HasValue ? "0" : this.UserStartTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserStartTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserEndTime follows the same nullable date pattern. For example, original 08:00 and
			// current 17:30 on the same day are 34,200 seconds apart, so OldValue and NewValue
			// differ by 342,000,000,000 ticks.
			orginalValue = this.GetOriginalColumnValue("UserEndTime");
			currentValue = str.UserEndTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserEndTime.HasValue ? "0" : this.UserEndTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserEndTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserConsignmentCount is logged in its plain text form: a change from 12 to 14 gives
			// OldValue "12" and NewValue "14".
			orginalValue = this.GetOriginalColumnValue("UserConsignmentCount");
			currentValue = str.UserConsignmentCount;
			columnLogType = "System.Int32";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserConsignmentCount", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserDailySummaryStatus is logged as its integer code; EnumName stays empty, so the
			// entry holds the number only.
			orginalValue = this.GetOriginalColumnValue("UserDailySummaryStatus");
			currentValue = str.UserDailySummaryStatus;
			columnLogType = "System.Int32";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserDailySummaryStatus", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserConsignmentTotalWeight is compared as decimal text, so any difference in how the
			// two sides render the number, including scale, produces an entry.
			orginalValue = this.GetOriginalColumnValue("UserConsignmentTotalWeight");
			currentValue = str.UserConsignmentTotalWeight;
			columnLogType = "System.Decimal";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserConsignmentTotalWeight", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserConsignmentTotalCubic uses the same textual decimal comparison as the weight.
			orginalValue = this.GetOriginalColumnValue("UserConsignmentTotalCubic");
			currentValue = str.UserConsignmentTotalCubic;
			columnLogType = "System.Decimal";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserConsignmentTotalCubic", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserUniquePickupDropLocations is a 32-bit count, compared and logged as text.
			orginalValue = this.GetOriginalColumnValue("UserUniquePickupDropLocations");
			currentValue = str.UserUniquePickupDropLocations;
			columnLogType = "System.Int32";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserUniquePickupDropLocations", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserTravelDistance is one of the eleven CalcCrc inputs and is logged here as a
			// 32-bit value.
			orginalValue = this.GetOriginalColumnValue("UserTravelDistance");
			currentValue = str.UserTravelDistance;
			columnLogType = "System.Int32";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserTravelDistance", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserFirstPickupDropTime is a nullable date, logged as ticks once the texts differ.
			orginalValue = this.GetOriginalColumnValue("UserFirstPickupDropTime");
			currentValue = str.UserFirstPickupDropTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserFirstPickupDropTime.HasValue ? "0" : this.UserFirstPickupDropTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserFirstPickupDropTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserLastPickupDropTime uses the same nullable date handling.
			orginalValue = this.GetOriginalColumnValue("UserLastPickupDropTime");
			currentValue = str.UserLastPickupDropTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLastPickupDropTime.HasValue ? "0" : this.UserLastPickupDropTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLastPickupDropTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// The three first-load-vehicle times (this one, 2 and 3) are separate columns, and
			// each gets its own entry.
			orginalValue = this.GetOriginalColumnValue("UserFirstLoadVehicleTime");
			currentValue = str.UserFirstLoadVehicleTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserFirstLoadVehicleTime.HasValue ? "0" : this.UserFirstLoadVehicleTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserFirstLoadVehicleTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserTotalDriveTimeMinutes is whole minutes as text: 95 changing to 110 logs "95" and
			// "110".
			orginalValue = this.GetOriginalColumnValue("UserTotalDriveTimeMinutes");
			currentValue = str.UserTotalDriveTimeMinutes;
			columnLogType = "System.Int32";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserTotalDriveTimeMinutes", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserTotalStopTimeBetweenDropsMinutes is integer minutes, compared as text; it is
			// also a CRC input.
			orginalValue = this.GetOriginalColumnValue("UserTotalStopTimeBetweenDropsMinutes");
			currentValue = str.UserTotalStopTimeBetweenDropsMinutes;
			columnLogType = "System.Int32";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserTotalStopTimeBetweenDropsMinutes", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserStartTimeType and UserEndTimeType are integer codes logged as raw numbers.
			orginalValue = this.GetOriginalColumnValue("UserStartTimeType");
			currentValue = str.UserStartTimeType;
			columnLogType = "System.Int32";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserStartTimeType", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserEndTimeType");
			currentValue = str.UserEndTimeType;
			columnLogType = "System.Int32";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserEndTimeType", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserDropCountPerDistance and UserDropCountPerHour are decimals compared as text;
			// only the per-hour rate is also a CRC input.
			orginalValue = this.GetOriginalColumnValue("UserDropCountPerDistance");
			currentValue = str.UserDropCountPerDistance;
			columnLogType = "System.Decimal";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserDropCountPerDistance", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserDropCountPerHour");
			currentValue = str.UserDropCountPerHour;
			columnLogType = "System.Decimal";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserDropCountPerHour", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserLastActivityTime is the first CalcCrc input; here it is logged as ticks, the
			// same form CalcCrc uses.
			orginalValue = this.GetOriginalColumnValue("UserLastActivityTime");
			currentValue = str.UserLastActivityTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLastActivityTime.HasValue ? "0" : this.UserLastActivityTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLastActivityTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserLastActivityType is an integer code logged as a number.
			orginalValue = this.GetOriginalColumnValue("UserLastActivityType");
			currentValue = str.UserLastActivityType;
			columnLogType = "System.Int32";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLastActivityType", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserAveragePickupDropTimeMinutes is decimal minutes, compared as text, and it does
			// not feed the CRC.
			orginalValue = this.GetOriginalColumnValue("UserAveragePickupDropTimeMinutes");
			currentValue = str.UserAveragePickupDropTimeMinutes;
			columnLogType = "System.Decimal";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserAveragePickupDropTimeMinutes", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// IdClient is logged like IdUser, as a 64-bit key in text form.
			orginalValue = this.GetOriginalColumnValue("IdClient");
			currentValue = str.IdClient;
			columnLogType = "System.Int64";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdClient", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserLastLoadVehicleTime is a nullable date handled like the others.
			orginalValue = this.GetOriginalColumnValue("UserLastLoadVehicleTime");
			currentValue = str.UserLastLoadVehicleTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLastLoadVehicleTime.HasValue ? "0" : this.UserLastLoadVehicleTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLastLoadVehicleTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserPickupDeliveryStopTimeMinutes is integer minutes and one of the CRC inputs.
			orginalValue = this.GetOriginalColumnValue("UserPickupDeliveryStopTimeMinutes");
			currentValue = str.UserPickupDeliveryStopTimeMinutes;
			columnLogType = "System.Int32";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserPickupDeliveryStopTimeMinutes", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// Apart from the CRC, UserFullName is the only string column logged. No conversion
			// applies, and string inequality is ordinal, so any character difference, including
			// letter case, makes an entry.
			orginalValue = this.GetOriginalColumnValue("UserFullName");
			currentValue = str.UserFullName;
			columnLogType = "System.String";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserFullName", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserFirstLoadVehicleTime2 is a nullable date, logged as ticks.
			orginalValue = this.GetOriginalColumnValue("UserFirstLoadVehicleTime2");
			currentValue = str.UserFirstLoadVehicleTime2;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserFirstLoadVehicleTime2.HasValue ? "0" : this.UserFirstLoadVehicleTime2.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserFirstLoadVehicleTime2", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserFirstLoadVehicleTime3 is the third numbered load time, handled the same way.
			orginalValue = this.GetOriginalColumnValue("UserFirstLoadVehicleTime3");
			currentValue = str.UserFirstLoadVehicleTime3;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserFirstLoadVehicleTime3.HasValue ? "0" : this.UserFirstLoadVehicleTime3.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserFirstLoadVehicleTime3", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// The return-depot times (base, 2, 3 and last) each follow the nullable date pattern
			// and are logged separately.
			orginalValue = this.GetOriginalColumnValue("UserReturnDepotTime");
			currentValue = str.UserReturnDepotTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserReturnDepotTime.HasValue ? "0" : this.UserReturnDepotTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserReturnDepotTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserReturnDepotTime2");
			currentValue = str.UserReturnDepotTime2;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserReturnDepotTime2.HasValue ? "0" : this.UserReturnDepotTime2.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserReturnDepotTime2", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserReturnDepotTime3");
			currentValue = str.UserReturnDepotTime3;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserReturnDepotTime3.HasValue ? "0" : this.UserReturnDepotTime3.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserReturnDepotTime3", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserLastReturnDepotTime is a separate column from the three numbered return times.
			orginalValue = this.GetOriginalColumnValue("UserLastReturnDepotTime");
			currentValue = str.UserLastReturnDepotTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLastReturnDepotTime.HasValue ? "0" : this.UserLastReturnDepotTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLastReturnDepotTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// The leave-depot times mirror the return-depot ones: three numbered columns plus a
			// last value, each with its own entry.
			orginalValue = this.GetOriginalColumnValue("UserLeaveDepotTime");
			currentValue = str.UserLeaveDepotTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLeaveDepotTime.HasValue ? "0" : this.UserLeaveDepotTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLeaveDepotTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserLeaveDepotTime2");
			currentValue = str.UserLeaveDepotTime2;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLeaveDepotTime2.HasValue ? "0" : this.UserLeaveDepotTime2.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLeaveDepotTime2", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserLeaveDepotTime3");
			currentValue = str.UserLeaveDepotTime3;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLeaveDepotTime3.HasValue ? "0" : this.UserLeaveDepotTime3.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLeaveDepotTime3", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserLastLeaveDepotTime");
			currentValue = str.UserLastLeaveDepotTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLastLeaveDepotTime.HasValue ? "0" : this.UserLastLeaveDepotTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLastLeaveDepotTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// The GeoFence variants are separate columns from the plain depot times and are
			// compared independently of them.
			orginalValue = this.GetOriginalColumnValue("UserLeaveDepotTimeGeoFence");
			currentValue = str.UserLeaveDepotTimeGeoFence;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLeaveDepotTimeGeoFence.HasValue ? "0" : this.UserLeaveDepotTimeGeoFence.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLeaveDepotTimeGeoFence", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserLeaveDepotTimeGeoFence2");
			currentValue = str.UserLeaveDepotTimeGeoFence2;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLeaveDepotTimeGeoFence2.HasValue ? "0" : this.UserLeaveDepotTimeGeoFence2.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLeaveDepotTimeGeoFence2", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserLeaveDepotTimeGeoFence3");
			currentValue = str.UserLeaveDepotTimeGeoFence3;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserLeaveDepotTimeGeoFence3.HasValue ? "0" : this.UserLeaveDepotTimeGeoFence3.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserLeaveDepotTimeGeoFence3", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// The return-depot GeoFence times are three more nullable date columns.
			orginalValue = this.GetOriginalColumnValue("UserReturnDepotTimeGeoFence");
			currentValue = str.UserReturnDepotTimeGeoFence;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserReturnDepotTimeGeoFence.HasValue ? "0" : this.UserReturnDepotTimeGeoFence.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserReturnDepotTimeGeoFence", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserReturnDepotTimeGeoFence2");
			currentValue = str.UserReturnDepotTimeGeoFence2;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserReturnDepotTimeGeoFence2.HasValue ? "0" : this.UserReturnDepotTimeGeoFence2.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserReturnDepotTimeGeoFence2", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			orginalValue = this.GetOriginalColumnValue("UserReturnDepotTimeGeoFence3");
			currentValue = str.UserReturnDepotTimeGeoFence3;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserReturnDepotTimeGeoFence3.HasValue ? "0" : this.UserReturnDepotTimeGeoFence3.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserReturnDepotTimeGeoFence3", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserDailySummaryCrc is compared as text. Save() does not recompute it, so an entry
			// appears only when the CRC was changed on this object before Save(), for example by
			// CalcCrc.
			orginalValue = this.GetOriginalColumnValue("UserDailySummaryCrc");
			currentValue = str.UserDailySummaryCrc;
			columnLogType = "System.String";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserDailySummaryCrc", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
			// UserFirstPickupTime closes the list; it is also the last CalcCrc input.
			orginalValue = this.GetOriginalColumnValue("UserFirstPickupTime");
			currentValue = str.UserFirstPickupTime;
			columnLogType = "System.DateTime";
			strExtraInfo = string.Empty;
			if (orginalValue!=null && currentValue != null)
			{
			if (Convert.ToString(orginalValue) != currentValue) {
							
				if (orginalValue is DateTime) { 
					DateTime dateTimeOriginalValue = (DateTime)orginalValue;
					orginalValue = dateTimeOriginalValue.Ticks.ToString();
					currentValue = !UserFirstPickupTime.HasValue ? "0" : this.UserFirstPickupTime.Value.Ticks.ToString();				
				}
				
					bool hiddenDataChange = false;
				this.AddChangeLog(Convert.ToString(orginalValue), currentValue, "UserFirstPickupTime", "", columnLogType, strExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange); 
			}
			}
			
        }



    }
    /// <summary>
    /// Wraps one column difference in a DataChangeLogger tagged with this row's IdUserDailySummary
    /// and the data set name "UserDailySummary", then appends it to the caller's list. Nothing is
    /// written until Save() passes the list to DataLog.ProcessLog. The caller's overrideColumnName
    /// becomes DisplayFieldName.
    /// </summary>
    private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange) {
        changeLogsList.Add(new DataChangeLogger() { Id = this.IdUserDailySummary, DataSetname = "UserDailySummary", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange=hiddenDataChange});
    }
        /// <summary>
        /// Sends one DatabasePerformanceLogger entry for this table when performance logging is
        /// enabled. The query text passes through IfNullOrEmpty with an empty-string fallback.
        /// Every exception inside is caught and dropped, so timing problems never surface to the
        /// caller.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
    {
        try
        {
            // Checked first, so a disabled logger costs only this flag read.
            if (DataLog.LogDatabasePerformanceLoggerEnabled == false) { return; }

            queryStr = queryStr.IfNullOrEmpty(string.Empty);
            DataLog.ProcessLog(new DatabasePerformanceLogger("UserDailySummary", startQuery, endQuery, queryStr, rowCount, queryType));
        }
        catch
        {
            // ignore error
        }

    }

        /// <summary>
		/// Maps to UserDailySummary.IdUserDailySummary
		/// </summary>
		/// <param name="idUserDailySummary"></param>
		public static void Delete (System.Int64 idUserDailySummary)
		{
			// Builds an entity that holds only the key. AcceptChanges moves it out of the Added
			// state, so MarkAsDeleted marks an existing row for deletion instead of cancelling an
			// insert. Save() then runs the overridden path: a Deleted row matches neither the
			// Added nor the Modified branch, so no other group receives a delete, and LogChanges
			// adds nothing.
			UserDailySummary entity = new UserDailySummary();
			entity.IdUserDailySummary = idUserDailySummary;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Maps to UserDailySummary.IdUserDailySummary
		/// </summary>
		/// <param name="idUserDailySummary"></param>
		/// <param name="sqlAccessType">Uses SupportClasses.Dynamic to set what database to load/save/execute code to from/based on SQL1/SQL2/ or Transaction</param>
		public static void Delete (System.Int64 idUserDailySummary, esSqlAccessType sqlAccessType)
		{
			// Deletes by key in the same way, but through Save(esSqlAccessType). CalcCrc first
			// runs on an entity whose measure columns are all null, then the base save goes ahead
			// with no group copies and no change log.
			UserDailySummary entity = new UserDailySummary();
			entity.IdUserDailySummary = idUserDailySummary;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}


				// Foreign Keys
						
		[XmlIgnore]
		public User UpToUserByIdUser
		{
			// Returns null when lazy loading is disabled. Otherwise it loads the User with this
			// IdUser once and caches it; later reads return the cache even if IdUser changes,
			// until the setter replaces it. With IdUser null and nothing cached, null is returned.
			get
			{
                // Load On Demand
                if (this.es.IsLazyLoadDisabled) return null;

				if(_UpToUserByIdUser == null &&  IdUser != null)
				{
					_UpToUserByIdUser = new User();
                    _UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserDailySummary", "CollLoad");	// Force Local Group Db
					// Registering the user as a pre-save lets ApplyPreSaveKeys copy the user's
					// IdUser into this row before it is saved.
					this.SetPreSave("UpToUserByIdUser", _UpToUserByIdUser);
					_UpToUserByIdUser.Query.Where(_UpToUserByIdUser.Query.IdUser == IdUser);
                    _UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserDailySummary", "CollLoad");	// Force Local Group Db
					_UpToUserByIdUser.Query.Load();
				}
			
				return _UpToUserByIdUser;
			}

			set
			{
				// The old registration is removed first, so a replaced or cleared user no longer
				// feeds ApplyPreSaveKeys.
				this.RemovePreSave("UpToUserByIdUser");
				if(value == null)
				{
					// Clearing the reference also clears the foreign key on this row.
					IdUser = null;
					_UpToUserByIdUser = null;
				}
				else
				{
					IdUser = value.IdUser;
					_UpToUserByIdUser = value;
					this.SetPreSave("UpToUserByIdUser", _UpToUserByIdUser);
				}
			}
		}
		
				    
        /// <summary>
        /// Base-class pre-save hook. Unless this row is deleted, it copies IdUser from the cached
        /// User, so a user saved first with a new key passes that key to this summary. Without a
        /// cached user, IdUser is left as it is.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && _UpToUserByIdUser != null)
            {
                this.IdUser = _UpToUserByIdUser.IdUser;
            }
        }
	}
}
