/*
 * Client entity over esClient that fingerprints selected fields and copies each saved row into
 * other database groups. The Save overload taking an access type recomputes a CRC32 fingerprint
 * into ClientCrc and ClientBiCrc before handing off to the base save. The parameterless Save picks
 * a connection, prepares copies for every group number the session data returns, saves this row
 * with change logging and timing, then saves the copies. Copies are filled through the Clone
 * methods and marked with lookForOtherTablesToSave = false, so saving a copy goes straight to the
 * base save. GetColumnType maps column names to CLR type names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Client' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("Client")]
	public partial class Client : esClient
	{
		private AddressPointCollection _AddressPointCollectionByIdClient;
		private AgentClientMapCollection _AgentClientMapCollectionByIdClient;
		private AgentClientMapCollection _AgentClientMapCollectionByAgentIdClient;
		private ClientEmailSmtpCollection _ClientEmailSmtpCollectionByIdClient;
		private ClientEmailSmtpMapCollection _ClientEmailSmtpMapCollectionByIdClient;
		private ClientMobileSettingsCollection _ClientMobileSettingsCollectionByIdClient;
		private CloudPrinterCollection _CloudPrinterCollectionByIdClient;
		private CloudPrintJobCollection _CloudPrintJobCollectionByIdClient;
		private ConsignmentCollection _ConsignmentCollectionByIdClient;
		private ConsignmentCollection _ConsignmentCollectionByConsignCustomerIdClient;
		private ConsignmentManifestCollection _ConsignmentManifestCollectionByIdClient;
		private ConsignmentOnDeviceCollection _ConsignmentOnDeviceCollectionByIdClient;
		private ConsignmentStatusChangeCollection _ConsignmentStatusChangeCollectionByIdClient;
		private CustomerClientMapCollection _CustomerClientMapCollectionByIdClient;
		private CustomerClientMapCollection _CustomerClientMapCollectionByCustomerIdClient;
		private EmailSentCollection _EmailSentCollectionByIdClient;
		private EquipmentTransactionCollection _EquipmentTransactionCollectionByIdClient;
		private EquipmentTypeCollection _EquipmentTypeCollectionByIdClient;
		private ExportFrameworkVisibleCollection _ExportFrameworkVisibleCollectionByIdClient;
		private FtpSentCollection _FtpSentCollectionByIdClient;
		private FtpServerCollection _FtpServerCollectionByIdClient;
		private HistoryUserCollection _HistoryUserCollectionByIdClient;
		private ImportRuleCollection _ImportRuleCollectionByIdClient;
		private ManifestCollection _ManifestCollectionByIdClient;
		private QuoteCollection _QuoteCollectionByIdClient;
		private RateScheduleCollection _RateScheduleCollectionByIdClient;
		private RateServiceTypeCollection _RateServiceTypeCollectionByIdClient;
		private ReportTemplateCollection _ReportTemplateCollectionByLimitIdClient;
		private RunsheetCollection _RunsheetCollectionByIdClient;
		private RunsheetMobileLogCollection _RunsheetMobileLogCollectionByIdClient;
		private SavedQueriesCollection _SavedQueriesCollectionByIdClient;
		private ScanNameCollection _ScanNameCollectionByIdClient;
		private DortanixTicketsCollection _DortanixTicketsCollectionByIdClient;
		private UserClientCollection _UserClientCollectionByIdClient;
		private UserClientMapRequestCollection _UserClientMapRequestCollectionByIdClient;
		private VehicleHeadportCollection _VehicleHeadportCollectionByIdClient;
		private XmlImportEnabledForCollection _XmlImportEnabledForCollectionByIdClient;
		private ZoneMasterCollection _ZoneMasterCollectionByIdClient;
		
		public Client()
		{
		}
		
		/// <summary>
		/// Recomputes the fingerprint first so the stored CRC matches the values written by this
		/// save. The parameterless Save below does not call CalcCrc itself.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType)
		{
			CalcCrc(this);
			base.Save(sqlAccessType);
		}
		
		internal static void CalcCrc(Client obj)
		{
			// Null values become fixed defaults: a null ClientAllowSubdocketWhenForced contributes
			// "True", so null and true give the same CRC. Null booleans give "False" and null
			// numbers give "0". Null strings concatenate as empty text. Changing the field order,
			// the defaults or the separators changes the CRC of every existing row.
			string currentCrc = DataAccess.Helpers.CalcCrc32(
				obj.ClientName + "_" +
				obj.ClientShortName + "_" +
				obj.ClientAllowSubdocketWhenForced.GetValueOrDefault(true).ToString() + "_" +
				obj.ClientDeliveryScanSignAllowed.GetValueOrDefault(false).ToString() +
				obj.ClientIndustryType + "_" +
				obj.ClientExpectedMontlyTrade.GetValueOrDefault(0m).ToString() + "_" +
				obj.CustomerIsPrePaid.GetValueOrDefault(false).ToString() +
				obj.ClientAdhocDataFilterTag +
				obj.AccountsManagerIdUser.GetValueOrDefault(0).ToString() + "_" +
				obj.CustomerServiceManagerIdUser.GetValueOrDefault(0).ToString() + "_" +
				obj.SalesManagerIdUser.GetValueOrDefault(0).ToString()
				+ obj.ClientTaxNumber  + "_" +
				obj.AccountPackageAccountTitle
				);
				// Both CRC columns receive the same value.
				string biCrc = currentCrc;
				// Assigns only when the value differs, so an unchanged fingerprint leaves the
				// column as it was.
				if (obj.ClientCrc == null || obj.ClientCrc != currentCrc)
				{
					obj.ClientCrc = currentCrc;
				}
				if (obj.ClientBiCrc == null || obj.ClientBiCrc != biCrc)
				{
					obj.ClientBiCrc= biCrc;
				}
		}
		/// <summary>
		/// True for rows saved by callers. Copies built in Save set it to false, so their own Save
		/// does a plain base save instead of fanning out again.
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
			return new BusinessObjects.Client();
		}
		
		/// <summary>
		/// Builds a new T and copies every current column whose name does not start with "id",
		/// ignoring case. For example, IdClient, IdCountry and IdAccountPackage are skipped, while
		/// ClientCreatedIdUser is copied because its name starts with "Client". Callers set the key
		/// afterwards if they need it.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = new T();
			
			foreach(string currentcol in base.GetCurrentListOfColumns())
			{
				if (!currentcol.ToLower().StartsWith("id"))
				{
					object o = this.GetColumn(currentcol);
					((esEntity)(object)clone).SetColumn(currentcol, o);
				}
			}
			return clone;
		}
		
		/// <summary>
		/// Uses the same "id" filter as Clone&lt;T&gt;, but writes into an existing entity. Save
		/// uses it to overwrite a copy loaded from another group with this row's current values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach(string currentcol in base.GetCurrentListOfColumns())
			{
				if (!currentcol.ToLower().StartsWith("id"))
				{
					object o = this.GetColumn(currentcol);
					entity.SetColumn(currentcol, o);
				}
			}
		}
		
		public override void Save()
		{
			// The connection name depends on the forced database group, so ForceDataBaseGroup must
			// be called before Save for a specific group to take effect.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Client", "Save");

			// Captured before base.Save, because the loop at the end uses it to decide whether the
			// copies still need the newly generated key.
			bool isNew = this.RowState == esDataRowState.Added;
			
			//We want to save any records in the place of the current database group,
			//Also check the database group of other records against this one.
			List<Client> newItems = new List<Client>();
            if (this.lookForOtherTablesToSave)
			{				
				// Group numbers that should receive a copy of this row; an empty list means only
				// this row is saved.
				List<int> groups = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Client", this.forceDatabaseGroup);
				
			    foreach (int i in groups)
			    {
				    // For an edited row, the copy in group i is loaded by key. If that group has
				    // no such row and i is not 0, a new row is built with the same IdClient
				    // instead. Auto-increment is switched off and the row is marked Added, so it
				    // is inserted with that explicit key.
				    if (this.RowState == esDataRowState.Modified)
				    {
					    Client clone = new Client();
					    clone.ForceDataBaseGroup(i);
					    if (!clone.LoadByPrimaryKey(IdClient) && i != 0)
						{
							clone = this.Clone<Client>();
							clone.IdClient = this.IdClient;
							clone.Meta.Columns.FindByColumnName("IdClient").IsAutoIncrement = false; // to save normally
							clone.ForceDataBaseGroup(i);
							clone.RowState = esDataRowState.Added;
						}
					    clone.lookForOtherTablesToSave = false;	
                        // Copies this row's non-id values onto the loaded or built copy, so every
                        // group receives the same edits.
                        this.Clone((esEntity)clone);
					    newItems.Add(clone);					    
				    }
				    else if (this.RowState == esDataRowState.Added)
				    {
					    // A new row has no key yet. The copy gets its IdClient only after this row
					    // is saved below.
					    Client clone = this.Clone<Client>();
					    clone.ForceDataBaseGroup(i);
					    clone.lookForOtherTablesToSave = false;					    
					    newItems.Add(clone);
				    }
			    }
			}
		    else
		    {
			    // Path taken by copies: no logging, no timing and no further copies.
			    base.Save();
                return;
		    }

			DateTime startTime = DateTime.UtcNow;
			
			List<DataAccess.LoggingBase> logs = new List<DataAccess.LoggingBase>();
			// Change entries are collected before base.Save and sent to DataLog only if there are
			// any.
			this.LogChanges(logs);
			this.SetSearchText(); // do at last possible moment

			base.Save();
			
			if (logs.Count > 0)
				DataAccess.DataLog.ProcessLog(logs);

			DateTime endTime = DateTime.UtcNow;
			// endTime is taken after log processing, so the recorded duration includes ProcessLog
			// as well as the database save. It is logged as one Save with the last query text.
			Client.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);			    

			foreach (Client client in newItems)
			{
				// After base.Save, this row holds its generated key. Each copy takes that key with
				// auto-increment off, so every group stores the row under the same IdClient.
				if (isNew)
				{
					client.IdClient = this.IdClient;
					client.Meta.Columns.FindByColumnName("IdClient").IsAutoIncrement = false; // to save normally
				}
				// If not new then the RowState will allow it to save here
			    client.Save();
			}
		}
        internal void SetSearchText()
        {
        }

        /// <summary>
        /// Returns the full CLR type name for a column name, matched exactly and with case. For
        /// example, ClientExpectedMontlyTrade gives "System.Decimal". Any name not listed gives an
        /// empty string rather than an error.
        /// </summary>
        public string GetColumnType(string columnName)
        {
			switch (columnName)
			{
				case ClientMetadata.ColumnNames.IdClient: return "System.Int64";
				case ClientMetadata.ColumnNames.ClientDefaultCubicConverter: return "System.Int32";
				case ClientMetadata.ColumnNames.ClientName: return "System.String";
				case ClientMetadata.ColumnNames.ClientUniqueDortaNixNumber: return "System.String";
				case ClientMetadata.ColumnNames.ClientUniqueGuid: return "System.String";
				case ClientMetadata.ColumnNames.ClientCrc: return "System.String";
				case ClientMetadata.ColumnNames.ClientShortName: return "System.String";
				case ClientMetadata.ColumnNames.ClientCreatedIdUser: return "System.Int64";
				case ClientMetadata.ColumnNames.ClientCreatedDate: return "System.DateTime";
				case ClientMetadata.ColumnNames.ClientSystemStatus: return "System.Int32";
				case ClientMetadata.ColumnNames.ClientUniquePrefix: return "System.String";
				case ClientMetadata.ColumnNames.ClientTimeZone: return "System.String";
				case ClientMetadata.ColumnNames.ClientCulture: return "System.String";
				case ClientMetadata.ColumnNames.ClientEmailAddress: return "System.String";
				case ClientMetadata.ColumnNames.IdCountry: return "System.Int64";
				case ClientMetadata.ColumnNames.ClientDortanixLastInvoiceDate: return "System.DateTime";
				case ClientMetadata.ColumnNames.ClientDortanixSuspendDayCount: return "System.Int32";
				case ClientMetadata.ColumnNames.ClientDortanixTrialDateTo: return "System.DateTime";
				case ClientMetadata.ColumnNames.ClientSetupSettings: return "System.String";
				case ClientMetadata.ColumnNames.ClientNameAka: return "System.String";
				case ClientMetadata.ColumnNames.ClientCustomerCode: return "System.String";
				case ClientMetadata.ColumnNames.ClientAutoCloseCustomerManifests: return "System.Boolean";
				case ClientMetadata.ColumnNames.ClientAutoCloseCustomerManifestLast: return "System.DateTime";
				case ClientMetadata.ColumnNames.ClientSignupType: return "System.Int32";
				case ClientMetadata.ColumnNames.ClientTrialUserCount: return "System.Int32";
				case ClientMetadata.ColumnNames.ClientDortanixInvoiceComment: return "System.String";
				case ClientMetadata.ColumnNames.ClientLogoConIdFileLocation: return "System.Int64";
				case ClientMetadata.ColumnNames.ClientLogoLabelIdFileLocation: return "System.Int64";
				case ClientMetadata.ColumnNames.ClientLogoInvoiceIdFileLocation: return "System.Int64";
				case ClientMetadata.ColumnNames.ClientTaxNumber: return "System.String";
				case ClientMetadata.ColumnNames.IdAccountPackage: return "System.Int64";
				case ClientMetadata.ColumnNames.AccountPackageAccountId: return "System.String";
				case ClientMetadata.ColumnNames.AccountPackageAccountTitle: return "System.String";
				case ClientMetadata.ColumnNames.ClientAllowSubdocketWhenForced: return "System.Boolean";
				case ClientMetadata.ColumnNames.ClientAgentHeadportIdZone: return "System.Int64";
				case ClientMetadata.ColumnNames.ClientDeliveryScanSignAllowed: return "System.Boolean";
				case ClientMetadata.ColumnNames.AccountsManagerIdUser: return "System.Int64";
				case ClientMetadata.ColumnNames.CustomerServiceManagerIdUser: return "System.Int64";
				case ClientMetadata.ColumnNames.SalesManagerIdUser: return "System.Int64";
				case ClientMetadata.ColumnNames.ClientToggleId: return "System.Int32";
				case ClientMetadata.ColumnNames.ClientAdhocDataFilterTag: return "System.String";
				case ClientMetadata.ColumnNames.ClientAutoCloseFreightReportManifest: return "System.Boolean";
				case ClientMetadata.ColumnNames.ClientAutoCloseFreightReportManifestLast: return "System.DateTime";
				case ClientMetadata.ColumnNames.CustomerIsPrePaid: return "System.Boolean";
				case ClientMetadata.ColumnNames.ClientPurchaseOrderNumber: return "System.String";
				case ClientMetadata.ColumnNames.ClientBiCrc: return "System.String";
				case ClientMetadata.ColumnNames.ClientUse3rdPartyConIfAvailable: return "System.Boolean";
				case ClientMetadata.ColumnNames.ClientUse3rdPartyLabelIfAvailable: return "System.Boolean";
				case ClientMetadata.ColumnNames.ClientDortaNixCharge3rdPartyIdClient: return "System.Int64";
				case ClientMetadata.ColumnNames.ClientBelongsToDatabaseGroup: return "System.Int32";
				case ClientMetadata.ColumnNames.ClientExpectedMontlyTrade: return "System.Decimal";
				case ClientMetadata.ColumnNames.ClientIndustryType: return "System.String";
				case ClientMetadata.ColumnNames.ClientCustomerNextUprate: return "System.DateTime";
				case ClientMetadata.ColumnNames.CustomerAutoTopup: return "System.Boolean";
				case ClientMetadata.ColumnNames.CustomerChargeCcInvoiceDue: return "System.Boolean";
				case ClientMetadata.ColumnNames.ClientHeaderIdFileLocation: return "System.Int64";
				case ClientMetadata.ColumnNames.ClientMemo: return "System.String";
				case ClientMetadata.ColumnNames.ClientVip: return "System.Boolean";
				case ClientMetadata.ColumnNames.ClientPaymentIdentifier: return "System.String";
				default: return "";
			}
        }
	}
}
