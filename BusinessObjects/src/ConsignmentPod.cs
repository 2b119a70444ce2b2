/*
 * Persists a proof-of-delivery row through EntitySpaces and mirrors each insert or update into
 * other database groups returned by a session lookup. Save first builds the mirror copies, then
 * logs changed columns, saves this row and records timing. Only after that does it save the
 * copies, so new copies can take the primary key produced by this row's insert. Copies are flagged
 * through lookForOtherTablesToSave so their own Save goes straight to the base save. Lazy-loaded
 * Consignment and ConsignmentImage parents register pre-save links that ApplyPreSaveKeys uses to
 * push parent keys into the foreign-key columns.
 */
namespace BusinessObjects
{
	using System;
	using System.Linq;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	
	/// <summary>
	/// Entity for the ConsignmentPod table. Column access comes from esConsignmentPod through
	/// GetColumn, SetColumn, str and GetOriginalColumnValue. This class adds cross-group saving,
	/// change logging and parent links on top of that.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ConsignmentPod")]
	public class ConsignmentPod : esConsignmentPod
	{
		/// <summary>
		/// When true, Save looks up other database groups and mirrors this row into them. Copies
		/// built by Save set it to false, so saving a copy calls only base.Save and neither fans
		/// out again nor logs changes.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ConsignmentPod() { }

		/// <summary>
		/// Passes through the base debugger view with RootHidden, so the debugger lists its entries
		/// directly rather than under a Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

        /// <summary>
        /// Factory override that lets the framework create a fresh ConsignmentPod when it needs a
        /// new instance of this entity type.
        /// </summary>
        public override esEntity CreateInstance()
		{
			return new ConsignmentPod();
		}

		//  Clones an entity
		public override T Clone<T>()
		{
			// T must have a parameterless constructor. Every column whose lowercased name starts
			// with "id" is skipped, so IdConsignmentPod, IdConsignment, IdConsignmentImage,
			// IdUser, IdDevice, IdVehicle and IdClient all stay unset on the copy.
			// ConsignmentPodIdImportRule is still copied, because "consignmentpodidimportrule"
			// does not start with "id".
			var copy = Activator.CreateInstance<T>();
			foreach (var col in GetCurrentListOfColumns())
				if (!col.ToLower().StartsWith("id"))
					copy.SetColumn(col, this.GetColumn(col));

			return copy;
		}

		/// <summary>
		/// Copies the same set of columns as Clone&lt;T&gt; into an existing entity, overwriting
		/// its values. Every column starting with "id" is left as the target already has it. Save
		/// uses this to bring a row loaded from another group up to date.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var col in GetCurrentListOfColumns())
				if (!col.ToLower().StartsWith("id"))
					entity.SetColumn(col, this.GetColumn(col));
		}

