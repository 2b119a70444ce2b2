/*
 * Represents one DangerousGoodsLink row and saves it through EntitySpaces, copying the write to
 * other database groups and recording column changes. Save first takes its connection name from
 * SessionData and builds a replica entity for each extra group number. It then writes this row,
 * logs changed columns and timing, and finally saves the replicas with this row's key. Replicas
 * have lookForOtherTablesToSave set to false, so their own Save goes straight to the base save.
 * The UpToDangerousGoodsByIdDangerousGoods property lazily loads the referenced DangerousGoods row
 * and keeps IdDangerousGoods in step with it before a save.
 */
#region Using Directives

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using DataAccess;

#endregion

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("DangerousGoodsLink")]
	public class DangerousGoodsLink : esDangerousGoodsLink
	{
		#region Runtime Properties
			/// <summary>
			/// When true, Save copies the row to other database groups and writes change and
			/// performance logs. When false, Save only calls base.Save. Replicas built in Save set
			/// it to false, so saving them cannot start another round of copies.
			/// </summary>
			internal bool lookForOtherTablesToSave = true;
		#endregion

		#region Constructor Related
			public DangerousGoodsLink() : base()
			{
			}
		#endregion

		#region Properties

		#endregion

		#region Debugging Related
			[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
			protected override esEntityDebuggerView[] Debug
			{
				get
				{
					return base.Debug;
				}
			}
		#endregion

		#region Override Operators, Methods
			public override esEntity CreateInstance()
			{
				return new DangerousGoodsLink();
			}

			/// <summary>
			/// Copies every current column except those whose lowercase name starts with "id" into
			/// a new T. The copy therefore lacks IdDangerousGoodsLink and also IdDangerousGoods and
			/// IdClient, while CustomerIdClient is copied.
			/// </summary>
			public override T Clone<T>()
			{
				var DangerousGoodsLinkClone = Activator.CreateInstance<T>();
				
				
				foreach (var column in GetCurrentListOfColumns())
				{
                        if (!column.ToLower().StartsWith("id"))
                        {
                            object Value = GetColumn(column);
                            DangerousGoodsLinkClone.SetColumn(column, Value);
                        }
				}
				return DangerousGoodsLinkClone;
			}

			/// <summary>
			/// Uses the same column filter as Clone&lt;T&gt;, but overwrites the non-id columns of
			/// an existing entity and leaves its key and id references as they were.
			/// </summary>
			public void Clone(esEntity entity)
			{
				foreach (var column in GetCurrentListOfColumns())
				{
					if (!column.ToLower().StartsWith("id"))
					{
						Object Value = GetColumn(column);
						entity.SetColumn(column, Value);
					}
				}
			}
			
			/// <summary>
			/// The order matters: replicas are prepared first, this row is saved next so an insert
			/// receives its key, and replicas are saved last with that key. Only Added and Modified
			/// rows produce replicas, so a Deleted or Unchanged row is written to its own group
			/// only.
			/// </summary>
			public override void Save()
			{
				// Set Connection Info
				this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DangerousGoodsLink", "Save");

				// Captured before base.Save because the replica step at the end must know whether
				// this row was an insert.
				bool IsInsert = this.RowState == esDataRowState.Added;
				List<DangerousGoodsLink> myOtherDBslist = new List<DangerousGoodsLink>();
				

                if (lookForOtherTablesToSave)
                {
                    // These are the group numbers that also receive this table's writes. An empty
                    // list adds no replicas, so the save behaves like a single-database save with
                    // logging.
                    List<int> ListOfNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("DangerousGoodsLink", this.forceDatabaseGroup);
                    foreach (int number in ListOfNumbers)
                    {
                        if (this.RowState == esDataRowState.Modified)
                        {

                            var DangerousGoodsLinkOtherDB = new DangerousGoodsLink();
                            DangerousGoodsLinkOtherDB.ForceDataBaseGroup(number);
                            // If the key is absent in that group, a clone carrying the same key is
                            // inserted there with auto-increment off, so the explicit key is
                            // stored. When the row is missing and the number is 0, the unloaded
                            // new entity is kept.
                            if (!DangerousGoodsLinkOtherDB.LoadByPrimaryKey(this.IdDangerousGoodsLink) && number != 0)
                            {

                                // clone 
                                DangerousGoodsLinkOtherDB = this.Clone<DangerousGoodsLink>();
                                DangerousGoodsLinkOtherDB.IdDangerousGoodsLink = this.IdDangerousGoodsLink;
                                DangerousGoodsLinkOtherDB.Meta.Columns.FindByColumnName("IdDangerousGoodsLink").IsAutoIncrement = false; // We are trying to save to a database that does not have the autolnc.
                                DangerousGoodsLinkOtherDB.ForceDataBaseGroup(number);
                                DangerousGoodsLinkOtherDB.RowState = esDataRowState.Added;

                            }


                            DangerousGoodsLinkOtherDB.lookForOtherTablesToSave = false; // Stop Infinite Loop

                            // Applies this row's non-id values to the replica, whether it was
                            // loaded or cloned above.
                            Clone(DangerousGoodsLinkOtherDB);

                            myOtherDBslist.Add(DangerousGoodsLinkOtherDB);

                        }
                        else if (this.RowState == esDataRowState.Added)
                        {

                            // This row has no key yet, so the key is assigned to the clone after
                            // base.Save has produced it.
                            DangerousGoodsLink DangerousGoodsLinkOtherDB = this.Clone<DangerousGoodsLink>();
                            DangerousGoodsLinkOtherDB.ForceDataBaseGroup(number);
                            DangerousGoodsLinkOtherDB.lookForOtherTablesToSave = false; // Stop Infinite Loop
                            myOtherDBslist.Add(DangerousGoodsLinkOtherDB);
                        }
                    }
                }
                else
                {
                    // Replicas take this path: a bare base save with no change log, no performance
                    // log and no further copies.
                    base.Save();
                    return;
                }


                DateTime startQuery = DateTime.UtcNow;

				List<LoggingBase> changeLogsList;


				// Set Change Log List
				changeLogsList = new List<LoggingBase>();
				// Changes are collected before base.Save, while GetOriginalColumnValue still gives
				// the pre-edit values.
				LogChanges(changeLogsList);


				SetSearchText(); // Make Search Array

				// Base Save
				base.Save();

				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}
				DateTime endQuery = DateTime.UtcNow;
				// Reports one row and Query's last SQL text. The timing covers change collection,
				// the save and log processing, but not the replica saves below.
				LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);

				foreach (DangerousGoodsLink otherDB in myOtherDBslist)
				{
					// Example: this insert receives IdDangerousGoodsLink 42 from auto-increment,
					// and each replica is given 42 with auto-increment switched off, so every
					// group stores the same key.
					if (IsInsert)
					{
						otherDB.IdDangerousGoodsLink = this.IdDangerousGoodsLink;
						otherDB.Meta.Columns.FindByColumnName("IdDangerousGoodsLink").IsAutoIncrement = false; // We are trying to save to a database that does not have the autolnc.
					}
					otherDB.Save();
				}
			}

			internal void SetSearchText()
			{
				if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
				{
					return;
				}
			}
			/// <summary>
			/// Maps a column name to the .NET type name that LogChanges records. The switch is
			/// case-sensitive, and any unknown name returns an empty string.
			/// </summary>
			public string GetColumnType(string columnName)
			{
				switch (columnName)
				{
					case "IdDangerousGoodsLink": return "System.Int64";
					case "IdDangerousGoods": return "System.Int64";
					case "IdClient": return "System.Int64";
					case "CustomerIdClient": return "System.Int64";
					case "DangerousGoodsLinkStatus": return "System.Int32";
					default: return "";
				}
			}


			/// <summary>
			/// Adds entries only for Modified rows, covering four columns but not
			/// IdDangerousGoodsLink. Values are compared as strings, and a change to or from null
			/// is skipped because both sides must be non-null. Example: IdClient going from 5 to 7
			/// compares "5" with "7" and logs old 5 and new 7.
			/// </summary>
			internal void LogChanges(List<LoggingBase> changeLogsList)
			{

				if (this.RowState == esDataRowState.Modified)
				{
					object original = null;
					string current = null;
					string dataType = string.Empty;
					string dataTypeExtra = string.Empty;
					original = GetOriginalColumnValue(DangerousGoodsLinkMetadata.ColumnNames.IdDangerousGoods);
					current = str.IdDangerousGoods;
					dataType = "System.Int64";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "IdDangerousGoods";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DangerousGoodsLinkMetadata.ColumnNames.IdClient);
					current = str.IdClient;
					dataType = "System.Int64";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "IdClient";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DangerousGoodsLinkMetadata.ColumnNames.CustomerIdClient);
					current = str.CustomerIdClient;
					dataType = "System.Int64";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "CustomerIdClient";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
					original = GetOriginalColumnValue(DangerousGoodsLinkMetadata.ColumnNames.DangerousGoodsLinkStatus);
					current = str.DangerousGoodsLinkStatus;
					dataType = "System.Int32";
					dataTypeExtra = string.Empty;
					if (original != null && current != null) // both values need to have some type of value for a change.
					{
						if (Convert.ToString(original) != current)
						{
							string orginalStr = Convert.ToString(original);
							bool hideChange = false;
							string extraInfo = "";
							string enumName = "";
							string lookupRefFormula = "";
							string lookupFkFormula = "";
							string overRideColumnName = "DangerousGoodsLinkStatus";
							string foreignTableName = "";
							AddChangeLog(orginalStr, current, overRideColumnName, foreignTableName, dataType, dataTypeExtra, enumName, lookupRefFormula, lookupFkFormula, extraInfo, changeLogsList, hideChange);
						}
					}
				}
			}

			/// <summary>
			/// Wraps one change as a DataChangeLogger keyed by IdDangerousGoodsLink. Because of the
			/// parameter order, callers' column name fills FieldName and their empty
			/// foreignTableName fills DisplayFieldName. DataTypeExtraInfo is taken from extraInfo.
			/// </summary>
			private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
			{
				changeLogsList.Add
				(
					new DataChangeLogger
					{
						Id = this.IdDangerousGoodsLink,
						DataSetname = "DangerousGoodsLink",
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
					}

				);
			}

			/// <summary>
			/// Sends a DatabasePerformanceLogger entry only when performance logging is enabled,
			/// and replaces a null or empty query string with an empty string. Any exception is
			/// caught and dropped, so it never reaches the caller.
			/// </summary>
			internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
			{
				try
				{
					if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
					{
						return;
					}

					queryStr = queryStr.IfNullOrEmpty(string.Empty);
					DataLog.ProcessLog
					(
						new DatabasePerformanceLogger("DangerousGoodsLink", startQuery, endQuery, queryStr, rowCount, queryType)
					);
				}
				catch
				{

				}

			}
			/// <summary>
			/// Deletes by key without loading the row. AcceptChanges makes the key-only entity
			/// Unchanged, so MarkAsDeleted can flag it Deleted before Save. A Deleted row gets no
			/// replicas and no change entries.
			/// </summary>
			public static void Delete(Int64 idDangerousGoodsLink)
			{
				var entity = new DangerousGoodsLink()
				{
					IdDangerousGoodsLink = idDangerousGoodsLink
				};
				entity.AcceptChanges();
				entity.MarkAsDeleted();
				entity.Save();
			}
			/// <summary>
			/// Performs the same key-only delete, but passes sqlAccessType to the base Save
			/// overload.
			/// </summary>
			public static void Delete(Int64 idDangerousGoodsLink, esSqlAccessType sqlAccessType)
			{
				var entity = new DangerousGoodsLink()
				{
					IdDangerousGoodsLink = idDangerousGoodsLink
				};
				entity.AcceptChanges();
				entity.MarkAsDeleted();
				entity.Save(sqlAccessType);
			}
		#endregion

		#region Properties


				#region UpToDangerousGoodsByIdDangerousGoods - Many To One
				/// <summary>
				/// Foreign Key Name - FK_DangerousGoodsLink_DangerousGoods
				/// </summary>

				[XmlIgnore]
				public DangerousGoods UpToDangerousGoodsByIdDangerousGoods
				{
					// Returns null while lazy loading is disabled. Otherwise it loads once and
					// caches the DangerousGoods row whose IdDangerousGoodsList equals
					// IdDangerousGoods. Without an IdDangerousGoods value nothing is cached, so a
					// later call tries again.
					get
					{
						if(base.es.IsLazyLoadDisabled) return null;

						if(this._UpToDangerousGoodsByIdDangerousGoods == null)
						{
							if(this.IdDangerousGoods.HasValue)
							{
								this._UpToDangerousGoodsByIdDangerousGoods = new DangerousGoods();
								this._UpToDangerousGoodsByIdDangerousGoods.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DangerousGoodsLink", "CollLoad");
								this.SetPreSave("UpToDangerousGoodsByIdDangerousGoods", this._UpToDangerousGoodsByIdDangerousGoods);
								this._UpToDangerousGoodsByIdDangerousGoods.Query.Where(this._UpToDangerousGoodsByIdDangerousGoods.Query.IdDangerousGoodsList == this.IdDangerousGoods);
								// The query keeps its own connection settings, so es2 gets the
								// same connection name before Load.
								this._UpToDangerousGoodsByIdDangerousGoods.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DangerousGoodsLink", "CollLoad");
								this._UpToDangerousGoodsByIdDangerousGoods.Query.Load();
							}
						}
						
						return this._UpToDangerousGoodsByIdDangerousGoods;
					}
					
					// Assigning null clears the foreign key and the cache. Assigning an object
					// copies its IdDangerousGoodsList into IdDangerousGoods and registers the
					// object again.
					set
					{
						this.RemovePreSave("UpToDangerousGoodsByIdDangerousGoods");
						

						if(value == null)
						{
							this.IdDangerousGoods = null;
							this._UpToDangerousGoodsByIdDangerousGoods = null;
						}
						else
						{
							this.IdDangerousGoods = value.IdDangerousGoodsList;
							this._UpToDangerousGoodsByIdDangerousGoods = value;
							this.SetPreSave("UpToDangerousGoodsByIdDangerousGoods", this._UpToDangerousGoodsByIdDangerousGoods);
						}
						
					}
				}
				#endregion

				/// <summary>
				/// Before a save, refreshes IdDangerousGoods from the attached parent so that a key
				/// the parent received after assignment is used. This is skipped for deleted rows
				/// and when no parent is cached.
				/// </summary>
				protected override void ApplyPreSaveKeys()
				{
					if(!this.es.IsDeleted && this._UpToDangerousGoodsByIdDangerousGoods != null)
					{
						this.IdDangerousGoods = this._UpToDangerousGoodsByIdDangerousGoods.IdDangerousGoodsList;
					}
				}

		#endregion
		
	}
}
