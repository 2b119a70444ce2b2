/*
 * Defines the contact-history entity linked to an AddressPoint. It adds a save that mirrors each
 * insert or update into other database groups, field-level change logging, timing logs, static
 * delete helpers and a lazily loaded parent AddressPoint. Save first asks SessionData which extra
 * groups apply and builds copies for them. It then saves this row with change and timing logging,
 * and saves the copies last. Each copy has lookForOtherTablesToSave set to false, so its own Save
 * skips the fan-out and the logging. LogChanges runs before base.Save, while the row is still
 * marked Modified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
#region MetaData
#endregion

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("AddressPointContactHistory")]
	public class AddressPointContactHistory : esAddressPointContactHistory
	{
		/// <summary>
		/// When false, Save goes straight to base.Save. Save sets it false on the copies it builds
		/// for other groups, so those copies don't fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		public override esEntity CreateInstance()
		{
			// Returns the derived type, so the framework gets this class wherever it creates
			// instances itself.
			return new AddressPointContactHistory();
		}
		
		/// <summary>
		/// Copies every current column except the primary key, so foreign keys such as
		/// IdAddressPoint are carried over.
		/// </summary>
		public override T Clone<T>()
		{
			// The key column is skipped by name in any letter case, so the copy stays without a
			// key until the caller sets one.
			T entity = new T();
			foreach (string col in base.GetCurrentListOfColumns())
			{
				if (string.Equals(col, AddressPointContactHistoryMetadata.ColumnNames.IdAddressPointContactHistory, StringComparison.OrdinalIgnoreCase))
					continue; // Never clone the primary key
				var val = this.GetColumn(col);
				entity.SetColumn(col, val);
			}
			return entity;
		}
		
		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, but it writes into an existing entity, such as a row
		/// loaded from another group.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string col in base.GetCurrentListOfColumns())
			{
				if (string.Equals(col, AddressPointContactHistoryMetadata.ColumnNames.IdAddressPointContactHistory, StringComparison.OrdinalIgnoreCase))
					continue; // Never clone the primary key
				var val = this.GetColumn(col);
				entity.SetColumn(col, val);
			}
		}

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AddressPointContactHistory", "Save");

			// Captured before base.Save, because the key fix-up on the copies depends on whether
			// this row was an insert.
			bool isSavingNewRecord = this.RowState == esDataRowState.Added;

			List<AddressPointContactHistory> otherEntitys = new List<AddressPointContactHistory>();
			if (this.lookForOtherTablesToSave)
			{
				// These are the other database groups that should receive this row as well. An
				// empty list means no copies are made.
				var byPassSerives = SessionData.IfCommonSavetoOtherGroupNumbers("AddressPointContactHistory", this.forceDatabaseGroup);

				if (byPassSerives.Count > 0)
				{
					foreach (var databaseGroup in byPassSerives)
					{
						// A Deleted row matches neither branch, so no copies are queued for it.
						if (this.RowState == esDataRowState.Modified)
						{
							AddressPointContactHistory otherEntity = new AddressPointContactHistory();
							otherEntity.ForceDataBaseGroup(databaseGroup);
							// The row is looked up in the target group by the same key. If it is
							// found, the loaded row is updated in place.
							if (!otherEntity.LoadByPrimaryKey(this.IdAddressPointContactHistory))
							{
								// Group 0 gets no insert; nothing is queued or saved for it.
								if (databaseGroup != 0)
								{
									// A missing row in a non-zero group is turned into an insert
									// that keeps this row's key.
									otherEntity = this.Clone<AddressPointContactHistory>();
									otherEntity.IdAddressPointContactHistory = this.IdAddressPointContactHistory;
									// Turning off auto-increment makes the insert write the given
									// key rather than letting the target table generate a new one.
									otherEntity.Meta.Columns.FindByColumnName("IdAddressPointContactHistory").IsAutoIncrement = false;
									otherEntity.ForceDataBaseGroup(databaseGroup);
									otherEntity.RowState = esDataRowState.Added;
								}
								else
								{
									continue;
								}
							}
							otherEntity.lookForOtherTablesToSave = false;
							// The current values overwrite the loaded or cloned row's columns,
							// except the key.
							this.Clone(otherEntity);
							otherEntitys.Add(otherEntity);
						}
						else if (this.RowState == esDataRowState.Added)
						{
							// A new row has no key yet. It is assigned after base.Save below.
							AddressPointContactHistory otherEntity = this.Clone<AddressPointContactHistory>();
							otherEntity.ForceDataBaseGroup(databaseGroup);
							otherEntity.lookForOtherTablesToSave = false;
							otherEntitys.Add(otherEntity);
						}
					}
				}
			}
			else
			{
				// This is the path used by copies: a plain save with no logging and no further
				// copies.
				base.Save();
				return;
			}
			
			DateTime startDateTime = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			
			// The copies are saved only after this row, so for an insert the generated key already
			// exists.
			base.Save();
			
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime endDateTime = DateTime.UtcNow;
			LogDatabasePerformance(startDateTime, endDateTime, QueryTypes.Save, 1, this.Query.es.LastQuery);
			
			// Save the bypass
			foreach(var entity in otherEntitys)
			{
				if (isSavingNewRecord)
				{
					// For example, if this insert got key 42, each copy is given 42 and then saved
					// as an insert with that explicit key.
					entity.IdAddressPointContactHistory = this.IdAddressPointContactHistory;
					entity.Meta.Columns.FindByColumnName("IdAddressPointContactHistory").IsAutoIncrement = false;
				}

				// Each copy has lookForOtherTablesToSave set to false, so this call takes the
				// plain base.Save path.
				entity.Save();
			}
		}

		internal void SetSearchText()
		{
			// Only Added and Modified rows go past this check.
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
		}
		
		public string GetColumnType(string columnName)
		{
			// Maps each column name to its .NET type name. Any name not listed returns an empty
			// string.
			switch(columnName)
			{
				case AddressPointContactHistoryMetadata.ColumnNames.IdAddressPointContactHistory:
					return "System.Int64";
				case AddressPointContactHistoryMetadata.ColumnNames.IdAddressPoint:
					return "System.Int64";
				case AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryName:
					return "System.String";
				case AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryPhone:
					return "System.String";
				case AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryEmail:
					return "System.String";
				case AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactTrackingToSendDto:
					return "System.String";
				case AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryStatus:
					return "System.Int32";
				case AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactCustomerIdClient:
					return "System.Int64";
				default:
					return "";
			}
		}
		
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only Modified rows are logged. Added and Deleted rows produce no entries.
			if (this.RowState == esDataRowState.Modified)
			{
				Object originalValue = null;
				String currentValue = null;
				String dataType = string.Empty;
				String dataTypeExtraInfo = string.Empty;
				
				// IdAddressPoint
				originalValue = this.GetOriginalColumnValue(AddressPointContactHistoryMetadata.ColumnNames.IdAddressPoint);
				currentValue = str.IdAddressPoint;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				// A value is logged only when both sides are non-null and differ as text. For
				// example, an original 5 and a current "7" give an entry from "5" to "7", but a
				// change from null gives no entry.
				if (originalValue != null && currentValue != null && (Convert.ToString(originalValue) != currentValue))
				{
					var hasChanged = Convert.ToString(originalValue); bool hiddenDataChange = false;
					var enumName = ""; var lookupRefFormula = ""; var lookupForeignKeyFormula = ""; var extraInfo = "";
					var columnName = AddressPointContactHistoryMetadata.ColumnNames.IdAddressPoint; var overrideColumnName = "";
					AddChangeLog(hasChanged, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				
				// AddressPointContactHistoryName
				originalValue = this.GetOriginalColumnValue(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryName);
				currentValue = str.AddressPointContactHistoryName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && (Convert.ToString(originalValue) != currentValue))
				{
					var hasChanged = Convert.ToString(originalValue); bool hiddenDataChange = false;
					var enumName = ""; var lookupRefFormula = ""; var lookupForeignKeyFormula = ""; var extraInfo = "";
					var columnName = AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryName; var overrideColumnName = "";
					AddChangeLog(hasChanged, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				
				// AddressPointContactHistoryPhone
				originalValue = this.GetOriginalColumnValue(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryPhone);
				currentValue = str.AddressPointContactHistoryPhone;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && (Convert.ToString(originalValue) != currentValue))
				{
					var hasChanged = Convert.ToString(originalValue); bool hiddenDataChange = false;
					var enumName = ""; var lookupRefFormula = ""; var lookupForeignKeyFormula = ""; var extraInfo = "";
					var columnName = AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryPhone; var overrideColumnName = "";
					AddChangeLog(hasChanged, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				
				// AddressPointContactHistoryEmail
				originalValue = this.GetOriginalColumnValue(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryEmail);
				currentValue = str.AddressPointContactHistoryEmail;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && (Convert.ToString(originalValue) != currentValue))
				{
					var hasChanged = Convert.ToString(originalValue); bool hiddenDataChange = false;
					var enumName = ""; var lookupRefFormula = ""; var lookupForeignKeyFormula = ""; var extraInfo = "";
					var columnName = AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryEmail; var overrideColumnName = "";
					AddChangeLog(hasChanged, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				
				// AddressPointContactTrackingToSendDto
				originalValue = this.GetOriginalColumnValue(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactTrackingToSendDto);
				currentValue = str.AddressPointContactTrackingToSendDto;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && (Convert.ToString(originalValue) != currentValue))
				{
					var hasChanged = Convert.ToString(originalValue); bool hiddenDataChange = false;
					var enumName = ""; var lookupRefFormula = ""; var lookupForeignKeyFormula = ""; var extraInfo = "";
					var columnName = AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactTrackingToSendDto; var overrideColumnName = "";
					AddChangeLog(hasChanged, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				
				// AddressPointContactHistoryStatus
				originalValue = this.GetOriginalColumnValue(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryStatus);
				currentValue = str.AddressPointContactHistoryStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && (Convert.ToString(originalValue) != currentValue))
				{
					var hasChanged = Convert.ToString(originalValue); bool hiddenDataChange = false;
					var enumName = ""; var lookupRefFormula = ""; var lookupForeignKeyFormula = ""; var extraInfo = "";
					var columnName = AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryStatus; var overrideColumnName = "";
					AddChangeLog(hasChanged, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				
				// AddressPointContactCustomerIdClient
				originalValue = this.GetOriginalColumnValue(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactCustomerIdClient);
				currentValue = str.AddressPointContactCustomerIdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && (Convert.ToString(originalValue) != currentValue))
				{
					var hasChanged = Convert.ToString(originalValue); bool hiddenDataChange = false;
					var enumName = ""; var lookupRefFormula = ""; var lookupForeignKeyFormula = ""; var extraInfo = "";
					var columnName = AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactCustomerIdClient; var overrideColumnName = "";
					AddChangeLog(hasChanged, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

			}
		}

		private void AddChangeLog(String orginalValue, String currentValue, String columnName, String overrideColumnName, String dataType, String dataTypeExtraInfo, String enumName, String lookupRefFormula, String lookupForeignKeyFormula, String extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Each entry is keyed by this row's key and the data set name, and it holds the old
			// and new text of a single field.
			changeLogsList.Add(new DataChangeLogger() { 
				Id = this.IdAddressPointContactHistory, 
				DataSetname = "AddressPointContactHistory",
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
		
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, String queryStr)
		{
			try
			{
				// Returns at once when performance logging is off, so nothing is built.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				queryStr = StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                
				// The catch below keeps any logging failure from reaching the save that called
				// this.
				DataLog.ProcessLog(new DatabasePerformanceLogger( "AddressPointContactHistory", startQuery, endQuery, queryStr, rowCount, queryType ));    
			}
			catch
			{
				// If there is any issue then just swallow the error because this is just logging!
			}
		}


		public static void Delete(long idAddressPointContactHistory)
		{
			// Deletes by key without loading the row. The bare entity is accepted as an existing
			// row and then marked deleted.
			var entity = new AddressPointContactHistory();
			entity.IdAddressPointContactHistory = idAddressPointContactHistory;
			// AcceptChanges makes the entity look like an existing unchanged row, so marking it
			// deleted produces a delete rather than dropping an unsaved insert.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// In Save the row is Deleted, so no copies for other groups are queued and LogChanges
			// adds nothing.
			entity.Save();
		}
		
		public static void Delete(long idAddressPointContactHistory, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var entity = new AddressPointContactHistory();
			entity.IdAddressPointContactHistory = idAddressPointContactHistory;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Same steps as the other Delete, but the save is passed the given access type.
			entity.Save(sqlAccessType);
		}

		[System.Xml.Serialization.XmlIgnore]
		public AddressPoint UpToAddressPointByIdAddressPoint
		{
			get
			{	
				// Returns null whenever lazy loading is disabled, even if a parent was set before.
				if(this.es.IsLazyLoadDisabled) return null;
				
				// The parent is loaded once and then cached. With no IdAddressPoint, null is
				// returned and nothing is cached.
				if(this._UpToAddressPointByIdAddressPoint == null)
				{
					if(this.IdAddressPoint.HasValue)
					{
						this._UpToAddressPointByIdAddressPoint = new BusinessObjects.AddressPoint();
						this._UpToAddressPointByIdAddressPoint.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AddressPointContactHistory", "CollLoad");
						// Registering the parent lets ApplyPreSaveKeys copy its key into
						// IdAddressPoint when this row is saved.
						this.SetPreSave("UpToAddressPointByIdAddressPoint", this._UpToAddressPointByIdAddressPoint);
						this._UpToAddressPointByIdAddressPoint.Query.Where(this._UpToAddressPointByIdAddressPoint.Query.IdAddressPoint == this.IdAddressPoint);
						this._UpToAddressPointByIdAddressPoint.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AddressPointContactHistory", "CollLoad");
						this._UpToAddressPointByIdAddressPoint.Query.Load();
					}
				}

				return this._UpToAddressPointByIdAddressPoint;
			}
			
			set
			{
				this.RemovePreSave("UpToAddressPointByIdAddressPoint");
				

				// Setting null clears both the foreign key and the cached parent.
				if(value == null)
				{
					this.IdAddressPoint = null;
					this._UpToAddressPointByIdAddressPoint = null;
				}
				else
				{
					this.IdAddressPoint = value.IdAddressPoint;
					this._UpToAddressPointByIdAddressPoint = value;
					this.SetPreSave("UpToAddressPointByIdAddressPoint", this._UpToAddressPointByIdAddressPoint);
				}
				
			}
		}
		
		protected override void ApplyPreSaveKeys()
		{
			// A newly saved parent's key is copied into the foreign key at save time, unless this
			// row is being deleted.
			if (!this.es.IsDeleted && this._UpToAddressPointByIdAddressPoint != null)
			{
				this.IdAddressPoint = this._UpToAddressPointByIdAddressPoint.IdAddressPoint;
			}
		}
	}
}
