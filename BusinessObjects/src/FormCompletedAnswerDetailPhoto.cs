/*
 * Persists one photo-detail row and copies each insert or update to other database groups through
 * one Save path. Save picks the connection and asks SessionData which other groups the table must
 * also be written to. It builds a copy for each group and saves this row first, with change and
 * timing logs. It then saves the copies with lookForOtherTablesToSave cleared, so they take the
 * plain base.Save branch and never fan out again. The parent-answer property and ApplyPreSaveKeys
 * keep IdFormCompletedAnswer in step with a linked parent during hierarchical saves.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'FormCompletedAnswerDetailPhoto' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("FormCompletedAnswerDetailPhoto")]
	public class FormCompletedAnswerDetailPhoto : esFormCompletedAnswerDetailPhoto
	{
		/// <summary>
		/// When true, Save writes copies to the other groups and logs changes; copies made inside
		/// Save set it to false so their own Save does only base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public FormCompletedAnswerDetailPhoto()
		{

		}

		/// <summary>
		/// Used by the debugger display.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		override public esEntity CreateInstance()
		{
				return new FormCompletedAnswerDetailPhoto();
		}
		
		/// <summary>
		/// Returns a new entity holding this row's values for every current column except those
		/// whose lower-cased name starts with "id". So the primary key and the foreign keys
		/// IdFormCompletedAnswer and IdFileLocation are not copied.
		/// </summary>
		public override T Clone<T>()
		{
			T newObj = new T();

			foreach (var columnName in base.GetCurrentListOfColumns())
			{
				// Example: "IdFileLocation" lower-cases to "idfilelocation", which starts with
				// "id", so it is skipped.
				if (!columnName.ToLower().StartsWith("id"))
				{
					var result = this.GetColumn(columnName);
					((esEntity)(object)newObj).SetColumn(columnName, result);
				}
			}
			return newObj;
		}

		/// <summary>
		/// Copies the same non-"id" columns onto an existing entity, leaving its keys as they are;
		/// Save uses this to bring a loaded copy in another group up to date.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					var result = this.GetColumn(columnName);
					entity.SetColumn(columnName, result);
				}
			}
		}

		public override void Save()
		{
			// The connection is chosen from the forced database group, if any, before anything is
			// read or written.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "Save");

			// Captured now because base.Save changes RowState, and the copies still need to know
			// that this was an insert.
			var wasRowAdded = (RowState == esDataRowState.Added);
			List<FormCompletedAnswerDetailPhoto> entities = new List<FormCompletedAnswerDetailPhoto>();

			if (lookForOtherTablesToSave)
			{
				// Each returned number is another group that must receive the same change; deleted
				// or unchanged rows add no copies, so they reach only this group.
				var dbNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("FormCompletedAnswerDetailPhoto", forceDatabaseGroup);
				foreach (var dbNumber in dbNumbers)
				{
					if (RowState == esDataRowState.Modified)
					{
						FormCompletedAnswerDetailPhoto tempEntityToOtherGroup = new FormCompletedAnswerDetailPhoto();
						tempEntityToOtherGroup.ForceDataBaseGroup(dbNumber);
						// An update is applied to the copy in the other group when a row with the
						// same key already exists there.
						if (!tempEntityToOtherGroup.LoadByPrimaryKey(IdFormCompletedAnswerDetailPhoto))
						{
							// A row missing from group 0 is not created there; in any other group
							// it is inserted under the same key.
							if (dbNumber == 0)
								continue;
							// Row is missing in the other group, so insert it there
							tempEntityToOtherGroup = this.Clone<FormCompletedAnswerDetailPhoto>();
							tempEntityToOtherGroup.IdFormCompletedAnswerDetailPhoto = IdFormCompletedAnswerDetailPhoto;
							// Auto-increment is switched off so the insert keeps this row's key
							// instead of having the database make a new one.
							tempEntityToOtherGroup.Meta.Columns.FindByColumnName("IdFormCompletedAnswerDetailPhoto").IsAutoIncrement = false;
							tempEntityToOtherGroup.ForceDataBaseGroup(dbNumber);
							tempEntityToOtherGroup.RowState = esDataRowState.Added;
						}
						// Stops the copy's own Save from looking up other groups again, which
						// would repeat the fan-out.
						tempEntityToOtherGroup.lookForOtherTablesToSave = false;
						// Overwrites the loaded or cloned copy with this row's current non-key
						// values.
						Clone(tempEntityToOtherGroup);
						entities.Add(tempEntityToOtherGroup);
					}
					else if (RowState == esDataRowState.Added)
					{
						// A new row is cloned without its key, because the key is only known after
						// this row's insert; it is filled in after base.Save.
						FormCompletedAnswerDetailPhoto tempEntityToOtherGroup = this.Clone<FormCompletedAnswerDetailPhoto>();
						tempEntityToOtherGroup.ForceDataBaseGroup(dbNumber);
						tempEntityToOtherGroup.lookForOtherTablesToSave = false;
						entities.Add(tempEntityToOtherGroup);
					}
				}
			}
			else
			{
				// Copies reach here: a plain save with no change log, performance log or further
				// copies.
				base.Save();
				return;
			}

			var queryStart = DateTime.UtcNow; // to measure performance of the SQL

			List<LoggingBase> dataChangeLogs = new List<LoggingBase>(); ;
			// Collected before base.Save, while RowState and the original column values still
			// describe the pending edit.
			LogChanges(dataChangeLogs);

			SetSearchText();

			// This group's row is written before any copies, so a newly generated key exists
			// before the copies need it.
			base.Save();

			if (dataChangeLogs.Count > 0)
				DataLog.ProcessLog(dataChangeLogs);

			var queryEnd = DateTime.UtcNow; // to measure performance of the SQL
			LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (var entity in entities)
			{
				// For inserts, every copy gets the key this row has just received, and
				// auto-increment is off, so all groups store the same id.
				if (wasRowAdded)
				{
					// Update key fields otherwise it will cause key violation on foreign key, since the insert hasn't been commited
					entity.IdFormCompletedAnswerDetailPhoto = this.IdFormCompletedAnswerDetailPhoto;
					entity.Meta.Columns.FindByColumnName("IdFormCompletedAnswerDetailPhoto").IsAutoIncrement = false;
				}
				// Each copy is saved on its own after this row; a failure here leaves the rows
				// already saved in place.
				entity.Save();
			}
		}

		#region SearchText

		internal void SetSearchText()
		{
			if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
				return; // only for inserts and updates
			string searchTextComposite = string.Empty;
		}

		#endregion
		
		#region Columns Type
		/// <summary>
		/// Maps the three key columns to their .NET type name; any other name, including a
		/// misspelled one, gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFormCompletedAnswerDetailPhoto:
					return "System.Int64";
				case FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFormCompletedAnswer:
					return "System.Int64";
				case FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFileLocation:
					return "System.Int64";
				default:
					return "";
			}
		}
		#endregion
		#region Fields

		/// <summary>
		/// Adds one entry per changed foreign key, and only for updated rows. Values are compared
		/// as text: original 5 and current "7" give an entry from "5" to "7".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (RowState == esDataRowState.Modified)
			{

				var orginalValue = GetOriginalColumnValue("IdFormCompletedAnswer");
				var currentValue = str.IdFormCompletedAnswer;
				var dataType = "System.Int64";
				var dataTypeExtraInfo = String.Empty;
				// A change to or from null is not logged, because both values must be non-null
				// before they are compared.
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdFormCompletedAnswer", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
				orginalValue = GetOriginalColumnValue("IdFileLocation");
				currentValue = str.IdFileLocation;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdFileLocation", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
					}
				}
			}
		}
		/// <summary>
		/// Wraps one field change in a DataChangeLogger keyed by this row's primary key. Note that
		/// DataTypeExtraInfo is filled from extraInfo, not from dataTypeExtraInfo.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger() { Id = this.IdFormCompletedAnswerDetailPhoto, DataSetname = "FormCompletedAnswerDetailPhoto", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
		}
		#endregion
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Logging must never break a save, so any error while building or sending the
			// performance entry is swallowed.
			try
			{
				if (DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					queryStr = queryStr.IfNullOrEmpty(string.Empty);
					DataLog.ProcessLog(new DatabasePerformanceLogger("FormCompletedAnswerDetailPhoto", startQuery, endQuery, queryStr, rowCount, queryType));
				}
			}
			catch { } // don't worry about errors
		}
		#region DeleteMethods

		/// <summary>
		/// Deletes a row from the database table.
		/// </summary>
		/// <param name="idFormCompletedAnswerDetailPhoto">The primary key of the row to delete</param>
		public static void Delete(long idFormCompletedAnswerDetailPhoto)
		{
			// Builds an entity holding only the key; AcceptChanges makes it look like an unchanged
			// loaded row, so MarkAsDeleted and Save issue a delete without reading the row first.
			FormCompletedAnswerDetailPhoto entity = new FormCompletedAnswerDetailPhoto() { IdFormCompletedAnswerDetailPhoto = idFormCompletedAnswerDetailPhoto };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Deletes a row from the database table.
		/// </summary>
		/// <param name="idFormCompletedAnswerDetailPhoto">The primary key of the row to delete</param>
		public static void Delete(long idFormCompletedAnswerDetailPhoto, esSqlAccessType sqlAccessType)
		{
			// Same as the overload above, but saves with the given SQL access type.
			FormCompletedAnswerDetailPhoto entity = new FormCompletedAnswerDetailPhoto() { IdFormCompletedAnswerDetailPhoto = idFormCompletedAnswerDetailPhoto };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Foreign Keys

		#region UpToFormCompletedAnswerByIdFormCompletedAnswer - FK_M5CB_0014503I98A0BB48DDE1_0
		/// <summary>
		/// Generated by EntitySpaces Architecture 
		/// 
		/// Many To One
		/// </summary>

		[XmlIgnore]
		public FormCompletedAnswer UpToFormCompletedAnswerByIdFormCompletedAnswer
		{
			set
			{
				// Any link to a parent registered earlier is dropped first, so at most one parent
				// is saved ahead of this row.
				this.RemovePreSave("UpToFormCompletedAnswerByIdFormCompletedAnswer");
				if(value == null)
				{
					this.IdFormCompletedAnswer = null;
					this._UpToFormCompletedAnswerByIdFormCompletedAnswer = null;
				}
				else
				{
					this.IdFormCompletedAnswer = value.IdFormCompletedAnswer;
					this._UpToFormCompletedAnswerByIdFormCompletedAnswer = value;
					this.SetPreSave("UpToFormCompletedAnswerByIdFormCompletedAnswer", this._UpToFormCompletedAnswerByIdFormCompletedAnswer);
				}
			}
			get
			{
				// With lazy loading disabled this returns null even if a parent was assigned
				// through the setter.
				if(this.es.IsLazyLoadDisabled)
					return null;
				if(this._UpToFormCompletedAnswerByIdFormCompletedAnswer == null)
				{
					// The parent is loaded once, through the same database group as this row, and
					// cached. A null foreign key leaves the property null.
					if(this.IdFormCompletedAnswer != null)
					{
						this._UpToFormCompletedAnswerByIdFormCompletedAnswer = new FormCompletedAnswer();
						this._UpToFormCompletedAnswerByIdFormCompletedAnswer.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "CollLoad");
						this.SetPreSave("UpToFormCompletedAnswerByIdFormCompletedAnswer", this._UpToFormCompletedAnswerByIdFormCompletedAnswer);
						this._UpToFormCompletedAnswerByIdFormCompletedAnswer.Query.Where(this._UpToFormCompletedAnswerByIdFormCompletedAnswer.Query.IdFormCompletedAnswer == this.IdFormCompletedAnswer);
						this._UpToFormCompletedAnswerByIdFormCompletedAnswer.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormCompletedAnswerDetailPhoto", "CollLoad");
						this._UpToFormCompletedAnswerByIdFormCompletedAnswer.Query.Load();
					}
				}
				return this._UpToFormCompletedAnswerByIdFormCompletedAnswer;
			}
		}
		#endregion

		/// <summary>
		/// Used internally for retrieving AutoIncrement keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// After a linked parent is saved, its possibly new key is copied into the foreign key;
			// deleted rows are skipped.
			if(!this.es.IsDeleted && this._UpToFormCompletedAnswerByIdFormCompletedAnswer != null)
			{
				this.IdFormCompletedAnswer = this._UpToFormCompletedAnswerByIdFormCompletedAnswer.IdFormCompletedAnswer;
			}
		}
		#endregion

	}
}
