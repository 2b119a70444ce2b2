/*
 * Defines the FtpSent entity on top of its generated base: lazy child collections of sent files
 * and logs, lazy parent Client and ExportRule links, and a Save that records column changes and
 * copies the row into other database groups. Children register as post-save and parents as
 * pre-save items, and ApplyPreSaveKeys and ApplyPostSaveKeys move keys between them around the
 * save. Save checks for other groups first, saves this row, writes the change and performance
 * logs, then saves the copies. Every connection name comes from SessionData using
 * forceDatabaseGroup, so loads and saves hit the group chosen for this instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("FtpSent")]
	public class FtpSent : esFtpSent
	{
		/// <summary>
		/// When true, Save looks up other database groups and copies the row into them; the copies
		/// Save builds set it to false so saving them does not start a second round of copying.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Collection Properties

		/// <summary>
		/// Builds the prefetch description for the sent-file children, linking the child column
		/// IdFtpSent to the parent column of the same name through the delegate below.
		/// </summary>
		public static esPrefetchMap Prefetch_FtpSentFileCollectionByIdFtpSent
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = FtpSent.FtpSentFileCollectionByIdFtpSent_Delegate;
				map.PropertyName = "FtpSentFileCollectionByIdFtpSent";
				map.MyColumnName = "IdFtpSent";
				map.ParentColumnName = "IdFtpSent";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Adds one level to a prefetch join chain: it reuses the child query already in data.You
		/// or makes a new aliased one, makes it the root if there is none yet, inner joins a new
		/// aliased FtpSent query on IdFtpSent, then leaves that parent in data.You for the next
		/// level.
		/// </summary>
		private static void FtpSentFileCollectionByIdFtpSent_Delegate(esPrefetchParameters data)
		{
			FtpSentQuery parent = new FtpSentQuery(data.NextAlias());

			FtpSentFileQuery me = data.You != null ? data.You as FtpSentFileQuery : new FtpSentFileQuery(data.NextAlias());

			if(data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdFtpSent == me.IdFtpSent);

			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public FtpSentFileCollection FtpSentFileCollectionByIdFtpSent
		{
			get
			{
				// Created once and cached, so later reads return the same collection and its
				// unsaved edits.
				if(_FtpSentFileCollectionByIdFtpSent == null)
				{
					_FtpSentFileCollectionByIdFtpSent = new FtpSentFileCollection();
					this._FtpSentFileCollectionByIdFtpSent.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "CollLoad");
					// Registered as a post-save item so the children are saved after this row,
					// once ApplyPostSaveKeys has given new children its key.
					this.SetPostSave("FtpSentFileCollectionByIdFtpSent", _FtpSentFileCollectionByIdFtpSent);
					
					// An unsaved row with no key gets an empty collection that is neither loaded
					// nor given a foreign key default.
					if(this.IdFtpSent != null)
					{
					    this._FtpSentFileCollectionByIdFtpSent.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "CollLoad");
					    if(!this.es.IsLazyLoadDisabled)
					    {
					        // With lazy load disabled the query is skipped and the collection
					        // stays empty, though the foreign key below is still recorded.
					        this._FtpSentFileCollectionByIdFtpSent.Query.Where(this._FtpSentFileCollectionByIdFtpSent.Query.IdFtpSent == this.IdFtpSent);
					        this._FtpSentFileCollectionByIdFtpSent.Query.Load();
					    }
					    // Records IdFtpSent as the foreign key value for this collection, so rows
					    // added to it can be tied to this parent.
					    this._FtpSentFileCollectionByIdFtpSent.fks.Add(FtpSentFileMetadata.ColumnNames.IdFtpSent, this.IdFtpSent);
					}
				}

				return _FtpSentFileCollectionByIdFtpSent;
			}
			
			set
			{
				// Only null is accepted; it drops the cached collection and its post-save
				// registration, and the next read builds and loads a fresh one.
				if(value != null) throw new Exception("'value' Must be null");
				if(_FtpSentFileCollectionByIdFtpSent != null) 
				{ 
					RemovePostSave("FtpSentFileCollectionByIdFtpSent"); 
					_FtpSentFileCollectionByIdFtpSent = null;
					
				} 
			} 			
		}

		private FtpSentFileCollection _FtpSentFileCollectionByIdFtpSent;

		/// <summary>
		/// Same prefetch description as above, for the FtpSentLog children.
		/// </summary>
		public static esPrefetchMap Prefetch_FtpSentLogCollectionByIdFtpSent
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = FtpSent.FtpSentLogCollectionByIdFtpSent_Delegate;
				map.PropertyName = "FtpSentLogCollectionByIdFtpSent";
				map.MyColumnName = "IdFtpSent";
				map.ParentColumnName = "IdFtpSent";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Same join-chain step as the file delegate, using FtpSentLogQuery for the child side.
		/// </summary>
		private static void FtpSentLogCollectionByIdFtpSent_Delegate(esPrefetchParameters data)
		{
			FtpSentQuery parent = new FtpSentQuery(data.NextAlias());

			FtpSentLogQuery me = data.You != null ? data.You as FtpSentLogQuery : new FtpSentLogQuery(data.NextAlias());

			if(data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdFtpSent == me.IdFtpSent);

			data.You = parent;
		}

		[System.Xml.Serialization.XmlIgnore]
		public FtpSentLogCollection FtpSentLogCollectionByIdFtpSent
		{
			get
			{
				// Lazily built and cached in the same way as the file collection, with the same
				// post-save registration and key handling.
				if(_FtpSentLogCollectionByIdFtpSent == null)
				{
					_FtpSentLogCollectionByIdFtpSent = new FtpSentLogCollection();
					this._FtpSentLogCollectionByIdFtpSent.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "CollLoad");
					this.SetPostSave("FtpSentLogCollectionByIdFtpSent", _FtpSentLogCollectionByIdFtpSent);
					
					if(this.IdFtpSent != null)
					{
					    this._FtpSentLogCollectionByIdFtpSent.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "CollLoad");
					    if(!this.es.IsLazyLoadDisabled)
					    {
					        this._FtpSentLogCollectionByIdFtpSent.Query.Where(this._FtpSentLogCollectionByIdFtpSent.Query.IdFtpSent == this.IdFtpSent);
					        this._FtpSentLogCollectionByIdFtpSent.Query.Load();
					    }
					    this._FtpSentLogCollectionByIdFtpSent.fks.Add(FtpSentLogMetadata.ColumnNames.IdFtpSent, this.IdFtpSent);
					}
				}

				return _FtpSentLogCollectionByIdFtpSent;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				if(_FtpSentLogCollectionByIdFtpSent != null) 
				{ 
					RemovePostSave("FtpSentLogCollectionByIdFtpSent"); 
					_FtpSentLogCollectionByIdFtpSent = null;
					
				} 
			} 			
		}

		private FtpSentLogCollection _FtpSentLogCollectionByIdFtpSent;

		#endregion
		
		#region Protexted Methods
		
		#region Parent Wire Up
		
		[System.Xml.Serialization.XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				// With lazy load disabled this returns null even when a Client was already loaded
				// or assigned.
				if(this.es.IsLazyLoadDisabled) return null;
			
				if(_UpToClientByIdClient == null)
				{
					// When IdClient is null nothing is created, so the getter keeps returning null
					// until a key or a Client is set.
					if(this.IdClient != null)
					{
						_UpToClientByIdClient = new Client();
						this._UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "CollLoad");
						// Registered as a pre-save item so the parent is saved before this row and
						// ApplyPreSaveKeys can copy its key.
						this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
						_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
						this._UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "CollLoad");
						_UpToClientByIdClient.Query.Load();
					}
				}
				
				return _UpToClientByIdClient;
			}
			
			set
			{
				// The old registration is removed first so a replaced parent is not saved with
				// this row.
				this.RemovePreSave("UpToClientByIdClient");
			
				if(value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					// The key is copied now and again in ApplyPreSaveKeys, which covers a parent
					// whose key only exists after it is saved.
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				}
			}
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public ExportRule UpToExportRuleByIdExportRule
		{
			get
			{
				// Works like UpToClientByIdClient, keyed by IdExportRule.
				if(this.es.IsLazyLoadDisabled) return null;
			
				if(_UpToExportRuleByIdExportRule == null)
				{
					if(this.IdExportRule != null)
					{
						_UpToExportRuleByIdExportRule = new ExportRule();
						this._UpToExportRuleByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "CollLoad");
						this.SetPreSave("UpToExportRuleByIdExportRule", _UpToExportRuleByIdExportRule);
						_UpToExportRuleByIdExportRule.Query.Where(_UpToExportRuleByIdExportRule.Query.IdExportRule == this.IdExportRule);
						this._UpToExportRuleByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "CollLoad");
						_UpToExportRuleByIdExportRule.Query.Load();
					}
				}
				
				return _UpToExportRuleByIdExportRule;
			}
			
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
		
		#endregion
		

		
		/// <summary>
		/// Maps a prefetch property name to its child collection; reading the property creates the
		/// collection if needed, and any other name yields null.
		/// </summary>
		protected override EntitySpaces.Core.esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			EntitySpaces.Core.esEntityCollectionBase coll = null;

			switch(name)
			{
				
				case "FtpSentFileCollectionByIdFtpSent":
					coll = this.FtpSentFileCollectionByIdFtpSent;
					break;
				case "FtpSentLogCollectionByIdFtpSent":
					coll = this.FtpSentLogCollectionByIdFtpSent;
					break;
				default:
					coll = null;
					break;
			}
				
			return coll;
		}
		
		/// <summary>
		/// Lists the two child collections for hierarchical binding, each with a new empty item
		/// describing its element type.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			var props = new System.Collections.Generic.List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "FtpSentFileCollectionByIdFtpSent", typeof(FtpSentFileCollection), new FtpSentFile()));
			props.Add(new esPropertyDescriptor(this, "FtpSentLogCollectionByIdFtpSent", typeof(FtpSentLogCollection), new FtpSentLog()));

        
			return props;
		}

		#region Parent Internal Helpers
	
		/// <summary>
		/// Runs after the pre-save parents are saved and copies their keys into the foreign key
		/// columns; deleted rows are left untouched.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToExportRuleByIdExportRule != null)
			{
				this.IdExportRule = this._UpToExportRuleByIdExportRule.IdExportRule;
			}
		}
		
		#endregion
		
		
		#region Child Internal Helpers

		/// <summary>
		/// Gives this row's key to children in the Added state only, so existing children keep
		/// their stored IdFtpSent.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
			if(this._FtpSentFileCollectionByIdFtpSent != null)
			{
				foreach(FtpSentFile obj in this._FtpSentFileCollectionByIdFtpSent)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFtpSent = this.IdFtpSent;
					}
				}
			}
			if(this._FtpSentLogCollectionByIdFtpSent != null)
			{
				foreach(FtpSentLog obj in this._FtpSentLogCollectionByIdFtpSent)
				{
					if(obj.es.IsAdded)
					{
						obj.IdFtpSent = this.IdFtpSent;
					}
				}
			}
		}
		
		#endregion
		#endregion
		
		#region Overrides
		
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		public override esEntity CreateInstance()
		{
			return new FtpSent();
		}
		
		/// <summary>
		/// Copies every current column whose lower-cased name does not start with "id" into a new
		/// T; for example FtpSentStatus is copied while IdFtpSent, IdClient and IdExportRule are
		/// skipped, so the copy has no key or foreign keys.
		/// </summary>
		public override T Clone<T>()
		{
			T obj = new T();

			foreach (String key in this.GetCurrentListOfColumns())
			{
				if (!key.ToLower().StartsWith("id"))
				{
					Object val = this.GetColumn(key);
					obj.SetColumn(key, val);
				}
			}

			return obj;
		}
		
		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, written into an existing entity instead of a new
		/// one.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (String key in this.GetCurrentListOfColumns())
			{
				if (!key.ToLower().StartsWith("id"))
				{
					Object val = this.GetColumn(key);
					entity.SetColumn(key, val);
				}
			}
		}

		public override void Save()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpSent", "Save");

			// Taken before base.Save, because the loop at the end needs to know whether this row
			// was being inserted.
			bool addRow = (RowState == EntitySpaces.Interfaces.esDataRowState.Added) ? true : false;

			var cloneList = new System.Collections.Generic.List<FtpSent>();
			// The foreach is the body of this if, and the else below belongs to the if, so a copy
			// saves directly with no logging or copying of its own.
			if(this.lookForOtherTablesToSave == true)
			foreach(int databaseGroupNum in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("FtpSent", this.forceDatabaseGroup))
			{
				if(this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
				{
					var obj = new FtpSent();
					obj.ForceDataBaseGroup(databaseGroupNum);
					// A Modified row is loaded by key in the other group; when it is missing
					// there, and the group is not 0, a copy keeping the same key is inserted
					// instead.
					if(!obj.LoadByPrimaryKey(IdFtpSent) && databaseGroupNum != 0)
					{
						obj = this.Clone<FtpSent>();
						obj.IdFtpSent = IdFtpSent;
						// Auto increment is turned off so the insert writes the given IdFtpSent
						// rather than letting the other database make a new one.
						obj.Meta.Columns.FindByColumnName("IdFtpSent").IsAutoIncrement = false;
						obj.ForceDataBaseGroup(databaseGroupNum);
                        obj.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
					}
					obj.lookForOtherTablesToSave = false;
					// Puts this row's non-id columns onto the loaded or newly built copy so it
					// holds the current values.
					this.Clone(obj);
					cloneList.Add(obj);
				}
				else if(this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
				{
					var obj = this.Clone<FtpSent>();

					obj.ForceDataBaseGroup(databaseGroupNum);
					obj.lookForOtherTablesToSave = false;
					cloneList.Add(obj);
				}
			}
			else
			{
				base.Save();
				return;
			}

			DateTime startDbLog = DateTime.UtcNow;
			var changeLogs = new System.Collections.Generic.List<DataAccess.LoggingBase>();
			// LogChanges compares against original column values, so it runs before base.Save.
			LogChanges(changeLogs);
			SetSearchText();
			base.Save(); //actual save function on the original record
			
			if (changeLogs.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogs);
			}
			var endDbLog = DateTime.UtcNow;
			// The time from the first log step to the end of the log processing is recorded as one
			// saved row with the last query text.
			LogDatabasePerformance(startDbLog, endDbLog, DataAccess.QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			//Now save the cloned objects
			foreach (var obj in cloneList)
			{
				// For an insert the key is only known after base.Save, so each copy gets it now
				// and keeps it instead of generating its own.
				if(addRow)
				{
					obj.IdFtpSent = IdFtpSent;
					obj.Meta.Columns.FindByColumnName("IdFtpSent").IsAutoIncrement = false;
				}
				obj.Save();
			}
		}
		#endregion


		#region SearchText
		/// <summary>
		/// Rows that are neither Added nor Modified return at once.
		/// </summary>
		internal void SetSearchText()
		{
			if(this.RowState != EntitySpaces.Interfaces.esDataRowState.Added &&
			   this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}

			var searchText = string.Empty;
		}
		#endregion
		
		
		#region GetColumnType
		//used to get column type info for usin in GetColumn("Whatever"),SetColumn("Whatever"), and .Query.Select(FtpSent.Query.Whatever)
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				case "IdFtpSent":
                    return "System.Int64";
				case "IdClient":
                    return "System.Int64";
				case "FtpSentStatus":
                    return "System.Int32";
				case "FtpSentCreatedDate":
                    return "System.DateTime";
				case "FtpSentCreatedIdUser":
                    return "System.Int64";
				case "IdExportRule":
                    return "System.Int64";
				case "FtpServerSettings":
                    return "System.String";
			}
			
			// Any other column name gives an empty string.
			return "";
		}
		#endregion

		#region LogChanges
		//used to log column to column changes (old to new values) for Edit screens
		internal void LogChanges(System.Collections.Generic.List<DataAccess.LoggingBase> changeLogsList)
		{

			// Only Modified rows are compared; Added and Deleted rows produce no change entries.
			if(RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
		        object orginalValueObject = null;
		        string currentValue = null;
		        string datatype = string.Empty;
		        string dataTypeExtraInfo = string.Empty;
		
		        orginalValueObject = GetOriginalColumnValue("IdClient");
		        currentValue = str.IdClient;
		        datatype = "System.Int64";
		        dataTypeExtraInfo = string.Empty;
		        // Values are compared as strings, and no entry is written when either the original
		        // or the current value is null; e.g. IdClient 5 changed to 7 gives OldValue "5"
		        // and NewValue "7".
		        if(orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
		        {
		            var originalValue = Convert.ToString(orginalValueObject);
		            
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";

		            AddChangeLog(originalValue, currentValue, "IdClient", string.Empty,
							datatype, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
		        }
		        orginalValueObject = GetOriginalColumnValue("FtpSentStatus");
		        currentValue = str.FtpSentStatus;
		        datatype = "System.Int32";
		        dataTypeExtraInfo = string.Empty;
		        if(orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
		        {
		            var originalValue = Convert.ToString(orginalValueObject);
		            
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";

		            AddChangeLog(originalValue, currentValue, "FtpSentStatus", string.Empty,
							datatype, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
		        }
		        orginalValueObject = GetOriginalColumnValue("FtpSentCreatedDate");
		        currentValue = str.FtpSentCreatedDate;
		        datatype = "System.DateTime";
		        dataTypeExtraInfo = string.Empty;
		        if(orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
		        {
		            var originalValue = Convert.ToString(orginalValueObject);
			        // Dates are logged as tick counts so both values use the same exact form
			        // instead of culture-dependent text.
			        if(orginalValueObject is DateTime)
			        {
			            var orginal = (DateTime)orginalValueObject;
						originalValue = orginal.Ticks.ToString();
						currentValue = FtpSentCreatedDate.Ticks.ToString();
			        }
		            
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";

		            AddChangeLog(originalValue, currentValue, "FtpSentCreatedDate", string.Empty,
							datatype, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
		        }
		        orginalValueObject = GetOriginalColumnValue("FtpSentCreatedIdUser");
		        currentValue = str.FtpSentCreatedIdUser;
		        datatype = "System.Int64";
		        dataTypeExtraInfo = string.Empty;
		        if(orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
		        {
		            var originalValue = Convert.ToString(orginalValueObject);
		            
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";

		            AddChangeLog(originalValue, currentValue, "FtpSentCreatedIdUser", string.Empty,
							datatype, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
		        }
		        orginalValueObject = GetOriginalColumnValue("IdExportRule");
		        currentValue = str.IdExportRule;
		        datatype = "System.Int64";
		        dataTypeExtraInfo = string.Empty;
		        if(orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
		        {
		            var originalValue = Convert.ToString(orginalValueObject);
		            
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";

		            AddChangeLog(originalValue, currentValue, "IdExportRule", string.Empty,
							datatype, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
		        }
		        orginalValueObject = GetOriginalColumnValue("FtpServerSettings");
		        currentValue = str.FtpServerSettings;
		        datatype = "System.String";
		        dataTypeExtraInfo = string.Empty;
		        if(orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
		        {
		            var originalValue = Convert.ToString(orginalValueObject);
		            
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string enumName = "";
					string extraInfo = "";

		            AddChangeLog(originalValue, currentValue, "FtpServerSettings", string.Empty,
							datatype, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
		        }

			}
		}

        /// <summary>
        /// Wraps one column change in a DataChangeLogger keyed by this row's IdFtpSent and adds it
        /// to the list; nothing is written until DataLog.ProcessLog receives the list.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,
						string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, 
						System.Collections.Generic.List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
			changeLogsList.Add(new DataAccess.DataChangeLogger()
                    {        
                        Id = this.IdFtpSent,
                        DataSetname = "FtpSent",
                        FieldName = columnName,
                        OldValue = orginalValue,
                        NewValue = currentValue,
                        DataType = dataType,
						DisplayFieldName = overrideColumnName,
						EnumName = enumName,
						LookupRefFormula = lookupRefFormula,
						LookupForeignKeyFormula = lookupForeignKeyFormula,
						DataTypeExtraInfo = extraInfo,
						HiddenDataChange = hiddenDataChange,
                    });
		}
		#endregion

		#region LogDatabasePerformance
		/// <summary>
		/// Sends one performance entry for the FtpSent table when that logger is enabled; all
		/// exceptions are swallowed so logging never breaks a save or load.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if(DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false) return;

				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("FtpSent", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch {}
		}
		#endregion


		#region Deleting
		/// <summary>
		/// Deletes by key without loading: AcceptChanges makes the key-only object count as an
		/// existing row, then MarkAsDeleted and Save issue the delete through the overridden Save.
		/// </summary>
		public static void Delete(System.Int64 idFtpSent)

		{
			var obj = new FtpSent();
			obj.IdFtpSent = idFtpSent;
			
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		
        /// <summary>
        /// Same as above, passing the access type to the base Save overload.
        /// </summary>
        public static void Delete(System.Int64 idFtpSent, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var obj = new FtpSent();
			obj.IdFtpSent = idFtpSent;
			
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion

	}
}
