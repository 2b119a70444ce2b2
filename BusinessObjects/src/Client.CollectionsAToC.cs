/*
 * Adds change logging, performance logging, delete-by-key helpers and the child collections that
 * point back at a client through its IdClient key to the Client entity. Each child relation has
 * three parts. A static prefetch map names the relation and its key columns, and a private
 * delegate, which the map hands to the prefetch machinery, joins the child query back to a
 * ClientQuery. A collection property builds the collection lazily. On first read the property
 * creates the collection and loads it by key, provided the client has an IdClient and lazy loading
 * is on, then caches it in a backing field until null is assigned. AgentClientMap and Consignment
 * each appear twice, once for each of their columns that refer to a client.
 */
namespace BusinessObjects
{
	using System;
	using System.Collections.Generic;
	using EntitySpaces.DynamicQuery;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using System.Data;
	using System.Data.SqlClient;
	using DataAccess;
	
	public partial class Client : esClient
	{
		#region ChangeLog
		/// <summary>
		/// Builds one DataChangeLogger entry for a changed column and appends it to the caller's
		/// list, so the owner of the list decides when the entries are processed. Each entry is
		/// stamped with this client's IdClient and the dataset name "Client". columnName is the
		/// stored field name, and overrideColumnName becomes DisplayFieldName. A null list throws
		/// on Add.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue,  string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger{Id = this.IdClient, 
				DataSetname= "Client",
				FieldName = columnName,
				OldValue = orginalValue,
				NewValue = currentValue,
				DataType = dataType,
				DisplayFieldName = overrideColumnName,
				EnumName = enumName,
				LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupForeignKeyFormula,
				DataTypeExtraInfo = extraInfo,
				HiddenDataChange = hiddenDataChange});
		}

		/// <summary>
		/// Sends one timing record for a Client query to DataLog, carrying the start and end times,
		/// the query text, the row count and the query type. The early return skips all work when
		/// performance logging is switched off. The empty catch swallows any exception raised while
		/// building or processing the record, so a logging problem never propagates to the caller.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr) {
			try {
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("Client", startQuery, endQuery, queryStr, rowCount, queryType));
			} catch { }
		}
		#endregion		

		#region Delete Methods
		/// <summary>
		/// Deletes the client row with the given key without loading it first. A blank Client gets
		/// only its key, and AcceptChanges makes it count as an existing, unchanged row rather than
		/// a new one. MarkAsDeleted then flags it, so Save issues a delete for that key. Only the
		/// client row is handled here; the collections below are not touched.
		/// </summary>
		public static void Delete(long idClient) {
		Client entity = new Client();
		entity.IdClient = idClient;
		entity.AcceptChanges();
		entity.MarkAsDeleted();
		entity.Save();
		}
				
		/// <summary>
		/// Runs the same steps as the one-argument overload but passes sqlAccessType to Save, so
		/// the caller picks the access type used for the delete.
		/// </summary>
		public static void Delete(long idClient, esSqlAccessType sqlAccessType) {
		Client entity = new Client();
		entity.IdClient = idClient;
		entity.AcceptChanges();
		entity.MarkAsDeleted();
		entity.Save(sqlAccessType);
		}		
		#endregion
		
		#region Collection Methods
																											
		/// <summary>
		/// Describes the client-to-AddressPoint relation for prefetching. MyColumnName is the
		/// child's key column, ParentColumnName is the matching Client column, and PrefetchDelegate
		/// builds the join. A new map is built on every read, so changing one caller's map does not
		/// affect another's.
		/// </summary>
		public static esPrefetchMap Prefetch_AddressPointCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = AddressPointCollectionByIdClient_Delegate;
				map.PropertyName = "AddressPointCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Adds one level to a prefetch join chain. data.You holds the query for the level being
		/// resolved. When it is null, this is the first level: a new AddressPointQuery with the
		/// next alias is made and becomes data.Root. The root is then inner-joined to a new
		/// ClientQuery on IdClient, and that ClientQuery is left in data.You so a further level can
		/// join onto it. After a first call, Root is the AddressPoint query and You is the Client
		/// query.
		/// </summary>
		static private void AddressPointCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			AddressPointQuery me = data.You != null ? data.You as AddressPointQuery : new AddressPointQuery(data.NextAlias());
			
			if(data.Root == null) 
			{
				data.Root = me;
			}			
			
			// Joins from data.Root rather than from me, so every level's join hangs off the same
			// root query. Fresh aliases from NextAlias let ClientQuery appear at several levels
			// without clashing.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}
					
		/// <summary>
		/// XmlIgnore stops XmlSerializer from reading this property, so serializing a client does
		/// not run the getter and its lazy load.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AddressPointCollection AddressPointCollectionByIdClient
		{
			get
			{
				// The backing field is the cache, so only the first read builds and loads the
				// collection. Later reads return the same instance, even if IdClient has changed
				// since. The foreign-key entry added at the end records whatever IdClient held at
				// that moment, which is null for a client without a key.
				if(this._AddressPointCollectionByIdClient == null)
				{
					this._AddressPointCollectionByIdClient = new AddressPointCollection();
					// The connection name comes from SessionData using SQL1, the
					// forceDatabaseGroup field, the "Client" table name and the "CollLoad" tag.
					this._AddressPointCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					// Registers the collection with SetPostSave under the property's name. The
					// setter calls RemovePostSave with the same string, so the two strings must
					// stay identical.
					this.SetPostSave("AddressPointCollectionByIdClient", this._AddressPointCollectionByIdClient);
					
					// Without a key there is nothing to match on. A client with a null IdClient
					// gets an empty collection, which is neither queried nor given a query
					// connection name.
					if(this.IdClient != null)
					{
						// The query object has its own connection setting, which is given the same
						// name as the collection's.
						this._AddressPointCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						// With lazy loading disabled, the collection stays empty until the caller
						// loads it. It is still cached, so a later read will not load it either.
						if(!this.es.IsLazyLoadDisabled)
						{
							// Selects the AddressPoint rows whose IdClient equals this client's
							// key. For example, IdClient 42 loads every address point whose
							// IdClient is 42.
							this._AddressPointCollectionByIdClient.Query.Where(this._AddressPointCollectionByIdClient.Query.IdClient == this.IdClient);
							this._AddressPointCollectionByIdClient.Query.Load();
						}
					}

					// Auto-hook up Foreign Keys
					this._AddressPointCollectionByIdClient.fks.Add(AddressPointMetadata.ColumnNames.IdClient, this.IdClient);
				}
				return this._AddressPointCollectionByIdClient;
			}
			
			// Accepts only null, which drops the cached collection and its post-save registration
			// so the next read builds and loads it again. Assigning null when nothing is cached
			// does nothing. Any other value throws, so a collection cannot be swapped in from
			// outside.
			set
			{
				if(value == null)
				{
					if(this._AddressPointCollectionByIdClient != null)
					{
						this.RemovePostSave("AddressPointCollectionByIdClient");
						this._AddressPointCollectionByIdClient = null;
					}					
				}
				else
				{
					throw new Exception("'value' Must be null");
				}
			} 
		}  
																											
		/// <summary>
		/// Same shape as the AddressPoint map, for AgentClientMap rows linked through their
		/// IdClient column.
		/// </summary>
		public static esPrefetchMap Prefetch_AgentClientMapCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = AgentClientMapCollectionByIdClient_Delegate;
				map.PropertyName = "AgentClientMapCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Chains an AgentClientMap level onto the prefetch join, matching the child's IdClient to
		/// the client's IdClient. Root and You move exactly as in the AddressPoint delegate.
		/// </summary>
		static private void AgentClientMapCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			AgentClientMapQuery me = data.You != null ? data.You as AgentClientMapQuery : new AgentClientMapQuery(data.NextAlias());
			
			if(data.Root == null) 
			{
				data.Root = me;
			}			
			
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}
					
		[System.Xml.Serialization.XmlIgnore]
		public AgentClientMapCollection AgentClientMapCollectionByIdClient
		{
			get
			{
				// Built, registered and loaded on first read in the same way as the AddressPoint
				// collection, with its own backing field and post-save key.
				if(this._AgentClientMapCollectionByIdClient == null)
				{
					this._AgentClientMapCollectionByIdClient = new AgentClientMapCollection();
					this._AgentClientMapCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("AgentClientMapCollectionByIdClient", this._AgentClientMapCollectionByIdClient);
					
					if(this.IdClient != null)
					{
						this._AgentClientMapCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							this._AgentClientMapCollectionByIdClient.Query.Where(this._AgentClientMapCollectionByIdClient.Query.IdClient == this.IdClient);
							this._AgentClientMapCollectionByIdClient.Query.Load();
						}
					}

					// Auto-hook up Foreign Keys
					this._AgentClientMapCollectionByIdClient.fks.Add(AgentClientMapMetadata.ColumnNames.IdClient, this.IdClient);
				}
				return this._AgentClientMapCollectionByIdClient;
			}
			
			set
			{
				if(value == null)
				{
					if(this._AgentClientMapCollectionByIdClient != null)
					{
						this.RemovePostSave("AgentClientMapCollectionByIdClient");
						this._AgentClientMapCollectionByIdClient = null;
					}					
				}
				else
				{
					throw new Exception("'value' Must be null");
				}
			} 
		}  
																											
		/// <summary>
		/// Second relation to AgentClientMap. Here MyColumnName is AgentIdClient, so the map links
		/// the rows whose AgentIdClient column holds this client's key, not the rows whose IdClient
		/// does.
		/// </summary>
		public static esPrefetchMap Prefetch_AgentClientMapCollectionByAgentIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = AgentClientMapCollectionByAgentIdClient_Delegate;
				map.PropertyName = "AgentClientMapCollectionByAgentIdClient";
				map.MyColumnName = "AgentIdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void AgentClientMapCollectionByAgentIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			AgentClientMapQuery me = data.You != null ? data.You as AgentClientMapQuery : new AgentClientMapQuery(data.NextAlias());
			
			if(data.Root == null) 
			{
				data.Root = me;
			}			
			
			// Joins ClientQuery.IdClient to AgentIdClient rather than IdClient, so this chain
			// follows the other column that refers to a client.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.AgentIdClient);
			data.You = parent;
		}
					
		[System.Xml.Serialization.XmlIgnore]
		public AgentClientMapCollection AgentClientMapCollectionByAgentIdClient
		{
			get
			{
				// Uses a separate backing field and post-save key from
				// AgentClientMapCollectionByIdClient, so both views of the same table can be
				// cached on one client at once.
				if(this._AgentClientMapCollectionByAgentIdClient == null)
				{
					this._AgentClientMapCollectionByAgentIdClient = new AgentClientMapCollection();
					this._AgentClientMapCollectionByAgentIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("AgentClientMapCollectionByAgentIdClient", this._AgentClientMapCollectionByAgentIdClient);
					
					if(this.IdClient != null)
					{
						this._AgentClientMapCollectionByAgentIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							// Filters on AgentIdClient. A client with IdClient 7 gets the rows
							// whose AgentIdClient is 7, and these can differ from the rows
							// AgentClientMapCollectionByIdClient returns. The foreign-key entry
							// registered below also uses AgentIdClient.
							this._AgentClientMapCollectionByAgentIdClient.Query.Where(this._AgentClientMapCollectionByAgentIdClient.Query.AgentIdClient == this.IdClient);
							this._AgentClientMapCollectionByAgentIdClient.Query.Load();
						}
					}

					// Auto-hook up Foreign Keys
					this._AgentClientMapCollectionByAgentIdClient.fks.Add(AgentClientMapMetadata.ColumnNames.AgentIdClient, this.IdClient);
				}
				return this._AgentClientMapCollectionByAgentIdClient;
			}
			
			// Clears only this relation's cache and post-save entry; any non-null value throws.
			set
			{
				if(value == null)
				{
					if(this._AgentClientMapCollectionByAgentIdClient != null)
					{
						this.RemovePostSave("AgentClientMapCollectionByAgentIdClient");
						this._AgentClientMapCollectionByAgentIdClient = null;
					}					
				}
				else
				{
					throw new Exception("'value' Must be null");
				}
			} 
		}  
																											
		/// <summary>
		/// Prefetch map for ClientEmailSmtp rows linked by IdClient; a new map is built on every
		/// read.
		/// </summary>
		public static esPrefetchMap Prefetch_ClientEmailSmtpCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ClientEmailSmtpCollectionByIdClient_Delegate;
				map.PropertyName = "ClientEmailSmtpCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Adds a ClientEmailSmtp level to the prefetch chain, joined to a freshly aliased
		/// ClientQuery on IdClient.
		/// </summary>
		static private void ClientEmailSmtpCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ClientEmailSmtpQuery me = data.You != null ? data.You as ClientEmailSmtpQuery : new ClientEmailSmtpQuery(data.NextAlias());
			
			if(data.Root == null) 
			{
				data.Root = me;
			}			
			
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}
					
		[System.Xml.Serialization.XmlIgnore]
		public ClientEmailSmtpCollection ClientEmailSmtpCollectionByIdClient
		{
			get
			{
				// Follows the same lazy build as the other collections. The connection name uses
				// the "Client" table name and the "CollLoad" tag, not the child type's name.
				if(this._ClientEmailSmtpCollectionByIdClient == null)
				{
					this._ClientEmailSmtpCollectionByIdClient = new ClientEmailSmtpCollection();
					this._ClientEmailSmtpCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("ClientEmailSmtpCollectionByIdClient", this._ClientEmailSmtpCollectionByIdClient);
					
					if(this.IdClient != null)
					{
						this._ClientEmailSmtpCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							// Selects the ClientEmailSmtp rows whose IdClient matches this client;
							// this runs only once per cached instance.
							this._ClientEmailSmtpCollectionByIdClient.Query.Where(this._ClientEmailSmtpCollectionByIdClient.Query.IdClient == this.IdClient);
							this._ClientEmailSmtpCollectionByIdClient.Query.Load();
						}
					}

					// Auto-hook up Foreign Keys
					this._ClientEmailSmtpCollectionByIdClient.fks.Add(ClientEmailSmtpMetadata.ColumnNames.IdClient, this.IdClient);
				}
				return this._ClientEmailSmtpCollectionByIdClient;
			}
			
			set
			{
				// Only null is accepted, which drops the cache so the next read reloads; other
				// values throw.
				if(value == null)
				{
					if(this._ClientEmailSmtpCollectionByIdClient != null)
					{
						this.RemovePostSave("ClientEmailSmtpCollectionByIdClient");
						this._ClientEmailSmtpCollectionByIdClient = null;
					}					
				}
				else
				{
					throw new Exception("'value' Must be null");
				}
			} 
		}  
																											
		/// <summary>
		/// Prefetch map for ClientEmailSmtpMap, a different entity from ClientEmailSmtp, also
		/// linked by IdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_ClientEmailSmtpMapCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ClientEmailSmtpMapCollectionByIdClient_Delegate;
				map.PropertyName = "ClientEmailSmtpMapCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// If data.You already holds a query from an earlier level, it is reused as the child side
		/// instead of a new one, and only the first level sets data.Root.
		/// </summary>
		static private void ClientEmailSmtpMapCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ClientEmailSmtpMapQuery me = data.You != null ? data.You as ClientEmailSmtpMapQuery : new ClientEmailSmtpMapQuery(data.NextAlias());
			
			if(data.Root == null) 
			{
				data.Root = me;
			}			
			
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}
					
		[System.Xml.Serialization.XmlIgnore]
		public ClientEmailSmtpMapCollection ClientEmailSmtpMapCollectionByIdClient
		{
			get
			{
				// Built on first read; it stays empty when IdClient is null or lazy loading is
				// disabled.
				if(this._ClientEmailSmtpMapCollectionByIdClient == null)
				{
					this._ClientEmailSmtpMapCollectionByIdClient = new ClientEmailSmtpMapCollection();
					this._ClientEmailSmtpMapCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("ClientEmailSmtpMapCollectionByIdClient", this._ClientEmailSmtpMapCollectionByIdClient);
					
					if(this.IdClient != null)
					{
						this._ClientEmailSmtpMapCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							// Selects the ClientEmailSmtpMap rows with this client's IdClient.
							this._ClientEmailSmtpMapCollectionByIdClient.Query.Where(this._ClientEmailSmtpMapCollectionByIdClient.Query.IdClient == this.IdClient);
							this._ClientEmailSmtpMapCollectionByIdClient.Query.Load();
						}
					}

					// Auto-hook up Foreign Keys
					this._ClientEmailSmtpMapCollectionByIdClient.fks.Add(ClientEmailSmtpMapMetadata.ColumnNames.IdClient, this.IdClient);
				}
				return this._ClientEmailSmtpMapCollectionByIdClient;
			}
			
			set
			{
				if(value == null)
				{
					if(this._ClientEmailSmtpMapCollectionByIdClient != null)
					{
						this.RemovePostSave("ClientEmailSmtpMapCollectionByIdClient");
						this._ClientEmailSmtpMapCollectionByIdClient = null;
					}					
				}
				else
				{
					throw new Exception("'value' Must be null");
				}
			} 
		}  
																											
		/// <summary>
		/// Prefetch map for ClientMobileSettings rows keyed by IdClient on both sides.
		/// </summary>
		public static esPrefetchMap Prefetch_ClientMobileSettingsCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ClientMobileSettingsCollectionByIdClient_Delegate;
				map.PropertyName = "ClientMobileSettingsCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Joins a ClientMobileSettings level to a new ClientQuery on IdClient, then hands that
		/// ClientQuery on through data.You.
		/// </summary>
		static private void ClientMobileSettingsCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ClientMobileSettingsQuery me = data.You != null ? data.You as ClientMobileSettingsQuery : new ClientMobileSettingsQuery(data.NextAlias());
			
			if(data.Root == null) 
			{
				data.Root = me;
			}			
			
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}
					
		[System.Xml.Serialization.XmlIgnore]
		public ClientMobileSettingsCollection ClientMobileSettingsCollectionByIdClient
		{
			get
			{
				// Creates, registers and, when possible, loads the ClientMobileSettings collection
				// once, then returns the cached instance.
				if(this._ClientMobileSettingsCollectionByIdClient == null)
				{
					this._ClientMobileSettingsCollectionByIdClient = new ClientMobileSettingsCollection();
					this._ClientMobileSettingsCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("ClientMobileSettingsCollectionByIdClient", this._ClientMobileSettingsCollectionByIdClient);
					
					if(this.IdClient != null)
					{
						this._ClientMobileSettingsCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							// Selects the settings rows whose IdClient matches this client.
							this._ClientMobileSettingsCollectionByIdClient.Query.Where(this._ClientMobileSettingsCollectionByIdClient.Query.IdClient == this.IdClient);
							this._ClientMobileSettingsCollectionByIdClient.Query.Load();
						}
					}

					// Auto-hook up Foreign Keys
					this._ClientMobileSettingsCollectionByIdClient.fks.Add(ClientMobileSettingsMetadata.ColumnNames.IdClient, this.IdClient);
				}
				return this._ClientMobileSettingsCollectionByIdClient;
			}
			
			set
			{
				if(value == null)
				{
					if(this._ClientMobileSettingsCollectionByIdClient != null)
					{
						this.RemovePostSave("ClientMobileSettingsCollectionByIdClient");
						this._ClientMobileSettingsCollectionByIdClient = null;
					}					
				}
				else
				{
					throw new Exception("'value' Must be null");
				}
			} 
		}  
																											
		/// <summary>
		/// Prefetch map for CloudPrinter rows linked by IdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_CloudPrinterCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = CloudPrinterCollectionByIdClient_Delegate;
				map.PropertyName = "CloudPrinterCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Adds a CloudPrinter level to the prefetch join on IdClient, using the same Root and You
		/// handling as the other delegates.
		/// </summary>
		static private void CloudPrinterCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			CloudPrinterQuery me = data.You != null ? data.You as CloudPrinterQuery : new CloudPrinterQuery(data.NextAlias());
			
			if(data.Root == null) 
			{
				data.Root = me;
			}			
			
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}
					
		[System.Xml.Serialization.XmlIgnore]
		public CloudPrinterCollection CloudPrinterCollectionByIdClient
		{
			get
			{
				// Lazily builds the CloudPrinter collection; its post-save key is the string
				// "CloudPrinterCollectionByIdClient", which the setter also uses.
				if(this._CloudPrinterCollectionByIdClient == null)
				{
					this._CloudPrinterCollectionByIdClient = new CloudPrinterCollection();
					this._CloudPrinterCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("CloudPrinterCollectionByIdClient", this._CloudPrinterCollectionByIdClient);
					
					if(this.IdClient != null)
					{
						this._CloudPrinterCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							// Selects the CloudPrinter rows whose IdClient equals this client's
							// key.
							this._CloudPrinterCollectionByIdClient.Query.Where(this._CloudPrinterCollectionByIdClient.Query.IdClient == this.IdClient);
							this._CloudPrinterCollectionByIdClient.Query.Load();
						}
					}

					// Auto-hook up Foreign Keys
					this._CloudPrinterCollectionByIdClient.fks.Add(CloudPrinterMetadata.ColumnNames.IdClient, this.IdClient);
				}
				return this._CloudPrinterCollectionByIdClient;
			}
			
			set
			{
				if(value == null)
				{
					if(this._CloudPrinterCollectionByIdClient != null)
					{
						this.RemovePostSave("CloudPrinterCollectionByIdClient");
						this._CloudPrinterCollectionByIdClient = null;
					}					
				}
				else
				{
					throw new Exception("'value' Must be null");
				}
			} 
		}  
																											
		/// <summary>
		/// Prefetch map for CloudPrintJob rows linked by IdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_CloudPrintJobCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = CloudPrintJobCollectionByIdClient_Delegate;
				map.PropertyName = "CloudPrintJobCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Adds a CloudPrintJob level to the prefetch join, matching CloudPrintJob.IdClient to
		/// Client.IdClient.
		/// </summary>
		static private void CloudPrintJobCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			CloudPrintJobQuery me = data.You != null ? data.You as CloudPrintJobQuery : new CloudPrintJobQuery(data.NextAlias());
			
			if(data.Root == null) 
			{
				data.Root = me;
			}			
			
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}
					
		[System.Xml.Serialization.XmlIgnore]
		public CloudPrintJobCollection CloudPrintJobCollectionByIdClient
		{
			get
			{
				// Lazily builds the CloudPrintJob collection. Clearing it through the setter is
				// the only way to force a reload.
				if(this._CloudPrintJobCollectionByIdClient == null)
				{
					this._CloudPrintJobCollectionByIdClient = new CloudPrintJobCollection();
					this._CloudPrintJobCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("CloudPrintJobCollectionByIdClient", this._CloudPrintJobCollectionByIdClient);
					
					if(this.IdClient != null)
					{
						this._CloudPrintJobCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							// Selects the print job rows whose IdClient equals this client's key.
							this._CloudPrintJobCollectionByIdClient.Query.Where(this._CloudPrintJobCollectionByIdClient.Query.IdClient == this.IdClient);
							this._CloudPrintJobCollectionByIdClient.Query.Load();
						}
					}

					// Auto-hook up Foreign Keys
					this._CloudPrintJobCollectionByIdClient.fks.Add(CloudPrintJobMetadata.ColumnNames.IdClient, this.IdClient);
				}
				return this._CloudPrintJobCollectionByIdClient;
			}
			
			set
			{
				if(value == null)
				{
					if(this._CloudPrintJobCollectionByIdClient != null)
					{
						this.RemovePostSave("CloudPrintJobCollectionByIdClient");
						this._CloudPrintJobCollectionByIdClient = null;
					}					
				}
				else
				{
					throw new Exception("'value' Must be null");
				}
			} 
		}  
																											
		/// <summary>
		/// Prefetch map for Consignment rows linked through their IdClient column. A second
		/// Consignment map further down uses a different column.
		/// </summary>
		public static esPrefetchMap Prefetch_ConsignmentCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentCollectionByIdClient_Delegate;
				map.PropertyName = "ConsignmentCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Adds a Consignment level to the prefetch join on Consignment.IdClient.
		/// </summary>
		static private void ConsignmentCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ConsignmentQuery me = data.You != null ? data.You as ConsignmentQuery : new ConsignmentQuery(data.NextAlias());
			
			if(data.Root == null) 
			{
				data.Root = me;
			}			
			
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			data.You = parent;
		}
					
		[System.Xml.Serialization.XmlIgnore]
		public ConsignmentCollection ConsignmentCollectionByIdClient
		{
			get
			{
				// Lazily builds the Consignment collection for the IdClient relation, kept apart
				// from any collection for the ConsignCustomerIdClient relation.
				if(this._ConsignmentCollectionByIdClient == null)
				{
					this._ConsignmentCollectionByIdClient = new ConsignmentCollection();
					this._ConsignmentCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("ConsignmentCollectionByIdClient", this._ConsignmentCollectionByIdClient);
					
					if(this.IdClient != null)
					{
						this._ConsignmentCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							// Selects consignments whose IdClient equals this client's key.
							// Consignments that refer to this client only through
							// ConsignCustomerIdClient are not included.
							this._ConsignmentCollectionByIdClient.Query.Where(this._ConsignmentCollectionByIdClient.Query.IdClient == this.IdClient);
							this._ConsignmentCollectionByIdClient.Query.Load();
						}
					}

					// Auto-hook up Foreign Keys
					this._ConsignmentCollectionByIdClient.fks.Add(ConsignmentMetadata.ColumnNames.IdClient, this.IdClient);
				}
				return this._ConsignmentCollectionByIdClient;
			}
			
			set
			{
				if(value == null)
				{
					if(this._ConsignmentCollectionByIdClient != null)
					{
						this.RemovePostSave("ConsignmentCollectionByIdClient");
						this._ConsignmentCollectionByIdClient = null;
					}					
				}
				else
				{
					throw new Exception("'value' Must be null");
				}
			} 
		}  

		/// <summary>
		/// Second Consignment relation, with MyColumnName set to ConsignCustomerIdClient. It links
		/// the consignments whose ConsignCustomerIdClient holds this client's key.
		/// </summary>
		public static esPrefetchMap Prefetch_ConsignmentCollectionByConsignCustomerIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentCollectionByConsignCustomerIdClient_Delegate;
				map.PropertyName = "ConsignmentCollectionByConsignCustomerIdClient";
				map.MyColumnName = "ConsignCustomerIdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Builds the prefetch level for the ConsignCustomerIdClient relation. As in the other
		/// delegates, the first level becomes data.Root and the new ClientQuery is left in
		/// data.You.
		/// </summary>
		static private void ConsignmentCollectionByConsignCustomerIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ConsignmentQuery me = data.You != null ? data.You as ConsignmentQuery : new ConsignmentQuery(data.NextAlias());
			
			if(data.Root == null) 
			{
				data.Root = me;
			}			
			
			// Joins ClientQuery.IdClient to ConsignCustomerIdClient rather than IdClient, which is
			// the only difference from the delegate for ConsignmentCollectionByIdClient.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.ConsignCustomerIdClient);
			data.You = parent;
		}

		#endregion
	}
}
