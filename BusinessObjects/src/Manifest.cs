/*
 * Wires the Manifest entity to its related tables for EntitySpaces hierarchical loading and
 * saving. Three child collections, ExportManifest, ManifestConsignment and ManifestScanEvent rows
 * that share IdManifest, load lazily on first read and are registered to save after the Manifest.
 * Three parent references, Client, Device and Runsheet, load by foreign key and are registered to
 * save before it. Each lazy query uses the SQL1 connection name SessionData gives for this
 * entity's forced database group, while ApplyPreSaveKeys and ApplyPostSaveKeys copy keys across
 * these links around a save.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{

	/// <summary>
	/// Encapsulates the 'Manifest' table
	/// </summary>
	public partial class Manifest : esManifest
	{
        #region ExportManifestCollectionByIdManifest - Zero To Many

		/// <summary>
		/// Describes the ExportManifest prefetch: the delegate builds the join, and the column
		/// names tell the framework to match children to parents on IdManifest. A new map is built
		/// on every read.
		/// </summary>
		static public esPrefetchMap Prefetch_ExportManifestCollectionByIdManifest
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();

				map.PrefetchDelegate = ExportManifestCollectionByIdManifest_Delegate;
				map.PropertyName = "ExportManifestCollectionByIdManifest";
				map.MyColumnName = "IdManifest";
				map.ParentColumnName = "IdManifest";
				map.IsMultiPartKey = false;

				return map;
			}	
		}
		
		/// <summary>
		/// Builds one join step. It reuses the child query passed in data.You or creates a new
		/// aliased ExportManifestQuery, makes that query the root on the first step, joins a fresh
		/// ManifestQuery alias on IdManifest, and returns the parent query in data.You so a further
		/// step can join onto it.
		/// </summary>
		static private void ExportManifestCollectionByIdManifest_Delegate(esPrefetchParameters data)
		{
			ManifestQuery parent = new ManifestQuery(data.NextAlias());
			ExportManifestQuery me = data.You != null ? data.You as ExportManifestQuery : new ExportManifestQuery(data.NextAlias());
			
			if(data.Root == null)
				data.Root = me;

			data.Root.InnerJoin(parent).On(parent.IdManifest == me.IdManifest);
			
			data.You = parent;
		}
		
		/// <summary>
		/// Created on first read and cached in the backing field, with SetPostSave so it is saved
		/// after this Manifest. Rows are queried only when IdManifest is set and lazy loading is
		/// not disabled, yet the fks entry still ties new rows to this IdManifest when loading is
		/// disabled. For an unsaved Manifest the collection starts empty, and ApplyPostSaveKeys
		/// supplies the key later.
		/// </summary>
		[XmlIgnore]
		public ExportManifestCollection ExportManifestCollectionByIdManifest
		{
			get
			{
				if(_ExportManifestCollectionByIdManifest == null)
				{
					_ExportManifestCollectionByIdManifest = new ExportManifestCollection();
					_ExportManifestCollectionByIdManifest.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
					this.SetPostSave("ExportManifestCollectionByIdManifest", _ExportManifestCollectionByIdManifest);
				
					if (this.IdManifest != null)
					{
					    _ExportManifestCollectionByIdManifest.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							_ExportManifestCollectionByIdManifest.Query.Where(_ExportManifestCollectionByIdManifest.Query.IdManifest == this.IdManifest);
							_ExportManifestCollectionByIdManifest.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ExportManifestCollectionByIdManifest.fks.Add(ExportManifestMetadata.ColumnNames.IdManifest, this.IdManifest);
					}
				}

				return _ExportManifestCollectionByIdManifest;
			}
			
			// Only null is accepted: it drops the cached collection and its post-save
			// registration, so the next read builds and loads a fresh one; any other value throws.
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_ExportManifestCollectionByIdManifest != null)
				{
					this.RemovePostSave("ExportManifestCollectionByIdManifest");
					_ExportManifestCollectionByIdManifest = null;
					
				}
			} 
		}

		private ExportManifestCollection _ExportManifestCollectionByIdManifest;
		#endregion

		#region ManifestConsignmentCollectionByIdManifest - Zero To Many

		static public esPrefetchMap Prefetch_ManifestConsignmentCollectionByIdManifest
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();

				map.PrefetchDelegate = ManifestConsignmentCollectionByIdManifest_Delegate;
				map.PropertyName = "ManifestConsignmentCollectionByIdManifest";
				map.MyColumnName = "IdManifest";
				map.ParentColumnName = "IdManifest";
				map.IsMultiPartKey = false;

				return map;
			}	
		}
		
		/// <summary>
		/// Same join step as the ExportManifest delegate, for ManifestConsignmentQuery.
		/// </summary>
		static private void ManifestConsignmentCollectionByIdManifest_Delegate(esPrefetchParameters data)
		{
			ManifestQuery parent = new ManifestQuery(data.NextAlias());
			ManifestConsignmentQuery me = data.You != null ? data.You as ManifestConsignmentQuery : new ManifestConsignmentQuery(data.NextAlias());
			
			if(data.Root == null)
				data.Root = me;

			data.Root.InnerJoin(parent).On(parent.IdManifest == me.IdManifest);
			
			data.You = parent;
		}
		
		/// <summary>
		/// Same lazy load and post-save pattern as ExportManifestCollectionByIdManifest, for
		/// ManifestConsignment rows.
		/// </summary>
		[XmlIgnore]
		public ManifestConsignmentCollection ManifestConsignmentCollectionByIdManifest
		{
			get
			{
				if(_ManifestConsignmentCollectionByIdManifest == null)
				{
					_ManifestConsignmentCollectionByIdManifest = new ManifestConsignmentCollection();
					_ManifestConsignmentCollectionByIdManifest.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
					this.SetPostSave("ManifestConsignmentCollectionByIdManifest", _ManifestConsignmentCollectionByIdManifest);
				
					if (this.IdManifest != null)
					{
					    _ManifestConsignmentCollectionByIdManifest.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							_ManifestConsignmentCollectionByIdManifest.Query.Where(_ManifestConsignmentCollectionByIdManifest.Query.IdManifest == this.IdManifest);
							_ManifestConsignmentCollectionByIdManifest.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ManifestConsignmentCollectionByIdManifest.fks.Add(ManifestConsignmentMetadata.ColumnNames.IdManifest, this.IdManifest);
					}
				}

				return _ManifestConsignmentCollectionByIdManifest;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_ManifestConsignmentCollectionByIdManifest != null)
				{
					this.RemovePostSave("ManifestConsignmentCollectionByIdManifest");
					_ManifestConsignmentCollectionByIdManifest = null;
					
				}
			} 
		}

		private ManifestConsignmentCollection _ManifestConsignmentCollectionByIdManifest;
		#endregion

		#region ManifestScanEventCollectionByIdManifest - Zero To Many

		static public esPrefetchMap Prefetch_ManifestScanEventCollectionByIdManifest
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();

				map.PrefetchDelegate = ManifestScanEventCollectionByIdManifest_Delegate;
				map.PropertyName = "ManifestScanEventCollectionByIdManifest";
				map.MyColumnName = "IdManifest";
				map.ParentColumnName = "IdManifest";
				map.IsMultiPartKey = false;

				return map;
			}	
		}
		
		/// <summary>
		/// Same join step as the ExportManifest delegate, for ManifestScanEventQuery.
		/// </summary>
		static private void ManifestScanEventCollectionByIdManifest_Delegate(esPrefetchParameters data)
		{
			ManifestQuery parent = new ManifestQuery(data.NextAlias());
			ManifestScanEventQuery me = data.You != null ? data.You as ManifestScanEventQuery : new ManifestScanEventQuery(data.NextAlias());
			
			if(data.Root == null)
				data.Root = me;

			data.Root.InnerJoin(parent).On(parent.IdManifest == me.IdManifest);
			
			data.You = parent;
		}
		
		/// <summary>
		/// Same lazy load and post-save pattern as ExportManifestCollectionByIdManifest, for
		/// ManifestScanEvent rows.
		/// </summary>
		[XmlIgnore]
		public ManifestScanEventCollection ManifestScanEventCollectionByIdManifest
		{
			get
			{
				if(_ManifestScanEventCollectionByIdManifest == null)
				{
					_ManifestScanEventCollectionByIdManifest = new ManifestScanEventCollection();
					_ManifestScanEventCollectionByIdManifest.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
					this.SetPostSave("ManifestScanEventCollectionByIdManifest", _ManifestScanEventCollectionByIdManifest);
				
					if (this.IdManifest != null)
					{
					    _ManifestScanEventCollectionByIdManifest.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
						if (!this.es.IsLazyLoadDisabled)
						{
							_ManifestScanEventCollectionByIdManifest.Query.Where(_ManifestScanEventCollectionByIdManifest.Query.IdManifest == this.IdManifest);
							_ManifestScanEventCollectionByIdManifest.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_ManifestScanEventCollectionByIdManifest.fks.Add(ManifestScanEventMetadata.ColumnNames.IdManifest, this.IdManifest);
					}
				}

				return _ManifestScanEventCollectionByIdManifest;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_ManifestScanEventCollectionByIdManifest != null)
				{
					this.RemovePostSave("ManifestScanEventCollectionByIdManifest");
					_ManifestScanEventCollectionByIdManifest = null;
					
				}
			} 
		}

		private ManifestScanEventCollection _ManifestScanEventCollectionByIdManifest;
		#endregion

		#region UpToClientByIdClient - Many To One
		/// <summary>
		/// Many To One
		/// </summary>
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			// Returns null whenever lazy loading is disabled, even if a Client was cached or
			// assigned earlier. Otherwise the Client is loaded once by IdClient and registered
			// with SetPreSave so it is saved before this Manifest; with IdClient null nothing is
			// loaded and null is returned.
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(_UpToClientByIdClient == null)
				{
					if(this.IdClient != null)
					{
						_UpToClientByIdClient = new Client();
						_UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
						this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);

						    _UpToClientByIdClient.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
						_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
						_UpToClientByIdClient.Query.Load();
						
					}
				}

				return _UpToClientByIdClient;
			}
			
			// Replaces the link: the old pre-save registration is removed, IdClient is taken from
			// the new Client or cleared for null, and a non-null Client is registered to save
			// first.
			set
			{
				this.RemovePreSave("UpToClientByIdClient");
				
				if(value == null)
				{
					this.IdClient = null;
					_UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					_UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
					
				}
				
			} 
		}
		#endregion

		#region UpToDeviceByIdDevice - Many To One
		/// <summary>
		/// Many To One
		/// </summary>
		[XmlIgnore]
		public Device UpToDeviceByIdDevice
		{
			// Same lazy parent pattern as UpToClientByIdClient, keyed on IdDevice.
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(_UpToDeviceByIdDevice == null)
				{
					if(this.IdDevice != null)
					{
						_UpToDeviceByIdDevice = new Device();
						_UpToDeviceByIdDevice.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
						this.SetPreSave("UpToDeviceByIdDevice", _UpToDeviceByIdDevice);

						    _UpToDeviceByIdDevice.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
						_UpToDeviceByIdDevice.Query.Where(_UpToDeviceByIdDevice.Query.IdDevice == this.IdDevice);
						_UpToDeviceByIdDevice.Query.Load();
						
					}
				}

				return _UpToDeviceByIdDevice;
			}
			
			set
			{
				this.RemovePreSave("UpToDeviceByIdDevice");
				
				if(value == null)
				{
					this.IdDevice = null;
					_UpToDeviceByIdDevice = null;
				}
				else
				{
					this.IdDevice = value.IdDevice;
					_UpToDeviceByIdDevice = value;
					this.SetPreSave("UpToDeviceByIdDevice", _UpToDeviceByIdDevice);
					
				}
				
			} 
		}
		#endregion

		#region UpToRunsheetByIdRunsheet - Many To One
		/// <summary>
		/// Many To One
		/// </summary>
		[XmlIgnore]
		public Runsheet UpToRunsheetByIdRunsheet
		{
			// Same lazy parent pattern as UpToClientByIdClient, keyed on IdRunsheet.
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(_UpToRunsheetByIdRunsheet == null)
				{
					if(this.IdRunsheet != null)
					{
						_UpToRunsheetByIdRunsheet = new Runsheet();
						_UpToRunsheetByIdRunsheet.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
						this.SetPreSave("UpToRunsheetByIdRunsheet", _UpToRunsheetByIdRunsheet);

						    _UpToRunsheetByIdRunsheet.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "CollLoad");
						_UpToRunsheetByIdRunsheet.Query.Where(_UpToRunsheetByIdRunsheet.Query.IdRunsheet == this.IdRunsheet);
						_UpToRunsheetByIdRunsheet.Query.Load();
						
					}
				}

				return _UpToRunsheetByIdRunsheet;
			}
			
			set
			{
				this.RemovePreSave("UpToRunsheetByIdRunsheet");
				
				if(value == null)
				{
					this.IdRunsheet = null;
					_UpToRunsheetByIdRunsheet = null;
				}
				else
				{
					this.IdRunsheet = value.IdRunsheet;
					_UpToRunsheetByIdRunsheet = value;
					this.SetPreSave("UpToRunsheetByIdRunsheet", _UpToRunsheetByIdRunsheet);
					
				}
				
			} 
		}
		#endregion
		
		/// <summary>
		/// Maps a prefetch property name to its collection by reading the property, so the
		/// collection is created, registered and possibly lazily loaded just as on normal access;
		/// any other name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "ExportManifestCollectionByIdManifest":
					coll = this.ExportManifestCollectionByIdManifest;
					break;
				case "ManifestConsignmentCollectionByIdManifest":
					coll = this.ManifestConsignmentCollectionByIdManifest;
					break;
				case "ManifestScanEventCollectionByIdManifest":
					coll = this.ManifestScanEventCollectionByIdManifest;
					break;
			}

			return coll;
		}
		
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Lists only the three child collections; the parent references are not part of the
			// hierarchy this returns.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			props.Add(new esPropertyDescriptor(this, "ExportManifestCollectionByIdManifest", typeof(ExportManifestCollection), new ExportManifest()));
			props.Add(new esPropertyDescriptor(this, "ManifestConsignmentCollectionByIdManifest", typeof(ManifestConsignmentCollection), new ManifestConsignment()));
			props.Add(new esPropertyDescriptor(this, "ManifestScanEventCollectionByIdManifest", typeof(ManifestScanEventCollection), new ManifestScanEvent()));
		
			return props;
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// For each parent object held in a backing field, copies its key into the matching
			// foreign key, so a newly saved Client, Device or Runsheet passes its key to this row.
			// A parent that was never read or assigned leaves its foreign key unchanged, and a
			// deleted Manifest keeps its values.
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToDeviceByIdDevice != null)
			{
				this.IdDevice = this._UpToDeviceByIdDevice.IdDevice;
			}
			if(!this.es.IsDeleted && this._UpToRunsheetByIdRunsheet != null)
			{
				this.IdRunsheet = this._UpToRunsheetByIdRunsheet.IdRunsheet;
			}
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Gives this Manifest's IdManifest to every child still in the Added state, so
			// children created before the Manifest had a key receive it before they are saved.
			// Only collections already read are visited, and existing children keep their key.
			if(this._ExportManifestCollectionByIdManifest != null)
			{
				foreach(ExportManifest obj in this._ExportManifestCollectionByIdManifest)
				{
					if(obj.es.IsAdded)
					{
						obj.IdManifest = this.IdManifest;
					}
				}
			}
			if(this._ManifestConsignmentCollectionByIdManifest != null)
			{
				foreach(ManifestConsignment obj in this._ManifestConsignmentCollectionByIdManifest)
				{
					if(obj.es.IsAdded)
					{
						obj.IdManifest = this.IdManifest;
					}
				}
			}
			if(this._ManifestScanEventCollectionByIdManifest != null)
			{
				foreach(ManifestScanEvent obj in this._ManifestScanEventCollectionByIdManifest)
				{
					if(obj.es.IsAdded)
					{
						obj.IdManifest = this.IdManifest;
					}
				}
			}
		}

	}
}
