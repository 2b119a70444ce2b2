/*
 * Lazily loads, caches and tracks the child collections of a Client whose rows point back at this
 * client's IdClient, and builds prefetch maps that let one query fetch those children for many
 * clients at once. Each collection property creates its collection on first get, gives the
 * collection and its query a connection name from SessionData, registers it with SetPostSave,
 * loads the matching rows unless lazy loading is disabled, and records the foreign key value in
 * fks. Later gets return the cached instance. Assigning null unregisters and drops it so the next
 * get rebuilds and reloads it, while any other value throws. The prefetch delegates shown join a
 * child query to a new ClientQuery and pass that ClientQuery on in data.You, so maps can be
 * chained.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	public partial class Client : esClient
	{
		#region ConsignmentCollectionByConsignCustomerIdClient - Zero To Many
		/// <summary>
		/// Collection of Consignment rows whose ConsignCustomerIdClient equals this client's
		/// IdClient. XmlIgnore keeps the XML serializer from reading it, so serializing a Client
		/// neither triggers this load nor writes these rows.
		/// </summary>
		[XmlIgnore]
		public ConsignmentCollection ConsignmentCollectionByConsignCustomerIdClient
		{
			get
			{
				// The backing field is also the cache flag: the block runs only while it is null,
				// so the query runs at most once per client instance until the setter clears it.
				if(_ConsignmentCollectionByConsignCustomerIdClient == null)
				{
					_ConsignmentCollectionByConsignCustomerIdClient = new ConsignmentCollection();
					// The collection here and its query two lines down get the same connection
					// name, built from SessionData.SQL1, forceDatabaseGroup and the fixed
					// "Client"/"CollLoad" pair. The name is worked out when the collection is
					// first built, using forceDatabaseGroup's value at that moment.
					this._ConsignmentCollectionByConsignCustomerIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					// Registers the new collection with this client under the property's name. The
					// setter removes it by the same string, so the two literals must stay
					// identical.
					this.SetPostSave("ConsignmentCollectionByConsignCustomerIdClient", _ConsignmentCollectionByConsignCustomerIdClient);
					_ConsignmentCollectionByConsignCustomerIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
				
					// With lazy loading disabled, the collection is still created, cached and
					// returned empty. Because it is cached, a later get does not load it even if
					// lazy loading has been enabled since, unless null is first assigned to clear
					// it.
					if(!this.es.IsLazyLoadDisabled)
					{
						// The filter uses the child's ConsignCustomerIdClient column, not an
						// IdClient column. For a client whose IdClient is 42, it selects
						// consignments with ConsignCustomerIdClient = 42.
						_ConsignmentCollectionByConsignCustomerIdClient.Query.Where(_ConsignmentCollectionByConsignCustomerIdClient.Query.ConsignCustomerIdClient == this.IdClient);
						_ConsignmentCollectionByConsignCustomerIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_ConsignmentCollectionByConsignCustomerIdClient.fks.Add("ConsignCustomerIdClient", this.IdClient);
				}
				
				// Every get after the first returns this same instance, so changes made to it stay
				// visible to later callers.
				return _ConsignmentCollectionByConsignCustomerIdClient;
			}
			
			set
			{
				// Only null may be assigned, because the setter exists only to discard the cache.
				// Any other value throws before the field is touched.
				if(value != null)
					throw new Exception("'value' Must be null");

				// Clearing a cache that is already empty does nothing, so assigning null twice is
				// harmless.
				if(_ConsignmentCollectionByConsignCustomerIdClient != null)
				{
					// Undoes the SetPostSave registration before the field is nulled. The next get
					// then creates, registers and loads a new collection.
					this.RemovePostSave("ConsignmentCollectionByConsignCustomerIdClient");
					_ConsignmentCollectionByConsignCustomerIdClient = null;
				}
			}
		}
		#endregion

		#region ConsignmentManifestCollectionByIdClient - Zero To Many
		/// <summary>
		/// Prefetch map for ConsignmentManifestCollectionByIdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_ConsignmentManifestCollectionByIdClient
		{
			// A new esPrefetchMap is built on every read, so a caller that changes the returned
			// map does not affect other callers.
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				// The delegate adds the join. The map only carries it, along with the names of the
				// property to fill and the columns to match.
				map.PrefetchDelegate = ConsignmentManifestCollectionByIdClient_Delegate;
				map.PropertyName = "ConsignmentManifestCollectionByIdClient";
				// MyColumnName is the column on the child (ConsignmentManifest) side and
				// ParentColumnName the column on Client. Here both are IdClient.
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				// The link uses a single column, so the key is not multi-part.
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Do not use this delegate directly. Use the static property Prefetch_ConsignmentManifestCollectionByIdClient.
		/// </summary>
		static private void ConsignmentManifestCollectionByIdClient_Delegate(esPrefetchParameters data) 
		{
			// Each hop takes a new alias from data, so the same table can appear more than once in
			// one joined query.
			ClientQuery parent = new ClientQuery(data.NextAlias());
			// If an earlier delegate in a chain left a query in data.You, it is reused as the
			// child side. Otherwise a new ConsignmentManifestQuery starts the chain.
			ConsignmentManifestQuery me = data.You != null ? data.You as ConsignmentManifestQuery : new ConsignmentManifestQuery(data.NextAlias());

			// Only the first delegate of a chain sets Root. Later ones keep it, so every join
			// lands on that one root query.
			if (data.Root == null) { data.Root = me; }
			
			// The join is added to data.Root rather than to me. Being an inner join, it drops root
			// rows that have no matching client.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			
			// Passes the ClientQuery on as data.You, so the next map in a chain joins onward from
			// Client.
			data.You = parent;
		}
		/// <summary>
		/// Same lazy, cached, post-save-tracked pattern as the consignment collection, here for
		/// manifests keyed by IdClient.
		/// </summary>
		[XmlIgnore]
		public ConsignmentManifestCollection ConsignmentManifestCollectionByIdClient
		{
			get
			{
				if(_ConsignmentManifestCollectionByIdClient == null)
				{
					_ConsignmentManifestCollectionByIdClient = new ConsignmentManifestCollection();
					this._ConsignmentManifestCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("ConsignmentManifestCollectionByIdClient", _ConsignmentManifestCollectionByIdClient);
					_ConsignmentManifestCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
				
					if(!this.es.IsLazyLoadDisabled)
					{
						// For a client with IdClient 42, this loads the manifests whose IdClient
						// is also 42.
						_ConsignmentManifestCollectionByIdClient.Query.Where(_ConsignmentManifestCollectionByIdClient.Query.IdClient == this.IdClient);
						_ConsignmentManifestCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_ConsignmentManifestCollectionByIdClient.fks.Add("IdClient", this.IdClient);
				}
				
				// The same instance is returned whether it was just loaded, left empty because
				// lazy loading is disabled, or already cached.
				return _ConsignmentManifestCollectionByIdClient;
			}
			
			set
			{
				// Any non-null assignment throws; assigning null is the only way to force a
				// reload.
				if(value != null)
					throw new Exception("'value' Must be null");

				if(_ConsignmentManifestCollectionByIdClient != null)
				{
					this.RemovePostSave("ConsignmentManifestCollectionByIdClient");
					_ConsignmentManifestCollectionByIdClient = null;
				}
			}
		}
		#endregion

		#region ConsignmentOnDeviceCollectionByIdClient - Zero To Many
		/// <summary>
		/// Prefetch map for ConsignmentOnDeviceCollectionByIdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_ConsignmentOnDeviceCollectionByIdClient
		{
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				// PropertyName names the collection property that the prefetched rows belong to.
				// It is paired with the delegate below.
				map.PrefetchDelegate = ConsignmentOnDeviceCollectionByIdClient_Delegate;
				map.PropertyName = "ConsignmentOnDeviceCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Do not use this delegate directly. Use the static property Prefetch_ConsignmentOnDeviceCollectionByIdClient.
		/// </summary>
		static private void ConsignmentOnDeviceCollectionByIdClient_Delegate(esPrefetchParameters data) 
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			// A null data.You means this delegate starts the chain, and the next line makes the
			// new query the Root.
			ConsignmentOnDeviceQuery me = data.You != null ? data.You as ConsignmentOnDeviceQuery : new ConsignmentOnDeviceQuery(data.NextAlias());

			if (data.Root == null) { data.Root = me; }
			
			// Called alone, this produces ConsignmentOnDevice rows inner-joined to Client on equal
			// IdClient, with the device rows as the root.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			
			// From here on, data.You holds a ClientQuery rather than a ConsignmentOnDeviceQuery.
			data.You = parent;
		}
		[XmlIgnore]
		public ConsignmentOnDeviceCollection ConsignmentOnDeviceCollectionByIdClient
		{
			get
			{
				if(_ConsignmentOnDeviceCollectionByIdClient == null)
				{
					_ConsignmentOnDeviceCollectionByIdClient = new ConsignmentOnDeviceCollection();
					this._ConsignmentOnDeviceCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					// Must come after the field is assigned, since the registered object is the
					// one later gets return.
					this.SetPostSave("ConsignmentOnDeviceCollectionByIdClient", _ConsignmentOnDeviceCollectionByIdClient);
					_ConsignmentOnDeviceCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
				
					if(!this.es.IsLazyLoadDisabled)
					{
						// Matches the child's IdClient against this client's IdClient. Client 7,
						// for example, loads only devices with IdClient 7.
						_ConsignmentOnDeviceCollectionByIdClient.Query.Where(_ConsignmentOnDeviceCollectionByIdClient.Query.IdClient == this.IdClient);
						_ConsignmentOnDeviceCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_ConsignmentOnDeviceCollectionByIdClient.fks.Add("IdClient", this.IdClient);
				}
				
				return _ConsignmentOnDeviceCollectionByIdClient;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");

				// If the cache is already null, RemovePostSave is not called.
				if(_ConsignmentOnDeviceCollectionByIdClient != null)
				{
					this.RemovePostSave("ConsignmentOnDeviceCollectionByIdClient");
					_ConsignmentOnDeviceCollectionByIdClient = null;
				}
			}
		}
		#endregion

		#region ConsignmentStatusChangeCollectionByIdClient - Zero To Many
		/// <summary>
		/// Prefetch map for ConsignmentStatusChangeCollectionByIdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_ConsignmentStatusChangeCollectionByIdClient
		{
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				// Links the map to the status-change delegate. Its column pair, IdClient on both
				// sides, matches the filter the collection property uses.
				map.PrefetchDelegate = ConsignmentStatusChangeCollectionByIdClient_Delegate;
				map.PropertyName = "ConsignmentStatusChangeCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Do not use this delegate directly. Use the static property Prefetch_ConsignmentStatusChangeCollectionByIdClient.
		/// </summary>
		static private void ConsignmentStatusChangeCollectionByIdClient_Delegate(esPrefetchParameters data) 
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ConsignmentStatusChangeQuery me = data.You != null ? data.You as ConsignmentStatusChangeQuery : new ConsignmentStatusChangeQuery(data.NextAlias());

			if (data.Root == null) { data.Root = me; }
			
			// The join condition mirrors the lazy-load filter, so a prefetch and a lazy load
			// select the same rows for a given client.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			
			data.You = parent;
		}
		[XmlIgnore]
		public ConsignmentStatusChangeCollection ConsignmentStatusChangeCollectionByIdClient
		{
			get
			{
				if(_ConsignmentStatusChangeCollectionByIdClient == null)
				{
					_ConsignmentStatusChangeCollectionByIdClient = new ConsignmentStatusChangeCollection();
					this._ConsignmentStatusChangeCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					// The collection is registered with this client before any load happens, so it
					// is tracked even when lazy loading leaves it empty.
					this.SetPostSave("ConsignmentStatusChangeCollectionByIdClient", _ConsignmentStatusChangeCollectionByIdClient);
					_ConsignmentStatusChangeCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
				
					if(!this.es.IsLazyLoadDisabled)
					{
						// Both the Where and the Load go through the query whose connection name
						// was set just above.
						_ConsignmentStatusChangeCollectionByIdClient.Query.Where(_ConsignmentStatusChangeCollectionByIdClient.Query.IdClient == this.IdClient);
						_ConsignmentStatusChangeCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_ConsignmentStatusChangeCollectionByIdClient.fks.Add("IdClient", this.IdClient);
				}
				
				return _ConsignmentStatusChangeCollectionByIdClient;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");

				if(_ConsignmentStatusChangeCollectionByIdClient != null)
				{
					// Drops tracking first, then the reference, so nothing stays registered for a
					// collection the client no longer holds.
					this.RemovePostSave("ConsignmentStatusChangeCollectionByIdClient");
					_ConsignmentStatusChangeCollectionByIdClient = null;
				}
			}
		}
		#endregion
		
		#region CustomerClientMapCollectionByIdClient - Zero To Many
		/// <summary>
		/// Prefetch map for CustomerClientMapCollectionByIdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_CustomerClientMapCollectionByIdClient
		{
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = CustomerClientMapCollectionByIdClient_Delegate;
				map.PropertyName = "CustomerClientMapCollectionByIdClient";
				map.MyColumnName = "IdClient";
				// This map links CustomerClientMap to Client through the IdClient column. The map
				// after this one links the same table through CustomerIdClient.
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Do not use this delegate directly. Use the static property Prefetch_CustomerClientMapCollectionByIdClient.
		/// </summary>
		static private void CustomerClientMapCollectionByIdClient_Delegate(esPrefetchParameters data) 
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			CustomerClientMapQuery me = data.You != null ? data.You as CustomerClientMapQuery : new CustomerClientMapQuery(data.NextAlias());

			if (data.Root == null) { data.Root = me; }
			
			// Joins on CustomerClientMap.IdClient, unlike the CustomerIdClient join in the next
			// delegate.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			
			data.You = parent;
		}
		[XmlIgnore]
		public CustomerClientMapCollection CustomerClientMapCollectionByIdClient
		{
			get
			{
				if(_CustomerClientMapCollectionByIdClient == null)
				{
					_CustomerClientMapCollectionByIdClient = new CustomerClientMapCollection();
					this._CustomerClientMapCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("CustomerClientMapCollectionByIdClient", _CustomerClientMapCollectionByIdClient);
					_CustomerClientMapCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
				
					if(!this.es.IsLazyLoadDisabled)
					{
						// Loads map rows whose IdClient equals this client's key.
						_CustomerClientMapCollectionByIdClient.Query.Where(_CustomerClientMapCollectionByIdClient.Query.IdClient == this.IdClient);
						_CustomerClientMapCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_CustomerClientMapCollectionByIdClient.fks.Add("IdClient", this.IdClient);
				}
				
				return _CustomerClientMapCollectionByIdClient;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");

				if(_CustomerClientMapCollectionByIdClient != null)
				{
					this.RemovePostSave("CustomerClientMapCollectionByIdClient");
					_CustomerClientMapCollectionByIdClient = null;
				}
			}
		}
		#endregion

		#region CustomerClientMapCollectionByCustomerIdClient - Zero To Many
		/// <summary>
		/// Prefetch map for CustomerClientMapCollectionByCustomerIdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_CustomerClientMapCollectionByCustomerIdClient
		{
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = CustomerClientMapCollectionByCustomerIdClient_Delegate;
				map.PropertyName = "CustomerClientMapCollectionByCustomerIdClient";
				// Here the child column differs from the parent one:
				// CustomerClientMap.CustomerIdClient is matched to Client.IdClient.
				map.MyColumnName = "CustomerIdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Do not use this delegate directly. Use the static property Prefetch_CustomerClientMapCollectionByCustomerIdClient.
		/// </summary>
		static private void CustomerClientMapCollectionByCustomerIdClient_Delegate(esPrefetchParameters data) 
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			CustomerClientMapQuery me = data.You != null ? data.You as CustomerClientMapQuery : new CustomerClientMapQuery(data.NextAlias());

			if (data.Root == null) { data.Root = me; }
			
			// Same chaining as the other delegates, but the join is on CustomerIdClient, so it
			// reaches the client on the customer side of each map row.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.CustomerIdClient);
			
			data.You = parent;
		}
		[XmlIgnore]
		public CustomerClientMapCollection CustomerClientMapCollectionByCustomerIdClient
		{
			get
			{
				if(_CustomerClientMapCollectionByCustomerIdClient == null)
				{
					// This CustomerClientMapCollection instance is separate from the one in
					// CustomerClientMapCollectionByIdClient, with its own cache and post-save key,
					// although both hold rows of the same type.
					_CustomerClientMapCollectionByCustomerIdClient = new CustomerClientMapCollection();
					this._CustomerClientMapCollectionByCustomerIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("CustomerClientMapCollectionByCustomerIdClient", _CustomerClientMapCollectionByCustomerIdClient);
					_CustomerClientMapCollectionByCustomerIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
				
					if(!this.es.IsLazyLoadDisabled)
					{
						// A map row with IdClient 5 and CustomerIdClient 9 appears in client 5's
						// CustomerClientMapCollectionByIdClient and in client 9's collection here.
						_CustomerClientMapCollectionByCustomerIdClient.Query.Where(_CustomerClientMapCollectionByCustomerIdClient.Query.CustomerIdClient == this.IdClient);
						_CustomerClientMapCollectionByCustomerIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_CustomerClientMapCollectionByCustomerIdClient.fks.Add("CustomerIdClient", this.IdClient);
				}
				
				return _CustomerClientMapCollectionByCustomerIdClient;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");

				if(_CustomerClientMapCollectionByCustomerIdClient != null)
				{
					// Uses this property's own key, so clearing it leaves
					// CustomerClientMapCollectionByIdClient registered.
					this.RemovePostSave("CustomerClientMapCollectionByCustomerIdClient");
					_CustomerClientMapCollectionByCustomerIdClient = null;
				}
			}
		}
		#endregion

		#region EmailSentCollectionByIdClient - Zero To Many
		/// <summary>
		/// Prefetch map for EmailSentCollectionByIdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_EmailSentCollectionByIdClient
		{
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				// EmailSent rows are matched on IdClient, as in most maps here.
				map.PrefetchDelegate = EmailSentCollectionByIdClient_Delegate;
				map.PropertyName = "EmailSentCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Do not use this delegate directly. Use the static property Prefetch_EmailSentCollectionByIdClient.
		/// </summary>
		static private void EmailSentCollectionByIdClient_Delegate(esPrefetchParameters data) 
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			EmailSentQuery me = data.You != null ? data.You as EmailSentQuery : new EmailSentQuery(data.NextAlias());

			if (data.Root == null) { data.Root = me; }
			
			// Inner join from the email rows (root) to Client. A chained caller that left an
			// EmailSentQuery in data.You continues from that query.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			
			data.You = parent;
		}
		[XmlIgnore]
		public EmailSentCollection EmailSentCollectionByIdClient
		{
			get
			{
				if(_EmailSentCollectionByIdClient == null)
				{
					_EmailSentCollectionByIdClient = new EmailSentCollection();
					this._EmailSentCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("EmailSentCollectionByIdClient", _EmailSentCollectionByIdClient);
					_EmailSentCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
				
					if(!this.es.IsLazyLoadDisabled)
					{
						// Selects only sent-email rows for this client's IdClient, and only on the
						// first get.
						_EmailSentCollectionByIdClient.Query.Where(_EmailSentCollectionByIdClient.Query.IdClient == this.IdClient);
						_EmailSentCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_EmailSentCollectionByIdClient.fks.Add("IdClient", this.IdClient);
				}
				
				return _EmailSentCollectionByIdClient;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");

				if(_EmailSentCollectionByIdClient != null)
				{
					// After this, the next get queries the database again, so rows added elsewhere
					// since the first load become visible.
					this.RemovePostSave("EmailSentCollectionByIdClient");
					_EmailSentCollectionByIdClient = null;
				}
			}
		}
		#endregion
		
		#region EquipmentTransactionCollectionByIdClient - Zero To Many
		/// <summary>
		/// Prefetch map for EquipmentTransactionCollectionByIdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_EquipmentTransactionCollectionByIdClient
		{
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				// Prefetch entry for equipment transactions, keyed on IdClient at both ends.
				map.PrefetchDelegate = EquipmentTransactionCollectionByIdClient_Delegate;
				map.PropertyName = "EquipmentTransactionCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Do not use this delegate directly. Use the static property Prefetch_EquipmentTransactionCollectionByIdClient.
		/// </summary>
		static private void EquipmentTransactionCollectionByIdClient_Delegate(esPrefetchParameters data) 
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			EquipmentTransactionQuery me = data.You != null ? data.You as EquipmentTransactionQuery : new EquipmentTransactionQuery(data.NextAlias());

			if (data.Root == null) { data.Root = me; }
			
			// Each call adds one join to the root, so chaining this after another map adds a
			// second join rather than replacing the first.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			
			data.You = parent;
		}
		[XmlIgnore]
		public EquipmentTransactionCollection EquipmentTransactionCollectionByIdClient
		{
			get
			{
				if(_EquipmentTransactionCollectionByIdClient == null)
				{
					_EquipmentTransactionCollectionByIdClient = new EquipmentTransactionCollection();
					this._EquipmentTransactionCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					// The post-save key is the property name, so it must stay unique among this
					// client's collections.
					this.SetPostSave("EquipmentTransactionCollectionByIdClient", _EquipmentTransactionCollectionByIdClient);
					_EquipmentTransactionCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
				
					if(!this.es.IsLazyLoadDisabled)
					{
						_EquipmentTransactionCollectionByIdClient.Query.Where(_EquipmentTransactionCollectionByIdClient.Query.IdClient == this.IdClient);
						// Runs the filtered query immediately. Errors from the connection or query
						// surface here, on the first get.
						_EquipmentTransactionCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_EquipmentTransactionCollectionByIdClient.fks.Add("IdClient", this.IdClient);
				}
				
				return _EquipmentTransactionCollectionByIdClient;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");

				if(_EquipmentTransactionCollectionByIdClient != null)
				{
					// Must run before the field is cleared, while the key still refers to a
					// registered collection.
					this.RemovePostSave("EquipmentTransactionCollectionByIdClient");
					_EquipmentTransactionCollectionByIdClient = null;
				}
			}
		}
		#endregion

		#region EquipmentTypeCollectionByIdClient - Zero To Many
		/// <summary>
		/// Prefetch map for EquipmentTypeCollectionByIdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_EquipmentTypeCollectionByIdClient
		{
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				// Prefetch entry for equipment types held per client through IdClient.
				map.PrefetchDelegate = EquipmentTypeCollectionByIdClient_Delegate;
				map.PropertyName = "EquipmentTypeCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Do not use this delegate directly. Use the static property Prefetch_EquipmentTypeCollectionByIdClient.
		/// </summary>
		static private void EquipmentTypeCollectionByIdClient_Delegate(esPrefetchParameters data) 
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			EquipmentTypeQuery me = data.You != null ? data.You as EquipmentTypeQuery : new EquipmentTypeQuery(data.NextAlias());

			if (data.Root == null) { data.Root = me; }
			
			// Example chain: on the first call Root is the EquipmentTypeQuery, and the join adds
			// Client under a fresh alias.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			
			data.You = parent;
		}
		[XmlIgnore]
		public EquipmentTypeCollection EquipmentTypeCollectionByIdClient
		{
			get
			{
				if(_EquipmentTypeCollectionByIdClient == null)
				{
					_EquipmentTypeCollectionByIdClient = new EquipmentTypeCollection();
					this._EquipmentTypeCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("EquipmentTypeCollectionByIdClient", _EquipmentTypeCollectionByIdClient);
					_EquipmentTypeCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
				
					if(!this.es.IsLazyLoadDisabled)
					{
						// For a client with IdClient 3, loads equipment types whose IdClient is 3.
						_EquipmentTypeCollectionByIdClient.Query.Where(_EquipmentTypeCollectionByIdClient.Query.IdClient == this.IdClient);
						_EquipmentTypeCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_EquipmentTypeCollectionByIdClient.fks.Add("IdClient", this.IdClient);
				}
				
				return _EquipmentTypeCollectionByIdClient;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");

				if(_EquipmentTypeCollectionByIdClient != null)
				{
					// The setter unregisters before discarding the field, as in the other
					// collection properties here.
					this.RemovePostSave("EquipmentTypeCollectionByIdClient");
					_EquipmentTypeCollectionByIdClient = null;
				}
			}
		}
		#endregion

		#region ExportFrameworkVisibleCollectionByIdClient - Zero To Many
		/// <summary>
		/// Prefetch map for ExportFrameworkVisibleCollectionByIdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_ExportFrameworkVisibleCollectionByIdClient
		{
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				// Prefetch entry for ExportFrameworkVisible rows, keyed on IdClient at both ends.
				map.PrefetchDelegate = ExportFrameworkVisibleCollectionByIdClient_Delegate;
				map.PropertyName = "ExportFrameworkVisibleCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Do not use this delegate directly. Use the static property Prefetch_ExportFrameworkVisibleCollectionByIdClient.
		/// </summary>
		static private void ExportFrameworkVisibleCollectionByIdClient_Delegate(esPrefetchParameters data) 
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ExportFrameworkVisibleQuery me = data.You != null ? data.You as ExportFrameworkVisibleQuery : new ExportFrameworkVisibleQuery(data.NextAlias());

			if (data.Root == null) { data.Root = me; }
			
			// Same single-column inner join as the other IdClient maps. Unmatched root rows are
			// excluded.
			data.Root.InnerJoin(parent).On(parent.IdClient == me.IdClient);
			
			data.You = parent;
		}
		[XmlIgnore]
		public ExportFrameworkVisibleCollection ExportFrameworkVisibleCollectionByIdClient
		{
			get
			{
				if(_ExportFrameworkVisibleCollectionByIdClient == null)
				{
					_ExportFrameworkVisibleCollectionByIdClient = new ExportFrameworkVisibleCollection();
					// The connection name is set on the collection here, and on its query through
					// es2 two lines down; both are needed before the load below.
					this._ExportFrameworkVisibleCollectionByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("ExportFrameworkVisibleCollectionByIdClient", _ExportFrameworkVisibleCollectionByIdClient);
					_ExportFrameworkVisibleCollectionByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
				
					if(!this.es.IsLazyLoadDisabled)
					{
						// Filters on IdClient and loads at once, unless lazy loading is disabled
						// for this client.
						_ExportFrameworkVisibleCollectionByIdClient.Query.Where(_ExportFrameworkVisibleCollectionByIdClient.Query.IdClient == this.IdClient);
						_ExportFrameworkVisibleCollectionByIdClient.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_ExportFrameworkVisibleCollectionByIdClient.fks.Add("IdClient", this.IdClient);
				}
				
				return _ExportFrameworkVisibleCollectionByIdClient;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");

				if(_ExportFrameworkVisibleCollectionByIdClient != null)
				{
					// Clears the post-save entry for this collection's key only; other collections
					// stay registered.
					this.RemovePostSave("ExportFrameworkVisibleCollectionByIdClient");
					_ExportFrameworkVisibleCollectionByIdClient = null;
				}
			}
		}
		#endregion


		/// <summary>
		/// Prefetch map for FtpSent rows linked by IdClient, built the same single-column way as
		/// the maps above.
		/// </summary>
		public static esPrefetchMap Prefetch_FtpSentCollectionByIdClient
		{
			get
			{ 
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = FtpSentCollectionByIdClient_Delegate;
				map.PropertyName = "FtpSentCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				// Returns the newly built map; nothing is cached between reads.
				return map;
			}
		}
	}
}
