/*
 * Describes a client's child collections to the EntitySpaces hierarchy machinery and, after a
 * save, pushes the client's IdClient key into newly added child rows. GetHierarchicalProperties
 * lists each child collection by its property-name string, along with the collection type and a
 * sample item. ApplyPostSaveKeys walks the underscore-named backing fields of those same
 * collections. For every child still flagged as added, it writes this.IdClient into the matching
 * foreign-key column. Both methods cover the same set of collections in the same order, so a new
 * child relation needs an entry in each.
 */
namespace BusinessObjects
{
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;

	public partial class Client : esClient
	{	
		/// <summary>
		/// Builds the list the overridden base member uses to find this client's child collections.
		/// Each descriptor pairs this client with a property name, the collection type and a fresh
		/// instance of the element type. The names are plain strings, so renaming a collection
		/// property without updating its string here is not caught by the compiler.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// A new list, with new item instances, is built on every call, so a caller may change
			// the result without affecting later calls. Several child types appear twice, once for
			// each column that points at Client, for example AgentClientMap through IdClient and
			// through AgentIdClient. The descriptor name, not the type, tells those entries apart.
			return new System.Collections.Generic.List<esPropertyDescriptor>
			{
				new esPropertyDescriptor(this, "AddressPointCollectionByIdClient", typeof(AddressPointCollection), new AddressPoint()),
				new esPropertyDescriptor(this, "AgentClientMapCollectionByIdClient", typeof(AgentClientMapCollection), new AgentClientMap()),
				new esPropertyDescriptor(this, "AgentClientMapCollectionByAgentIdClient", typeof(AgentClientMapCollection), new AgentClientMap()),
				new esPropertyDescriptor(this, "ClientEmailSmtpCollectionByIdClient", typeof(ClientEmailSmtpCollection), new ClientEmailSmtp()),
				new esPropertyDescriptor(this, "ClientEmailSmtpMapCollectionByIdClient", typeof(ClientEmailSmtpMapCollection), new ClientEmailSmtpMap()),
				new esPropertyDescriptor(this, "ClientMobileSettingsCollectionByIdClient", typeof(ClientMobileSettingsCollection), new ClientMobileSettings()),
				new esPropertyDescriptor(this, "CloudPrinterCollectionByIdClient", typeof(CloudPrinterCollection), new CloudPrinter()),
				new esPropertyDescriptor(this, "CloudPrintJobCollectionByIdClient", typeof(CloudPrintJobCollection), new CloudPrintJob()),
				new esPropertyDescriptor(this, "ConsignmentCollectionByIdClient", typeof(ConsignmentCollection), new Consignment()),
				new esPropertyDescriptor(this, "ConsignmentCollectionByConsignCustomerIdClient", typeof(ConsignmentCollection), new Consignment()),
				new esPropertyDescriptor(this, "ConsignmentManifestCollectionByIdClient", typeof(ConsignmentManifestCollection), new ConsignmentManifest()),
				new esPropertyDescriptor(this, "ConsignmentOnDeviceCollectionByIdClient", typeof(ConsignmentOnDeviceCollection), new ConsignmentOnDevice()),
				new esPropertyDescriptor(this, "ConsignmentStatusChangeCollectionByIdClient", typeof(ConsignmentStatusChangeCollection), new ConsignmentStatusChange()),
				new esPropertyDescriptor(this, "CustomerClientMapCollectionByIdClient", typeof(CustomerClientMapCollection), new CustomerClientMap()),
				new esPropertyDescriptor(this, "CustomerClientMapCollectionByCustomerIdClient", typeof(CustomerClientMapCollection), new CustomerClientMap()),
				new esPropertyDescriptor(this, "EmailSentCollectionByIdClient", typeof(EmailSentCollection), new EmailSent()),
				new esPropertyDescriptor(this, "EquipmentTransactionCollectionByIdClient", typeof(EquipmentTransactionCollection), new EquipmentTransaction()),
				new esPropertyDescriptor(this, "EquipmentTypeCollectionByIdClient", typeof(EquipmentTypeCollection), new EquipmentType()),
				new esPropertyDescriptor(this, "ExportFrameworkVisibleCollectionByIdClient", typeof(ExportFrameworkVisibleCollection), new ExportFrameworkVisible()),
				new esPropertyDescriptor(this, "FtpSentCollectionByIdClient", typeof(FtpSentCollection), new FtpSent()),
				new esPropertyDescriptor(this, "FtpServerCollectionByIdClient", typeof(FtpServerCollection), new FtpServer()),
				new esPropertyDescriptor(this, "HistoryUserCollectionByIdClient", typeof(HistoryUserCollection), new HistoryUser()),
				new esPropertyDescriptor(this, "ImportRuleCollectionByIdClient", typeof(ImportRuleCollection), new ImportRule()),
				new esPropertyDescriptor(this, "ManifestCollectionByIdClient", typeof(ManifestCollection), new Manifest()),
				new esPropertyDescriptor(this, "QuoteCollectionByIdClient", typeof(QuoteCollection), new Quote()),
				new esPropertyDescriptor(this, "RateScheduleCollectionByIdClient", typeof(RateScheduleCollection), new RateSchedule()),
				new esPropertyDescriptor(this, "RateServiceTypeCollectionByIdClient", typeof(RateServiceTypeCollection), new RateServiceType()),
				new esPropertyDescriptor(this, "ReportTemplateCollectionByLimitIdClient", typeof(ReportTemplateCollection), new ReportTemplate()),
				new esPropertyDescriptor(this, "RunsheetCollectionByIdClient", typeof(RunsheetCollection), new Runsheet()),
				new esPropertyDescriptor(this, "RunsheetMobileLogCollectionByIdClient", typeof(RunsheetMobileLogCollection), new RunsheetMobileLog()),
				new esPropertyDescriptor(this, "SavedQueriesCollectionByIdClient", typeof(SavedQueriesCollection), new SavedQueries()),
				new esPropertyDescriptor(this, "ScanNameCollectionByIdClient", typeof(ScanNameCollection), new ScanName()),
				new esPropertyDescriptor(this, "DortanixTicketsCollectionByIdClient", typeof(DortanixTicketsCollection), new DortanixTickets()),
				new esPropertyDescriptor(this, "UserClientCollectionByIdClient", typeof(UserClientCollection), new UserClient()),
				new esPropertyDescriptor(this, "UserClientMapRequestCollectionByIdClient", typeof(UserClientMapRequestCollection), new UserClientMapRequest()),
				new esPropertyDescriptor(this, "VehicleHeadportCollectionByIdClient", typeof(VehicleHeadportCollection), new VehicleHeadport()),
				new esPropertyDescriptor(this, "XmlImportEnabledForCollectionByIdClient", typeof(XmlImportEnabledForCollection), new XmlImportEnabledFor()),
				new esPropertyDescriptor(this, "ZoneMasterCollectionByIdClient", typeof(ZoneMasterCollection), new ZoneMaster())
			};
		}
		
