/*
 * Represents one Country row and extends the generated base so that saving also copies the row to
 * the database groups returned by IfCommonSavetoOtherGroupNumbers. It also records per-field
 * change logs and save timing, and manages the child Suburbs rows keyed by IdCountry. Save drives
 * the flow: it builds unsaved copies for each other group, writes this row with base.Save, then
 * saves the copies with lookForOtherTablesToSave cleared so they do not copy themselves again.
 * LogChanges, AddChangeLog and LogDatabasePerformance feed DataAccess.DataLog, and the
 * collection's Save reuses them. The Suburbs collection is created lazily, registered for
 * post-save, and receives the parent's key in ApplyPostSaveKeys.
 */
using System;

using System.Data;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("Country")]
	public class Country : esCountry
	{
		/// <summary>
		/// Cached child collection, built on the first read of SuburbsCollectionByIdCountry; it is
		/// null until then or after the setter clears it.
		/// </summary>
		private SuburbsCollection _SuburbsCollectionByIdCountry;
		/// <summary>
		/// When true, Save copies the row to other database groups and writes logs; copies made by
		/// Save set it false so their own Save only calls base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public Country()
		{
		}
#region Debug Properties

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

#endregion

		public override esEntity CreateInstance()
		{
			return new Country();
		}


		/// <summary>
		/// Builds a new T and copies every current column whose name does not start with "id" in
		/// any letter case, so keys are left for the caller. For example, CountryName is copied but
		/// IdCountry is not, and DefaultIdTimeZone is copied because only the prefix is tested.
		/// </summary>
		public override T Clone<T>() {
			T dataObject = System.Activator.CreateInstance<T>();
			foreach (string entry in GetCurrentListOfColumns()) {
				if (!entry.ToLower().StartsWith("id")) {
					object value = GetColumn(entry);
					((esEntity)dataObject).SetColumn(entry, value);
				}
			}
			return dataObject;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt;, but writes into an existing entity,
		/// overwriting its non-key values with this row's values.
		/// </summary>
		public void Clone(esEntity entity) {
			foreach (string entry in GetCurrentListOfColumns()) {
				if (!entry.ToLower().StartsWith("id")) {
					object value = GetColumn(entry);
					entity.SetColumn(entry, value);
				}
			}
		}

		/// <summary>
		/// Only the top-level call copies to other groups, and the copies are saved last, after
		/// this row exists, so they can take its key. Rows in other states, such as Deleted, get no
		/// copies.
		/// </summary>
		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Country", "Save");
			// Captured now so the later loop can tell whether the copies must take the key this
			// save generates.
			bool IsRootEntityAnAdd = RowState == esDataRowState.Added;
			List<Country> entitiesUsedToOtherTableAlreadyChanged = new System.Collections.Generic.List<Country>();
			if (lookForOtherTablesToSave) {
				foreach (int DataBaseNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Country", this.forceDatabaseGroup)) {
					if (RowState == esDataRowState.Modified) {
						Country newEntity1 = new Country();
						// Points the probe entity at the target group so LoadByPrimaryKey looks
						// there.
						newEntity1.ForceDataBaseGroup(DataBaseNumber);
						if (!newEntity1.LoadByPrimaryKey(this.IdCountry)) //it never loaded so we need to add the row
						{
							// A row missing from group 0 is not created; for any other group it is
							// inserted.
							if (DataBaseNumber == 0) continue;
							newEntity1 = this.Clone<Country>();
							newEntity1.IdCountry = this.IdCountry;
							// Turning off auto-increment lets the insert keep the same IdCountry
							// as this row instead of getting a new one.
							newEntity1.Meta.Columns.FindByColumnName("IdCountry").IsAutoIncrement = false;
							newEntity1.ForceDataBaseGroup(DataBaseNumber);
							newEntity1.RowState = esDataRowState.Added;
						}
						newEntity1.lookForOtherTablesToSave = false; //to save cycling updates
						// Copies this row's current non-key values onto the loaded or newly built
						// row.
						this.Clone(newEntity1);
						entitiesUsedToOtherTableAlreadyChanged.Add(newEntity1);
						//save later to ensure we dont get a foreign key violation where this is a parent entity in another table not used in the temporal table
					} else if (RowState == esDataRowState.Added) {
						//this causes all changes on the temporal table to be also changed on the other tables
						Country newEntity1 = this.Clone<Country>();
						// The clone carries no key yet; it is filled in after this row is saved.
						newEntity1.ForceDataBaseGroup(DataBaseNumber);
						newEntity1.lookForOtherTablesToSave = false; //to save cycling updates
						entitiesUsedToOtherTableAlreadyChanged.Add(newEntity1);
					}
				}
			} else {
				//also save here because this is being saved to another database group by a recursive call
				base.Save();
				// Returning here skips change logging, timing and further copying for rows saved
				// as copies.
				return;
			}
			DateTime startSaveTime = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsListCountry = new System.Collections.Generic.List<DataAccess.LoggingBase>();
			// The entries are collected before the save but only sent to ProcessLog once base.Save
			// returns.
			LogChanges(changeLogsListCountry);
			SetSearchText();
			//add the logging before the save
			base.Save();
			if (changeLogsListCountry.Count > 0) {
				DataAccess.DataLog.ProcessLog(changeLogsListCountry);
			}
			DateTime endSaveTime = DateTime.UtcNow;
			// Reports this single-row save with the text of the last query run by this entity's
			// Query object.
			LogDatabasePerformance(startSaveTime, endSaveTime, DataAccess.QueryTypes.Save, 1, ((esDynamicQuerySerializable) this.Query).es.LastQuery );
			foreach (Country OtherEntity in entitiesUsedToOtherTableAlreadyChanged) {
				// For a new row the key is only known after base.Save. For example, if the
				// database gave this row IdCountry 42, each queued copy is inserted with 42 and
				// auto-increment off.
				if (IsRootEntityAnAdd) {
					OtherEntity.IdCountry = this.IdCountry;
					OtherEntity.Meta.Columns.FindByColumnName("IdCountry").IsAutoIncrement = false;
				}
				// Each copy has lookForOtherTablesToSave false, so this call only writes it to its
				// own group.
				OtherEntity.Save();
			}
		}

		internal void SetSearchText()
		{
			if ((RowState != esDataRowState.Added) && (RowState != esDataRowState.Modified)) return;
				string CountrySearchText = string.Empty;
			return;
		}

		/// <summary>
		/// Maps an exact, case-sensitive column name to its CLR type name; any other name,
		/// including a different casing, returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName) {
				case "IdCountry":
					return "System.Int64";
				case "CountryName":
					return "System.String";
				case "CountryShortName":
					return "System.String";
				case "DefaultIdTimeZone":
					return "System.Int64";
				case "CountryDefaultValues":
					return "System.String";
				case "CountryDefaultCulture":
					return "System.String";
				case "CountryGs1Code":
					return "System.String";
				case "Country3Alpha":
					return "System.String";
				case "CountryNumericCode":
					return "System.String";
				default:
					return "";
			}
		}

		/// <summary>
		/// Adds one entry per changed column, and only for Modified rows; added and deleted rows
		/// add nothing. A column is logged when both the original value and the current string form
		/// are non-null and their strings differ, so a change where either side is null is not
		/// recorded. For example, CountryName changed from "Spain" to "España" yields one entry
		/// with those two values.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			#region Country
			if ((RowState == esDataRowState.Modified)) {
				object oldValue = null;
				string newValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				#region CountryName
				oldValue = GetOriginalColumnValue("CountryName");
				newValue = this.str.CountryName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if ( (oldValue != null) && (newValue != null) && (System.Convert.ToString(oldValue) != newValue))
				{
					AddChangeLog(System.Convert.ToString(oldValue), newValue, "CountryName", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				#endregion CountryName
				#region CountryShortName
				oldValue = GetOriginalColumnValue("CountryShortName");
				newValue = this.str.CountryShortName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if ( (oldValue != null) && (newValue != null) && (System.Convert.ToString(oldValue) != newValue))
				{
					AddChangeLog(System.Convert.ToString(oldValue), newValue, "CountryShortName", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				#endregion CountryShortName
				#region DefaultIdTimeZone
				oldValue = GetOriginalColumnValue("DefaultIdTimeZone");
				// The Int64 column is compared as text on both sides, so an unchanged value of 5
				// gives "5" twice and is not logged.
				newValue = this.str.DefaultIdTimeZone;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if ( (oldValue != null) && (newValue != null) && (System.Convert.ToString(oldValue) != newValue))
				{
					AddChangeLog(System.Convert.ToString(oldValue), newValue, "DefaultIdTimeZone", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				#endregion DefaultIdTimeZone
				#region CountryDefaultValues
				oldValue = GetOriginalColumnValue("CountryDefaultValues");
				newValue = this.str.CountryDefaultValues;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if ( (oldValue != null) && (newValue != null) && (System.Convert.ToString(oldValue) != newValue))
				{
					AddChangeLog(System.Convert.ToString(oldValue), newValue, "CountryDefaultValues", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				#endregion CountryDefaultValues
				#region CountryDefaultCulture
				oldValue = GetOriginalColumnValue("CountryDefaultCulture");
				newValue = this.str.CountryDefaultCulture;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if ( (oldValue != null) && (newValue != null) && (System.Convert.ToString(oldValue) != newValue))
				{
					AddChangeLog(System.Convert.ToString(oldValue), newValue, "CountryDefaultCulture", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				#endregion CountryDefaultCulture
				#region CountryGs1Code
				oldValue = GetOriginalColumnValue("CountryGs1Code");
				newValue = this.str.CountryGs1Code;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if ( (oldValue != null) && (newValue != null) && (System.Convert.ToString(oldValue) != newValue))
				{
					AddChangeLog(System.Convert.ToString(oldValue), newValue, "CountryGs1Code", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				#endregion CountryGs1Code
				#region Country3Alpha
				oldValue = GetOriginalColumnValue("Country3Alpha");
				newValue = this.str.Country3Alpha;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if ( (oldValue != null) && (newValue != null) && (System.Convert.ToString(oldValue) != newValue))
				{
					AddChangeLog(System.Convert.ToString(oldValue), newValue, "Country3Alpha", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				#endregion Country3Alpha
				#region CountryNumericCode
				oldValue = GetOriginalColumnValue("CountryNumericCode");
				newValue = this.str.CountryNumericCode;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if ( (oldValue != null) && (newValue != null) && (System.Convert.ToString(oldValue) != newValue))
				{
					AddChangeLog(System.Convert.ToString(oldValue), newValue, "CountryNumericCode", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				#endregion CountryNumericCode
			}
			#endregion Country
		}

		/// <summary>
		/// Wraps one column change in a DataChangeLogger tagged with this row's IdCountry and the
		/// dataset name Country; nothing is written until the list is passed to ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange) {
			changeLogsList.Add(new DataAccess.DataChangeLogger() {
				Id = IdCountry,
				DataSetname = "Country",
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
		  /// Sends one timing record per save when performance logging is enabled, and a null or
		  /// empty query is replaced with an empty string. The empty catch discards any failure, so
		  /// logging never makes a save fail.
		  /// </summary>
		  internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		  {
		try {
			if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
			  return;
			queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
			DataAccess.DatabasePerformanceLogger loggingEntity = new DataAccess.DatabasePerformanceLogger("Country", startQuery, endQuery, queryStr, rowCount,
										queryType);
			DataAccess.DataLog.ProcessLog(loggingEntity);
		  }
		  catch {
		  }
		  }

	    /// <summary>
	    /// helper method to delete rows from the Country table without having to load the object first into memory
	    /// </summary>
	    /// <param name="idCountry">PK value for Country which is of type long</param>
	    public static void Delete(long idCountry) {
	
	        Country entity = new Country();
	        entity.IdCountry = idCountry;
	
	        // AcceptChanges makes the key-only entity look like a loaded, unchanged row, so
	        // MarkAsDeleted turns it into a delete of that key.
	        entity.AcceptChanges();
	        entity.MarkAsDeleted();
	        // Goes through the Save override above, which makes no copies for a deleted row.
	        entity.Save();
      }

		/// <summary>
		/// helper method to delete rows from the Country table without having to load the object first into memory
		/// </summary>
		/// <param name="idCountry">PK value for Country which is of type long</param>
		public static void Delete(long idCountry, esSqlAccessType sqlAccessType)
		{
			Country entity = new Country();
			entity.IdCountry = idCountry;
	
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Works like the other overload, but hands the access type to the
			// Save(esSqlAccessType) overload.
			entity.Save(sqlAccessType);
		}

		#region Query Logic
		/// <summary>
		/// Describes how to prefetch the Suburbs children: their IdCountry matches this table's
		/// IdCountry, and the delegate below builds the join.
		/// </summary>
		public static esPrefetchMap Prefetch_SuburbsCollectionByIdCountry
		{
			get
            {
				return new esPrefetchMap(){ PrefetchDelegate = SuburbsCollectionByIdCountry_Delegate, PropertyName = "SuburbsCollectionByIdCountry", 
																MyColumnName = "IdCountry", ParentColumnName = "IdCountry", IsMultiPartKey = false };
			}
		}

		/// <summary>
		/// Adds one level to a prefetch join chain. The first call makes a new Suburbs query the
		/// root, each call joins a fresh Country alias on IdCountry, and data.You becomes that
		/// Country query so a further level joins onto it.
		/// </summary>
		private static void SuburbsCollectionByIdCountry_Delegate(esPrefetchParameters data)
		{
			CountryQuery parent = new CountryQuery(data.NextAlias());
			SuburbsQuery me = data.You != null ? data.You as SuburbsQuery : new SuburbsQuery(data.NextAlias());
			if(data.Root == null) {
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.IdCountry == me.IdCountry);
			data.You = parent;
		}

		#endregion

		#region Foreign Key Navigate properties

		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.SuburbsCollection SuburbsCollectionByIdCountry { 
			// On first read, creates the collection, names its connection for this entity's
			// database group, and registers it so it is saved after this row. If IdCountry is set
			// and lazy loading is on, it loads the suburbs with that key. The key is also put into
			// fks so suburbs added later get it, and with a null IdCountry the collection stays
			// empty.
			get
			{
				if(_SuburbsCollectionByIdCountry == null)
				{
					_SuburbsCollectionByIdCountry = new BusinessObjects.SuburbsCollection();
					_SuburbsCollectionByIdCountry.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Country", "CollLoad");

					this.SetPostSave("SuburbsCollectionByIdCountry", _SuburbsCollectionByIdCountry);

					if(this.IdCountry != null)
					{				
						_SuburbsCollectionByIdCountry.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Country", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)	{
							_SuburbsCollectionByIdCountry.Query.Where(_SuburbsCollectionByIdCountry.Query.IdCountry == this.IdCountry);
							_SuburbsCollectionByIdCountry.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_SuburbsCollectionByIdCountry.fks.Add("IdCountry", this.IdCountry);
					}
				}

				return _SuburbsCollectionByIdCountry;
			}
			
			// Accepts only null; it drops the cached collection and its post-save registration so
			// the next read rebuilds it.
			set 
			{
				if(value != null) throw new Exception("'value' Must be null");
				if(_SuburbsCollectionByIdCountry != null) 
				{ 
					this.RemovePostSave("SuburbsCollectionByIdCountry");
					_SuburbsCollectionByIdCountry = null;
				}
			} 
		}

		/// <summary>
		/// Returns the lazily built suburbs collection for its property name and null for any other
		/// name.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			
			if(name == "SuburbsCollectionByIdCountry")
			{
				coll = this.SuburbsCollectionByIdCountry;
			}
			return coll;
		}

		/// <summary>
		/// Exposes the suburbs collection as the single child property for hierarchical binding.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
			{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "SuburbsCollectionByIdCountry", typeof(SuburbsCollection), new Suburbs()));
			return props;
		}

		/// <summary>
		/// Runs after this row is saved: each suburb still in the Added state receives this row's
		/// IdCountry, which for a new country is the key just generated, and existing suburbs are
		/// left as they are.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(_SuburbsCollectionByIdCountry != null)
			{
				foreach(Suburbs obj in _SuburbsCollectionByIdCountry)
				{
					if (obj.es.IsAdded) 
					{ 
						obj.IdCountry = this.IdCountry;
					}
				}
			}
		}
		#endregion

			

	}
}
