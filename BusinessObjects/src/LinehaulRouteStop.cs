/*
 * Extends the generated route-stop entity with cloning, change logging, timing logs and a save
 * that can copy the row into other database groups. Save first picks a connection for the forced
 * group. It then builds a copy for each extra group that SessionData returns for this table, logs
 * changed columns, and saves this row through the base class. Last, it saves each copy with its
 * own copying turned off, so the fan-out happens once. For a new row, the copies receive this
 * row's key only after the base save, since the key is not known earlier. The collection calls
 * LogChanges and SetSearchText too, just before its batch save.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using BusinessObjects;
using DataAccess;
namespace BusinessObjects
{
	/// <summary>
	/// Entity for one route stop row; the lookForOtherTablesToSave flag decides whether Save also
	/// writes copies to other database groups.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")] 
	[System.Xml.Serialization.XmlType("LinehaulRouteStop")]
	public class LinehaulRouteStop : esLinehaulRouteStop
	{
		/// <summary>
		/// True by default. Save sets it to false on every copy it builds, so saving a copy goes
		/// straight to base.Save and does not build copies of its own.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public LinehaulRouteStop() 
		{
		}
	
		/// <summary>
		/// RootHidden makes the debugger show the base debug entries directly rather than under a
		/// Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]  
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		/// <summary>
		/// Lets code that only holds an esEntity make a new entity of this concrete type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new LinehaulRouteStop();
		}
	
		/// <summary>
		/// Copies all column values except those whose name starts with "id", apart from IdLinehaulRoute
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public override T Clone<T>()
		{
			// Activator.CreateInstance<T> needs a public parameterless constructor on T, which
			// LinehaulRouteStop has.
			T clone = Activator.CreateInstance<T>();
			
			// Only the columns this instance currently reports are copied, so a partly loaded row
			// gives a partly filled clone.
			var columns = this.GetCurrentListOfColumns();
			foreach (string col in columns)
			{
				// Skips every column whose name starts with "id" in any case except the route
				// foreign key IdLinehaulRoute, so the key is not copied; callers set the key
				// themselves.
				if (col.ToLower().StartsWith("id") && col.ToLower() != "idlinehaulroute") { continue; }
				// Values are copied as objects with no conversion, so a null or DBNull column
				// stays the same in the clone.
				object val = this.GetColumn(col);
				clone.SetColumn(col, val);
			}
			
			// The returned clone has no IdLinehaulRouteStop, so a save inserts it as a new key
			// unless the caller sets one.
			return clone;
			
		}
		/// <summary>
		/// Does the same filtered copy as Clone&lt;T&gt;, but into an entity that already exists,
		/// so any skipped id columns keep their current values there.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string col in this.GetCurrentListOfColumns())
			{
				// Example: "IdLinehaulRouteStop" and "LinehaulRouteStopCreatedIdUser" are tested
				// in lower case; the first starts with "id" and is skipped, the second starts with
				// "li" and is copied, and "IdLinehaulRoute" is copied by the exception.
				if (col.ToLower().StartsWith("id") && col.ToLower() != "idlinehaulroute") { continue; }
				object val = this.GetColumn(col);
				entity.SetColumn(col, val);
			}
		}
		
		/// <summary>
		/// Writes this row, and copies of it for each extra database group that SessionData returns
		/// for this table, with change and timing logs around the write.
		/// </summary>
		public override void Save()
		{
			// The connection name is set from the session and the forced group before anything
			// else, so the base save below writes to that group's database.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "LinehaulRouteStop", "Save");
			
			// Read before base.Save because the loop at the end needs to know whether this save
			// was an insert.
			bool addedNew = this.RowState == esDataRowState.Added;
			
			// Collects the copies to save after this row; it stays empty when no extra groups are
			// returned or the row is neither added nor modified.
			List<LinehaulRouteStop> lstAll = new List<LinehaulRouteStop>();
			
			// A copy built by this method has the flag set to false and takes the else branch: a
			// plain base save with no change or timing log.
			if (lookForOtherTablesToSave)
			{
				// Runs once for each group number returned for this table and the forced group; an
				// empty list leaves lstAll empty.
				foreach (int commonSaveObjectId in SessionData.IfCommonSavetoOtherGroupNumbers("LinehaulRouteStop", this.forceDatabaseGroup))
				{
					// A modified row must update an existing row in the other group, or insert one
					// there if none exists.
					if (this.RowState == esDataRowState.Modified)
					{
						//must clone row and force to add
						LinehaulRouteStop obj = new LinehaulRouteStop();
						// The group is forced before the lookup, so LoadByPrimaryKey searches the
						// other group's database.
						obj.ForceDataBaseGroup(commonSaveObjectId);
						//try to see if there was a record already saved, primarykey has to be set properly before loading
						if (!obj.LoadByPrimaryKey(this.IdLinehaulRouteStop))
						{
							// When group 0 has no row with this key, nothing is copied for it. Any
							// other group gets a new row.
							if (commonSaveObjectId == 0) continue;
							//did not exist in other database, then make a copy and set the key
							obj = this.Clone<LinehaulRouteStop>();
							
							// Clone<T> skips the key, so the key is set by hand here; the copy
							// then keeps the same key as this row.
							obj.IdLinehaulRouteStop = this.IdLinehaulRouteStop;
							
							// Turning off auto-increment for the key column on the copy keeps the
							// key set above as a value to insert.
							obj.Meta.Columns.FindByColumnName("IdLinehaulRouteStop").IsAutoIncrement = false;

							// The clone just replaced obj, so the group forced earlier is set
							// again on the new object.
							obj.ForceDataBaseGroup(commonSaveObjectId);
							// Forced to Added so that saving the copy inserts it rather than
							// trying to update a row that does not exist there.
							obj.RowState = esDataRowState.Added;
						}
						
						// For a row found in the other group, the copy below gives it this row's
						// current values; a fresh clone gets the same values again.
						obj.lookForOtherTablesToSave = false;
						// Copies the current values but the key onto the loaded or new row so the other
						// group ends up matching this one.
						this.Clone(obj);
						
						// A deleted row falls into neither branch, so no copy is queued for it.
						lstAll.Add(obj);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The new row has no key yet, and Clone<T> leaves the key unset; the loop
						// after base.Save fills it in.
						LinehaulRouteStop obj = this.Clone<LinehaulRouteStop>();
						// Each clone is tied to the group it will be written to.
						obj.ForceDataBaseGroup(commonSaveObjectId);
						obj.lookForOtherTablesToSave = false;
						lstAll.Add(obj);
					}
					
				}
			}
			else
			{
				// A copy is saved here without change logs, SetSearchText or timing, because its
				// source row already logged the change.
				base.Save();
				return;
			}
			
			List<LoggingBase> ChangeLogsList = new List<LoggingBase>();
			
			// The timed span covers change logging, SetSearchText and the base save, so the logged
			// time includes more than the database call.
			DateTime startTime = DateTime.UtcNow;
			
			// Must run before base.Save, while RowState is still Modified, because LogChanges
			// records nothing for any other state.
			LogChanges(ChangeLogsList);
			
			this.SetSearchText();
			
			// This row is written before any copy, so an added row gets its key here before the
			// copies need it.
			base.Save();
			
			// The log call is skipped when no column changed, such as on an insert, since
			// LogChanges only looks at modified rows.
			if (ChangeLogsList.Count > 0)
			{
				DataLog.ProcessLog(ChangeLogsList);
			}
			
			DateTime endTime = DateTime.UtcNow;
			// Always counts one row and passes the last query text the query object holds.
			LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, this.Query.es.LastQuery);
			
			// Copies are saved one at a time after this row; their own Save takes the plain base
			// path because their flag is false.
			foreach (LinehaulRouteStop obj in lstAll)
			{
				if (addedNew)
				{
					// Example: if this insert received key 1042, every copy is given 1042, so all
					// groups hold the row under the same key.
					obj.IdLinehaulRouteStop = this.IdLinehaulRouteStop;
					// With auto-increment off, the copy writes 1042 rather than getting a key
					// generated by its own database.
					obj.Meta.Columns.FindByColumnName("IdLinehaulRouteStop").IsAutoIncrement = false;
				}
				
				obj.Save();
			}
			
		}
		
		/// <summary>
		/// Does nothing unless the row is added or modified.
		/// </summary>
		internal void SetSearchText()
		{
			
			if(this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
			
			string SearchText = string.Empty;
		}

		/// <summary>
		/// Maps a column name to its CLR type name. The match is exact and case-sensitive, so
		/// "idlinehaulroute" falls to the default.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdLinehaulRouteStop":
					return "System.Int64";
				case "IdLinehaulRoute":
					return "System.Int64";
				case "LinehaulRouteStopCreatedIdUser":
					return "System.Int64";
				case "LinehaulRouteStopCreatedDate":
					return "System.DateTime";
				case "LinkedIdManifest":
					return "System.Int64";
				case "LinehaulRouteStopZone":
					return "System.String";
				case "LinehaulRouteStopScheduledArrivalTime":
					return "System.DateTime";
				case "LinehaulRouteStopActualArrivalTime":
					return "System.DateTime";
				case "LinehaulRouteStopScheduledLeaveTime":
					return "System.DateTime";
				case "LinehaulRouteStopActualLeaveTime":
					return "System.DateTime";
				case "LinehaulRouteDangerousGoodsNotes":
					return "System.String";
				case "LinehaulRouteStopTotalQty":
					return "System.Int32";
				case "LinehaulRouteStopTotalCubic":
					return "System.Decimal";
				case "LinehaulRouteStopTotalWeight":
					return "System.Decimal";
				case "LinehaulRouteStopPalletQty":
					return "System.Int32";
				case "LinehaulRouteStopSkidQty":
					return "System.Int32";
				case "LinehaulRouteStopConCount":
					return "System.Int32";
				default:
					// An unknown column gives an empty string, not null or an exception.
					return "";
			}
		}

		/// <summary>
		/// For a modified row, adds one DataChangeLogger to the list for each listed column whose
		/// original and current text differ. The key column IdLinehaulRouteStop is not compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			
			
			// Added, deleted and unchanged rows add nothing to the list.
			if (this.RowState == esDataRowState.Modified)
			{
				
				//LinehaulRouteStop
				
				Object objOriginal = null;
				// The original value comes from GetOriginalColumnValue, and the current value
				// comes from the str accessor as text; the two are compared as strings.
				string strOriginal = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				
				//IdLinehaulRoute
				objOriginal = this.GetOriginalColumnValue("IdLinehaulRoute");
				strOriginal = this.str.IdLinehaulRoute;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				// Both values must be non-null, so a change from null to a value or from a value
				// to null is not logged. Example: original 5 and current "7" log old "5", new "7".
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "IdLinehaulRoute";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopCreatedIdUser
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopCreatedIdUser");
				strOriginal = this.str.LinehaulRouteStopCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopCreatedIdUser";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopCreatedDate
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopCreatedDate");
				strOriginal = this.str.LinehaulRouteStopCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					
					// Date columns are logged as tick counts instead of formatted text, so old and
					// new values are in the same numeric form.
					if (objOriginal is DateTime)
					{
						 orginalValue = ((DateTime)objOriginal).Ticks.ToString();
						 // The current value is read from the typed property, not from the string
						 // form used in the comparison above.
						 strOriginal = this.LinehaulRouteStopCreatedDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopCreatedDate";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinkedIdManifest
				objOriginal = this.GetOriginalColumnValue("LinkedIdManifest");
				strOriginal = this.str.LinkedIdManifest;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinkedIdManifest";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopZone
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopZone");
				strOriginal = this.str.LinehaulRouteStopZone;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopZone";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopScheduledArrivalTime
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopScheduledArrivalTime");
				strOriginal = this.str.LinehaulRouteStopScheduledArrivalTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					
					if (objOriginal is DateTime)
					{
						 orginalValue = ((DateTime)objOriginal).Ticks.ToString();
						 // A nullable current date with no value is logged as "0".
						 strOriginal = !this.LinehaulRouteStopScheduledArrivalTime.HasValue  ? "0" : this.LinehaulRouteStopScheduledArrivalTime.Value.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopScheduledArrivalTime";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopActualArrivalTime
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopActualArrivalTime");
				strOriginal = this.str.LinehaulRouteStopActualArrivalTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					
					if (objOriginal is DateTime)
					{
						 orginalValue = ((DateTime)objOriginal).Ticks.ToString();
						 strOriginal = !this.LinehaulRouteStopActualArrivalTime.HasValue  ? "0" : this.LinehaulRouteStopActualArrivalTime.Value.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopActualArrivalTime";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopScheduledLeaveTime
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopScheduledLeaveTime");
				strOriginal = this.str.LinehaulRouteStopScheduledLeaveTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					
					if (objOriginal is DateTime)
					{
						 orginalValue = ((DateTime)objOriginal).Ticks.ToString();
						 strOriginal = !this.LinehaulRouteStopScheduledLeaveTime.HasValue  ? "0" : this.LinehaulRouteStopScheduledLeaveTime.Value.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopScheduledLeaveTime";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopActualLeaveTime
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopActualLeaveTime");
				strOriginal = this.str.LinehaulRouteStopActualLeaveTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					
					if (objOriginal is DateTime)
					{
						 orginalValue = ((DateTime)objOriginal).Ticks.ToString();
						 strOriginal = !this.LinehaulRouteStopActualLeaveTime.HasValue  ? "0" : this.LinehaulRouteStopActualLeaveTime.Value.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopActualLeaveTime";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteDangerousGoodsNotes
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteDangerousGoodsNotes");
				strOriginal = this.str.LinehaulRouteDangerousGoodsNotes;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteDangerousGoodsNotes";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopTotalQty
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopTotalQty");
				strOriginal = this.str.LinehaulRouteStopTotalQty;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopTotalQty";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopTotalCubic
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopTotalCubic");
				strOriginal = this.str.LinehaulRouteStopTotalCubic;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopTotalCubic";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopTotalWeight
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopTotalWeight");
				strOriginal = this.str.LinehaulRouteStopTotalWeight;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopTotalWeight";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopPalletQty
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopPalletQty");
				strOriginal = this.str.LinehaulRouteStopPalletQty;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopPalletQty";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopSkidQty
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopSkidQty");
				strOriginal = this.str.LinehaulRouteStopSkidQty;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopSkidQty";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
				//LinehaulRouteStopConCount
				objOriginal = this.GetOriginalColumnValue("LinehaulRouteStopConCount");
				strOriginal = this.str.LinehaulRouteStopConCount;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (objOriginal != null && strOriginal != null && System.Convert.ToString(objOriginal) != strOriginal)
				{
					
					string orginalValue = System.Convert.ToString(objOriginal);
					bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = "LinehaulRouteStopConCount";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, strOriginal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				
			}
		}
		
		/// <summary>
		/// Builds one DataChangeLogger with this row's key and the fixed data set name.
		/// DataTypeExtraInfo takes the extraInfo argument, and overrideColumnName becomes the
		/// display name.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger(){ Id = this.IdLinehaulRouteStop, DataSetname = "LinehaulRouteStop", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo,
																HiddenDataChange = hiddenDataChange
																
															});
		}
		
		/// <summary>
		/// Writes one timing entry for this table. It is static, so the collection reuses it for
		/// batch saves with its own row count.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Every exception is caught and ignored, so a failure in the timing log never fails
			// the save that called it.
			try
			{
				// Returns before any work when the performance logger is turned off.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				
				// The query text is passed through IfNullOrEmpty with an empty-string default
				// before it is logged.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				
				DataLog.ProcessLog(new DatabasePerformanceLogger("LinehaulRouteStop", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			
			}
		}
		
		
		/// <summary>
		/// Deletes a row by key alone, without loading it from the database.
		/// </summary>
		public static void Delete(Int64 idLinehaulRouteStop)
		{
			// The new entity holds only the key; all other columns stay unset.
			LinehaulRouteStop _LinehaulRouteStop = new LinehaulRouteStop() { IdLinehaulRouteStop = idLinehaulRouteStop };
			// AcceptChanges makes the row count as existing and unchanged, so MarkAsDeleted below
			// turns it into a delete of that key, not of a new row.
			_LinehaulRouteStop.AcceptChanges();
			_LinehaulRouteStop.MarkAsDeleted();
			// This goes through the overridden Save. A deleted row builds no copies and logs no
			// column changes there, so only the forced group's row is deleted.
			_LinehaulRouteStop.Save();
		}

		/// <summary>
		/// Same delete by key, but passes the access type to the base Save overload instead of the
		/// overridden Save.
		/// </summary>
		public static void Delete(Int64 idLinehaulRouteStop, esSqlAccessType sqlAccessType)
		{
			LinehaulRouteStop _LinehaulRouteStop = new LinehaulRouteStop() { IdLinehaulRouteStop = idLinehaulRouteStop };
			_LinehaulRouteStop.AcceptChanges();
			_LinehaulRouteStop.MarkAsDeleted();
			_LinehaulRouteStop.Save(sqlAccessType);
		}
		
	}
}