		/// <summary>
		/// Copies IdClient into the foreign-key column of new child rows once this client has been
		/// saved, so those rows reference it when they are saved themselves. Each block reads a
		/// backing field rather than the public collection property and assigns this.IdClient
		/// directly.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// A null field means the collection was never created on this object, so there are no
			// children to update and the block is skipped; an empty collection simply runs zero
			// iterations.
			if(this._AddressPointCollectionByIdClient != null)
			{
				// The typed foreach casts each element to AddressPoint. The loop only sets a
				// property and never adds or removes items, so the collection is not changed while
				// it is being enumerated.
				foreach(AddressPoint obj in this._AddressPointCollectionByIdClient)
				{
					// Only rows in the added state are touched. Rows in any other state keep
					// whatever value they already hold, so an existing child pointing at a
					// different client is not reassigned.
					if(obj.es.IsAdded)
					{
						// Example: if the client's IdClient is 42 after saving, every newly added
						// AddressPoint here ends with IdClient 42, while an unchanged AddressPoint
						// holding 17 stays at 17.
						obj.IdClient = this.IdClient;
					}
				}
			}
			// AgentClientMap is linked to Client through two columns; this block, which follows
			// the IdClient relation, fills only IdClient.
			if(this._AgentClientMapCollectionByIdClient != null)
			{
				foreach(AgentClientMap obj in this._AgentClientMapCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			// Second relation for the same type: children held in this collection get the client's
			// key in AgentIdClient, and their IdClient is not changed here. An added map present
			// in both collections receives the key in both columns.
			if(this._AgentClientMapCollectionByAgentIdClient != null)
			{
				foreach(AgentClientMap obj in this._AgentClientMapCollectionByAgentIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.AgentIdClient = this.IdClient;
					}
				}
			}
			// The blocks do not depend on each other, since each writes one column on the items of
			// its own collection, so their order does not change the result.
			if(this._ClientEmailSmtpCollectionByIdClient != null)
			{
				foreach(ClientEmailSmtp obj in this._ClientEmailSmtpCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._ClientEmailSmtpMapCollectionByIdClient != null)
			{
				foreach(ClientEmailSmtpMap obj in this._ClientEmailSmtpMapCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._ClientMobileSettingsCollectionByIdClient != null)
			{
				foreach(ClientMobileSettings obj in this._ClientMobileSettingsCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._CloudPrinterCollectionByIdClient != null)
			{
				foreach(CloudPrinter obj in this._CloudPrinterCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._CloudPrintJobCollectionByIdClient != null)
			{
				foreach(CloudPrintJob obj in this._CloudPrintJobCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			// Consignments added through this collection get the client's key in IdClient; the
			// ConsignCustomerIdClient column is handled by the next block.
			if(this._ConsignmentCollectionByIdClient != null)
			{
				foreach(Consignment obj in this._ConsignmentCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			// Here the key goes into ConsignCustomerIdClient. An added consignment held only in
			// this collection gets that column set, while its IdClient keeps its prior value.
			if(this._ConsignmentCollectionByConsignCustomerIdClient != null)
			{
				foreach(Consignment obj in this._ConsignmentCollectionByConsignCustomerIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.ConsignCustomerIdClient = this.IdClient;
					}
				}
			}
			if(this._ConsignmentManifestCollectionByIdClient != null)
			{
				foreach(ConsignmentManifest obj in this._ConsignmentManifestCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._ConsignmentOnDeviceCollectionByIdClient != null)
			{
				foreach(ConsignmentOnDevice obj in this._ConsignmentOnDeviceCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._ConsignmentStatusChangeCollectionByIdClient != null)
			{
				foreach(ConsignmentStatusChange obj in this._ConsignmentStatusChangeCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			// CustomerClientMap follows the same two-column pattern as AgentClientMap: IdClient is
			// set here, and CustomerIdClient is set in the block below.
			if(this._CustomerClientMapCollectionByIdClient != null)
			{
				foreach(CustomerClientMap obj in this._CustomerClientMapCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			// Items in this collection receive the client's key in CustomerIdClient rather than
			// IdClient.
			if(this._CustomerClientMapCollectionByCustomerIdClient != null)
			{
				foreach(CustomerClientMap obj in this._CustomerClientMapCollectionByCustomerIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.CustomerIdClient = this.IdClient;
					}
				}
			}
			if(this._EmailSentCollectionByIdClient != null)
			{
				foreach(EmailSent obj in this._EmailSentCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._EquipmentTransactionCollectionByIdClient != null)
			{
				foreach(EquipmentTransaction obj in this._EquipmentTransactionCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._EquipmentTypeCollectionByIdClient != null)
			{
				foreach(EquipmentType obj in this._EquipmentTypeCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._ExportFrameworkVisibleCollectionByIdClient != null)
			{
				foreach(ExportFrameworkVisible obj in this._ExportFrameworkVisibleCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._FtpSentCollectionByIdClient != null)
			{
				foreach(FtpSent obj in this._FtpSentCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._FtpServerCollectionByIdClient != null)
			{
				foreach(FtpServer obj in this._FtpServerCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._HistoryUserCollectionByIdClient != null)
			{
				foreach(HistoryUser obj in this._HistoryUserCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._ImportRuleCollectionByIdClient != null)
			{
				foreach(ImportRule obj in this._ImportRuleCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._ManifestCollectionByIdClient != null)
			{
				foreach(Manifest obj in this._ManifestCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._QuoteCollectionByIdClient != null)
			{
				foreach(Quote obj in this._QuoteCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._RateScheduleCollectionByIdClient != null)
			{
				foreach(RateSchedule obj in this._RateScheduleCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._RateServiceTypeCollectionByIdClient != null)
			{
				foreach(RateServiceType obj in this._RateServiceTypeCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			// ReportTemplate's only link to Client in this method is LimitIdClient, so that
			// column, not IdClient, is the one filled for added templates.
			if(this._ReportTemplateCollectionByLimitIdClient != null)
			{
				foreach(ReportTemplate obj in this._ReportTemplateCollectionByLimitIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.LimitIdClient = this.IdClient;
					}
				}
			}
			if(this._RunsheetCollectionByIdClient != null)
			{
				foreach(Runsheet obj in this._RunsheetCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._RunsheetMobileLogCollectionByIdClient != null)
			{
				foreach(RunsheetMobileLog obj in this._RunsheetMobileLogCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._SavedQueriesCollectionByIdClient != null)
			{
				foreach(SavedQueries obj in this._SavedQueriesCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._ScanNameCollectionByIdClient != null)
			{
				foreach(ScanName obj in this._ScanNameCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._DortanixTicketsCollectionByIdClient != null)
			{
				foreach(DortanixTickets obj in this._DortanixTicketsCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._UserClientCollectionByIdClient != null)
			{
				foreach(UserClient obj in this._UserClientCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._UserClientMapRequestCollectionByIdClient != null)
			{
				foreach(UserClientMapRequest obj in this._UserClientMapRequestCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._VehicleHeadportCollectionByIdClient != null)
			{
				foreach(VehicleHeadport obj in this._VehicleHeadportCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			if(this._XmlImportEnabledForCollectionByIdClient != null)
			{
				foreach(XmlImportEnabledFor obj in this._XmlImportEnabledForCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
			// Last relation; like the others, it only changes in-memory values on the child
			// objects, and nothing in this method saves them.
			if(this._ZoneMasterCollectionByIdClient != null)
			{
				foreach(ZoneMaster obj in this._ZoneMasterCollectionByIdClient)
				{
					if(obj.es.IsAdded)
					{
						obj.IdClient = this.IdClient;
					}
				}
			}
		}
	}
}
