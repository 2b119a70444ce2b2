/*
 * Describes the ManifestCustomerServiceTicket table to EntitySpaces: its four columns, their
 * database types, the table name and the stored procedures used for insert, update, delete and
 * loads. When the type is first initialized, the static field _esDefault runs
 * RegisterDelegateesDefault, which creates the shared instance returned by Meta() and registers
 * esDefault in mapDelegates. It then calls esDefault once so the provider map is built and cached.
 * GetProviderMetadata later finds that builder by map name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ManifestCustomerServiceTicketMetadata : esMetadata, IMetadata
	{
		private static ManifestCustomerServiceTicketMetadata meta;

		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

		
		public ManifestCustomerServiceTicketMetadata()
		{
			
			this.m_columns = new esColumnMetadataCollection();
				esColumnMetadata c;	
			
			// Ordinals 0 to 3 give each column's position. The key is auto-increment, so its value
			// comes from the database, not from the entity.
			c = new esColumnMetadata("IdManifestCustomerServiceTicket", 0, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = "IdManifestCustomerServiceTicket";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue (9223372036854775807), just as 10 below is
			// that of Int32.MaxValue (2147483647).
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata("IdManifest", 1, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = "IdManifest";
			c.NumericPrecision = 19;
			// The two foreign-key columns may be null, while the status column below may not.
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata("IdCustomerServiceTicket", 2, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = "IdCustomerServiceTicket";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata("ManifestCustomerServiceTicketStatus", 3, typeof(System.Int32), esSystemType.Int32 );
			c.PropertyName = "ManifestCustomerServiceTicketStatus";
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
				
		}

		static public ManifestCustomerServiceTicketMetadata Meta()
		{
			return meta;
		}	
		

		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return false;	}
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return	this.m_columns;	}
		}

		public List<string> MergeFieldList
		{
			get {return mergeFieldList;}
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdManifestCustomerServiceTicket = "IdManifestCustomerServiceTicket";
			 public const string IdManifest = "IdManifest";
			 public const string IdCustomerServiceTicket = "IdCustomerServiceTicket";
			 public const string ManifestCustomerServiceTicketStatus = "ManifestCustomerServiceTicketStatus";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdManifestCustomerServiceTicket = "IdManifestCustomerServiceTicket";
			 public const string IdManifest = "IdManifest";
			 public const string IdCustomerServiceTicket = "IdCustomerServiceTicket";
			 public const string ManifestCustomerServiceTicketStatus = "ManifestCustomerServiceTicketStatus";
		}
		#endregion
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for an unregistered name, so the
			// null branch only covers a registered null delegate.
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type serializes the lazy creation of the dictionary and the
			// singleton.
			lock (typeof(ManifestCustomerServiceTicketMetadata)) 
			{
				if(ManifestCustomerServiceTicketMetadata.mapDelegates == null)
				{
					ManifestCustomerServiceTicketMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ManifestCustomerServiceTicketMetadata.meta == null)
				{
					ManifestCustomerServiceTicketMetadata.meta = new ManifestCustomerServiceTicketMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				// Add throws on a duplicate key, so this registration depends on running once,
				// from the static initializer.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds the provider map in advance, so later lookups
				// take the cached path.
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is stored and returned under the fixed key "esDefault", and that is the only
			// name registered in mapDelegates.
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
					meta.AddTypeMap("IdManifestCustomerServiceTicket", new esTypeMap("bigint", "System.Int64"));
					meta.AddTypeMap("IdManifest", new esTypeMap("bigint", "System.Int64"));
					meta.AddTypeMap("IdCustomerServiceTicket", new esTypeMap("bigint", "System.Int64"));
					meta.AddTypeMap("ManifestCustomerServiceTicketStatus", new esTypeMap("int", "System.Int32"));			
				

				
				// Source is the table read from and Destination the table written to, and both
				// name the same table here.
				meta.Source = "ManifestCustomerServiceTicket";
				meta.Destination = "ManifestCustomerServiceTicket";
				
				meta.spInsert = "proc_ManifestCustomerServiceTicketInsert";				
				meta.spUpdate = "proc_ManifestCustomerServiceTicketUpdate";		
				meta.spDelete = "proc_ManifestCustomerServiceTicketDelete";
				meta.spLoadAll = "proc_ManifestCustomerServiceTicketLoadAll";
				meta.spLoadByPrimaryKey = "proc_ManifestCustomerServiceTicketLoadByPrimaryKey";
				
				
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// This initializer exists only to run RegisterDelegateesDefault; its return value of 0 is
		/// just stored. It is declared after meta and mapDelegates, which are still null when it
		/// runs.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

	}
}
