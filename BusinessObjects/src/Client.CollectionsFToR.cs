/*
 * Gives a Client lazily loaded collections of the child rows that point back to it, and gives
 * EntitySpaces prefetch a way to join those child tables to Client. For each relation, a static
 * delegate joins the child query to an aliased ClientQuery and passes that parent on as the next
 * link. A static Prefetch_ property packs the delegate, the property name and the two column names
 * into an esPrefetchMap. An instance property creates the collection on first read, names its
 * connection, registers it for post-save, and loads the rows whose key equals this Client's
 * IdClient. Assigning null to that property drops the cached collection and its registration, so
 * the next read queries again; the report template relation matches on LimitIdClient where the
 * others use IdClient.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	public partial class Client : esClient
	{
	
		#region FtpSentCollectionByIdClient_Delegate : esPrefetchDelegate
		/// <summary>
		/// Adds one step to a prefetch join chain. The FtpSent query is the child, a new Client
		/// query is the parent, and the parent becomes the query the next step starts from.
		/// </summary>
		private static void FtpSentCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			// Each step asks data for a new alias, so the same table joined twice in one chain
			// gets two distinct names.
			ClientQuery parent = new ClientQuery(data.NextAlias());
			// When an earlier step left a query in data.You, that query is reused as the child so
			// the chain stays linked, and it has to be an FtpSentQuery for the as cast to yield
			// it. On the first step a new aliased FtpSentQuery is made instead.
			FtpSentQuery me = (data.You != null) ? data.You as FtpSentQuery : new FtpSentQuery(data.NextAlias());
	
			// Only the first step sets Root. Every later step joins onto that same root query, so
			// the whole chain ends up as one statement.
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			// This is an inner join, so a child row with no matching Client row does not appear in
			// the prefetch result.
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.IdClient
				);
	
			// Handing the parent on lets a following map join one level further up, starting from
			// this Client alias.
			data.You = parent;
		}
		#endregion
	
		/// <summary>
		/// Kept out of XML serialization, so the child rows are read from the database on demand
		/// and not written out with the Client.
		/// </summary>
		[XmlIgnore]
		public FtpSentCollection FtpSentCollectionByIdClient
		{
			get
			{
				// The backing field acts as the cache. This body runs only on the first read, or
				// on the first read after the setter cleared the field, so the load and the fks
				// entry happen once for each cached collection.
				if(_FtpSentCollectionByIdClient == null)
				{
					_FtpSentCollectionByIdClient = new FtpSentCollection();
					// The connection name comes from the session singleton, keyed by SQL1,
					// forceDatabaseGroup and the "Client"/"CollLoad" pair. It is set before any
					// load, so the load runs on that connection.
					this._FtpSentCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					// Registration happens before the IdClient check, so a collection is tracked
					// for post-save even when nothing was loaded into it. The setter removes the
					// registration by this same name string.
					this.SetPostSave("FtpSentCollectionByIdClient", _FtpSentCollectionByIdClient);
				
					// A Client without an IdClient, such as one not yet saved, gets an empty
					// collection: no query runs and no key is recorded.
					if (this.IdClient != null)
					{
						// The query keeps its own connection setting through es2, so it is named
						// separately from the collection, with the same value.
						this._FtpSentCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						// If lazy loading is disabled, the query is skipped and the collection
						// stays empty, but the key below is still recorded.
						if ( !es.IsLazyLoadDisabled)
						{
							// Example: a Client whose IdClient is 42 loads every FtpSent row whose
							// IdClient is 42.
							this._FtpSentCollectionByIdClient.Query.Where(this._FtpSentCollectionByIdClient.Query.IdClient == this.IdClient);
							this._FtpSentCollectionByIdClient.Query.Load();
						}
					
						// Stores the parent key in the collection's fks under the child's column
						// name. This step sits outside the lazy-load check, so the value is
						// present whether or not the query ran.
						this._FtpSentCollectionByIdClient.fks.Add("IdClient", this.IdClient);
					}
				}
				return _FtpSentCollectionByIdClient;
			}
			
			set
			{
				// Only null is accepted, and any other value throws. The collection can be cleared
				// from outside but never replaced.
				if (value != null) throw new Exception("'value' Must be null");

				// Clearing a property that was never read does nothing. Otherwise the post-save
				// entry is removed first, then the field is nulled, so the next get builds and
				// loads a fresh collection.
				if (_FtpSentCollectionByIdClient != null)
				{
					this.RemovePostSave("FtpSentCollectionByIdClient");
					_FtpSentCollectionByIdClient = null;
				}
			} 
		}
	
		#region Prefetch_FtpServerCollectionByIdClient

		/// <summary>
		/// The same join step for FtpServer: the child is joined to an aliased Client on IdClient,
		/// Root is set only by the first step, and the Client query is passed on in data.You.
		/// </summary>
		private static void FtpServerCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			FtpServerQuery me = (data.You != null) ? data.You as FtpServerQuery : new FtpServerQuery(data.NextAlias());
	
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.IdClient
				);
	
			data.You = parent;
		}
		
		/// <summary>
		/// Builds a new map on every read, so a caller that changes one map does not affect any
		/// other. The map names the delegate that adds the join, the Client property the rows
		/// belong to, the child column and the matching parent column.
		/// </summary>
		public static esPrefetchMap Prefetch_FtpServerCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = FtpServerCollectionByIdClient_Delegate;
				map.PropertyName = "FtpServerCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				// False, because the relation rests on the single column pair set above.
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion
	
		/// <summary>
		/// Holds the FtpServer rows whose IdClient equals this Client's IdClient. Caching,
		/// connection naming, post-save registration and the null-only setter work the same way as
		/// for FtpSent.
		/// </summary>
		[XmlIgnore]
		public FtpServerCollection FtpServerCollectionByIdClient
		{
			get
			{
				if(_FtpServerCollectionByIdClient == null)
				{
					_FtpServerCollectionByIdClient = new FtpServerCollection();
					this._FtpServerCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("FtpServerCollectionByIdClient", _FtpServerCollectionByIdClient);
				
					if (this.IdClient != null)
					{
						this._FtpServerCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if ( !es.IsLazyLoadDisabled)
						{
							this._FtpServerCollectionByIdClient.Query.Where(this._FtpServerCollectionByIdClient.Query.IdClient == this.IdClient);
							this._FtpServerCollectionByIdClient.Query.Load();
						}
					
						// The key is added at most once for each cached collection, because this
						// whole block sits behind the null check on the field.
						this._FtpServerCollectionByIdClient.fks.Add("IdClient", this.IdClient);
					}
				}
				return _FtpServerCollectionByIdClient;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_FtpServerCollectionByIdClient != null)
				{
					this.RemovePostSave("FtpServerCollectionByIdClient");
					_FtpServerCollectionByIdClient = null;
				}
			} 
		}

		#region Prefetch_HistoryUserCollectionByIdClient

		/// <summary>
		/// Join step for HistoryUser. If data.You is already set, it must hold a HistoryUserQuery.
		/// </summary>
		private static void HistoryUserCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			HistoryUserQuery me = (data.You != null) ? data.You as HistoryUserQuery : new HistoryUserQuery(data.NextAlias());
	
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.IdClient
				);
	
			data.You = parent;
		}
		
		/// <summary>
		/// The PropertyName given here is the same string that the property below passes to
		/// SetPostSave and RemovePostSave.
		/// </summary>
		public static esPrefetchMap Prefetch_HistoryUserCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = HistoryUserCollectionByIdClient_Delegate;
				map.PropertyName = "HistoryUserCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion
	
		/// <summary>
		/// Holds the HistoryUser rows that point to this Client by IdClient.
		/// </summary>
		[XmlIgnore]
		public HistoryUserCollection HistoryUserCollectionByIdClient
		{
			get
			{
				if(_HistoryUserCollectionByIdClient == null)
				{
					_HistoryUserCollectionByIdClient = new HistoryUserCollection();
					this._HistoryUserCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("HistoryUserCollectionByIdClient", _HistoryUserCollectionByIdClient);
				
					if (this.IdClient != null)
					{
						this._HistoryUserCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if ( !es.IsLazyLoadDisabled)
						{
							// The filter uses IdClient as it stands at the first read. If IdClient
							// changes later, a cached collection is not reloaded until the setter
							// clears it.
							this._HistoryUserCollectionByIdClient.Query.Where(this._HistoryUserCollectionByIdClient.Query.IdClient == this.IdClient);
							this._HistoryUserCollectionByIdClient.Query.Load();
						}
					
						this._HistoryUserCollectionByIdClient.fks.Add("IdClient", this.IdClient);
					}
				}
				return _HistoryUserCollectionByIdClient;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_HistoryUserCollectionByIdClient != null)
				{
					this.RemovePostSave("HistoryUserCollectionByIdClient");
					_HistoryUserCollectionByIdClient = null;
				}
			} 
		}

		#region Prefetch_ImportRuleCollectionByIdClient

		/// <summary>
		/// Join step for ImportRule on IdClient. Only the first step in a chain fills data.Root.
		/// </summary>
		private static void ImportRuleCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ImportRuleQuery me = (data.You != null) ? data.You as ImportRuleQuery : new ImportRuleQuery(data.NextAlias());
	
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.IdClient
				);
	
			data.You = parent;
		}
		
		/// <summary>
		/// Prefetch map for the ImportRule relation, where both the child and the parent key column
		/// are IdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_ImportRuleCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ImportRuleCollectionByIdClient_Delegate;
				map.PropertyName = "ImportRuleCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion
	
		/// <summary>
		/// Holds the ImportRule rows for this Client. The first read loads them unless IdClient is
		/// null or lazy loading is disabled.
		/// </summary>
		[XmlIgnore]
		public ImportRuleCollection ImportRuleCollectionByIdClient
		{
			get
			{
				if(_ImportRuleCollectionByIdClient == null)
				{
					_ImportRuleCollectionByIdClient = new ImportRuleCollection();
					this._ImportRuleCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("ImportRuleCollectionByIdClient", _ImportRuleCollectionByIdClient);
				
					if (this.IdClient != null)
					{
						this._ImportRuleCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if ( !es.IsLazyLoadDisabled)
						{
							this._ImportRuleCollectionByIdClient.Query.Where(this._ImportRuleCollectionByIdClient.Query.IdClient == this.IdClient);
							this._ImportRuleCollectionByIdClient.Query.Load();
						}
					
						this._ImportRuleCollectionByIdClient.fks.Add("IdClient", this.IdClient);
					}
				}
				return _ImportRuleCollectionByIdClient;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_ImportRuleCollectionByIdClient != null)
				{
					this.RemovePostSave("ImportRuleCollectionByIdClient");
					_ImportRuleCollectionByIdClient = null;
				}
			} 
		}

		#region Prefetch_ManifestCollectionByIdClient

		/// <summary>
		/// Join step for Manifest. The new Client alias it creates is what the next step in the
		/// chain joins from.
		/// </summary>
		private static void ManifestCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ManifestQuery me = (data.You != null) ? data.You as ManifestQuery : new ManifestQuery(data.NextAlias());
	
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.IdClient
				);
	
			data.You = parent;
		}
		
		/// <summary>
		/// Prefetch map for Manifest, pointing at ManifestCollectionByIdClient as the property that
		/// receives the rows.
		/// </summary>
		public static esPrefetchMap Prefetch_ManifestCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ManifestCollectionByIdClient_Delegate;
				map.PropertyName = "ManifestCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion
	
		/// <summary>
		/// Holds the Manifest rows for this Client, created and loaded on the first read and then
		/// cached.
		/// </summary>
		[XmlIgnore]
		public ManifestCollection ManifestCollectionByIdClient
		{
			get
			{
				if(_ManifestCollectionByIdClient == null)
				{
					_ManifestCollectionByIdClient = new ManifestCollection();
					this._ManifestCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("ManifestCollectionByIdClient", _ManifestCollectionByIdClient);
				
					if (this.IdClient != null)
					{
						this._ManifestCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if ( !es.IsLazyLoadDisabled)
						{
							this._ManifestCollectionByIdClient.Query.Where(this._ManifestCollectionByIdClient.Query.IdClient == this.IdClient);
							// The load runs only after both connection names are set, so the query
							// goes through the connection named for "Client"/"CollLoad".
							this._ManifestCollectionByIdClient.Query.Load();
						}
					
						this._ManifestCollectionByIdClient.fks.Add("IdClient", this.IdClient);
					}
				}
				return _ManifestCollectionByIdClient;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_ManifestCollectionByIdClient != null)
				{
					this.RemovePostSave("ManifestCollectionByIdClient");
					_ManifestCollectionByIdClient = null;
				}
			} 
		}

		#region Prefetch_QuoteCollectionByIdClient

		/// <summary>
		/// Join step for Quote: the Quote child is matched to an aliased Client on IdClient.
		/// </summary>
		private static void QuoteCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			QuoteQuery me = (data.You != null) ? data.You as QuoteQuery : new QuoteQuery(data.NextAlias());
	
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.IdClient
				);
	
			data.You = parent;
		}
		
		/// <summary>
		/// Prefetch map for Quote. It uses a single-part key on IdClient at both ends.
		/// </summary>
		public static esPrefetchMap Prefetch_QuoteCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = QuoteCollectionByIdClient_Delegate;
				map.PropertyName = "QuoteCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion
	
		/// <summary>
		/// Holds the Quote rows for this Client. Setting the property to null forces a reload on
		/// the next read.
		/// </summary>
		[XmlIgnore]
		public QuoteCollection QuoteCollectionByIdClient
		{
			get
			{
				if(_QuoteCollectionByIdClient == null)
				{
					_QuoteCollectionByIdClient = new QuoteCollection();
					this._QuoteCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("QuoteCollectionByIdClient", _QuoteCollectionByIdClient);
				
					if (this.IdClient != null)
					{
						this._QuoteCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if ( !es.IsLazyLoadDisabled)
						{
							this._QuoteCollectionByIdClient.Query.Where(this._QuoteCollectionByIdClient.Query.IdClient == this.IdClient);
							this._QuoteCollectionByIdClient.Query.Load();
						}
					
						this._QuoteCollectionByIdClient.fks.Add("IdClient", this.IdClient);
					}
				}
				return _QuoteCollectionByIdClient;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_QuoteCollectionByIdClient != null)
				{
					this.RemovePostSave("QuoteCollectionByIdClient");
					_QuoteCollectionByIdClient = null;
				}
			} 
		}

		#region Prefetch_RateScheduleCollectionByIdClient

		/// <summary>
		/// Join step for RateSchedule. It reuses data.You as the child when an earlier step
		/// provided one.
		/// </summary>
		private static void RateScheduleCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			RateScheduleQuery me = (data.You != null) ? data.You as RateScheduleQuery : new RateScheduleQuery(data.NextAlias());
	
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.IdClient
				);
	
			data.You = parent;
		}
		
		/// <summary>
		/// Prefetch map for RateSchedule, naming the delegate above and the property below.
		/// </summary>
		public static esPrefetchMap Prefetch_RateScheduleCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RateScheduleCollectionByIdClient_Delegate;
				map.PropertyName = "RateScheduleCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion
	
		/// <summary>
		/// Holds the RateSchedule rows for this Client, with an entry in fks under IdClient
		/// whenever IdClient is set.
		/// </summary>
		[XmlIgnore]
		public RateScheduleCollection RateScheduleCollectionByIdClient
		{
			get
			{
				if(_RateScheduleCollectionByIdClient == null)
				{
					_RateScheduleCollectionByIdClient = new RateScheduleCollection();
					this._RateScheduleCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("RateScheduleCollectionByIdClient", _RateScheduleCollectionByIdClient);
				
					if (this.IdClient != null)
					{
						this._RateScheduleCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if ( !es.IsLazyLoadDisabled)
						{
							this._RateScheduleCollectionByIdClient.Query.Where(this._RateScheduleCollectionByIdClient.Query.IdClient == this.IdClient);
							this._RateScheduleCollectionByIdClient.Query.Load();
						}
					
						this._RateScheduleCollectionByIdClient.fks.Add("IdClient", this.IdClient);
					}
				}
				return _RateScheduleCollectionByIdClient;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_RateScheduleCollectionByIdClient != null)
				{
					this.RemovePostSave("RateScheduleCollectionByIdClient");
					_RateScheduleCollectionByIdClient = null;
				}
			} 
		}

		#region Prefetch_RateServiceTypeCollectionByIdClient

		/// <summary>
		/// Join step for RateServiceType on IdClient, built the same way as the other steps.
		/// </summary>
		private static void RateServiceTypeCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			RateServiceTypeQuery me = (data.You != null) ? data.You as RateServiceTypeQuery : new RateServiceTypeQuery(data.NextAlias());
	
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.IdClient
				);
	
			data.You = parent;
		}
		
		/// <summary>
		/// Prefetch map for RateServiceType, with the child column IdClient mapped to the parent
		/// column IdClient.
		/// </summary>
		public static esPrefetchMap Prefetch_RateServiceTypeCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RateServiceTypeCollectionByIdClient_Delegate;
				map.PropertyName = "RateServiceTypeCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion
	
		/// <summary>
		/// Holds the RateServiceType rows for this Client. An unsaved Client without an IdClient
		/// gets an empty, unqueried collection.
		/// </summary>
		[XmlIgnore]
		public RateServiceTypeCollection RateServiceTypeCollectionByIdClient
		{
			get
			{
				if(_RateServiceTypeCollectionByIdClient == null)
				{
					_RateServiceTypeCollectionByIdClient = new RateServiceTypeCollection();
					this._RateServiceTypeCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("RateServiceTypeCollectionByIdClient", _RateServiceTypeCollectionByIdClient);
				
					if (this.IdClient != null)
					{
						this._RateServiceTypeCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if ( !es.IsLazyLoadDisabled)
						{
							this._RateServiceTypeCollectionByIdClient.Query.Where(this._RateServiceTypeCollectionByIdClient.Query.IdClient == this.IdClient);
							this._RateServiceTypeCollectionByIdClient.Query.Load();
						}
					
						this._RateServiceTypeCollectionByIdClient.fks.Add("IdClient", this.IdClient);
					}
				}
				return _RateServiceTypeCollectionByIdClient;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_RateServiceTypeCollectionByIdClient != null)
				{
					this.RemovePostSave("RateServiceTypeCollectionByIdClient");
					_RateServiceTypeCollectionByIdClient = null;
				}
			} 
		}

		#region Prefetch_ReportTemplateCollectionByLimitIdClient

		/// <summary>
		/// The ReportTemplate step differs from the others: the child side of the join is
		/// LimitIdClient, matched against the Client's IdClient.
		/// </summary>
		private static void ReportTemplateCollectionByLimitIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			ReportTemplateQuery me = (data.You != null) ? data.You as ReportTemplateQuery : new ReportTemplateQuery(data.NextAlias());
	
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.LimitIdClient
				);
	
			data.You = parent;
		}
		
		public static esPrefetchMap Prefetch_ReportTemplateCollectionByLimitIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ReportTemplateCollectionByLimitIdClient_Delegate;
				map.PropertyName = "ReportTemplateCollectionByLimitIdClient";
				// The child column is LimitIdClient while the parent column stays IdClient, which
				// mirrors the join condition in the delegate above.
				map.MyColumnName = "LimitIdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion
	
		[XmlIgnore]
		public ReportTemplateCollection ReportTemplateCollectionByLimitIdClient
		{
			get
			{
				if(_ReportTemplateCollectionByLimitIdClient == null)
				{
					_ReportTemplateCollectionByLimitIdClient = new ReportTemplateCollection();
					this._ReportTemplateCollectionByLimitIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("ReportTemplateCollectionByLimitIdClient", _ReportTemplateCollectionByLimitIdClient);
				
					// The guard checks this Client's IdClient, since that is the value compared
					// against, and stored as, the templates' LimitIdClient.
					if (this.IdClient != null)
					{
						this._ReportTemplateCollectionByLimitIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if ( !es.IsLazyLoadDisabled)
						{
							// Example: for a Client whose IdClient is 7, this loads the
							// ReportTemplate rows whose LimitIdClient is 7.
							this._ReportTemplateCollectionByLimitIdClient.Query.Where(this._ReportTemplateCollectionByLimitIdClient.Query.LimitIdClient == this.IdClient);
							this._ReportTemplateCollectionByLimitIdClient.Query.Load();
						}
					
						// The key goes into fks under LimitIdClient, the child's column name, and
						// not under IdClient.
						this._ReportTemplateCollectionByLimitIdClient.fks.Add("LimitIdClient", this.IdClient);
					}
				}
				return _ReportTemplateCollectionByLimitIdClient;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_ReportTemplateCollectionByLimitIdClient != null)
				{
					this.RemovePostSave("ReportTemplateCollectionByLimitIdClient");
					_ReportTemplateCollectionByLimitIdClient = null;
				}
			} 
		}

		#region Prefetch_RunsheetCollectionByIdClient

		/// <summary>
		/// Join step for Runsheet. The Client query it creates replaces data.You for the step after
		/// it.
		/// </summary>
		private static void RunsheetCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			RunsheetQuery me = (data.You != null) ? data.You as RunsheetQuery : new RunsheetQuery(data.NextAlias());
	
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.IdClient
				);
	
			data.You = parent;
		}
		
		/// <summary>
		/// Prefetch map for Runsheet, with a single-column key named IdClient on both sides.
		/// </summary>
		public static esPrefetchMap Prefetch_RunsheetCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RunsheetCollectionByIdClient_Delegate;
				map.PropertyName = "RunsheetCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion
	
		/// <summary>
		/// Holds the Runsheet rows for this Client, with the same lazy load and null-only setter as
		/// the other collections.
		/// </summary>
		[XmlIgnore]
		public RunsheetCollection RunsheetCollectionByIdClient
		{
			get
			{
				if(_RunsheetCollectionByIdClient == null)
				{
					_RunsheetCollectionByIdClient = new RunsheetCollection();
					this._RunsheetCollectionByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
					this.SetPostSave("RunsheetCollectionByIdClient", _RunsheetCollectionByIdClient);
				
					if (this.IdClient != null)
					{
						this._RunsheetCollectionByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Client", "CollLoad");
						if ( !es.IsLazyLoadDisabled)
						{
							this._RunsheetCollectionByIdClient.Query.Where(this._RunsheetCollectionByIdClient.Query.IdClient == this.IdClient);
							this._RunsheetCollectionByIdClient.Query.Load();
						}
					
						this._RunsheetCollectionByIdClient.fks.Add("IdClient", this.IdClient);
					}
				}
				return _RunsheetCollectionByIdClient;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null");

				if (_RunsheetCollectionByIdClient != null)
				{
					this.RemovePostSave("RunsheetCollectionByIdClient");
					_RunsheetCollectionByIdClient = null;
				}
			} 
		}

		#region RunsheetMobileLogCollectionByIdClient

		/// <summary>
		/// Join step for RunsheetMobileLog on IdClient, built like the others. When data.You is
		/// set, it must be a RunsheetMobileLogQuery.
		/// </summary>
		private static void RunsheetMobileLogCollectionByIdClient_Delegate(esPrefetchParameters data)
		{
			ClientQuery parent = new ClientQuery(data.NextAlias());
			RunsheetMobileLogQuery me = (data.You != null) ? data.You as RunsheetMobileLogQuery : new RunsheetMobileLogQuery(data.NextAlias());
	
			if (data.Root == null)
			{
				data.Root = me;
			}
	
			data.Root.InnerJoin(parent).On
				(
					parent.IdClient == me.IdClient
				);
	
			data.You = parent;
		}
		
		/// <summary>
		/// Prefetch map that names RunsheetMobileLogCollectionByIdClient as the property for the
		/// prefetched rows, keyed by IdClient at both ends.
		/// </summary>
		public static esPrefetchMap Prefetch_RunsheetMobileLogCollectionByIdClient
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RunsheetMobileLogCollectionByIdClient_Delegate;
				map.PropertyName = "RunsheetMobileLogCollectionByIdClient";
				map.MyColumnName = "IdClient";
				map.ParentColumnName = "IdClient";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion
	}
}
