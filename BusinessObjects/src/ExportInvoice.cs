/*
 * Entity for one export-invoice row, which ties an invoice to an export rule. Its Save writes the
 * row to its own database group and then mirrors it into each other group that SessionData lists
 * for this table. Copies are built before the base save and saved after it. Their
 * lookForOtherTablesToSave is false, so each copy goes straight to the base save. Change logging
 * and performance timing wrap only the outer save. The two Up-To properties lazily load the
 * related rule and invoice, and ApplyPreSaveKeys copies their keys into the foreign key columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ExportInvoice")]
	public class ExportInvoice : esExportInvoice
	{
		/// <summary>
		/// When true, Save fans the row out to other database groups. Copies built in Save set it
		/// to false, so their own Save skips the fan-out, change logging and timing, and calls the
		/// base save directly.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;		
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
		    get { return base.Debug;}
		}	
		
		#region Class Constructor	
		public ExportInvoice()
		{
		}
		#endregion
		#region Clone Methods		
		
		///<summary>
		/// Creates an unique instance of esExportInvoice( )
		/// </summary>		
		public override esEntity CreateInstance() 
		{
			return new ExportInvoice();
		}
        ///<summary>
        /// Clones a generic esExportInvoice instance to a new instance of esExportInvoice, copying the column values.
        /// </summary>		
        public override T Clone<T>() 
		{
			// Only the primary key column is skipped, so foreign keys such as IdInvoice and
			// IdExportRule are copied; the caller sets the primary key itself.
			T cloned = new T();
			foreach(string colName in GetCurrentListOfColumns())
			{
				if(!string.Equals(colName, ExportInvoiceMetadata.ColumnNames.IdExportInvoice, StringComparison.OrdinalIgnoreCase))
				{
					object colValue = this.GetColumn(colName);
					cloned.SetColumn(colName, colValue);
				}
			}
			return cloned;
        }
         ///<summary>
        /// Clones a generic esExportInvoice instance to another esExportInvoice instance, copying the column values.
        /// </summary>		
		public void Clone(esEntity entity)
		{
			// Same primary key filter as Clone<T>, so copying onto an existing row leaves its
			// primary key untouched.
			foreach (string colName in GetCurrentListOfColumns())
            {
                if(!string.Equals(colName, ExportInvoiceMetadata.ColumnNames.IdExportInvoice, StringComparison.OrdinalIgnoreCase))
				{
					object colValue = this.GetColumn(colName);
					entity.SetColumn(colName, colValue);
				}
            }
		}
		#endregion
		#region esRowState Save StartOfStateRegion
        /// <summary>
		/// Saves the data to the database.
		/// </summary>
        public override void Save()
        {
             this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportInvoice", "Save");
			// Read before base.Save runs, so the loop after the save knows whether this was an
			// insert whose generated key the copies must take.
			bool isNew = this.RowState == esDataRowState.Added;
			List<ExportInvoice> additionalClones = new List<ExportInvoice>();
			if (this.lookForOtherTablesToSave)
			{
				List<int> dbGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("ExportInvoice", this.forceDatabaseGroup);
			    // Only Modified and Added rows get copies here. A Deleted row, such as the one
			    // Delete builds, adds none, so the delete reaches only this row's own group.
			    foreach(int num in dbGroupNumbers)
			    {
					// A modified row is matched by primary key in each other group; if it is found
					// there, that row is loaded and overwritten with this row's non-key columns.
					if (this.RowState == esDataRowState.Modified)
					{
						var temp = new ExportInvoice();
						temp.ForceDataBaseGroup(num);
						// A row found under this key in the other group is kept as the target, so
						// the copy becomes an update of that row there.
						var haveOtherTable = temp.LoadByPrimaryKey(this.IdExportInvoice);
						// Missing in a group other than 0, the row is inserted there with the same
						// key, so auto-increment is turned off to keep the key instead of
						// generating one. Group 0 gets no copy.
						if (!haveOtherTable)
						{
							if (num == 0) continue;
							temp = this.Clone<ExportInvoice>();
							temp.IdExportInvoice = this.IdExportInvoice;
							temp.Meta.Columns.FindByColumnName("IdExportInvoice").IsAutoIncrement = false;
							temp.ForceDataBaseGroup(num);
							temp.RowState = esDataRowState.Added;
						}
						temp.lookForOtherTablesToSave = false;
						// Copies this row's current non-key values onto the loaded or newly built
						// row, so both branches end with the same data.
						Clone(temp);
						additionalClones.Add(temp);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The clone has no key yet, because an added row gets its IdExportInvoice
						// from base.Save; the loop at the end fills it in.
						var temp = this.Clone<ExportInvoice>();
						temp.ForceDataBaseGroup(num);
						temp.lookForOtherTablesToSave = false;
						additionalClones.Add(temp);
					}
			    }
			}
			else
			{
				base.Save();
				return;
			}
  
            DateTime queryStart = System.DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // LogChanges only looks at a Modified row, so it is called while the row still has
            // that state, before base.Save.
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            
             
            DateTime queryEnd = System.DateTime.UtcNow;
            LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Copies are saved after this row so that an insert's generated key exists. For an
            // insert, each copy takes that key with auto-increment off, so every group stores the
            // same IdExportInvoice. A copy of a row found in its group keeps the loaded key.
            foreach (var temp in additionalClones)
            {
                if(isNew)
                {
                    temp.IdExportInvoice = this.IdExportInvoice;
                    temp.Meta.Columns.FindByColumnName("IdExportInvoice").IsAutoIncrement = false;
                }
                temp.Save();
            }
        }	
		#region Save Related Blobs / Code Blobs
		
	
		/// <summary>
		/// Acts only on Added or Modified rows; both this Save and the collection's call it just
		/// before the base save.
		/// </summary>
		internal void SetSearchText()
		{
		    if (this.RowState != esDataRowState.Added &&
		        this.RowState != esDataRowState.Modified)
		        return;
		    var searchText = "";
		}
		#endregion
		/// <summary>
		/// Maps a column name to its CLR type name by exact, case-sensitive match, and an unknown
		/// name gives an empty string. For example, ExportInvoiceCompleted gives "System.Boolean".
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case ExportInvoiceMetadata.ColumnNames.IdExportInvoice:
				    return "System.Int64";
				case ExportInvoiceMetadata.ColumnNames.IdInvoice:
				    return "System.Int64";
				case ExportInvoiceMetadata.ColumnNames.IdExportRule:
				    return "System.Int64";
				case ExportInvoiceMetadata.ColumnNames.ExportInvoiceCompleted:
				    return "System.Boolean";
				case ExportInvoiceMetadata.ColumnNames.ExportInvoiceCreatedDate:
				    return "System.DateTime";
				case ExportInvoiceMetadata.ColumnNames.ExportInvoiceSuccessDate:
				    return "System.DateTime";
				case ExportInvoiceMetadata.ColumnNames.ExportInvoiceCancelledReason:
				    return "System.String";
			}
			return "";
		}
		#endregion
		#region LogCustomer
		/// <summary>
		/// Called before the base save by this Save and by the collection's, with a list they pass
		/// to DataLog.ProcessLog only when it is non-empty; only a Modified row is looked at.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
				string dataType = String.Empty;
				string dataTypeExtraInfo = String.Empty;
            }
        }

		private void AddChangeLog(string orginalValue, string currentValue, 
			string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
			List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
		}
		#endregion
		#region LogSystemLog
  		/// <summary>
  		/// Sends one performance entry tagged "ExportInvoice", and only when DataLog's performance
  		/// logger is enabled. Any exception inside is caught and dropped, so logging cannot turn a
  		/// finished save into a failure.
  		/// </summary>
  		internal static void LogDatabasePerformance(System.DateTime startQuery, 
			System.DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
		    try
		    {
		        if (!DataLog.LogDatabasePerformanceLoggerEnabled)
		            return;
		        queryStr = queryStr.IfNullOrEmpty(string.Empty);
		        DataLog.ProcessLog(new DatabasePerformanceLogger("ExportInvoice", startQuery, endQuery, queryStr, rowCount, queryType));
		    }
		    catch{}
		}
		#endregion
		
		#region Delete Methods	
		
		/// <summary>
		/// Deletes by key without loading the row. The new entity holds only the key, AcceptChanges
		/// makes it look like an unchanged loaded row, and MarkAsDeleted turns it into a delete
		/// that the overridden Save sends to this entity's own group.
		/// </summary>
		public static void Delete(System.Int64 idExportInvoice)
		{
			ExportInvoice entity = new ExportInvoice();
			entity.IdExportInvoice = idExportInvoice;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
			
		}		
		
		/// <summary>
		/// Same steps, but ends with the Save overload that takes an access type, which this class
		/// does not override.
		/// </summary>
		public static void Delete(System.Int64 idExportInvoice, esSqlAccessType sqlAccessType)
		{
			ExportInvoice entity = new ExportInvoice();
			entity.IdExportInvoice = idExportInvoice;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}		
		#endregion
		#region Foreign Key Properties
		
		/// <summary>
		/// Represents the "ExportRuleFK_" foreign keyed one-to-many related entities. 
		/// </summary>
		[XmlIgnore]
		public ExportRule UpToExportRuleByIdExportRule
		{
			get
			{
                // With lazy loading disabled this returns null, even when a rule was already
                // loaded or assigned.
                if (this.es.IsLazyLoadDisabled) return null;
				
				// The rule is queried once and cached in the field. When IdExportRule is null, no
				// query runs and null comes back, and the check repeats on each later call.
				if(_UpToExportRuleByIdExportRule == null)
				{
					if(this.IdExportRule.HasValue)
					{
						_UpToExportRuleByIdExportRule = new ExportRule();
						_UpToExportRuleByIdExportRule.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportInvoice", "CollLoad");
						// Registered with SetPreSave so that ApplyPreSaveKeys can read this rule's
						// key.
						this.SetPreSave("UpToExportRuleByIdExportRule", _UpToExportRuleByIdExportRule);
						((esDynamicQuerySerializable)_UpToExportRuleByIdExportRule.Query).Where(_UpToExportRuleByIdExportRule.Query.IdExportRule == this.IdExportRule);
						_UpToExportRuleByIdExportRule.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportInvoice", "CollLoad");
						_UpToExportRuleByIdExportRule.Query.Load();
					}
				}
				
				return _UpToExportRuleByIdExportRule;
			}
				
			// Assigning a rule copies its IdExportRule and registers it for ApplyPreSaveKeys,
			// while assigning null clears both the foreign key and the cache. RemovePreSave runs
			// first so an earlier registration never lingers.
			set
			{
				 this.RemovePreSave("UpToExportRuleByIdExportRule");

				if(value == null)
				{
					this.IdExportRule = null;
					this._UpToExportRuleByIdExportRule = null;
				}
				else
				{
					this.IdExportRule = value.IdExportRule;
					this._UpToExportRuleByIdExportRule = value;
					this.SetPreSave("UpToExportRuleByIdExportRule", _UpToExportRuleByIdExportRule);
				}
				
			}
		}
		
		/// <summary>
		/// Represents the "InvoiceFK_" foreign keyed one-to-many related entities. 
		/// </summary>
		[XmlIgnore]
		public Invoice UpToInvoiceByIdInvoice
		{
			get
			{
                // Same rules as the rule getter, keyed on IdInvoice: null with lazy loading off,
                // no query for a null key, and loaded once then cached.
                if (this.es.IsLazyLoadDisabled) return null;
				
				if(_UpToInvoiceByIdInvoice == null)
				{
					if(this.IdInvoice.HasValue)
					{
						_UpToInvoiceByIdInvoice = new Invoice();
						_UpToInvoiceByIdInvoice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportInvoice", "CollLoad");
						this.SetPreSave("UpToInvoiceByIdInvoice", _UpToInvoiceByIdInvoice);
						((esDynamicQuerySerializable)_UpToInvoiceByIdInvoice.Query).Where(_UpToInvoiceByIdInvoice.Query.IdInvoice == this.IdInvoice);
						_UpToInvoiceByIdInvoice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportInvoice", "CollLoad");
						_UpToInvoiceByIdInvoice.Query.Load();
					}
				}
				
				return _UpToInvoiceByIdInvoice;
			}
				
			set
			{
				 this.RemovePreSave("UpToInvoiceByIdInvoice");

				if(value == null)
				{
					this.IdInvoice = null;
					this._UpToInvoiceByIdInvoice = null;
				}
				else
				{
					this.IdInvoice = value.IdInvoice;
					this._UpToInvoiceByIdInvoice = value;
					this.SetPreSave("UpToInvoiceByIdInvoice", _UpToInvoiceByIdInvoice);
				}
				
			}
		}
		
		/// <summary>
		/// Copies the keys of any attached rule and invoice into IdExportRule and IdInvoice, so a
		/// key set on the related entity after it was attached still reaches this row. A deleted
		/// row is left alone.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToExportRuleByIdExportRule != null)
			{
				this.IdExportRule = this._UpToExportRuleByIdExportRule.IdExportRule;
			}
			if(!this.es.IsDeleted && this._UpToInvoiceByIdInvoice != null)
			{
				this.IdInvoice = this._UpToInvoiceByIdInvoice.IdInvoice;
			}
		}
		
		#endregion
		
	}
}
