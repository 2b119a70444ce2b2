/*
 * Entity for one ClientEmailSmtp row, holding SMTP settings for a client, which extends the base
 * entity with multi-database saving, change logging and related-row loading. Save writes the row
 * to its own database group, records per-column change logs and timing, then writes copies to any
 * other groups returned by SessionData so keys stay matched. Clone copies non-"id" columns between
 * entities for those copies. Lazy properties load the child ClientEmailSmtpMap rows and the parent
 * Client, and the pre-save and post-save key hooks keep foreign keys in step when saving
 * hierarchically.
 */
using System;
using System.Collections.Generic;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ClientEmailSmtp' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ClientEmailSmtp")]
	public class ClientEmailSmtp : esClientEmailSmtp
	{
		public ClientEmailSmtp()
		{
		
		}

		#region Added variables
		/// <summary>
		/// Cache for the lazily loaded child map rows; null until the property below is first read,
		/// and reset to null through its setter.
		/// </summary>
		private ClientEmailSmtpMapCollection _ClientEmailSmtpMapCollectionByIdClientEmailSmtp;

		/// <summary>
		/// True for entities a caller saves directly; copies made inside Save set it to false so
		/// their own Save only writes to their group and does not look for further groups, which
		/// would otherwise recurse.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#endregion


		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new ClientEmailSmtp();
		}

		#region Cloning
		/// <summary>
		/// Creates a new entity of type T and copies all columns of the current instance
		/// to it, except the columns whose names start with "id".
		/// </summary> 
		/// <returns>The new entity</returns>
		public override T Clone<T>() 
		{
			// Activator needs T to have a public parameterless constructor; the new entity starts
			// in whatever row state that constructor gives it.
			T clone = System.Activator.CreateInstance<T>();

			foreach (string col in this.GetCurrentListOfColumns()) 
			{
				// The check is case-insensitive, so both IdClientEmailSmtp and IdClient are
				// skipped; callers must set keys on the clone themselves, as Save does for the
				// primary key.
				if (!col.ToLower().StartsWith("id")) 
				{
					object value = this.GetColumn(col);
					((EntitySpaces.Core.esEntity)clone).SetColumn(col, value);
				}
			}

			return clone;
		}

		/// <summary>
        /// Takes the current entity and copies all of the columns, except the columns whose names start with "id", to the target entity
		/// </summary>
		/// <param name="entity">The target entity to which current columns must be copied</param>
		public void Clone(EntitySpaces.Core.esEntity entity) 
		{
			// Same column filter as the generic Clone, but writes into an existing entity so that
			// a row loaded from another group keeps its own key and state.
			foreach (string col in this.GetCurrentListOfColumns()) 
			{
				if (!col.ToLower().StartsWith("id")) 
				{
					object value = this.GetColumn(col);
					entity.SetColumn(col, value);
				}
			}
		}
		#endregion

		/// <summary>
        /// Save the current instance to the database. New instances will be inserted and old existing instances will be updated.
        /// Copies are also saved to the other database groups configured for this table.
		/// </summary>
		public override void Save()
		{
			// The connection is chosen from the session, honouring any forced database group,
			// before anything is read or written.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtp", "Save");
			
			// Captured before base.Save, because after the insert the key produced by the database
			// must be copied onto each copy made below.
			bool saveFirstAsNew = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			
			List<ClientEmailSmtp> otherSaveCopies = new List<ClientEmailSmtp>();
			
			List<DataAccess.LoggingBase> loggingList = new List<DataAccess.LoggingBase>();

			// Only the directly saved entity branches out to other groups; copies take the else
			// branch and do a plain base save with no logging.
			if (this.lookForOtherTablesToSave)
			{
				// Group numbers that also hold this table; an empty list means only the own group
				// is written.
				List<int> alternateConnectTables = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ClientEmailSmtp", this.forceDatabaseGroup);
				foreach (int alternateConnection in alternateConnectTables)
				{
					// For an update, each other group is checked for the same key: if the row is
					// there it is updated in place, otherwise a new copy is inserted with the same
					// key.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						// check whether the record exists in the other database group
						ClientEmailSmtp tempEntityLoad = new ClientEmailSmtp();
						tempEntityLoad.ForceDataBaseGroup(alternateConnection);
						// The load result only decides whether to insert; when found,
						// tempEntityLoad already holds that group's row and is reused.
						bool inList = tempEntityLoad.LoadByPrimaryKey(this.IdClientEmailSmtp);
						
						// Group 0 is never given an inserted row here; there the loaded entity is
						// still queued and saved, with the non-id columns copied onto it.
						if (alternateConnection != 0 && inList == false)
						{

							tempEntityLoad = this.Clone<ClientEmailSmtp>();
							tempEntityLoad.IdClientEmailSmtp = this.IdClientEmailSmtp; //set the primary keys

							// Turning off auto-increment makes the insert use the explicit key
							// instead of letting that database make a new one.
							tempEntityLoad.Meta.Columns.FindByColumnName("IdClientEmailSmtp").IsAutoIncrement = false;

							tempEntityLoad.ForceDataBaseGroup(alternateConnection);
							// Forced to Added so the copy is inserted, since Clone alone does not
							// decide the state it is saved in.
							tempEntityLoad.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}

						tempEntityLoad.lookForOtherTablesToSave = false;
						// create and save clone/clean copy
						this.Clone((EntitySpaces.Core.esEntity)tempEntityLoad);
						otherSaveCopies.Add(tempEntityLoad);
						
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// new records get inserted into all databases just to keep keys in sync
						ClientEmailSmtp tempEntityLoad = this.Clone<ClientEmailSmtp>();
						
						// At this point the key is not known yet; it is set after the main insert
						// in the loop at the end.
						tempEntityLoad.ForceDataBaseGroup(alternateConnection);
						
						tempEntityLoad.lookForOtherTablesToSave = false;
						otherSaveCopies.Add(tempEntityLoad);
						
					}
				}
			}
			else
			{
				// called from other tables so don't check for looping
				base.Save();

				// A Deleted or Unchanged row reaches the code below with no copies queued, so a
				// delete is applied only to its own group.
				return;
			}
			// Timing starts before change logging so the logged duration covers logging, search
			// text and the database write.
			DateTime startQuery = DateTime.UtcNow;
			loggingList = new List<DataAccess.LoggingBase>();
			// Must run before base.Save, because original column values are read to compare
			// against current ones.
			LogChanges(loggingList);
			SetSearchText();

			base.Save();
			// Change logs are only sent once the save has returned without throwing, so a failed
			// save writes no log entries.
			if (loggingList.Count > 0)
				DataAccess.DataLog.ProcessLog(loggingList);

			DateTime endQuery = DateTime.UtcNow;
			// Row count is 1 because a single entity is saved; LastQuery supplies the SQL text for
			// the performance record.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (ClientEmailSmtp other in otherSaveCopies)
			{
				// Example: a new row gets key 57 from the main insert; each copy is then given 57
				// with auto-increment off, so every group holds key 57.
				if (saveFirstAsNew)
				{
					other.IdClientEmailSmtp = this.IdClientEmailSmtp;
					other.Meta.Columns.FindByColumnName("IdClientEmailSmtp").IsAutoIncrement = false;
				}

				// Copies have lookForOtherTablesToSave false, so this runs the plain base save for
				// their forced group.
				other.Save();
			}
		}
		#region Auto Append Search
		
		internal void SetSearchText()
		{
			// Only added or modified rows get past this check; any other row state returns at
			// once.
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) { return; }

		}
		#endregion

		#region Dynamic Query

		#region ColumnType (Generated)
		/// <summary>
		/// Maps a column name to its CLR type name; names are matched exactly, case included, and
		/// an unknown name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{				
				case "IdClientEmailSmtp":
					return "System.Int64";				
				case "ClientEmailSmtpServer":
					return "System.String";				
				case "ClientEmailSmtpReqAuth":
					return "System.Boolean";				
				case "ClientEmailSmtpUsername":
					return "System.String";				
				case "ClientEmailSmtpPassword":
					return "System.String";				
				case "ClientEmailSmtpDefaultFromAddress":
					return "System.String";				
				case "ClientEmailSmtpStatus":
					return "System.Int32";				
				case "ClientEmailSmtpTitle":
					return "System.String";				
				case "IdClient":
					return "System.Int64";				
				case "ClientEmailSmtpCreatedIdUser":
					return "System.Int64";				
				case "ClientEmailSmtpCreatedDate":
					return "System.DateTime";				
				case "ClientEmailSmtpPort":
					return "System.Int32";				
				case "ClientEmailSmtpDefaultFromDisplayName":
					return "System.String";				
				case "ClientEmailSmtpSsl":
					return "System.Boolean";				
				default:
					return "";
			}
		}
		#endregion

		#region LogChanges
		/// <summary>
		/// Adds one log entry per changed column, and only for rows in the Modified state, so
		/// inserts and deletes add nothing here.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) return;

			object originalValue = null;
			string currentValue = null;
			
			string dataType = string.Empty;
			string extraData = string.Empty;

            // Each block compares the stored original with the current value as strings; if either
            // side is null the column is skipped, so changes to or from null are not logged.
            originalValue = this.GetOriginalColumnValue("ClientEmailSmtpServer");
			currentValue = str.ClientEmailSmtpServer;
			dataType = "System.String";
			extraData = string.Empty;
			// Example: original "mail.a" and current "mail.b" differ, so one entry with both
			// values is added; equal strings add nothing.
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpServer";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpReqAuth");
			currentValue = str.ClientEmailSmtpReqAuth;
			dataType = "System.Boolean";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpReqAuth";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpUsername");
			currentValue = str.ClientEmailSmtpUsername;
			dataType = "System.String";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpUsername";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpPassword");
			currentValue = str.ClientEmailSmtpPassword;
			dataType = "System.String";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				// For the password both old and new values are written as asterisks, so the log
				// records that it changed but never its content.
				string orignValue = "********";
				currentValue = "********";
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpPassword";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpDefaultFromAddress");
			currentValue = str.ClientEmailSmtpDefaultFromAddress;
			dataType = "System.String";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpDefaultFromAddress";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpStatus");
			currentValue = str.ClientEmailSmtpStatus;
			dataType = "System.Int32";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpStatus";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpTitle");
			currentValue = str.ClientEmailSmtpTitle;
			dataType = "System.String";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpTitle";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("IdClient");
			currentValue = str.IdClient;
			dataType = "System.Int64";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "IdClient";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpCreatedIdUser");
			currentValue = str.ClientEmailSmtpCreatedIdUser;
			dataType = "System.Int64";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpCreatedIdUser";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			// Dates are compared as strings first; when they differ and the original is a
			// DateTime, both values are logged as tick counts instead of formatted text.
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpCreatedDate");
			currentValue = str.ClientEmailSmtpCreatedDate;
			dataType = "System.DateTime";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				if (originalValue is DateTime)
				{
					DateTime originalValueTime = (DateTime)originalValue;
					orignValue = originalValueTime.Ticks.ToString();
					// The cast expects the current date to have a value, which the non-null check
					// on its string form above bears out.
					currentValue = ((DateTime)this.ClientEmailSmtpCreatedDate).Ticks.ToString();
				}
				
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpCreatedDate";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpPort");
			currentValue = str.ClientEmailSmtpPort;
			dataType = "System.Int32";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpPort";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpDefaultFromDisplayName");
			currentValue = str.ClientEmailSmtpDefaultFromDisplayName;
			dataType = "System.String";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpDefaultFromDisplayName";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			originalValue = this.GetOriginalColumnValue("ClientEmailSmtpSsl");
			currentValue = str.ClientEmailSmtpSsl;
			dataType = "System.Boolean";
			extraData = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orignValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string refFormula = "";
				string forignKeyFormula = "";
				string enumName = "";
				string overrideColumName = "ClientEmailSmtpSsl";
				string overrideDisplayColumn = "";
				AddChangeLog(orignValue, currentValue, overrideColumName, overrideDisplayColumn, dataType, extraData, enumName, refFormula, forignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}
			
		}
		
		/// <summary>
		/// Wraps one column change in a DataChangeLogger tagged with this row's key and the table
		/// name and appends it to the shared list; nothing is written until the caller passes the
		/// list to ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			
			changeLogsList.Add(
				new DataAccess.DataChangeLogger{
				Id = this.IdClientEmailSmtp, 
				DataSetname = "ClientEmailSmtp",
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
		#endregion

		#region DatabasePerformance Logger
		/// <summary>
		/// Shared by the entity and collection Save; it returns early when performance logging is
		/// turned off.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
						
			try
			{
				if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false) return;

				// The query text is passed through IfNullOrEmpty with an empty default before the
				// logger is built.
				queryStr = queryStr.IfNullOrEmpty(String.Empty);
				DataAccess.LoggingBase loggingList = new DataAccess.DatabasePerformanceLogger("ClientEmailSmtp", startQuery, endQuery, queryStr, rowCount, queryType);
				DataAccess.DataLog.ProcessLog(loggingList);
									
				
			}
			catch
			{
			}
		}
		#endregion


		#endregion

		#region Static Quick Access Methods
		/// <summary>
		/// Builds an entity holding only the key; AcceptChanges marks it unchanged so that
		/// MarkAsDeleted turns it into a delete of that key without loading the row first.
		/// </summary>
		public static void Delete(long idClientEmailSmtp)
		{
			ClientEmailSmtp entity = new ClientEmailSmtp();			
			entity.IdClientEmailSmtp = idClientEmailSmtp;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same as the overload above, but passes the access type to Save.
		/// </summary>
		public static void Delete(long idClientEmailSmtp, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ClientEmailSmtp entity = new ClientEmailSmtp();
			entity.IdClientEmailSmtp = idClientEmailSmtp;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		#endregion

		#region Prefetch

		/// <summary>
		/// Describes how to prefetch child map rows: both sides match on IdClientEmailSmtp, with a
		/// single-column key.
		/// </summary>
		public static EntitySpaces.Interfaces.esPrefetchMap Prefetch_ClientEmailSmtpMapCollectionByIdClientEmailSmtp
		{
			get
			{
				EntitySpaces.Interfaces.esPrefetchMap map = new EntitySpaces.Interfaces.esPrefetchMap();
				map.PrefetchDelegate = ClientEmailSmtpMapCollectionByIdClientEmailSmtp_Delegate;
				map.PropertyName = "ClientEmailSmtpMapCollectionByIdClientEmailSmtp";
				map.MyColumnName = "IdClientEmailSmtp";
				map.ParentColumnName = "IdClientEmailSmtp";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Adds one join level to a prefetch chain: the child query becomes the root on the first
		/// call, is joined to a new parent query on the key, and the parent is handed on as
		/// data.You for the next level.
		/// </summary>
		static private void ClientEmailSmtpMapCollectionByIdClientEmailSmtp_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			ClientEmailSmtpQuery parent = new ClientEmailSmtpQuery(data.NextAlias());
			ClientEmailSmtpMapQuery me = data.You != null ? data.You as ClientEmailSmtpMapQuery : new ClientEmailSmtpMapQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdClientEmailSmtp == me.IdClientEmailSmtp);

			data.You = parent;
		}
		#endregion
		
		[System.Xml.Serialization.XmlIgnore]
		public ClientEmailSmtpMapCollection ClientEmailSmtpMapCollectionByIdClientEmailSmtp
		{
			// On first read, creates the collection, points it at this entity's connection and
			// registers it to be saved after this entity.
			get
			{
				if(_ClientEmailSmtpMapCollectionByIdClientEmailSmtp == null)
				{
					_ClientEmailSmtpMapCollectionByIdClientEmailSmtp = new ClientEmailSmtpMapCollection();
					_ClientEmailSmtpMapCollectionByIdClientEmailSmtp.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtp", "CollLoad");
					this.SetPostSave("ClientEmailSmtpMapCollectionByIdClientEmailSmtp", _ClientEmailSmtpMapCollectionByIdClientEmailSmtp);
					
					if(this.IdClientEmailSmtp != null)
					{
						_ClientEmailSmtpMapCollectionByIdClientEmailSmtp.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtp", "CollLoad");
					}
					
					// With lazy loading turned off the collection stays empty, but it is still
					// cached and registered.
					if (!this.es.IsLazyLoadDisabled)
					{
						_ClientEmailSmtpMapCollectionByIdClientEmailSmtp.Query.Where(_ClientEmailSmtpMapCollectionByIdClientEmailSmtp.Query.IdClientEmailSmtp == IdClientEmailSmtp);
						_ClientEmailSmtpMapCollectionByIdClientEmailSmtp.Query.Load();
					}
					
					// Auto-hook up Foreign Keys
					_ClientEmailSmtpMapCollectionByIdClientEmailSmtp.fks.Add("IdClientEmailSmtp", this.IdClientEmailSmtp);
				}

				return _ClientEmailSmtpMapCollectionByIdClientEmailSmtp;
			}

			set
			{
				// Only null can be assigned; it drops the cached collection and its post-save
				// registration so the next read loads again.
				if (value != null) 
					throw new Exception("'value' Must be null");

				if (_ClientEmailSmtpMapCollectionByIdClientEmailSmtp != null) 
				{
					this.RemovePostSave("ClientEmailSmtpMapCollectionByIdClientEmailSmtp");						
					_ClientEmailSmtpMapCollectionByIdClientEmailSmtp = null;
				}

			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				// If Lazy Loaded is Disabled then do not call foreign keys
				if(es.IsLazyLoadDisabled)
				{
					return null;
				}

				if(_UpToClientByIdClient == null)
				{
					// With a null IdClient nothing is loaded and null is returned; the field stays
					// null, so a later read after IdClient is set will load.
					if(this.IdClient != null)
					{
						_UpToClientByIdClient = new Client();
						_UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtp", "CollLoad");
						// Registered as a pre-save so the parent is saved before this row and its
						// key can be copied in ApplyPreSaveKeys.
						this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
						_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
						_UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtp", "CollLoad");
						_UpToClientByIdClient.Query.Load();
					}
				}
		
				return _UpToClientByIdClient;
			}
			
			set
			{
				// Any earlier parent registration is removed first so only the newly assigned
				// client, or none, is saved first.
				this.RemovePreSave("UpToClientByIdClient");
				

				if(value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				}
				
			}
		}
		
		#region Extra Entity Methods



		#region esPrefetch

		/// <summary>
		/// Returns the child collection for the one known prefetch name and null for any other;
		/// reading the property may load rows from the database.
		/// </summary>
		protected override EntitySpaces.Core.esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			EntitySpaces.Core.esEntityCollectionBase coll = null;

			switch (name)
			{
				case "ClientEmailSmtpMapCollectionByIdClientEmailSmtp":
					coll = this.ClientEmailSmtpMapCollectionByIdClientEmailSmtp;
					break;
				default:
					coll = null;
					break;
			}

			return coll;
		}

		/// <summary>
		/// Copies the key of the parent client before saving.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// A deleted row keeps its key as it is; otherwise the parent's key is copied, which
			// covers a parent that got its key on insert.
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
		}
		#endregion

		/// <summary>
		/// Exposes the child map collection as the only hierarchical property, with a
		/// ClientEmailSmtpMap as its sample item.
		/// </summary>
		protected override List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<EntitySpaces.Core.esPropertyDescriptor> props = new List<EntitySpaces.Core.esPropertyDescriptor>();

			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "ClientEmailSmtpMapCollectionByIdClientEmailSmtp", typeof(ClientEmailSmtpMapCollection), new ClientEmailSmtpMap()));

			return props;
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Only runs if the child collection was ever created; newly added children take this
			// row's key, which may just have been set by the insert.
			if(this._ClientEmailSmtpMapCollectionByIdClientEmailSmtp != null)
			{
				foreach(ClientEmailSmtpMap obj in this._ClientEmailSmtpMapCollectionByIdClientEmailSmtp)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClientEmailSmtp = this.IdClientEmailSmtp;
					}
				}
			}
		}

		#endregion
		
	}
}