		/// <summary>
		/// Saves this row and, unless it is itself a copy, mirrors it to each configured group. For
		/// a modified row each group is checked by primary key: a found row is updated, and a
		/// missing one is inserted as a clone unless the group is 0. For an added row a clone is
		/// inserted into each group. Deleted or unchanged rows build no copies, so a delete reaches
		/// only this row's own group.
		/// </summary>
		public override void Save()
		{

			// Chooses the connection name from the SQL1 key, the forced database group, the table
			// name and the Save operation. This is how the base save writes to this row's group,
			// and it runs for copies too.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "Save");
			// Captured before base.Save, because the mirror loop at the end needs to know whether
			// this row was an insert after the save has already run.
			bool isNew = RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			List<ConsignmentPod> otherRowsToAlsoSave = new List<ConsignmentPod>();
			if (lookForOtherTablesToSave)
			{
				// Groups that should also receive this table's rows. An empty list builds no
				// copies and leaves a plain logged save of this row.
				List<int> groupnumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentPod", forceDatabaseGroup);

				foreach (var item in groupnumbers)
				{
					// Modified rows are synced to every listed group, whether or not that group
					// already holds the row.
					if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						// The temporary entity is forced to the target group before
						// LoadByPrimaryKey, so the lookup uses that group rather than this row's.
						ConsignmentPod tempRow = new ConsignmentPod();
						tempRow.ForceDataBaseGroup(item);

						// Group 0 is never re-created when the load finds nothing. Nothing is
						// saved to that group in that case.
						if (!tempRow.LoadByPrimaryKey(IdConsignmentPod))
						{
							if (item == 0) continue;
							tempRow = Clone<ConsignmentPod>();
							tempRow.IdConsignmentPod = this.IdConsignmentPod; // Force same primary keys - clone doesn't copy Primary Key fields
							// The key is supplied explicitly for this copy, so the key column is
							// no longer treated as auto-increment on it.
							tempRow.Meta.Columns.FindByColumnName("IdConsignmentPod").IsAutoIncrement = false;
							tempRow.ForceDataBaseGroup(item);
							// Marked as Added so its Save inserts into the target group instead of
							// updating a row that is not there.
							tempRow.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}

						// The copy must not mirror itself again when it is saved in the final
						// loop.
						tempRow.lookForOtherTablesToSave = false;
						// Overwrites the copy's non-id columns with this row's current values. On
						// a row loaded from the group, id columns such as IdConsignment or IdUser
						// keep whatever that group held.
						this.Clone(tempRow);
						otherRowsToAlsoSave.Add(tempRow);
					}

					else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// This clone carries no id columns yet. IdConsignmentPod is filled in by
						// the final loop, once base.Save has produced the new key.
						ConsignmentPod tempRow = Clone<ConsignmentPod>();
						tempRow.ForceDataBaseGroup(item);
						tempRow.lookForOtherTablesToSave = false;
						otherRowsToAlsoSave.Add(tempRow);
					}
					
				}
			}
			else
			{
				// Path taken when a copy is saved from another row's Save: written directly, with
				// no change log, search text or timing.
				base.Save();
				return;
			}

			// Timing covers change logging, search text, the save of this row and log processing.
			// It does not include the saves of the copies further down.
			DateTime startLogSave = DateTime.UtcNow;

			List<DataAccess.LoggingBase> changeLogs = new List<DataAccess.LoggingBase>();
			// Runs before base.Save so the comparison sees this row's original and current values
			// as they stand before the write.
			LogChanges(changeLogs);

			SetSearchText();
			
			// Save parent row first - we need the id of new parent rows
			base.Save();

			// Entries are sent only after base.Save returns. If the save throws, nothing is
			// logged.
			if (changeLogs.Count > 0) DataAccess.DataLog.ProcessLog(changeLogs);

			DateTime endLogSave = DateTime.UtcNow;

			// Records one row of query type Save, with the text of the last query run by this
			// entity's Query object.
			LogDatabasePerformance(startLogSave, endLogSave, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Copies are saved one after another, after this row. An exception from one copy stops
			// the copies after it.
			foreach (ConsignmentPod item in otherRowsToAlsoSave)
			{
				// Only new rows need the key copied here. Copies loaded for an update already
				// carry the same key, and clones made for missing groups received it earlier.
				if (isNew)
				{
					item.IdConsignmentPod = this.IdConsignmentPod;	// Force same primary keys - if adding to other dbs change the primarykey, otherwise the primarykeys would be different biz-x0088
					item.Meta.Columns.FindByColumnName("IdConsignmentPod").IsAutoIncrement = false;
				}

				// Each copy has lookForOtherTablesToSave set to false, so this call ends in
				// base.Save on the connection chosen for that copy's forced group.
				item.Save();
			}
			
		}

		/// <summary>
		/// Called by Save just before base.Save. It returns at once unless the row is Added or
		/// Modified.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
				return;
			var searchTextList = String.Empty;
		}

		/// <summary>
		/// Maps a column name to the CLR type name used for it, matching the columnType strings
		/// that LogChanges writes into entries. The match is case-sensitive. Any name not listed,
		/// including "idconsignmentpod" in lower case, returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdConsignmentPod": return "System.Int64";
				case "IdConsignment": return "System.Int64";
				case "IdConsignmentImage": return "System.Int64";
				case "ConsignmentPodMergedImageIdFileLocation": return "System.Int64";
				case "ConsignmentPodDate": return "System.DateTime";
				case "ConsignmentPodDriver": return "System.String";
				case "IdUser": return "System.Int64";
				case "ConsignmentPodReceivedByFirst": return "System.String";
				case "ConsignmentPodReceivedByLast": return "System.String";
				case "ConsignmentPodRejectedNotes": return "System.String";
				case "ConsignmentPodDriverNotes": return "System.String";
				case "ConsignmentPodType": return "System.String";
				case "ConsignmentPodStatus": return "System.String";
				case "ConsignmentPodReplicateStatus": return "System.Int32";
				case "ConsignmentPodPickupRelated": return "System.Boolean";
				case "ConsignmentPodQtySignedFor": return "System.Int32";
				case "ConsignmentPodSignatureCoords": return "System.String";
				case "IdDevice": return "System.Int64";
				case "ConsignmentPodLat": return "System.String";
				case "ConsignmentPodLong": return "System.String";
				case "ConsignmentPodLatLongReadTime": return "System.DateTime";
				case "ConsignmentPodDeliveryGroupTag": return "System.String";
				case "ConsignmentPodDateIdTimeZone": return "System.Int64";
				case "ConsignmentPodInternalImport": return "System.Boolean";
				case "ConsignmentPodArrivalTime": return "System.DateTime";
				case "ConsignmentPodIdImportRule": return "System.Int64";
				case "ConsignmentPodApiImportTag": return "System.String";
				case "ConsignmentPodAgentIdClient": return "System.Int64";
				case "IdVehicle": return "System.Int64";
				case "ConsignmentPodMinutesOnSite": return "System.Decimal";
				case "ConsignmentPodTag": return "System.String";
				case "ConsignmentPodIdFormCompleted": return "System.Int64";
				case "ConsignmentPodApproxDistFromKnownLocation": return "System.Decimal";
				case "IdClient": return "System.Int64";
				case "ConsignmentPodMinutesOnSiteGeofence": return "System.Decimal";
				default: return "";
			}
		}

		/// <summary>
		/// Appends one entry to changeLogsList for each column whose value differs from its
		/// original, excluding the primary key. This happens only when the row is Modified; added,
		/// deleted and unchanged rows add nothing. The list comes from the caller so Save can send
		/// all entries together after the write.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object originalColumnValue = null;
				String currentColumnValue = string.Empty;
				String columnType = string.Empty;
				String lookupRefFormula = string.Empty;

				// Every column follows the same pattern. The original value's text is compared
				// with the str accessor's text for the current value, and an entry is made only
				// when both are non-null and differ. For example, a change from 5 to 7 gives
				// OldValue "5" and NewValue "7", while a null on either side makes no entry.
				originalColumnValue = base.GetOriginalColumnValue("IdConsignment");
				currentColumnValue = str.IdConsignment;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "IdConsignment", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("IdConsignmentImage");
				currentColumnValue = str.IdConsignmentImage;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "IdConsignmentImage", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodMergedImageIdFileLocation");
				currentColumnValue = str.ConsignmentPodMergedImageIdFileLocation;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodMergedImageIdFileLocation", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodDate");
				currentColumnValue = str.ConsignmentPodDate;
				columnType = "System.DateTime";
				lookupRefFormula = string.Empty;
				// DateTime columns are first compared as text. When they differ and the original
				// is a DateTime, both sides are rewritten as tick counts, so the logged values do
				// not depend on date formatting.
				DateTime originalDateValue;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue)
				{
					if (originalColumnValue is DateTime)
					{
						originalDateValue = ((DateTime)originalColumnValue);
						originalColumnValue = originalDateValue.Ticks.ToString();
						currentColumnValue = this.ConsignmentPodDate.Ticks.ToString();
					}
					AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodDate", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				}
				
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodDriver");
				currentColumnValue = str.ConsignmentPodDriver;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodDriver", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("IdUser");
				currentColumnValue = str.IdUser;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "IdUser", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodReceivedByFirst");
				currentColumnValue = str.ConsignmentPodReceivedByFirst;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodReceivedByFirst", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodReceivedByLast");
				currentColumnValue = str.ConsignmentPodReceivedByLast;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodReceivedByLast", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodRejectedNotes");
				currentColumnValue = str.ConsignmentPodRejectedNotes;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodRejectedNotes", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodDriverNotes");
				currentColumnValue = str.ConsignmentPodDriverNotes;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodDriverNotes", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodType");
				currentColumnValue = str.ConsignmentPodType;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodType", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodStatus");
				currentColumnValue = str.ConsignmentPodStatus;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodStatus", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodReplicateStatus");
				currentColumnValue = str.ConsignmentPodReplicateStatus;
				columnType = "System.Int32";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodReplicateStatus", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodPickupRelated");
				currentColumnValue = str.ConsignmentPodPickupRelated;
				columnType = "System.Boolean";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodPickupRelated", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodQtySignedFor");
				currentColumnValue = str.ConsignmentPodQtySignedFor;
				columnType = "System.Int32";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodQtySignedFor", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodSignatureCoords");
				currentColumnValue = str.ConsignmentPodSignatureCoords;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodSignatureCoords", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("IdDevice");
				currentColumnValue = str.IdDevice;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "IdDevice", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodLat");
				currentColumnValue = str.ConsignmentPodLat;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodLat", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodLong");
				currentColumnValue = str.ConsignmentPodLong;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodLong", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodLatLongReadTime");
				currentColumnValue = str.ConsignmentPodLatLongReadTime;
				columnType = "System.DateTime";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue)
				{
					if (originalColumnValue is DateTime) 
					{
						originalColumnValue = ((DateTime)originalColumnValue).Ticks.ToString();
						// For this nullable column, a null current value is logged as "0" ticks.
						currentColumnValue = ConsignmentPodLatLongReadTime == null ? "0" : this.ConsignmentPodLatLongReadTime.Value.Ticks.ToString();
					}
					AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodLatLongReadTime", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				}
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodDeliveryGroupTag");
				currentColumnValue = str.ConsignmentPodDeliveryGroupTag;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodDeliveryGroupTag", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodDateIdTimeZone");
				currentColumnValue = str.ConsignmentPodDateIdTimeZone;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodDateIdTimeZone", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodInternalImport");
				currentColumnValue = str.ConsignmentPodInternalImport;
				columnType = "System.Boolean";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodInternalImport", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodArrivalTime");
				currentColumnValue = str.ConsignmentPodArrivalTime;
				columnType = "System.DateTime";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue)
				{
					if (originalColumnValue is DateTime)
					{
						originalColumnValue = ((DateTime)originalColumnValue).Ticks.ToString();
						// Same tick conversion as above; a null arrival time is logged as "0".
						currentColumnValue = ConsignmentPodArrivalTime == null ? "0" : this.ConsignmentPodArrivalTime.Value.Ticks.ToString();
					}
					AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodArrivalTime", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				}
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodIdImportRule");
				currentColumnValue = str.ConsignmentPodIdImportRule;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodIdImportRule", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodApiImportTag");
				currentColumnValue = str.ConsignmentPodApiImportTag;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodApiImportTag", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodAgentIdClient");
				currentColumnValue = str.ConsignmentPodAgentIdClient;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodAgentIdClient", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("IdVehicle");
				currentColumnValue = str.IdVehicle;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "IdVehicle", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodMinutesOnSite");
				currentColumnValue = str.ConsignmentPodMinutesOnSite;
				columnType = "System.Decimal";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodMinutesOnSite", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodTag");
				currentColumnValue = str.ConsignmentPodTag;
				columnType = "System.String";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodTag", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodIdFormCompleted");
				currentColumnValue = str.ConsignmentPodIdFormCompleted;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodIdFormCompleted", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodApproxDistFromKnownLocation");
				currentColumnValue = str.ConsignmentPodApproxDistFromKnownLocation;
				columnType = "System.Decimal";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodApproxDistFromKnownLocation", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("IdClient");
				currentColumnValue = str.IdClient;
				columnType = "System.Int64";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "IdClient", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
				originalColumnValue = base.GetOriginalColumnValue("ConsignmentPodMinutesOnSiteGeofence");
				currentColumnValue = str.ConsignmentPodMinutesOnSiteGeofence;
				columnType = "System.Decimal";
				lookupRefFormula = string.Empty;
				if (originalColumnValue != null && currentColumnValue != null && Convert.ToString(originalColumnValue) != currentColumnValue) AddChangeLog(Convert.ToString(originalColumnValue), currentColumnValue, "ConsignmentPodMinutesOnSiteGeofence", "", columnType, lookupRefFormula, "", "", "", "", changeLogsList, false);
			}
		}

		/// <summary>
		/// Builds one DataChangeLogger entry keyed by this row's IdConsignmentPod and the table
		/// name. DisplayFieldName takes overrideColumnName and DataTypeExtraInfo takes extraInfo.
		/// LogChanges passes empty strings for every optional text and false for hiddenDataChange.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, Boolean hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger() { 
					Id = IdConsignmentPod,
					DataSetname = "ConsignmentPod",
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
		/// Sends a timing entry for this table only when the performance logger is enabled.
		/// queryStr goes through IfNullOrEmpty with an empty-string default first. Any exception
		/// inside is swallowed, so a logging failure does not reach the calling save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ConsignmentPod", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}

		/// <summary>
		/// Deletes by key without reading the row. A new entity gets only the key, AcceptChanges
		/// makes it an unchanged existing row, and MarkAsDeleted turns that into a delete. This
		/// overload hands the access type to the Save overload that takes one.
		/// </summary>
		public static void Delete(long idConsignmentPod, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ConsignmentPod entity = new ConsignmentPod();
			entity.IdConsignmentPod = idConsignmentPod;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		/// <summary>
		/// Same delete through the overridden Save. A deleted row builds no copies and LogChanges
		/// adds nothing, so only this row's group is touched.
		/// </summary>
		public static void Delete(long idConsignmentPod)
		{
			ConsignmentPod entity = new ConsignmentPod();
			entity.IdConsignmentPod = idConsignmentPod;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		

		/// <summary>
		/// Links to the parent row defined by Consignment
		/// </summary>
		[XmlIgnore]
		public Consignment UpToConsignmentByIdConsignment
		{
			// Returns null whenever lazy loading is disabled. Otherwise the first read with a
			// non-null IdConsignment creates the parent and points it and its query at this row's
			// group. It then registers the parent as a pre-save link and loads it by key. The
			// instance is cached even when no row is found, so later reads do not query again.
			get
			{
				if (es.IsLazyLoadDisabled) return null;
				
				if(this._UpToConsignmentByIdConsignment == null && IdConsignment != null)
				{
					this._UpToConsignmentByIdConsignment = new Consignment();
					this._UpToConsignmentByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "CollLoad");
					this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
					this._UpToConsignmentByIdConsignment.Query.Where(this._UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
					this._UpToConsignmentByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "CollLoad");
					this._UpToConsignmentByIdConsignment.Query.Load();
				}

				return this._UpToConsignmentByIdConsignment;
			}
			// Clears any earlier pre-save link first. Null clears both IdConsignment and the
			// cache. A parent has its IdConsignment copied now and is registered again, so
			// ApplyPreSaveKeys can copy the parent's key again at save time.
			set
			{
				this.RemovePreSave("UpToConsignmentByIdConsignment");

				
				if(value == null)
				{
					this.IdConsignment = null;
					this._UpToConsignmentByIdConsignment = null;
				}
				else
				{
					this.IdConsignment = value.IdConsignment;
					this._UpToConsignmentByIdConsignment = value;
					this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
				}
				
			}

		}

		/// <summary>
		/// Links to the parent row defined by ConsignmentImage
		/// </summary>
		[XmlIgnore]
		public ConsignmentImage UpToConsignmentImageByIdConsignmentImage
		{
			// Same lazy load as the Consignment link, keyed by IdConsignmentImage. It returns null
			// when lazy loading is disabled and caches the instance even if the query finds no
			// row.
			get
			{
				if (es.IsLazyLoadDisabled) return null;
				
				if(this._UpToConsignmentImageByIdConsignmentImage == null && IdConsignmentImage != null)
				{
					this._UpToConsignmentImageByIdConsignmentImage = new ConsignmentImage();
					this._UpToConsignmentImageByIdConsignmentImage.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "CollLoad");
					this.SetPreSave("UpToConsignmentImageByIdConsignmentImage", this._UpToConsignmentImageByIdConsignmentImage);
					this._UpToConsignmentImageByIdConsignmentImage.Query.Where(this._UpToConsignmentImageByIdConsignmentImage.Query.IdConsignmentImage == this.IdConsignmentImage);
					this._UpToConsignmentImageByIdConsignmentImage.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "CollLoad");
					this._UpToConsignmentImageByIdConsignmentImage.Query.Load();
				}

				return this._UpToConsignmentImageByIdConsignmentImage;
			}
			// Same rules as the Consignment setter: null clears IdConsignmentImage and the cache,
			// and a parent's key is copied and re-registered for ApplyPreSaveKeys.
			set
			{
				this.RemovePreSave("UpToConsignmentImageByIdConsignmentImage");

				
				if(value == null)
				{
					this.IdConsignmentImage = null;
					this._UpToConsignmentImageByIdConsignmentImage = null;
				}
				else
				{
					this.IdConsignmentImage = value.IdConsignmentImage;
					this._UpToConsignmentImageByIdConsignmentImage = value;
					this.SetPreSave("UpToConsignmentImageByIdConsignmentImage", this._UpToConsignmentImageByIdConsignmentImage);
				}
				
			}

		}	
		
				
		/// <summary>
		/// Before a save, copies the key of each cached parent into its foreign-key column, unless
		/// this row is deleted. A parent that was never read or assigned leaves the column as it
		/// is.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToConsignmentByIdConsignment != null)
			{
				this.IdConsignment = this._UpToConsignmentByIdConsignment.IdConsignment;
			}
			if(!this.es.IsDeleted && this._UpToConsignmentImageByIdConsignmentImage != null)
			{
				this.IdConsignmentImage = this._UpToConsignmentImageByIdConsignmentImage.IdConsignmentImage;
			}
		}
		
	
	}
}
