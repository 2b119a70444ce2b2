/*
 * Defines the ClientCard entity for the EntitySpaces data layer. Save can write the same card to
 * other database groups: it builds copies of the card, saves this row with change logging and
 * timing, and then saves the copies. For a new card it first gives the copies the key this row
 * received. Two child collections, card transactions and quote wizards, are loaded lazily by
 * IdClientCard and registered for post-save. ApplyPostSaveKeys stamps the parent key onto newly
 * added children. Static helpers delete a card by key alone and time queries for the performance
 * log.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Represents the DataTransferObject with the EntitySpaces Architecture
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ClientCard")]
	public class ClientCard : esClientCard
	{
		/// <summary>
		/// Cached child collection, null until the property getter first runs; setting the property
		/// to null clears it and removes its post-save registration.
		/// </summary>
		private ClientCardTxnCollection _ClientCardTxnCollectionByIdClientCard;
		private WidgetQuoteWizardCollection _WidgetQuoteWizardCollectionByIdClientCard;
		/// <summary>
		/// True by default, so Save looks for other database groups to copy the card into. The
		/// copies made in Save set it to false, which sends their own Save straight to base.Save
		/// and stops them from copying again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ClientCard()
		{

		}
	
		/// <summary>
		/// Hides the wrapper in the debugger so the base entity's column view shows at the root.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override  esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Lets EntitySpaces build new ClientCard instances, for example when filling collections.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ClientCard();
		}

		/// <summary>
		/// Returns a new copy of the current entity.
		/// </summary>
		/// <typeparam name="T">An "ClientCard" object.</typeparam>
		/// <returns></returns>
		public override T Clone<T>()
		{
			
			// Creates an empty T and copies every current column into it except the key. The key
			// check is case-insensitive, so "IdClientCard" and "IDCLIENTCARD" are both skipped,
			// and the clone's key stays unset until a caller assigns it.
			T clone = Activator.CreateInstance<T>();

			foreach (string column in this.GetCurrentListOfColumns())
			{
				var lowerCaseColumn = column.ToLower();

				if (lowerCaseColumn == "idclientcard")
				{
					// Skip cloning the key column
					continue;
				}

				var value = this.GetColumn(column);
				clone.SetColumn(column, value);
			}

			return clone;
		}

		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, but it writes into an entity the caller already has,
		/// such as a row loaded from another group. That row keeps its own key.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in this.GetCurrentListOfColumns())
			{
				var lowerCaseColumn = column.ToLower();

				if (lowerCaseColumn == "idclientcard")
				{
					// Skip cloning the key column
					continue;
				}

				var lookupValue = this.GetColumn(column);
				entity.SetColumn(column, lookupValue);
			}
		}

		public override void Save()
		{
			
			// Asks SessionData for the connection name, passing the forced database group, the
			// entity name and the operation "Save". This runs before either branch, so even a
			// copy's plain save uses it.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientCard", "Save");

			// Captured before base.Save, so later steps see the state from before the save; it
			// decides whether the copies need this row's new key.
			bool isNew = this.RowState == esDataRowState.Added;

			List<ClientCard> commonSaveToOtherGroupNumbers = new List<ClientCard>();

			if (lookForOtherTablesToSave)
			{
				// Iterate through other Database Groups to see if this entity should be saved elsewhere as well.
				foreach (int databaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("ClientCard", this.forceDatabaseGroup))
				{
					// For an edited card, each target group's copy is built from that group's
					// stored row, so the update there changes only the columns that differ.
					if (this.RowState == esDataRowState.Modified)
					{
						ClientCard original = new ClientCard();
						original.ForceDataBaseGroup(databaseGroupNumber);
						// If the target group has no such row, the card is inserted there under
						// the same key instead. This path never runs for group 0, which then gets
						// no copy at all.
						if (!original.LoadByPrimaryKey(this.IdClientCard))
						{
							if (databaseGroupNumber == 0) continue;
							// The clone skips the key, so it is set by hand, and auto-increment is
							// turned off so the insert in the other group keeps this key and does
							// not generate one.
							original = (ClientCard)this.Clone<ClientCard>();
							original.IdClientCard = this.IdClientCard;
							original.Meta.Columns.FindByColumnName("IdClientCard").IsAutoIncrement = false;
							original.ForceDataBaseGroup(databaseGroupNumber);
							original.RowState = esDataRowState.Added;
						}
						// Set after any reload or clone above, because both paths replace original
						// with a new object.
						original.lookForOtherTablesToSave = false;
						// Copies every column except IdClientCard from this card onto the target row, which
						// brings the target in line with the current values.
						this.Clone(original);
						commonSaveToOtherGroupNumbers.Add(original);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For a new row the clone carries no IdClientCard, so its key stays unset
						// until this row has been saved.
						ClientCard copyClientCard = (ClientCard)this.Clone<ClientCard>();
						// Each copy is bound to its own group, so its connection name is resolved
						// for that group when it saves.
						copyClientCard.ForceDataBaseGroup(databaseGroupNumber);
						copyClientCard.lookForOtherTablesToSave = false;

						commonSaveToOtherGroupNumbers.Add(copyClientCard);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}

			// The timing covers change logging, SetSearchText and the main save, but not the saves
			// of the copies.
			var startQuery = DateTime.UtcNow;

			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// LogChanges only logs while RowState is Modified, so it has to run before base.Save.
			this.LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			// The log processor runs only when at least one column actually changed.
			if (changeLogsList.Count > 0) { DataLog.ProcessLog(changeLogsList); }


			var endQuery = DateTime.UtcNow;
			// Reports one row and the last SQL text of this entity's query object.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Copies are saved only after this row succeeds. For a new card this row now has its
			// generated key, which each copy takes with auto-increment off, so every group stores
			// the card under one key. A failure in base.Save means no copy is saved.
			foreach (ClientCard copyClientCard in commonSaveToOtherGroupNumbers)
			{
				if (isNew)
				{
					copyClientCard.IdClientCard = this.IdClientCard;
					copyClientCard.Meta.Columns.FindByColumnName("IdClientCard").IsAutoIncrement = false;
				}
				copyClientCard.Save();
			}

		}

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) { return; }
			var text = string.Empty;
		}

		/// <summary>
		/// Maps a column name to its .NET type name. The match is exact and case-sensitive, so
		/// "idclientcard" or an unknown name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			
			switch (columnName)
			{
			case "IdClientCard":
				return "System.Int64";

			case "IdClient":
				return "System.Int64";

			case "ClientCardStatus":
				return "System.Int32";

			case "ClientCardCreatedDate":
				return "System.DateTime";

			case "ClientCardCreatedIdUser":
				return "System.Int64";

			case "ClientExpireDate":
				return "System.DateTime";

			case "ClientCardName":
				return "System.String";

			case "ClientCardType":
				return "System.Int32";

			case "ClientCardNumber":
				return "System.String";

			case "ClientCardDisplayNumber":
				return "System.String";

			case "ClientCardOtherNumber":
				return "System.String";

			case "CustomerIdClient":
				return "System.Int64";

			case "ClientCardMerchantApiLimited":
				return "System.Int32";

			case "ClientCardMerchantApiToken":
				return "System.String";

			case "ClientCardMerchantApiOverrideCustomer":
				return "System.String";

			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Builds one change entry per column whose original value differs from its current value.
		/// Only Modified rows are checked, so Added and Deleted rows produce no entries. The key
		/// column is not compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object originalValue = null;
				string stringValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				// The original value is compared as text with the str form of the current value.
				// Example: original 5 and str "7" give an entry with old "5" and new "7". If
				// either side is null, nothing is logged, so a change from null to a value or back
				// is not recorded.
				originalValue = this.GetOriginalColumnValue("IdClient");
				stringValue = this.str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"IdClient", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardStatus");
				stringValue = this.str.ClientCardStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardStatus", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardCreatedDate");
				stringValue = this.str.ClientCardCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        // Dates are logged as tick counts rather than
					                        // formatted text, so both values keep full precision
					                        // and need no culture format.
					                        if (originalValue is DateTime)
                        {
                            originalValue = ((DateTime)originalValue).Ticks.ToString();
                            stringValue = this.ClientCardCreatedDate.Ticks.ToString();
                        }
                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardCreatedDate", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardCreatedIdUser");
				stringValue = this.str.ClientCardCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardCreatedIdUser", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientExpireDate");
				stringValue = this.str.ClientExpireDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        // Same tick conversion as for ClientCardCreatedDate,
					                        // using the current ClientExpireDate property for the
					                        // new value.
					                        if (originalValue is DateTime)
                        {
                            originalValue = ((DateTime)originalValue).Ticks.ToString();
                            stringValue = this.ClientExpireDate.Ticks.ToString();
                        }
                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientExpireDate", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardName");
				stringValue = this.str.ClientCardName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardName", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardType");
				stringValue = this.str.ClientCardType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardType", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardNumber");
				stringValue = this.str.ClientCardNumber;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardNumber", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardDisplayNumber");
				stringValue = this.str.ClientCardDisplayNumber;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardDisplayNumber", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardOtherNumber");
				stringValue = this.str.ClientCardOtherNumber;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardOtherNumber", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("CustomerIdClient");
				stringValue = this.str.CustomerIdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"CustomerIdClient", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardMerchantApiLimited");
				stringValue = this.str.ClientCardMerchantApiLimited;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardMerchantApiLimited", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardMerchantApiToken");
				stringValue = this.str.ClientCardMerchantApiToken;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardMerchantApiToken", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}

				originalValue = this.GetOriginalColumnValue("ClientCardMerchantApiOverrideCustomer");
				stringValue = this.str.ClientCardMerchantApiOverrideCustomer;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;


				if (originalValue != null && stringValue != null && Convert.ToString(originalValue) != stringValue)
				{
					                        AddChangeLog(Convert.ToString(originalValue), stringValue, columnName:"ClientCardMerchantApiOverrideCustomer", overrideColumnName: "", enumName: "", lookupRefFormula: "", lookupForeignKeyFormula: "", dataTypeExtraInfo:dataTypeExtraInfo, extraInfo: "", changeLogsList: changeLogsList, hiddenDataChange:false, dataType: dataType);
				}
			}
		}

		/// <summary>
		/// Adds a DataChangeLogger to the caller's list; nothing is written until the caller passes
		/// the list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			              // Id ties each entry to this card's key, and DataSetname fixes the table
			              // name as "ClientCard".
			              changeLogsList.Add(new DataChangeLogger() { Id = this.IdClientCard, DataSetname = "ClientCard", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo =  extraInfo, HiddenDataChange = hiddenDataChange   });
		}

        /// <summary>
        /// Sends one timing record to the performance log when that logger is enabled. Any
        /// exception is caught and ignored, so logging cannot make a save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
					if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }

					// A null query string becomes empty before it reaches the logger.
					queryStr = queryStr.IfNullOrEmpty(string.Empty);

					var logger = new DatabasePerformanceLogger("ClientCard", startQuery, endQuery, queryStr, rowCount, queryType);
                    DataLog.ProcessLog(logger);
            }
            catch { }
        }

		/// <summary>
		/// Deletes a card without loading it. The entity gets only its key, and AcceptChanges marks
		/// it as unchanged so MarkAsDeleted can turn it into a delete. In Save, a Deleted row is
		/// neither Modified nor Added, so no copies to other groups are made and LogChanges adds
		/// nothing.
		/// </summary>
		public static void Delete(System.Int64 idClientCard)
		{
			var ClientCard = new ClientCard();

			ClientCard.IdClientCard = idClientCard;
			ClientCard.AcceptChanges();
			ClientCard.MarkAsDeleted();
			ClientCard.Save();
		}

		/// <summary>
		/// Same key-only delete, passing the given SQL access type through to Save.
		/// </summary>
		public static void Delete(System.Int64 idClientCard, esSqlAccessType sqlAccessType)
		{
			var ClientCard = new ClientCard();

			ClientCard.IdClientCard = idClientCard;
			ClientCard.AcceptChanges();
			ClientCard.MarkAsDeleted();
			ClientCard.Save(sqlAccessType);
		}
	
		/// <summary>
		/// Gets a collection of ClientCardTxnCS as a property of the current object
		/// </summary>
		[XmlIgnore]
		public ClientCardTxnCollection ClientCardTxnCollectionByIdClientCard
		{
			// On first read this creates the collection, points it and its query at the same
			// connection, and registers it for post-save. It then loads the rows whose
			// IdClientCard equals this card's key, unless lazy loading is disabled. The foreign
			// key entry is added either way, so rows added to the collection later can get this
			// card's key.
			get
			{
				if(this._ClientCardTxnCollectionByIdClientCard == null)
				{
					this._ClientCardTxnCollectionByIdClientCard = new ClientCardTxnCollection();
					this._ClientCardTxnCollectionByIdClientCard.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientCard", "CollLoad");
					this.SetPostSave("ClientCardTxnCollectionByIdClientCard", this._ClientCardTxnCollectionByIdClientCard);

					var loadingData = this.IdClientCard;
					this._ClientCardTxnCollectionByIdClientCard.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientCard", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						this._ClientCardTxnCollectionByIdClientCard.Query.Where(this._ClientCardTxnCollectionByIdClientCard.Query.IdClientCard == this.IdClientCard);
						this._ClientCardTxnCollectionByIdClientCard.Query.Load();
					}
					
					this._ClientCardTxnCollectionByIdClientCard.fks.Add(ClientCardTxnMetadata.ColumnNames.IdClientCard, this.IdClientCard);
				}
				return this._ClientCardTxnCollectionByIdClientCard;
			}
			
			// Only null is accepted, and it clears the cache so the next read reloads. Any other
			// value throws.
			set
			{ 
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (this._ClientCardTxnCollectionByIdClientCard != null)
				{
					this.RemovePostSave("ClientCardTxnCollectionByIdClientCard");
					this._ClientCardTxnCollectionByIdClientCard = null;
				}
			} 
		}

		/// <summary>
		/// Describes how a prefetch joins this collection to its parent card on IdClientCard in
		/// both tables.
		/// </summary>
		public static esPrefetchMap Prefetch_ClientCardTxnCollectionByIdClientCard
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ClientCardTxnCollectionByIdClientCard_Delegate;
				map.PropertyName = "ClientCardTxnCollectionByIdClientCard";
				map.MyColumnName = "IdClientCard";
				map.ParentColumnName = "IdClientCard";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// One step of a prefetch join chain. It uses the query passed in data.You, or a new
		/// aliased one, and makes it the root when there is none yet. It inner-joins a fresh
		/// ClientCard query on IdClientCard and hands that parent on as data.You for the next step.
		/// </summary>
		private static void ClientCardTxnCollectionByIdClientCard_Delegate(esPrefetchParameters data)
		{
			ClientCardQuery parent = new ClientCardQuery(data.NextAlias());
			ClientCardTxnQuery me = data.You != null ? data.You as ClientCardTxnQuery : new ClientCardTxnQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.IdClientCard == me.IdClientCard);
			data.You = parent;
		}
	
		/// <summary>
		/// Gets a collection of WidgetQuoteWizardCS as a property of the current object
		/// </summary>
		[XmlIgnore]
		public WidgetQuoteWizardCollection WidgetQuoteWizardCollectionByIdClientCard
		{
			// Same lazy pattern as ClientCardTxnCollectionByIdClientCard: create, set the
			// connection, register for post-save, load by key unless lazy loading is off, then
			// record the foreign key.
			get
			{
				if(this._WidgetQuoteWizardCollectionByIdClientCard == null)
				{
					this._WidgetQuoteWizardCollectionByIdClientCard = new WidgetQuoteWizardCollection();
					this._WidgetQuoteWizardCollectionByIdClientCard.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientCard", "CollLoad");
					this.SetPostSave("WidgetQuoteWizardCollectionByIdClientCard", this._WidgetQuoteWizardCollectionByIdClientCard);

					var loadingData = this.IdClientCard;
					this._WidgetQuoteWizardCollectionByIdClientCard.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientCard", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						this._WidgetQuoteWizardCollectionByIdClientCard.Query.Where(this._WidgetQuoteWizardCollectionByIdClientCard.Query.IdClientCard == this.IdClientCard);
						this._WidgetQuoteWizardCollectionByIdClientCard.Query.Load();
					}
					
					this._WidgetQuoteWizardCollectionByIdClientCard.fks.Add(WidgetQuoteWizardMetadata.ColumnNames.IdClientCard, this.IdClientCard);
				}
				return this._WidgetQuoteWizardCollectionByIdClientCard;
			}
			
			// Accepts only null; it drops the cached collection and its post-save registration,
			// and any other value throws.
			set
			{ 
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (this._WidgetQuoteWizardCollectionByIdClientCard != null)
				{
					this.RemovePostSave("WidgetQuoteWizardCollectionByIdClientCard");
					this._WidgetQuoteWizardCollectionByIdClientCard = null;
				}
			} 
		}

		/// <summary>
		/// Prefetch description for the quote wizard collection, joined on IdClientCard.
		/// </summary>
		public static esPrefetchMap Prefetch_WidgetQuoteWizardCollectionByIdClientCard
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = WidgetQuoteWizardCollectionByIdClientCard_Delegate;
				map.PropertyName = "WidgetQuoteWizardCollectionByIdClientCard";
				map.MyColumnName = "IdClientCard";
				map.ParentColumnName = "IdClientCard";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same join step as the transaction delegate, for WidgetQuoteWizard queries.
		/// </summary>
		private static void WidgetQuoteWizardCollectionByIdClientCard_Delegate(esPrefetchParameters data)
		{
			ClientCardQuery parent = new ClientCardQuery(data.NextAlias());
			WidgetQuoteWizardQuery me = data.You != null ? data.You as WidgetQuoteWizardQuery : new WidgetQuoteWizardQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.IdClientCard == me.IdClientCard);
			data.You = parent;
		}
	
		
		
		/// <summary>
		/// Creates an entity collection for a prefetch.
		/// </summary>
		/// <param name="name">A collection name as a string.</param>
		/// <returns>An entity collection.</returns>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			// Names other than the two collection properties return null. Reading a property here
			// runs its lazy getter, which can query the database.
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "ClientCardTxnCollectionByIdClientCard":
					coll = this.ClientCardTxnCollectionByIdClientCard;
					break;
				case "WidgetQuoteWizardCollectionByIdClientCard":
					coll = this.WidgetQuoteWizardCollectionByIdClientCard;
					break;
			}

			return coll;
		}
		
		/// <summary>
		/// Used internally by the EntitySpaces architecture to enumerate the 
		/// collections that are available from this BusinessEntity. Useful
		/// for examining hierarchies and building generic functions.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Returns a new list on each call, with one descriptor per child collection.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ClientCardTxnCollectionByIdClientCard", typeof(ClientCardTxnCollection), new ClientCardTxn()));
			props.Add(new esPropertyDescriptor(this, "WidgetQuoteWizardCollectionByIdClientCard", typeof(WidgetQuoteWizardCollection), new WidgetQuoteWizard()));
			return props;
		}
		
		/// <summary>
		/// Updates the objects's "Stuff", which are all the related entities in hierarchies, (i.e., DeepSave).
		/// For internal use only.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Runs after this card is saved, so a new card's generated key is ready. Only children
			// still in the Added state take it, and loaded or modified children keep their
			// existing IdClientCard.
			if(this._ClientCardTxnCollectionByIdClientCard != null)
			{
				foreach(ClientCardTxn obj in this._ClientCardTxnCollectionByIdClientCard)
				{
					if (obj.es.IsAdded)
					{
						obj.IdClientCard = this.IdClientCard;
					}
				}
			}
			// Collections that were never read stay null and are skipped, so nothing is loaded
			// here.
			if(this._WidgetQuoteWizardCollectionByIdClientCard != null)
			{
				foreach(WidgetQuoteWizard obj in this._WidgetQuoteWizardCollectionByIdClientCard)
				{
					if (obj.es.IsAdded)
					{
						obj.IdClientCard = this.IdClientCard;
					}
				}
			}
		}

	}
}
