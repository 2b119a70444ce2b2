/*
 * Wraps one Dictionary row with save logic that copies each insert or update into other database
 * groups, writes a field-level change log and records how long the save took. Save first builds a
 * copy for each group number SessionData returns. It then logs this row's changes, saves this row,
 * and finally saves the copies; an inserted copy receives the key this row was just given. Copies
 * have lookForOtherTablesToSave turned off, so their own Save goes straight to the base save and
 * does not copy again. The rest of the file links the zero-to-many DictionaryValue collection: it
 * loads lazily, joins for prefetch, and pushes this key onto added children in ApplyPostSaveKeys.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;


using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("Dictionary")]
	public class Dictionary : esDictionary
	{
		/// <summary>
		/// Cached child collection. The property getter creates it on first read, and only
		/// assigning null to that property clears it.
		/// </summary>
		private DictionaryValueCollection _DictionaryValueCollectionByIdDictionary;
		/// <summary>
		/// When true, Save copies the row into other database groups. Copies built inside Save set
		/// this to false, so their own Save calls go directly to the base save and never make
		/// further copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Constructors
		public Dictionary() : base()
		{
		}
		#endregion

		#region Base Class Overrides
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		
		public override esEntity CreateInstance()
		{
			return new Dictionary();
		}
				
		/// <summary>
		/// Builds a new T and copies every current column except those whose lower-cased name
		/// starts with "id". IdDictionary and IdClient are therefore not copied, and any caller
		/// that needs the key sets it afterwards, as Save does.
		/// </summary>
		override public T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();

			foreach (string s in this.GetCurrentListOfColumns())
			{
				// Id is reserved for the auto increment Datasetid feature, so just ignore this selection
				if (!s.ToLower().StartsWith("id"))
				{
					object linkingColumnValue = this.GetColumn(s);
					clone.SetColumn(s, linkingColumnValue);
				}
			}
			
			return clone;
		}
		
		/// <summary>
		/// Does the same column copy as Clone&lt;T&gt;, but onto an existing entity. Save uses it
		/// to overwrite a loaded or recreated row with this row's values while leaving that row's
		/// IdDictionary as it is.
		/// </summary>
		public void Clone(esEntity entity)
		{			
			foreach (string s in this.GetCurrentListOfColumns())
			{
				// Id is reserved for the auto increment Datasetid feature, so just ignore this selection
				if (!s.ToLower().StartsWith("id"))
				{
					object linkingColumnValue = this.GetColumn(s);				
					entity.SetColumn(s, linkingColumnValue);
				}
			}
		}		
		#endregion
		
	
		#region Save & Delete Methods
		
		/// <summary>
		/// Make sure we call the stored procedure appropriate to what happened
		/// </summary>
		public override void Save()
		{			
			// The connection name depends on the forced database group and the operation, so it is
			// set before anything below loads or saves.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Dictionary", "Save");

			
			// Captured up front so that the final loop still knows this save was an insert after
			// base.Save has run.
			bool performInsertAndUpdate = this.RowState == esDataRowState.Added;
			
			List<Dictionary> insertAndUpdateTables = new List<Dictionary>();
			
			
			// look for other tables that you have to save to.
			if (lookForOtherTablesToSave)
			{
				
				// Runs once for each extra group number SessionData reports for Dictionary. An
				// empty list means no copies, and the save proceeds as a plain save with logging.
				// Rows that are neither Modified nor Added add nothing here.
				foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("Dictionary", this.forceDatabaseGroup))
				{
				
					if (this.RowState == esDataRowState.Modified)
					{				
						Dictionary dictionaryToSave = new Dictionary();
						dictionaryToSave.ForceDataBaseGroup(groupNumber);
				
						// Looks up the same key in the target group. If the row is found, the
						// loaded row becomes the copy to update.
						bool foundGroup = dictionaryToSave.LoadByPrimaryKey(this.IdDictionary);
						if (foundGroup == false)
						{				
							// If the key is missing in a non-zero group, the row is rebuilt there
							// as an insert that carries the same key. For group 0, the unloaded
							// new entity is kept as it is.
							if (groupNumber != 0)
							{
								dictionaryToSave = this.Clone<Dictionary>();
								dictionaryToSave.IdDictionary = this.IdDictionary;
								
								// Turns off auto increment on the copy so that the explicit
								// IdDictionary is written instead of a generated one.
								dictionaryToSave.Meta.Columns.FindByColumnName("IdDictionary").IsAutoIncrement = false;
								dictionaryToSave.ForceDataBaseGroup(groupNumber);
								dictionaryToSave.RowState = esDataRowState.Added;
							}
						}
							
					
						dictionaryToSave.lookForOtherTablesToSave = false;
						// Overwrites the copy's columns, except those whose names start with "id",
						// with this row's current values, so the copy carries the update.
						this.Clone(dictionaryToSave);
						insertAndUpdateTables.Add(dictionaryToSave);									
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert, the copy is a column clone without a key. The key is
						// filled in at the end, once this row's base save has produced
						// IdDictionary.
						Dictionary dictionaryToSave = this.Clone<Dictionary>();
		
						dictionaryToSave.ForceDataBaseGroup(groupNumber);
				
						
						dictionaryToSave.lookForOtherTablesToSave = false;
						insertAndUpdateTables.Add(dictionaryToSave);
					}
				}
			}
			else
			{
				// Copies built by another Dictionary's Save end here. They are saved alone,
				// without change logging or timing.
				base.Save();
				
				return;
			}
			

			
			var startQuery = DateTime.UtcNow;
			// fill the change log
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

		

			// Runs before base.Save because it reads RowState and the original column values,
			// which are the changes still waiting to be saved.
			LogChanges(changeLogsList);
			
			// add the search text here

			SetSearchText();
		
			
			// save the one off change fields
			base.Save();

			// save our change log as to what changed
			if (changeLogsList.Count > 0)
			{
				// Change entries are written only when at least one tracked column differed.
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			
			
			// log query performance
			var endQuery = DateTime.UtcNow;
			// The row count is 1 because one entity was saved. The SQL text is whatever the query
			// last ran.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
			
			
			
			#region also save to other tables


			// Copies are saved only after this row, so that an inserted row can hand them the key
			// the database has just produced.
			foreach (Dictionary dictionaryToSave in insertAndUpdateTables)
			{
				if (performInsertAndUpdate)
				{
					// Example: this row inserts and receives IdDictionary 42. Each copy then gets
					// 42 with auto increment off, so every group holds the row under the same key.
					dictionaryToSave.IdDictionary = this.IdDictionary;
					dictionaryToSave.Meta.Columns.FindByColumnName("IdDictionary").IsAutoIncrement = false;
				}
				
						   
				dictionaryToSave.Save();
			}				
			#endregion	
			
		}

		/// <summary>
		/// Maps a column name to the name of its .NET type. Any other name, including one with
		/// different letter case, returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdDictionary": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "DictionaryType": return "System.Int32";
				case "DictionaryCreatedDate": return "System.DateTime";
			}

			return "";
		}	


		internal void SetSearchText()
		{
			// this function builds the search text which is used to display the search for a record display
			//  this function is called before the save so bear that in mind
		
			if (this.RowState == esDataRowState.Added ||
				this.RowState == esDataRowState.Modified)
			{
				string searchText = string.Empty;
				
			}
		}
		
		
		/// <summary>
		/// Works only on Modified rows. It appends one DataChangeLogger entry for each of IdClient,
		/// DictionaryType and DictionaryCreatedDate whose original and current values differ when
		/// compared as strings. IdDictionary is not compared. A column is skipped when either value
		/// is null, so a change to or from null adds no entry.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				
				
				
				object originalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				
				originalValue = this.GetOriginalColumnValue(DictionaryMetadata.ColumnNames.IdClient);
				// str supplies the current value already as a string, so it can be compared with
				// Convert.ToString of the original value.
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				
				
							
				
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string originalValueString = Convert.ToString(originalValue);
						
						bool isVirtualColumn = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						
					
						string columnName = DictionaryMetadata.ColumnNames.IdClient;
						string overrideColumnName = ""; 

						
						AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isVirtualColumn);	

					}
				}
				
				
				
				originalValue = this.GetOriginalColumnValue(DictionaryMetadata.ColumnNames.DictionaryType);
				currentValue = str.DictionaryType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				
				
							
				
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string originalValueString = Convert.ToString(originalValue);
						
						bool isVirtualColumn = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						
					
						string columnName = DictionaryMetadata.ColumnNames.DictionaryType;
						string overrideColumnName = ""; 

						
						AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isVirtualColumn);	

					}
				}
				
				
				
				originalValue = this.GetOriginalColumnValue(DictionaryMetadata.ColumnNames.DictionaryCreatedDate);
				currentValue = str.DictionaryCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				
				
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string originalValueString = Convert.ToString(originalValue);
						// Dates are logged as tick counts rather than formatted text, and the new
						// value is converted the same way. For example, an original whose Ticks
						// are 5000 is logged as "5000". If the original is not a DateTime, the
						// strings are kept as they are.
						if (originalValue is System.DateTime)
						{
							System.DateTime originalDateTime = (System.DateTime)originalValue;
							
							originalValueString = originalDateTime.Ticks.ToString(); // thus tell the log we have to convert back to datetime if we want to display this
							currentValue = this.DictionaryCreatedDate.Ticks.ToString();
							

						}
						
						
						bool isVirtualColumn = false;
						string enumName = "";
						string lookupRefFormula = "";
						string lookupForeignKeyFormula = "";
						string extraInfo = "";
						
					
						string columnName = DictionaryMetadata.ColumnNames.DictionaryCreatedDate;
						string overrideColumnName = ""; 

						
						AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, isVirtualColumn);	
					}
				}
				
				
				
			}
		}
		
		/// <summary>
		/// Wraps the arguments in a DataChangeLogger tagged with this row's IdDictionary and the
		/// dataset name "Dictionary". The last argument is stored as HiddenDataChange.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger
			{
				Id = this.IdDictionary,
				DataSetname = "Dictionary",                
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
		/// Writes a timing record for the Dictionary dataset only when the performance logger is
		/// enabled. Any exception is caught and ignored, so performance logging cannot make a save
		/// fail.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{

				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(string.Empty);


				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("Dictionary", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// dont fail
			}
		}


		#endregion
		


		#region DestroyMethods

		///<summary>
		/// Pass i.e. clientId
		/// </summary>
		public static void Delete(System.Int64 idDictionary)
		{
			// Deletes by key without loading the row. AcceptChanges makes the new entity count as
			// an existing row, and MarkAsDeleted then turns the following Save into a delete of
			// that key.
			var obj = new Dictionary
			{
				IdDictionary = idDictionary
			};

			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		///<summary>
		/// Pass i.e. clientId
		/// </summary>
		public static void Delete(System.Int64 idDictionary, esSqlAccessType sqlAccessType)
		{
			// Does the same delete by key, passing the access type to the Save overload that takes
			// an esSqlAccessType.
			var obj = new Dictionary
			{
				IdDictionary = idDictionary
			};

			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#endregion

	
		#region DictionaryValueCollectionByIdDictionary - Zero To Many
		
		/// <summary>
		/// Describes the parent-to-child link for prefetching. The children are the DictionaryValue
		/// rows whose IdDictionary equals this row's IdDictionary, which is a single-column key.
		/// </summary>
		static public esPrefetchMap Prefetch_DictionaryValueCollectionByIdDictionary
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = DictionaryValueCollectionByIdDictionary_Delegate;
				map.PropertyName = "DictionaryValueCollectionByIdDictionary";
				map.MyColumnName = "IdDictionary";
				map.ParentColumnName = "IdDictionary";
				map.IsMultiPartKey = false;
				return map;
			}
		}	

		/// <summary>
		/// Builds one join step. The current query, or a new DictionaryValueQuery on the first
		/// step, is inner-joined to a new Dictionary query on IdDictionary. That Dictionary query
		/// becomes the target of the next step.
		/// </summary>
		static private void DictionaryValueCollectionByIdDictionary_Delegate(esPrefetchParameters data)
		{
			DictionaryQuery parent = new DictionaryQuery(data.NextAlias());
			DictionaryValueQuery me = data.You != null ? data.You as DictionaryValueQuery : new DictionaryValueQuery(data.NextAlias());


			// The child query from the first step becomes the root that every later join is added
			// to.
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			


			data.Root.InnerJoin(parent).On(parent.IdDictionary == me.IdDictionary);

			data.You = parent;
		}

		/// <summary>
		/// On first read, this creates the collection and registers it for post-save. If this row
		/// has a key and lazy loading is allowed, it also loads the children with a matching
		/// IdDictionary. Later reads return the cached collection, and with a null key the
		/// collection stays empty.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public DictionaryValueCollection DictionaryValueCollectionByIdDictionary
		{
			get
			{
				if(_DictionaryValueCollectionByIdDictionary == null)
				{
					_DictionaryValueCollectionByIdDictionary = new DictionaryValueCollection();
					_DictionaryValueCollectionByIdDictionary.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Dictionary", "CollLoad");
					this.SetPostSave("DictionaryValueCollectionByIdDictionary", _DictionaryValueCollectionByIdDictionary);
					
					if(this.IdDictionary != null)
					{
						_DictionaryValueCollectionByIdDictionary.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Dictionary", "CollLoad");
						if (!this.es.IsLazyLoadDisabled) 
						{
						      ((esDynamicQuerySerializable)_DictionaryValueCollectionByIdDictionary.Query).Where(_DictionaryValueCollectionByIdDictionary.Query.IdDictionary == this.IdDictionary);
						      _DictionaryValueCollectionByIdDictionary.Query.Load();		
						}

					}
					
					_DictionaryValueCollectionByIdDictionary.fks.Add(DictionaryValueMetadata.ColumnNames.IdDictionary, this.IdDictionary);
				}
				return _DictionaryValueCollectionByIdDictionary;
			}
			
			set
			{
				// Only null may be assigned. It drops the cached collection and its post-save
				// registration, so the next read builds and loads the collection again.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_DictionaryValueCollectionByIdDictionary != null)
				{
					this.RemovePostSave("DictionaryValueCollectionByIdDictionary");
					_DictionaryValueCollectionByIdDictionary = null;
					
				}
			} 			
		}

	
		/// <summary>
		/// Returns the child collection for the one prefetch name handled here, going through the
		/// getter so the collection is created on demand. Any other name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
		
			if(name == "DictionaryValueCollectionByIdDictionary")
			{
				coll = this.DictionaryValueCollectionByIdDictionary;
			}

			return coll;
		}
		
		/// <summary>
		/// Used internally by SetParentEventsXXXXX
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Exposes the single child collection as a hierarchical property, with an empty
			// DictionaryValue as the item template.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "DictionaryValueCollectionByIdDictionary", typeof(DictionaryValueCollection), new DictionaryValue()));
			return props;
		}

		#endregion	
		#region ApplyPostSaveKeys

	

		/// <summary>
		/// This is used For deep saves and auto generated keys
		/// Called when _DictionaryValueCollectionByIdDictionary is Created.
		/// Meaning we have new records so if our primary Key 
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Gives every child still in the added state this row's IdDictionary, so that its
			// insert points at this parent. Children already stored are left alone. Nothing
			// happens if the collection was never read.
			if(_DictionaryValueCollectionByIdDictionary != null)
			{
				foreach(DictionaryValue obj in _DictionaryValueCollectionByIdDictionary)
				{
					if(obj.es.IsAdded)
					{
						obj.IdDictionary = this.IdDictionary;
					}
				}
			}
		}
		#endregion		
		
	}
}
