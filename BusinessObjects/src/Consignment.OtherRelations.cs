/*
 * Adds Consignment's relations: six child collections keyed on IdConsignment and three parent
 * references, two to Client and one to User. A child collection is built on its first read, given
 * the connection name from SessionData.GetSqlConnName, loaded by IdConsignment when lazy loading
 * is on, and registered for post-save. A parent reference is loaded by its foreign key and
 * registered for pre-save. Five of the collections also have prefetch maps whose delegates join
 * the child query back to Consignment, and CreateCollectionForPrefetch hands the matching
 * collection property out by name. ApplyPreSaveKeys copies keys from the cached parents into this
 * row's foreign key columns.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace BusinessObjects
{
	public partial class Consignment : esConsignment
	{
		#region Collections

		#region ConsignmentStatusChangeCollection

		/// <summary>
		/// Status-change rows of this consignment, created, loaded and cached on first read; the
		/// five collection properties below repeat this pattern. XmlIgnore keeps the property out
		/// of XML serialization, so serializing a consignment does not run these loads.
		/// </summary>
		[XmlIgnore]
		public ConsignmentStatusChangeCollection ConsignmentStatusChangeCollectionByIdConsignment
		{
			get
			{
				// Only the first read builds the collection. Later reads return the cached
				// instance, even if IdConsignment has changed since.
				if(this._ConsignmentStatusChangeCollectionByIdConsignment == null)
				{
					this._ConsignmentStatusChangeCollectionByIdConsignment = new ConsignmentStatusChangeCollection();
					// The collection's connection name comes from GetSqlConnName with the SQL1
					// constant, forceDatabaseGroup and the "Consignment"/"CollLoad" pair. The same
					// name is used for every relation in this class.
					this._ConsignmentStatusChangeCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					// Registering for post-save makes saving this consignment also save the
					// collection after it. Registration happens even without an IdConsignment, so
					// rows added to a new consignment are included in the save.
					this.SetPostSave("ConsignmentStatusChangeCollectionByIdConsignment", this._ConsignmentStatusChangeCollectionByIdConsignment);
				
				
					// A null IdConsignment leaves nothing to filter on. The collection stays empty
					// and no foreign key value is recorded for it.
					if (this.IdConsignment != null)
					{
						// The query gets the same connection name through es2 before it is run.
						this._ConsignmentStatusChangeCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
						// With lazy loading disabled the query is never run, but the key is still
						// recorded in fks below, so rows added later still get IdConsignment.
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ConsignmentStatusChangeCollectionByIdConsignment.Query.Where(this._ConsignmentStatusChangeCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							// Example: for IdConsignment 42 this loads exactly the status-change
							// rows whose IdConsignment is 42.
							this._ConsignmentStatusChangeCollectionByIdConsignment.Query.Load();
						}

						// Auto-hook up any FK properties in the collection that are null
						this._ConsignmentStatusChangeCollectionByIdConsignment.fks.Add("IdConsignment", this.IdConsignment);
					}
				}

				return this._ConsignmentStatusChangeCollectionByIdConsignment;
			}
			
			set
			{
				// Only null is accepted, and it acts as a reset. Any other value throws.
				if(value != null) throw new Exception("'value' Must be null");
				
				// Clearing drops the post-save registration as well as the cache. Unsaved changes
				// in the dropped collection are then not saved with the consignment, and the next
				// read queries the database again.
				if(this._ConsignmentStatusChangeCollectionByIdConsignment != null) 
				{ 
					this.RemovePostSave("ConsignmentStatusChangeCollectionByIdConsignment"); 
					this._ConsignmentStatusChangeCollectionByIdConsignment = null;
					
				} 
			} 			
		}
		#endregion
		
		#region ConsignmentZoneValuesCollection
		/// <summary>
		/// Describes how a prefetch reaches ConsignmentZoneValues rows from Consignment: the
		/// child's IdConsignment matches the parent's IdConsignment on a single-column key, and the
		/// rows belong in the property named here. The other prefetch maps below differ only in
		/// child type, delegate and property name.
		/// </summary>
		public static esPrefetchMap Prefetch_ConsignmentZoneValuesCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ConsignmentZoneValuesCollectionByIdConsignment_Delegate;
				map.PropertyName = "ConsignmentZoneValuesCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Adds one join step to the prefetch chain kept in data. The child query is taken from
		/// data.You when an earlier step supplied one; otherwise a new aliased query is made, and
		/// on the first step it also becomes data.Root.
		/// </summary>
		static private void ConsignmentZoneValuesCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			// A fresh ConsignmentQuery with the next alias stands for the parent side of this
			// step. NextAlias keeps aliases distinct when the same table appears more than once.
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ConsignmentZoneValuesQuery me = data.You != null ? data.You as ConsignmentZoneValuesQuery : new ConsignmentZoneValuesQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			// The join is added to data.Root rather than to me, so with several steps every join
			// collects on the one root query.
			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			// The Consignment query becomes data.You, so a following step joins from Consignment
			// to its own parent.
			data.You = parent;
		}

		/// <summary>
		/// Zone-value rows of this consignment, with the same lazy load, caching and post-save
		/// registration as the status-change collection.
		/// </summary>
		[XmlIgnore]
		public ConsignmentZoneValuesCollection ConsignmentZoneValuesCollectionByIdConsignment
		{
			get
			{
				if(this._ConsignmentZoneValuesCollectionByIdConsignment == null)
				{
					this._ConsignmentZoneValuesCollectionByIdConsignment = new ConsignmentZoneValuesCollection();
					this._ConsignmentZoneValuesCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					this.SetPostSave("ConsignmentZoneValuesCollectionByIdConsignment", this._ConsignmentZoneValuesCollectionByIdConsignment);
				
				
					if (this.IdConsignment != null)
					{
						this._ConsignmentZoneValuesCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
						if(!this.es.IsLazyLoadDisabled)
						{
							// Example: for IdConsignment 7 the rows with IdConsignment 7 are
							// loaded once. Later reads return those cached rows without another
							// query.
							this._ConsignmentZoneValuesCollectionByIdConsignment.Query.Where(this._ConsignmentZoneValuesCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							this._ConsignmentZoneValuesCollectionByIdConsignment.Query.Load();
						}

						// Auto-hook up any FK properties in the collection that are null
						this._ConsignmentZoneValuesCollectionByIdConsignment.fks.Add("IdConsignment", this.IdConsignment);
					}
				}

				return this._ConsignmentZoneValuesCollectionByIdConsignment;
			}
			
			set
			{
				// Setting null and then reading again re-runs the query, which is how the cached
				// rows are refreshed from the database.
				if(value != null) throw new Exception("'value' Must be null");
				
				if(this._ConsignmentZoneValuesCollectionByIdConsignment != null) 
				{ 
					this.RemovePostSave("ConsignmentZoneValuesCollectionByIdConsignment"); 
					this._ConsignmentZoneValuesCollectionByIdConsignment = null;
					
				} 
			} 			
		}
		#endregion
		
		#region ImportConsignmentValidationCollection
		/// <summary>
		/// Prefetch description for import-validation rows, joined to Consignment on IdConsignment.
		/// </summary>
		public static esPrefetchMap Prefetch_ImportConsignmentValidationCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ImportConsignmentValidationCollectionByIdConsignment_Delegate;
				map.PropertyName = "ImportConsignmentValidationCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same join step as the zone-values delegate, with ImportConsignmentValidationQuery as the
		/// child side.
		/// </summary>
		static private void ImportConsignmentValidationCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ImportConsignmentValidationQuery me = data.You != null ? data.You as ImportConsignmentValidationQuery : new ImportConsignmentValidationQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}

		/// <summary>
		/// Import-validation rows of this consignment, loaded lazily and saved after it like the
		/// other collections.
		/// </summary>
		[XmlIgnore]
		public ImportConsignmentValidationCollection ImportConsignmentValidationCollectionByIdConsignment
		{
			get
			{
				if(this._ImportConsignmentValidationCollectionByIdConsignment == null)
				{
					this._ImportConsignmentValidationCollectionByIdConsignment = new ImportConsignmentValidationCollection();
					this._ImportConsignmentValidationCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					this.SetPostSave("ImportConsignmentValidationCollectionByIdConsignment", this._ImportConsignmentValidationCollectionByIdConsignment);
				
				
					if (this.IdConsignment != null)
					{
						this._ImportConsignmentValidationCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ImportConsignmentValidationCollectionByIdConsignment.Query.Where(this._ImportConsignmentValidationCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							this._ImportConsignmentValidationCollectionByIdConsignment.Query.Load();
						}

						// Auto-hook up any FK properties in the collection that are null
						this._ImportConsignmentValidationCollectionByIdConsignment.fks.Add("IdConsignment", this.IdConsignment);
					}
				}

				return this._ImportConsignmentValidationCollectionByIdConsignment;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(this._ImportConsignmentValidationCollectionByIdConsignment != null) 
				{ 
					this.RemovePostSave("ImportConsignmentValidationCollectionByIdConsignment"); 
					this._ImportConsignmentValidationCollectionByIdConsignment = null;
					
				} 
			} 			
		}
		#endregion
		
		#region ManifestConsignmentCollection
		/// <summary>
		/// Prefetch description for manifest rows, joined to Consignment on IdConsignment.
		/// </summary>
		public static esPrefetchMap Prefetch_ManifestConsignmentCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ManifestConsignmentCollectionByIdConsignment_Delegate;
				map.PropertyName = "ManifestConsignmentCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same join step as the zone-values delegate, with ManifestConsignmentQuery as the child
		/// side.
		/// </summary>
		static private void ManifestConsignmentCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ManifestConsignmentQuery me = data.You != null ? data.You as ManifestConsignmentQuery : new ManifestConsignmentQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}

		/// <summary>
		/// Manifest rows of this consignment, loaded lazily and saved after it like the other
		/// collections.
		/// </summary>
		[XmlIgnore]
		public ManifestConsignmentCollection ManifestConsignmentCollectionByIdConsignment
		{
			get
			{
				if(this._ManifestConsignmentCollectionByIdConsignment == null)
				{
					this._ManifestConsignmentCollectionByIdConsignment = new ManifestConsignmentCollection();
					this._ManifestConsignmentCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					this.SetPostSave("ManifestConsignmentCollectionByIdConsignment", this._ManifestConsignmentCollectionByIdConsignment);
				
				
					if (this.IdConsignment != null)
					{
						this._ManifestConsignmentCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ManifestConsignmentCollectionByIdConsignment.Query.Where(this._ManifestConsignmentCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							this._ManifestConsignmentCollectionByIdConsignment.Query.Load();
						}

						// Auto-hook up any FK properties in the collection that are null
						this._ManifestConsignmentCollectionByIdConsignment.fks.Add("IdConsignment", this.IdConsignment);
					}
				}

				return this._ManifestConsignmentCollectionByIdConsignment;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(this._ManifestConsignmentCollectionByIdConsignment != null) 
				{ 
					this.RemovePostSave("ManifestConsignmentCollectionByIdConsignment"); 
					this._ManifestConsignmentCollectionByIdConsignment = null;
					
				} 
			} 			
		}
		#endregion
		
		#region RunsheetRowCollection
		/// <summary>
		/// Prefetch description for runsheet rows, joined to Consignment on IdConsignment.
		/// </summary>
		public static esPrefetchMap Prefetch_RunsheetRowCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RunsheetRowCollectionByIdConsignment_Delegate;
				map.PropertyName = "RunsheetRowCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same join step as the zone-values delegate, with RunsheetRowQuery as the child side.
		/// </summary>
		static private void RunsheetRowCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			RunsheetRowQuery me = data.You != null ? data.You as RunsheetRowQuery : new RunsheetRowQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}

		/// <summary>
		/// Runsheet rows of this consignment, loaded lazily and saved after it like the other
		/// collections.
		/// </summary>
		[XmlIgnore]
		public RunsheetRowCollection RunsheetRowCollectionByIdConsignment
		{
			get
			{
				if(this._RunsheetRowCollectionByIdConsignment == null)
				{
					this._RunsheetRowCollectionByIdConsignment = new RunsheetRowCollection();
					this._RunsheetRowCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					this.SetPostSave("RunsheetRowCollectionByIdConsignment", this._RunsheetRowCollectionByIdConsignment);
				
				
					if (this.IdConsignment != null)
					{
						this._RunsheetRowCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
						if(!this.es.IsLazyLoadDisabled)
						{
							this._RunsheetRowCollectionByIdConsignment.Query.Where(this._RunsheetRowCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							this._RunsheetRowCollectionByIdConsignment.Query.Load();
						}

						// Auto-hook up any FK properties in the collection that are null
						this._RunsheetRowCollectionByIdConsignment.fks.Add("IdConsignment", this.IdConsignment);
					}
				}

				return this._RunsheetRowCollectionByIdConsignment;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(this._RunsheetRowCollectionByIdConsignment != null) 
				{ 
					this.RemovePostSave("RunsheetRowCollectionByIdConsignment"); 
					this._RunsheetRowCollectionByIdConsignment = null;
					
				} 
			} 			
		}
		#endregion
		
		#region ScanEventCollection
		/// <summary>
		/// Prefetch description for scan events, joined to Consignment on IdConsignment.
		/// </summary>
		public static esPrefetchMap Prefetch_ScanEventCollectionByIdConsignment
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ScanEventCollectionByIdConsignment_Delegate;
				map.PropertyName = "ScanEventCollectionByIdConsignment";
				map.MyColumnName = "IdConsignment";
				map.ParentColumnName = "IdConsignment";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same join step as the zone-values delegate, with ScanEventQuery as the child side.
		/// </summary>
		static private void ScanEventCollectionByIdConsignment_Delegate(esPrefetchParameters data)
		{
			ConsignmentQuery parent = new ConsignmentQuery(data.NextAlias());
			ScanEventQuery me = data.You != null ? data.You as ScanEventQuery : new ScanEventQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdConsignment == me.IdConsignment);

			data.You = parent;
		}

		/// <summary>
		/// Scan events of this consignment, loaded lazily and saved after it like the other
		/// collections.
		/// </summary>
		[XmlIgnore]
		public ScanEventCollection ScanEventCollectionByIdConsignment
		{
			get
			{
				if(this._ScanEventCollectionByIdConsignment == null)
				{
					this._ScanEventCollectionByIdConsignment = new ScanEventCollection();
					this._ScanEventCollectionByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					this.SetPostSave("ScanEventCollectionByIdConsignment", this._ScanEventCollectionByIdConsignment);
				
				
					if (this.IdConsignment != null)
					{
						this._ScanEventCollectionByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ScanEventCollectionByIdConsignment.Query.Where(this._ScanEventCollectionByIdConsignment.Query.IdConsignment == this.IdConsignment);
							this._ScanEventCollectionByIdConsignment.Query.Load();
						}

						// Auto-hook up any FK properties in the collection that are null
						this._ScanEventCollectionByIdConsignment.fks.Add("IdConsignment", this.IdConsignment);
					}
				}

				return this._ScanEventCollectionByIdConsignment;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(this._ScanEventCollectionByIdConsignment != null) 
				{ 
					this.RemovePostSave("ScanEventCollectionByIdConsignment"); 
					this._ScanEventCollectionByIdConsignment = null;
					
				} 
			} 			
		}
		#endregion

				
		#region UpToClientByIdClient - Many To One
		/// <summary>
		/// Parent Client referenced by IdClient, loaded on first read and cached for later reads.
		/// </summary>
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				// With lazy loading disabled this returns null even when a Client was assigned or
				// cached earlier, because this check comes before the cached field is read.
				if(this.es.IsLazyLoadDisabled) return null;

				// No query is run when IdClient is null. The getter then returns null, or the
				// Client cached earlier if there is one.
				if(this._UpToClientByIdClient == null && IdClient != null)
				{
					this._UpToClientByIdClient = new Client();
					this._UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					// Registering for pre-save makes the Client save before this consignment, so
					// ApplyPreSaveKeys can copy its key back.
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
					// Example: with IdClient 15, the Client row whose IdClient is 15 is loaded
					// into the new Client object.
					this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
					this._UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					// Load fills this Client object itself. The object is cached whatever the
					// query returns.
					this._UpToClientByIdClient.Query.Load(); 
				}
				return this._UpToClientByIdClient;
			}
		
			set
			{
				// The old registration is removed first, so a replaced or cleared Client is no
				// longer saved along with this consignment.
				this.RemovePreSave("UpToClientByIdClient");
				

				if(value == null)
				{
					// Clearing the reference also clears the foreign key column.
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					// The key is copied now. If value is a new Client whose IdClient is still
					// unset, IdClient takes that unset value until ApplyPreSaveKeys copies the
					// generated key at save time.
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
				}
			}
		}
		#endregion
		

				
		#region UpToClientByConsignCustomerIdClient - Many To One
		/// <summary>
		/// Second reference to Client, through ConsignCustomerIdClient. It works like
		/// UpToClientByIdClient but keeps its own cache and pre-save entry, so the two references
		/// can point at different clients.
		/// </summary>
		[XmlIgnore]
		public Client UpToClientByConsignCustomerIdClient
		{
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;

				if(this._UpToClientByConsignCustomerIdClient == null && ConsignCustomerIdClient != null)
				{
					this._UpToClientByConsignCustomerIdClient = new Client();
					this._UpToClientByConsignCustomerIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					this.SetPreSave("UpToClientByConsignCustomerIdClient", this._UpToClientByConsignCustomerIdClient);
					// The Client's IdClient column is matched against ConsignCustomerIdClient, not
					// against IdClient.
					this._UpToClientByConsignCustomerIdClient.Query.Where(this._UpToClientByConsignCustomerIdClient.Query.IdClient == this.ConsignCustomerIdClient);
					this._UpToClientByConsignCustomerIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					this._UpToClientByConsignCustomerIdClient.Query.Load(); 
				}
				return this._UpToClientByConsignCustomerIdClient;
			}
		
			set
			{
				this.RemovePreSave("UpToClientByConsignCustomerIdClient");
				

				if(value == null)
				{
					this.ConsignCustomerIdClient = null;
					this._UpToClientByConsignCustomerIdClient = null;
				}
				else
				{
					// The assigned Client's IdClient value lands in ConsignCustomerIdClient.
					this.ConsignCustomerIdClient = value.IdClient;
					this._UpToClientByConsignCustomerIdClient = value;
					this.SetPreSave("UpToClientByConsignCustomerIdClient", this._UpToClientByConsignCustomerIdClient);
				}
			}
		}
		#endregion
		

				
		#region UpToUserByConsignmentCreatedIdUser - Many To One
		/// <summary>
		/// Parent User referenced by ConsignmentCreatedIdUser, loaded, cached and registered for
		/// pre-save like the Client references.
		/// </summary>
		[XmlIgnore]
		public User UpToUserByConsignmentCreatedIdUser
		{
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;

				if(this._UpToUserByConsignmentCreatedIdUser == null && ConsignmentCreatedIdUser != null)
				{
					this._UpToUserByConsignmentCreatedIdUser = new User();
					this._UpToUserByConsignmentCreatedIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					this.SetPreSave("UpToUserByConsignmentCreatedIdUser", this._UpToUserByConsignmentCreatedIdUser);
					// Example: with ConsignmentCreatedIdUser 3, the User row whose IdUser is 3 is
					// loaded.
					this._UpToUserByConsignmentCreatedIdUser.Query.Where(this._UpToUserByConsignmentCreatedIdUser.Query.IdUser == this.ConsignmentCreatedIdUser);
					this._UpToUserByConsignmentCreatedIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1 , forceDatabaseGroup  , "Consignment" , "CollLoad" );
					this._UpToUserByConsignmentCreatedIdUser.Query.Load(); 
				}
				return this._UpToUserByConsignmentCreatedIdUser;
			}
		
			set
			{
				this.RemovePreSave("UpToUserByConsignmentCreatedIdUser");
				

				if(value == null)
				{
					this.ConsignmentCreatedIdUser = null;
					this._UpToUserByConsignmentCreatedIdUser = null;
				}
				else
				{
					// The User's IdUser is copied into ConsignmentCreatedIdUser.
					this.ConsignmentCreatedIdUser = value.IdUser;
					this._UpToUserByConsignmentCreatedIdUser = value;
					this.SetPreSave("UpToUserByConsignmentCreatedIdUser", this._UpToUserByConsignmentCreatedIdUser);
				}
			}
		}
		#endregion
		
		
		
		
		
		#endregion
		
		
		
		
		
		
		
		#region Protected - Overridable virtual methods to enable Custom Implementations
		/// <summary>
		/// Returns the collection property whose name matches, so prefetched rows have a collection
		/// to go into. A name with no matching case yields null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "ConsignmentAgentMapCollectionByParentIdConsignment":
					coll = this.ConsignmentAgentMapCollectionByParentIdConsignment;
					break;		
				case "ConsignmentAgentMapCollectionByChildIdConsignment":
					coll = this.ConsignmentAgentMapCollectionByChildIdConsignment;
					break;		
				case "ConsignmentExtraChargeCollectionByIdConsignment":
					coll = this.ConsignmentExtraChargeCollectionByIdConsignment;
					break;		
				case "ConsignmentImageCollectionByIdConsignment":
					coll = this.ConsignmentImageCollectionByIdConsignment;
					break;		
				case "ConsignmentItemCollectionByIdConsignment":
					coll = this.ConsignmentItemCollectionByIdConsignment;
					break;		
				case "ConsignmentOnDeviceCollectionByIdConsignment":
					coll = this.ConsignmentOnDeviceCollectionByIdConsignment;
					break;		
				case "ConsignmentPodCollectionByIdConsignment":
					coll = this.ConsignmentPodCollectionByIdConsignment;
					break;		
				case "ConsignmentRowSummaryCollectionByIdConsignment":
					coll = this.ConsignmentRowSummaryCollectionByIdConsignment;
					break;		
				case "ConsignmentStatusChangeCollectionByIdConsignment":
					// For the collections defined above, reading the property here also builds the
					// collection and may run its own lazy query when lazy loading is on and
					// IdConsignment is set.
					coll = this.ConsignmentStatusChangeCollectionByIdConsignment;
					break;		
				case "ConsignmentZoneValuesCollectionByIdConsignment":
					coll = this.ConsignmentZoneValuesCollectionByIdConsignment;
					break;		
				case "ImportConsignmentValidationCollectionByIdConsignment":
					coll = this.ImportConsignmentValidationCollectionByIdConsignment;
					break;		
				case "ManifestConsignmentCollectionByIdConsignment":
					coll = this.ManifestConsignmentCollectionByIdConsignment;
					break;		
				case "RunsheetRowCollectionByIdConsignment":
					coll = this.RunsheetRowCollectionByIdConsignment;
					break;		
				case "ScanEventCollectionByIdConsignment":
					coll = this.ScanEventCollectionByIdConsignment;
					break;						
				default:
					break;
			}

			return coll;
		}

   	/// <summary>
   	/// Lists the fourteen child collections as property descriptors, each with its collection type
   	/// and a new item instance. The names match the cases of CreateCollectionForPrefetch.
   	/// </summary>
   	protected override List<esPropertyDescriptor> GetHierarchicalProperties()
   	{
   		// A new list and new item instances are built on every call.
   		List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ConsignmentAgentMapCollectionByParentIdConsignment", typeof(ConsignmentAgentMapCollection), new ConsignmentAgentMap()));
			props.Add(new esPropertyDescriptor(this, "ConsignmentAgentMapCollectionByChildIdConsignment", typeof(ConsignmentAgentMapCollection), new ConsignmentAgentMap()));
			props.Add(new esPropertyDescriptor(this, "ConsignmentExtraChargeCollectionByIdConsignment", typeof(ConsignmentExtraChargeCollection), new ConsignmentExtraCharge()));
			props.Add(new esPropertyDescriptor(this, "ConsignmentImageCollectionByIdConsignment", typeof(ConsignmentImageCollection), new ConsignmentImage()));
			props.Add(new esPropertyDescriptor(this, "ConsignmentItemCollectionByIdConsignment", typeof(ConsignmentItemCollection), new ConsignmentItem()));
			props.Add(new esPropertyDescriptor(this, "ConsignmentOnDeviceCollectionByIdConsignment", typeof(ConsignmentOnDeviceCollection), new ConsignmentOnDevice()));
			props.Add(new esPropertyDescriptor(this, "ConsignmentPodCollectionByIdConsignment", typeof(ConsignmentPodCollection), new ConsignmentPod()));
			props.Add(new esPropertyDescriptor(this, "ConsignmentRowSummaryCollectionByIdConsignment", typeof(ConsignmentRowSummaryCollection), new ConsignmentRowSummary()));
			props.Add(new esPropertyDescriptor(this, "ConsignmentStatusChangeCollectionByIdConsignment", typeof(ConsignmentStatusChangeCollection), new ConsignmentStatusChange()));
			props.Add(new esPropertyDescriptor(this, "ConsignmentZoneValuesCollectionByIdConsignment", typeof(ConsignmentZoneValuesCollection), new ConsignmentZoneValues()));
			props.Add(new esPropertyDescriptor(this, "ImportConsignmentValidationCollectionByIdConsignment", typeof(ImportConsignmentValidationCollection), new ImportConsignmentValidation()));
			props.Add(new esPropertyDescriptor(this, "ManifestConsignmentCollectionByIdConsignment", typeof(ManifestConsignmentCollection), new ManifestConsignment()));
			props.Add(new esPropertyDescriptor(this, "RunsheetRowCollectionByIdConsignment", typeof(RunsheetRowCollection), new RunsheetRow()));
			props.Add(new esPropertyDescriptor(this, "ScanEventCollectionByIdConsignment", typeof(ScanEventCollection), new ScanEvent()));
   	
   		return props;
   	}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
			// Deleted rows keep their foreign keys. Otherwise each cached parent's current key
			// overwrites its column, so a key generated when that parent was pre-saved reaches
			// this row before its own save.
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			// A parent that was never read or assigned is null here and leaves its column
			// unchanged.
			if(!this.es.IsDeleted && this._UpToClientByConsignCustomerIdClient != null)
			{
				this.ConsignCustomerIdClient = this._UpToClientByConsignCustomerIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToUserByConsignmentCreatedIdUser != null)
			{
				this.ConsignmentCreatedIdUser = this._UpToUserByConsignmentCreatedIdUser.IdUser;
			}
		}
		#endregion
		
		
	}
}
