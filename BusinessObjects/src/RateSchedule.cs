/*
 * Entity for one RateSchedule row that lazily loads its RateServiceType children and its Client
 * and Rate parents, and keeps foreign keys in step during hierarchical saves. Save resolves a
 * connection through SessionData. When lookForOtherTablesToSave is set, it builds a copy of the
 * row for each group number from SessionData.IfCommonSavetoOtherGroupNumbers, saves this row with
 * change logging and timing, then saves each copy. For an inserted row, the new IdRateSchedule is
 * handed to every copy. Copies have the flag cleared, so their own Save goes straight to the base
 * save. LogChanges and AddChangeLog turn differences between original and current values into
 * DataChangeLogger entries, which DataLog processes after the save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using System.Xml.Serialization;
using System.Xml;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateSchedule' table
	/// </summary>

	[Serializable]
	[System.Xml.Serialization.XmlType("RateSchedule")]
	[DebuggerDisplay("Data = {Debug}")]
	public class RateSchedule : esRateSchedule
	{
		/// <summary>
		/// When true, Save fans the row out to the extra database groups. Save clears it on every
		/// copy it builds, so a copy's own Save only runs the base save and cannot fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region RateServiceTypeCollectionByIdRateSchedule - Zero To Many
		
		/// <summary>
		/// A new map is built on each read. It links the child's IdRateSchedule to the same column
		/// on this table through a single-column key, and the delegate below builds the join.
		/// </summary>
		static public esPrefetchMap Prefetch_RateServiceTypeCollectionByIdRateSchedule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RateServiceTypeCollectionByIdRateSchedule_Delegate;
				map.PropertyName = "RateServiceTypeCollectionByIdRateSchedule";
				map.MyColumnName = "IdRateSchedule";
				map.ParentColumnName = "IdRateSchedule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Extends a prefetch join chain by one level. The child query (the one in data.You, or a
		/// new aliased one) becomes the root if none exists yet. An inner join to a new
		/// RateSchedule query on IdRateSchedule is added to the root, and data.You moves to that
		/// parent query so a further level joins against it.
		/// </summary>
		static private void RateServiceTypeCollectionByIdRateSchedule_Delegate(esPrefetchParameters data)
		{
			RateScheduleQuery parent = new RateScheduleQuery(data.NextAlias());
			RateServiceTypeQuery me = data.You != null ? data.You as RateServiceTypeQuery : new RateServiceTypeQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.IdRateSchedule == me.IdRateSchedule);
			data.You = parent;
		}
		
		[XmlIgnore]
		public RateServiceTypeCollection RateServiceTypeCollectionByIdRateSchedule
		{
			get
			{
				// Built on first read and cached afterwards. The collection is registered for
				// post-save, so it is saved after this row.
				if(this._RateServiceTypeCollectionByIdRateSchedule == null)
				{
					this._RateServiceTypeCollectionByIdRateSchedule = new RateServiceTypeCollection();
					// The collection's connection, and its query's connection below, are named
					// from SessionData using this row's forceDatabaseGroup and the "CollLoad" tag.
					this._RateServiceTypeCollectionByIdRateSchedule.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "CollLoad");
					this.SetPostSave("RateServiceTypeCollectionByIdRateSchedule", this._RateServiceTypeCollectionByIdRateSchedule);
	
					// A row without an IdRateSchedule (such as a new one) gets an empty,
					// unfiltered collection with no foreign-key hookup; ApplyPostSaveKeys later
					// copies the assigned key into its added items.
					if(this.IdRateSchedule != null)
					{
						this._RateServiceTypeCollectionByIdRateSchedule.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "CollLoad");
						// With IsLazyLoadDisabled set, the collection stays empty but the key is
						// still registered in fks below.
						if(!this.es.IsLazyLoadDisabled)
						{
							this._RateServiceTypeCollectionByIdRateSchedule.Query.Where(this._RateServiceTypeCollectionByIdRateSchedule.Query.IdRateSchedule == this.IdRateSchedule);
							this._RateServiceTypeCollectionByIdRateSchedule.Query.Load();
						}
  
						// Auto-hook up Foreign Keys
						this._RateServiceTypeCollectionByIdRateSchedule.fks.Add(RateServiceTypeMetadata.ColumnNames.IdRateSchedule, this.IdRateSchedule);
					}
				}
	
				return this._RateServiceTypeCollectionByIdRateSchedule;
			}
			
			set
			{
				// Only null is accepted, as a way to drop the cached collection. A non-null value
				// throws, and clearing unregisters the post-save so the next read builds and loads
				// a fresh collection.
				if(value != null) throw new Exception("'value' Must be null");
				
				if (this._RateServiceTypeCollectionByIdRateSchedule != null)
				{
					this.RemovePostSave("RateServiceTypeCollectionByIdRateSchedule");
					this._RateServiceTypeCollectionByIdRateSchedule = null;	
				}				
			}
			
		}

		private RateServiceTypeCollection _RateServiceTypeCollectionByIdRateSchedule;
		
		#endregion
		
		#region UpToClientByIdClient - FK_RateSchedule_Client
		
		[XmlIgnore]
		public BusinessObjects.Client UpToClientByIdClient
		{
			get
			{
				// Returns null whenever IsLazyLoadDisabled is set, even if a Client was cached
				// earlier or assigned through the setter.
				if(this.es.IsLazyLoadDisabled) return null;
				
				// The Client is fetched once and only when IdClient has a value. It is cached and
				// registered for pre-save (saved before this row) whether or not Load finds a
				// matching row.
				if(this._UpToClientByIdClient == null && IdClient != null)
				{
					this._UpToClientByIdClient = new BusinessObjects.Client();
					this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "CollLoad");
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
					this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
					this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "CollLoad");
					this._UpToClientByIdClient.Query.Load();
				}

				return this._UpToClientByIdClient;
			}
			
			set
			{
				// The previous parent's pre-save is dropped first, so it is no longer saved along
				// with this row.
				this.RemovePreSave("UpToClientByIdClient");
				

				if(value == null)
				{
					// Null clears both the foreign key and the cache; no Client is saved with this
					// row afterwards.
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					// IdClient is copied now. ApplyPreSaveKeys copies it again during the save, in
					// case the assigned Client is inserted and only then receives its key.
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
				}
			}
		}
		#endregion
		
		#region UpToRateByIdRate - FK_RateSchedule_Rate
		
		[XmlIgnore]
		public BusinessObjects.Rate UpToRateByIdRate
		{
			get
			{
				// Returns null whenever IsLazyLoadDisabled is set, regardless of any cached Rate.
				if(this.es.IsLazyLoadDisabled) return null;
				
				// Loaded once, only when IdRate has a value. The result is cached and pre-save
				// registered even if no row matches.
				if(this._UpToRateByIdRate == null && IdRate != null)
				{
					this._UpToRateByIdRate = new BusinessObjects.Rate();
					this._UpToRateByIdRate.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "CollLoad");
					this.SetPreSave("UpToRateByIdRate", this._UpToRateByIdRate);
					this._UpToRateByIdRate.Query.Where(this._UpToRateByIdRate.Query.IdRate == this.IdRate);
					this._UpToRateByIdRate.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "CollLoad");
					this._UpToRateByIdRate.Query.Load();
				}

				return this._UpToRateByIdRate;
			}
			
			set
			{
				// Same pattern as the Client setter: drop the old pre-save, then clear IdRate on
				// null or take the key from the given Rate and register it for pre-save.
				this.RemovePreSave("UpToRateByIdRate");
				

				if(value == null)
				{
					this.IdRate = null;
					this._UpToRateByIdRate = null;
				}
				else
				{
					this.IdRate = value.IdRate;
					this._UpToRateByIdRate = value;
					this.SetPreSave("UpToRateByIdRate", this._UpToRateByIdRate);
				}
			}
		}
		#endregion
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }


		#region Constructors
		
		public RateSchedule()
		{
		}
		#endregion

		#region Common Methods

		public override esEntity CreateInstance()
		{
			return new RateSchedule();
		}

		/// <summary>
		/// Builds a fresh T and copies each current column whose name does not start with "id" in
		/// any letter case. This leaves out the key and also IdClient and IdRate, while a name such
		/// as RateScheduleCreatedIdUser is copied.
		/// </summary>
		public override T Clone<T>()
		{
			T slr = Activator.CreateInstance<T>();

			foreach(string col in this.GetCurrentListOfColumns())
			{
				// we do not want to copy any ids as we are going to insert
				if (col.ToLower().StartsWith("id")) continue;
				object val = GetColumn(col);
				slr.SetColumn(col, val);
			}

			return slr;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt;, but writes into an existing entity,
		/// overwriting its non-id columns and keeping its keys. Save uses it to refresh a copy
		/// loaded from another group.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string col in this.GetCurrentListOfColumns())
			{
				// we do not want to copy any ids as we are going to insert
				if (col.ToLower().StartsWith("id")) continue;
				object val = this.GetColumn(col);
				entity.SetColumn(col, val);
			}
		}

		public override void Save()
		{
			// this will determine where things should be saved if forced manual yes
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "Save");
			// Captured before base.Save, because the id hand-off at the end of this method runs
			// after the save and still needs to know the row was inserted.
			bool isAddingValue = this.RowState == esDataRowState.Added;

			List<RateSchedule> listTableEntities = new List<RateSchedule>();
			
			if(this.lookForOtherTablesToSave == true)
			{
				// One copy per group number. Only Modified and Added rows produce copies; a
				// deleted or unchanged row is saved through this connection alone.
				foreach (int i in SessionData.IfCommonSavetoOtherGroupNumbers("RateSchedule", forceDatabaseGroup))
				{
					// following should only apply if were are editing existing row as the new row will have a source table
					if (this.RowState == esDataRowState.Modified)					
					{
					    RateSchedule myClone = new RateSchedule();
						myClone.ForceDataBaseGroup(i);

					    // The copy is first looked up by key in group i. If it is missing and i is
					    // not 0, an insert is prepared instead: non-id columns come from Clone<T>,
					    // the same IdRateSchedule is written explicitly with auto-increment off,
					    // and the row state is forced to Added. For group 0, a missed lookup keeps
					    // the entity created above.
					    if (!myClone.LoadByPrimaryKey(this.IdRateSchedule) && i != 0)
					    {
					        myClone =  this.Clone<RateSchedule>();
					        myClone.IdRateSchedule = this.IdRateSchedule;
                            // need to recheck as it might have been removed by clone entity
					        myClone.Meta.Columns.FindByColumnName("IdRateSchedule").IsAutoIncrement = false;
							// Needed again because Clone<T> returned a different object from the
							// one the group was forced on above.
							myClone.ForceDataBaseGroup(i);
							myClone.RowState = esDataRowState.Added;                            
                        }
			
					    myClone.lookForOtherTablesToSave = false;

						// make copies of bit, enums, nulls and nullable types
						this.Clone(myClone);
						// Whether loaded or newly built, the copy now holds this row's current
						// non-id values, so edits made here reach group i when the copy is saved.
						listTableEntities.Add(myClone);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// An inserted row is copied without keys. Its IdRateSchedule is filled in
						// after base.Save below, once the primary insert has produced it.
						RateSchedule myClone =  this.Clone<RateSchedule>();
						myClone.ForceDataBaseGroup(i);
						// we do not want to recurse this again
						myClone.lookForOtherTablesToSave = false;
						listTableEntities.Add(myClone);						
					}
				}
			}
			else
			{
				// Copies built by an outer Save arrive here with the flag cleared. They are saved
				// directly, with no change log, search text or performance entry.
				base.Save();
				return;
			}
			
			// Timing starts before change logging, so the performance entry covers LogChanges,
			// SetSearchText and base.Save together.
			DateTime startTime = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Changes are collected before base.Save, because LogChanges acts only on a Modified
			// row and compares against the original column values.
			LogChanges(changeLogsList);
			// do extra work on model here.
			this.SetSearchText();
			
			base.Save();
			// logging
			if (changeLogsList.Count > 0)
			{
				// Entries reach DataLog only after base.Save returns, so an exception from the
				// save leaves nothing logged.
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endTime = DateTime.UtcNow;
			// One performance entry is written with a row count of 1 and the query's LastQuery
			// text.
			LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			foreach (RateSchedule table in listTableEntities)
			{                
                // For an insert, the key from the primary save is copied to each copy with
                // auto-increment off, so every group stores the same IdRateSchedule. For example,
                // if the insert here yields 42, each copy is inserted with IdRateSchedule 42.
                // Copies of a modified row already carry the key.
                if(isAddingValue)
                {
                    table.IdRateSchedule = this.IdRateSchedule;
				    table.Meta.Columns.FindByColumnName("IdRateSchedule").IsAutoIncrement = false;
                }
				// we do not want do any extra logging for these external tables.
				table.Save();				
			}
		}
		
		/// <summary>
		/// Called by Save just before base.Save; its body is limited to Added or Modified rows.
		/// </summary>
		internal void SetSearchText()
		{			
			// extended model level logic for RateScheduleSearchText
			if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
			{
				string joinedSearch = string.Empty;
			}
		}

		/// <summary>
		/// Maps a RateScheduleMetadata column name to the CLR type name of its value. For example,
		/// IdClient gives "System.Int64" and RateScheduleFilter gives "System.String". Any other
		/// name, including null, falls through the switch to an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case RateScheduleMetadata.ColumnNames.IdRateSchedule:
					return "System.Int64";
				case RateScheduleMetadata.ColumnNames.IdClient:
					return "System.Int64";
				case RateScheduleMetadata.ColumnNames.RateScheduleCreatedDate:
					return "System.DateTime";
				case RateScheduleMetadata.ColumnNames.RateScheduleCreatedIdUser:
					return "System.Int64";
				case RateScheduleMetadata.ColumnNames.RateScheduleStartDate:
					return "System.DateTime";
				case RateScheduleMetadata.ColumnNames.RateScheduleEndDate:
					return "System.DateTime";
				case RateScheduleMetadata.ColumnNames.RateScheduleStatus:
					return "System.Int32";
				case RateScheduleMetadata.ColumnNames.IdRate:
					return "System.Int64";
				case RateScheduleMetadata.ColumnNames.RateScheduleShadowIdRate:
					return "System.Int64";
				case RateScheduleMetadata.ColumnNames.RateScheduleShadowDefaultMargin:
					return "System.Decimal";
				case RateScheduleMetadata.ColumnNames.RateScheduleIsDefault:
					return "System.Boolean";
				case RateScheduleMetadata.ColumnNames.RateScheduleShadowEnableBaseRate:
					return "System.Boolean";
				case RateScheduleMetadata.ColumnNames.RateScheduleShadowBaseRateAddition:
					return "System.Boolean";
				case RateScheduleMetadata.ColumnNames.RateScheduleShadowBaseRateMarginLast:
					return "System.Boolean";
				case RateScheduleMetadata.ColumnNames.RateScheduleFilter:
					return "System.String";
				case RateScheduleMetadata.ColumnNames.RateScheduleMarginAgainstRateType:
					return "System.Int32";
				case RateScheduleMetadata.ColumnNames.RateShadowLinkedRate:
					return "System.Boolean";
				case RateScheduleMetadata.ColumnNames.RateShadowLinkedRateType:
					return "System.Int32";
				case RateScheduleMetadata.ColumnNames.RateScheduleApiPriceIdExportRule:
					return "System.Int64";
				case RateScheduleMetadata.ColumnNames.RateScheduleTransLinkedIdRate:
					return "System.Int64";
				case RateScheduleMetadata.ColumnNames.RateScheduleMarginCalculation:
					return "System.Boolean";
			}
			return "";
		}
		
		/// <summary>
		/// Acts only on a Modified row and checks every column except IdRateSchedule. Each original
		/// value from GetOriginalColumnValue is turned into text with Convert.ToString and compared
		/// with the string from str. An entry is added only when both sides are non-null and the
		/// texts differ, so a change from or to null adds nothing. For example, an original
		/// RateScheduleStatus of 1 and a current "2" log OldValue "1" and NewValue "2".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if(this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				orginalValue = GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.IdClient;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleCreatedDate");
				currentValue = str.RateScheduleCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					{
						// Once the text comparison has found a difference, a DateTime original
						// switches both logged values to tick counts. These come from the original
						// value and from the current RateScheduleCreatedDate property, so the
						// entry holds exact numbers instead of culture-formatted dates.
						if (orginalValue is DateTime)
						{
							DateTime orginalValueForParsing = (DateTime) orginalValue;
							formattedOrginalValue = orginalValueForParsing.Ticks.ToString();
							DateTime currentValueForParsing = RateScheduleCreatedDate;
							currentValue = currentValueForParsing.Ticks.ToString();
						}
					}
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleCreatedDate;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleCreatedIdUser");
				currentValue = str.RateScheduleCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleCreatedIdUser;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleStartDate");
				currentValue = str.RateScheduleStartDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					{
						// Same tick conversion, using the current RateScheduleStartDate for the
						// new value.
						if (orginalValue is DateTime)
						{
							DateTime orginalValueForParsing = (DateTime) orginalValue;
							formattedOrginalValue = orginalValueForParsing.Ticks.ToString();
							DateTime currentValueForParsing = RateScheduleStartDate;
							currentValue = currentValueForParsing.Ticks.ToString();
						}
					}
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleStartDate;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleEndDate");
				currentValue = str.RateScheduleEndDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					{
						// Same tick conversion, using the current RateScheduleEndDate for the new
						// value.
						if (orginalValue is DateTime)
						{
							DateTime orginalValueForParsing = (DateTime) orginalValue;
							formattedOrginalValue = orginalValueForParsing.Ticks.ToString();
							DateTime currentValueForParsing = RateScheduleEndDate;
							currentValue = currentValueForParsing.Ticks.ToString();
						}
					}
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleEndDate;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleStatus");
				currentValue = str.RateScheduleStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleStatus;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("IdRate");
				currentValue = str.IdRate;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.IdRate;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleShadowIdRate");
				currentValue = str.RateScheduleShadowIdRate;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleShadowIdRate;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleShadowDefaultMargin");
				currentValue = str.RateScheduleShadowDefaultMargin;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleShadowDefaultMargin;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleIsDefault");
				currentValue = str.RateScheduleIsDefault;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleIsDefault;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleShadowEnableBaseRate");
				currentValue = str.RateScheduleShadowEnableBaseRate;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleShadowEnableBaseRate;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleShadowBaseRateAddition");
				currentValue = str.RateScheduleShadowBaseRateAddition;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleShadowBaseRateAddition;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleShadowBaseRateMarginLast");
				currentValue = str.RateScheduleShadowBaseRateMarginLast;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleShadowBaseRateMarginLast;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				// The filter text is compared with ordinal string inequality, so a change only in
				// letter case is logged.
				orginalValue = GetOriginalColumnValue("RateScheduleFilter");
				currentValue = str.RateScheduleFilter;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleFilter;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleMarginAgainstRateType");
				currentValue = str.RateScheduleMarginAgainstRateType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleMarginAgainstRateType;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateShadowLinkedRate");
				currentValue = str.RateShadowLinkedRate;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateShadowLinkedRate;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateShadowLinkedRateType");
				currentValue = str.RateShadowLinkedRateType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateShadowLinkedRateType;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleApiPriceIdExportRule");
				currentValue = str.RateScheduleApiPriceIdExportRule;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleApiPriceIdExportRule;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleTransLinkedIdRate");
				currentValue = str.RateScheduleTransLinkedIdRate;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleTransLinkedIdRate;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
				orginalValue = GetOriginalColumnValue("RateScheduleMarginCalculation");
				currentValue = str.RateScheduleMarginCalculation;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string formattedOrginalValue = Convert.ToString(orginalValue);
					bool hiddenValue = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string columnName = RateScheduleMetadata.ColumnNames.RateScheduleMarginCalculation;
					string overrideColumnName = "";
					AddChangeLog(formattedOrginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenValue);
				}
			}
		}

		/// <summary>
		/// Wraps one change in a DataChangeLogger keyed by this row's IdRateSchedule and the
		/// dataset name "RateSchedule", then appends it to the caller's list. Nothing is written
		/// until Save passes the list to DataLog. DataTypeExtraInfo is taken from extraInfo, and
		/// DisplayFieldName from overrideColumnName, which every caller here leaves empty.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			LoggingBase log = new DataChangeLogger
			{
				Id = this.IdRateSchedule,
				DataSetname = "RateSchedule",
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
			};
			
			changeLogsList.Add(log);
		}

		/// <summary>
		/// Returns at once when DataLog.LogDatabasePerformanceLoggerEnabled is false. Otherwise it
		/// builds one DatabasePerformanceLogger for the RateSchedule table from the timing, query
		/// text, row count and query type. Any exception is swallowed, so this logging cannot fail
		/// the save that called it.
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
				DatabasePerformanceLogger performanceLogger = new DatabasePerformanceLogger("RateSchedule", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(performanceLogger);
			}
			catch {}
		}
		
		/// <summary>
		/// Deletes by key without loading the row. A new entity gets only the key, AcceptChanges
		/// commits that state before MarkAsDeleted, and Save runs this class's Save. Because the
		/// row is Deleted, that Save builds no copies for other groups and logs no column changes.
		/// </summary>
		public static void Delete(long idRateSchedule)
		{
			RateSchedule entity = new RateSchedule();
			entity.IdRateSchedule = idRateSchedule;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same steps, but the save goes through the Save(esSqlAccessType) overload, which this
		/// class does not override.
		/// </summary>
		public static void Delete(long idRateSchedule, esSqlAccessType sqlAccessType)
		{
			RateSchedule entity = new RateSchedule();
			entity.IdRateSchedule = idRateSchedule;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		/// <summary>
		/// Gives the prefetch machinery the collection for a property name. Reading the property
		/// may load it lazily (see its getter), and any other name gives null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			if(name == "RateServiceTypeCollectionByIdRateSchedule")
			{
				coll = this.RateServiceTypeCollectionByIdRateSchedule;
			}
			return coll;
		}
		
		/// <summary>
		/// Exposes the single child collection as a hierarchical property, with a blank
		/// RateServiceType as its item template.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "RateServiceTypeCollectionByIdRateSchedule", typeof(RateServiceTypeCollection), new RateServiceType()));
		
			return props;
		}
	
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Copies each cached parent's key into the matching foreign key, so a parent inserted
			// earlier in the same hierarchical save passes on its new id. This is skipped for a
			// deleted row and for a parent never read or assigned.
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToRateByIdRate != null)
			{
				this.IdRate = this._UpToRateByIdRate.IdRate;
			}
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// A collection that was never read is null and skipped. Only children still in Added
			// state receive this row's IdRateSchedule, which matters for a new parent whose key
			// exists only after its insert; existing children keep theirs.
			if(this._RateServiceTypeCollectionByIdRateSchedule != null)
			{
				foreach(RateServiceType obj in this._RateServiceTypeCollectionByIdRateSchedule)
				{
					if(obj.es.IsAdded)
					{
						obj.IdRateSchedule = this.IdRateSchedule;
					}
				}
			}
		}
	}
}
