using System;
using System.Data;
using System.Xml.Serialization;

#if !(MINI || WINDOWS_PHONE || MONOTOUCH || MONODROID)
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
#endif

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	public partial class Client : esClient
	{
		#region RunsheetMobileLogCollectionByIdClient - Zero To Many

		[XmlIgnore]
		public RunsheetMobileLogCollection RunsheetMobileLogCollectionByIdClient
		{
			get
			{
				// Return child collection immediately if it's already populated,
				// if it's null then see if we can lazy load it
				if(_RunsheetMobileLogCollectionByIdClient == null)
				{
					_RunsheetMobileLogCollectionByIdClient = new RunsheetMobileLogCollection();
					_RunsheetMobileLogCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					base.SetPostSave("RunsheetMobileLogCollectionByIdClient", _RunsheetMobileLogCollectionByIdClient);
				
					var i0 = this.IdClient; // probably being loaded from a collection
					_RunsheetMobileLogCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");				
					if(!this.es.IsLazyLoadDisabled)
					{
						_RunsheetMobileLogCollectionByIdClient.Query.Where(_RunsheetMobileLogCollectionByIdClient.Query.IdClient == this.IdClient);
						_RunsheetMobileLogCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_RunsheetMobileLogCollectionByIdClient.fks.Add(RunsheetMobileLogMetadata.ColumnNames.IdClient, this.IdClient);
				}

				return _RunsheetMobileLogCollectionByIdClient;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (_RunsheetMobileLogCollectionByIdClient != null)
				{
					RemovePostSave("RunsheetMobileLogCollectionByIdClient");
					_RunsheetMobileLogCollectionByIdClient = null;
					
				}
			} 
		}

		public static esPrefetchMap Prefetch_SavedQueriesCollectionByIdClient
		{						
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = SavedQueriesCollectionByIdClient_Delegate;
				map.PropertyName = "SavedQueriesCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void SavedQueriesCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			SavedQueriesQuery me = data.You != null ? data.You as SavedQueriesQuery : new SavedQueriesQuery(data.NextAlias());

			if (data.Root == null) 
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}

		[XmlIgnore]
		public SavedQueriesCollection SavedQueriesCollectionByIdClient
		{
			get
			{
				// Return child collection immediately if it's already populated,
				// if it's null then see if we can lazy load it
				if(_SavedQueriesCollectionByIdClient == null)
				{
					_SavedQueriesCollectionByIdClient = new SavedQueriesCollection();
					_SavedQueriesCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					base.SetPostSave("SavedQueriesCollectionByIdClient", _SavedQueriesCollectionByIdClient);
				
					var i0 = this.IdClient; // probably being loaded from a collection
					_SavedQueriesCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");				
					if(!this.es.IsLazyLoadDisabled)
					{
						_SavedQueriesCollectionByIdClient.Query.Where(_SavedQueriesCollectionByIdClient.Query.IdClient == this.IdClient);
						_SavedQueriesCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_SavedQueriesCollectionByIdClient.fks.Add(SavedQueriesMetadata.ColumnNames.IdClient, this.IdClient);
				}

				return _SavedQueriesCollectionByIdClient;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (_SavedQueriesCollectionByIdClient != null)
				{
					RemovePostSave("SavedQueriesCollectionByIdClient");
					_SavedQueriesCollectionByIdClient = null;
					
				}
			} 
		}

		public static esPrefetchMap Prefetch_ScanNameCollectionByIdClient
		{						
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ScanNameCollectionByIdClient_Delegate;
				map.PropertyName = "ScanNameCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ScanNameCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ScanNameQuery me = data.You != null ? data.You as ScanNameQuery : new ScanNameQuery(data.NextAlias());

			if (data.Root == null) 
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}

		[XmlIgnore]
		public ScanNameCollection ScanNameCollectionByIdClient
		{
			get
			{
				// Return child collection immediately if it's already populated,
				// if it's null then see if we can lazy load it
				if(_ScanNameCollectionByIdClient == null)
				{
					_ScanNameCollectionByIdClient = new ScanNameCollection();
					_ScanNameCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					base.SetPostSave("ScanNameCollectionByIdClient", _ScanNameCollectionByIdClient);
				
					var i0 = this.IdClient; // probably being loaded from a collection
					_ScanNameCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");				
					if(!this.es.IsLazyLoadDisabled)
					{
						_ScanNameCollectionByIdClient.Query.Where(_ScanNameCollectionByIdClient.Query.IdClient == this.IdClient);
						_ScanNameCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_ScanNameCollectionByIdClient.fks.Add(ScanNameMetadata.ColumnNames.IdClient, this.IdClient);
				}

				return _ScanNameCollectionByIdClient;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (_ScanNameCollectionByIdClient != null)
				{
					RemovePostSave("ScanNameCollectionByIdClient");
					_ScanNameCollectionByIdClient = null;
					
				}
			} 
		}

		public static esPrefetchMap Prefetch_DortanixTicketsCollectionByIdClient
		{						
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = DortanixTicketsCollectionByIdClient_Delegate;
				map.PropertyName = "DortanixTicketsCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void DortanixTicketsCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			DortanixTicketsQuery me = data.You != null ? data.You as DortanixTicketsQuery : new DortanixTicketsQuery(data.NextAlias());

			if (data.Root == null) 
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}

		[XmlIgnore]
		public DortanixTicketsCollection DortanixTicketsCollectionByIdClient
		{
			get
			{
				// Return child collection immediately if it's already populated,
				// if it's null then see if we can lazy load it
				if(_DortanixTicketsCollectionByIdClient == null)
				{
					_DortanixTicketsCollectionByIdClient = new DortanixTicketsCollection();
					_DortanixTicketsCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					base.SetPostSave("DortanixTicketsCollectionByIdClient", _DortanixTicketsCollectionByIdClient);
				
					var i0 = this.IdClient; // probably being loaded from a collection
					_DortanixTicketsCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");				
					if(!this.es.IsLazyLoadDisabled)
					{
						_DortanixTicketsCollectionByIdClient.Query.Where(_DortanixTicketsCollectionByIdClient.Query.IdClient == this.IdClient);
						_DortanixTicketsCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_DortanixTicketsCollectionByIdClient.fks.Add(DortanixTicketsMetadata.ColumnNames.IdClient, this.IdClient);
				}

				return _DortanixTicketsCollectionByIdClient;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (_DortanixTicketsCollectionByIdClient != null)
				{
					RemovePostSave("DortanixTicketsCollectionByIdClient");
					_DortanixTicketsCollectionByIdClient = null;
					
				}
			} 
		}

		public static esPrefetchMap Prefetch_UserClientCollectionByIdClient
		{						
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = UserClientCollectionByIdClient_Delegate;
				map.PropertyName = "UserClientCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void UserClientCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			UserClientQuery me = data.You != null ? data.You as UserClientQuery : new UserClientQuery(data.NextAlias());

			if (data.Root == null) 
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}

		[XmlIgnore]
		public UserClientCollection UserClientCollectionByIdClient
		{
			get
			{
				// Return child collection immediately if it's already populated,
				// if it's null then see if we can lazy load it
				if(_UserClientCollectionByIdClient == null)
				{
					_UserClientCollectionByIdClient = new UserClientCollection();
					_UserClientCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					base.SetPostSave("UserClientCollectionByIdClient", _UserClientCollectionByIdClient);
				
					var i0 = this.IdClient; // probably being loaded from a collection
					_UserClientCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");				
					if(!this.es.IsLazyLoadDisabled)
					{
						_UserClientCollectionByIdClient.Query.Where(_UserClientCollectionByIdClient.Query.IdClient == this.IdClient);
						_UserClientCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_UserClientCollectionByIdClient.fks.Add(UserClientMetadata.ColumnNames.IdClient, this.IdClient);
				}

				return _UserClientCollectionByIdClient;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (_UserClientCollectionByIdClient != null)
				{
					RemovePostSave("UserClientCollectionByIdClient");
					_UserClientCollectionByIdClient = null;
					
				}
			} 
		}

		public static esPrefetchMap Prefetch_UserClientMapRequestCollectionByIdClient
		{						
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = UserClientMapRequestCollectionByIdClient_Delegate;
				map.PropertyName = "UserClientMapRequestCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void UserClientMapRequestCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			UserClientMapRequestQuery me = data.You != null ? data.You as UserClientMapRequestQuery : new UserClientMapRequestQuery(data.NextAlias());

			if (data.Root == null) 
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}

		[XmlIgnore]
		public UserClientMapRequestCollection UserClientMapRequestCollectionByIdClient
		{
			get
			{
				// Return child collection immediately if it's already populated,
				// if it's null then see if we can lazy load it
				if(_UserClientMapRequestCollectionByIdClient == null)
				{
					_UserClientMapRequestCollectionByIdClient = new UserClientMapRequestCollection();
					_UserClientMapRequestCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					base.SetPostSave("UserClientMapRequestCollectionByIdClient", _UserClientMapRequestCollectionByIdClient);
				
					var i0 = this.IdClient; // probably being loaded from a collection
					_UserClientMapRequestCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");				
					if(!this.es.IsLazyLoadDisabled)
					{
						_UserClientMapRequestCollectionByIdClient.Query.Where(_UserClientMapRequestCollectionByIdClient.Query.IdClient == this.IdClient);
						_UserClientMapRequestCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_UserClientMapRequestCollectionByIdClient.fks.Add(UserClientMapRequestMetadata.ColumnNames.IdClient, this.IdClient);
				}

				return _UserClientMapRequestCollectionByIdClient;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (_UserClientMapRequestCollectionByIdClient != null)
				{
					RemovePostSave("UserClientMapRequestCollectionByIdClient");
					_UserClientMapRequestCollectionByIdClient = null;
					
				}
			} 
		}

		public static esPrefetchMap Prefetch_VehicleHeadportCollectionByIdClient
		{						
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = VehicleHeadportCollectionByIdClient_Delegate;
				map.PropertyName = "VehicleHeadportCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void VehicleHeadportCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			VehicleHeadportQuery me = data.You != null ? data.You as VehicleHeadportQuery : new VehicleHeadportQuery(data.NextAlias());

			if (data.Root == null) 
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}

		[XmlIgnore]
		public VehicleHeadportCollection VehicleHeadportCollectionByIdClient
		{
			get
			{
				// Return child collection immediately if it's already populated,
				// if it's null then see if we can lazy load it
				if(_VehicleHeadportCollectionByIdClient == null)
				{
					_VehicleHeadportCollectionByIdClient = new VehicleHeadportCollection();
					_VehicleHeadportCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					base.SetPostSave("VehicleHeadportCollectionByIdClient", _VehicleHeadportCollectionByIdClient);
				
					var i0 = this.IdClient; // probably being loaded from a collection
					_VehicleHeadportCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");				
					if(!this.es.IsLazyLoadDisabled)
					{
						_VehicleHeadportCollectionByIdClient.Query.Where(_VehicleHeadportCollectionByIdClient.Query.IdClient == this.IdClient);
						_VehicleHeadportCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_VehicleHeadportCollectionByIdClient.fks.Add(VehicleHeadportMetadata.ColumnNames.IdClient, this.IdClient);
				}

				return _VehicleHeadportCollectionByIdClient;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (_VehicleHeadportCollectionByIdClient != null)
				{
					RemovePostSave("VehicleHeadportCollectionByIdClient");
					_VehicleHeadportCollectionByIdClient = null;
					
				}
			} 
		}

		public static esPrefetchMap Prefetch_XmlImportEnabledForCollectionByIdClient
		{						
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = XmlImportEnabledForCollectionByIdClient_Delegate;
				map.PropertyName = "XmlImportEnabledForCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void XmlImportEnabledForCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			XmlImportEnabledForQuery me = data.You != null ? data.You as XmlImportEnabledForQuery : new XmlImportEnabledForQuery(data.NextAlias());

			if (data.Root == null) 
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}

		[XmlIgnore]
		public XmlImportEnabledForCollection XmlImportEnabledForCollectionByIdClient
		{
			get
			{
				// Return child collection immediately if it's already populated,
				// if it's null then see if we can lazy load it
				if(_XmlImportEnabledForCollectionByIdClient == null)
				{
					_XmlImportEnabledForCollectionByIdClient = new XmlImportEnabledForCollection();
					_XmlImportEnabledForCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					base.SetPostSave("XmlImportEnabledForCollectionByIdClient", _XmlImportEnabledForCollectionByIdClient);
				
					var i0 = this.IdClient; // probably being loaded from a collection
					_XmlImportEnabledForCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");				
					if(!this.es.IsLazyLoadDisabled)
					{
						_XmlImportEnabledForCollectionByIdClient.Query.Where(_XmlImportEnabledForCollectionByIdClient.Query.IdClient == this.IdClient);
						_XmlImportEnabledForCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_XmlImportEnabledForCollectionByIdClient.fks.Add(XmlImportEnabledForMetadata.ColumnNames.IdClient, this.IdClient);
				}

				return _XmlImportEnabledForCollectionByIdClient;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (_XmlImportEnabledForCollectionByIdClient != null)
				{
					RemovePostSave("XmlImportEnabledForCollectionByIdClient");
					_XmlImportEnabledForCollectionByIdClient = null;
					
				}
			} 
		}

		public static esPrefetchMap Prefetch_ZoneMasterCollectionByIdClient
		{						
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ZoneMasterCollectionByIdClient_Delegate;
				map.PropertyName = "ZoneMasterCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ZoneMasterCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ZoneMasterQuery me = data.You != null ? data.You as ZoneMasterQuery : new ZoneMasterQuery(data.NextAlias());

			if (data.Root == null) 
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}

		[XmlIgnore]
		public ZoneMasterCollection ZoneMasterCollectionByIdClient
		{
			get
			{
				// Return child collection immediately if it's already populated,
				// if it's null then see if we can lazy load it
				if(_ZoneMasterCollectionByIdClient == null)
				{
					_ZoneMasterCollectionByIdClient = new ZoneMasterCollection();
					_ZoneMasterCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					base.SetPostSave("ZoneMasterCollectionByIdClient", _ZoneMasterCollectionByIdClient);
				
					var i0 = this.IdClient; // probably being loaded from a collection
					_ZoneMasterCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");				
					if(!this.es.IsLazyLoadDisabled)
					{
						_ZoneMasterCollectionByIdClient.Query.Where(_ZoneMasterCollectionByIdClient.Query.IdClient == this.IdClient);
						_ZoneMasterCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_ZoneMasterCollectionByIdClient.fks.Add(ZoneMasterMetadata.ColumnNames.IdClient, this.IdClient);
				}

				return _ZoneMasterCollectionByIdClient;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (_ZoneMasterCollectionByIdClient != null)
				{
					RemovePostSave("ZoneMasterCollectionByIdClient");
					_ZoneMasterCollectionByIdClient = null;
					
				}
			} 
		}

		#endregion
		
		#region esPrefetchMap Helpers
		override protected esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			
			switch (name)
			{
				case "AddressPointCollectionByIdClient":
					coll = this.AddressPointCollectionByIdClient;
					break;
				case "AgentClientMapCollectionByIdClient":
					coll = this.AgentClientMapCollectionByIdClient;
					break;
				case "AgentClientMapCollectionByAgentIdClient":
					coll = this.AgentClientMapCollectionByAgentIdClient;
					break;
				case "ClientEmailSmtpCollectionByIdClient":
					coll = this.ClientEmailSmtpCollectionByIdClient;
					break;
				case "ClientEmailSmtpMapCollectionByIdClient":
					coll = this.ClientEmailSmtpMapCollectionByIdClient;
					break;
				case "ClientMobileSettingsCollectionByIdClient":
					coll = this.ClientMobileSettingsCollectionByIdClient;
					break;
				case "CloudPrinterCollectionByIdClient":
					coll = this.CloudPrinterCollectionByIdClient;
					break;
				case "CloudPrintJobCollectionByIdClient":
					coll = this.CloudPrintJobCollectionByIdClient;
					break;
				case "ConsignmentCollectionByIdClient":
					coll = this.ConsignmentCollectionByIdClient;
					break;
				case "ConsignmentCollectionByConsignCustomerIdClient":
					coll = this.ConsignmentCollectionByConsignCustomerIdClient;
					break;
				case "ConsignmentManifestCollectionByIdClient":
					coll = this.ConsignmentManifestCollectionByIdClient;
					break;
				case "ConsignmentOnDeviceCollectionByIdClient":
					coll = this.ConsignmentOnDeviceCollectionByIdClient;
					break;
				case "ConsignmentStatusChangeCollectionByIdClient":
					coll = this.ConsignmentStatusChangeCollectionByIdClient;
					break;
				case "CustomerClientMapCollectionByIdClient":
					coll = this.CustomerClientMapCollectionByIdClient;
					break;
				case "CustomerClientMapCollectionByCustomerIdClient":
					coll = this.CustomerClientMapCollectionByCustomerIdClient;
					break;
				case "EmailSentCollectionByIdClient":
					coll = this.EmailSentCollectionByIdClient;
					break;
				case "EquipmentTransactionCollectionByIdClient":
					coll = this.EquipmentTransactionCollectionByIdClient;
					break;
				case "EquipmentTypeCollectionByIdClient":
					coll = this.EquipmentTypeCollectionByIdClient;
					break;
				case "ExportFrameworkVisibleCollectionByIdClient":
					coll = this.ExportFrameworkVisibleCollectionByIdClient;
					break;
				case "FtpSentCollectionByIdClient":
					coll = this.FtpSentCollectionByIdClient;
					break;
				case "FtpServerCollectionByIdClient":
					coll = this.FtpServerCollectionByIdClient;
					break;
				case "HistoryUserCollectionByIdClient":
					coll = this.HistoryUserCollectionByIdClient;
					break;
				case "ImportRuleCollectionByIdClient":
					coll = this.ImportRuleCollectionByIdClient;
					break;
				case "ManifestCollectionByIdClient":
					coll = this.ManifestCollectionByIdClient;
					break;
				case "QuoteCollectionByIdClient":
					coll = this.QuoteCollectionByIdClient;
					break;
				case "RateScheduleCollectionByIdClient":
					coll = this.RateScheduleCollectionByIdClient;
					break;
				case "RateServiceTypeCollectionByIdClient":
					coll = this.RateServiceTypeCollectionByIdClient;
					break;
				case "ReportTemplateCollectionByLimitIdClient":
					coll = this.ReportTemplateCollectionByLimitIdClient;
					break;
				case "RunsheetCollectionByIdClient":
					coll = this.RunsheetCollectionByIdClient;
					break;
				case "RunsheetMobileLogCollectionByIdClient":
					coll = this.RunsheetMobileLogCollectionByIdClient;
					break;
				case "SavedQueriesCollectionByIdClient":
					coll = this.SavedQueriesCollectionByIdClient;
					break;
				case "ScanNameCollectionByIdClient":
					coll = this.ScanNameCollectionByIdClient;
					break;
				case "DortanixTicketsCollectionByIdClient":
					coll = this.DortanixTicketsCollectionByIdClient;
					break;
				case "UserClientCollectionByIdClient":
					coll = this.UserClientCollectionByIdClient;
					break;
				case "UserClientMapRequestCollectionByIdClient":
					coll = this.UserClientMapRequestCollectionByIdClient;
					break;
				case "VehicleHeadportCollectionByIdClient":
					coll = this.VehicleHeadportCollectionByIdClient;
					break;
				case "XmlImportEnabledForCollectionByIdClient":
					coll = this.XmlImportEnabledForCollectionByIdClient;
					break;
				case "ZoneMasterCollectionByIdClient":
					coll = this.ZoneMasterCollectionByIdClient;
					break;
			}
			
			return coll;
		}
		#endregion
	}
}
