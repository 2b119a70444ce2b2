/*
 * Describes the six columns of the ClientConDescLookup table to EntitySpaces and builds its
 * default provider map of database types, source table and stored procedure names. A single shared
 * instance is made during static initialization: the initializer of _esDefault creates the
 * delegate dictionary and the instance, registers the esDefault builder and calls it once so the
 * map is cached early. Meta() hands out that shared instance, and GetProviderMetadata looks up a
 * registered delegate by map name to return the cached provider metadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ClientConDescLookupMetadata : EntitySpaces.Core.esMetadata, EntitySpaces.Interfaces.IMetadata
	{
		private static ClientConDescLookupMetadata meta;
		
		/// <summary>
		/// Map-name to builder delegates used by GetProviderMetadata; created and filled under a
		/// lock in RegisterDelegateesDefault.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		public List<string>  mergeFieldList = new List<string>();

		public ClientConDescLookupMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
	
			// Auto-increment Int64 key; precision 19 is the digit count of Int64.MaxValue
			// (9223372036854775807).
			c = new esColumnMetadata("IdClientConDescLookup", 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdClientConDescLookup";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
		
			// Precision 10 is the digit count of Int32.MaxValue (2147483647); this column and the
			// created date leave IsNullable unset, unlike the three Int64 columns after them.
			c = new esColumnMetadata("ClientConDescLookupStatus", 1, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = "ClientConDescLookupStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
		
			c = new esColumnMetadata("ClientConDescCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = "ClientConDescCreatedDate";			
			m_columns.Add(c);
		
			c = new esColumnMetadata("ClientConDescCreatedIdUser", 3, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "ClientConDescCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;			
			m_columns.Add(c);
		
			c = new esColumnMetadata("IdClient", 4, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;			
			m_columns.Add(c);
		
			c = new esColumnMetadata("CustomerIdClient", 5, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = "CustomerIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;			
			m_columns.Add(c);
		}
		
		public static ClientConDescLookupMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#pragma warning disable 162
		
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unregistered mapName makes the Dictionary indexer throw KeyNotFoundException, so
			// null is returned only when a null delegate was stored under that key.
			MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}
		#pragma warning restore 162
		
		#region ProviderMetadataMaps
		
		/// <summary>
		/// Static field initializers run in textual order, so meta and mapDelegates are still null
		/// when this runs and are created by it; the returned 0 only gives the call a field to
		/// initialize.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
			/// <summary>
		/// Used internally by EntitySpaces, do not call this method in your code.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{

			// This Block Syncs the Global esMetadata.mapDelegates Collection

			lock (typeof(ClientConDescLookupMetadata))
			{
				if(ClientConDescLookupMetadata.mapDelegates == null)
				{
					ClientConDescLookupMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ClientConDescLookupMetadata.meta == null)
				{
					ClientConDescLookupMetadata.meta = new ClientConDescLookupMetadata();
				}
				
				// The delegate is bound to the shared instance, and invoking it at once builds and
				// caches the esDefault map; Add throws on a repeated key, so this registration
				// runs only once.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");

			} 
			
			return 0;
		}		

		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Built only on the first request and stored under the fixed key esDefault, which
			// every later call returns.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("IdClientConDescLookup", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ClientConDescLookupStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ClientConDescCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ClientConDescCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));			

				meta.Source = "ClientConDescLookup";
				meta.Destination = "ClientConDescLookup";
				
				meta.spInsert = "proc_ClientConDescLookupInsert";				
				meta.spUpdate = "proc_ClientConDescLookupUpdate";		
				meta.spDelete = "proc_ClientConDescLookupDelete";
				meta.spLoadAll = "proc_ClientConDescLookupLoadAll";
				meta.spLoadByPrimaryKey = "proc_ClientConDescLookupLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		
		/// <summary>
		/// ColumnNames hold the database column names and PropertyNames the entity property names;
		/// each pair has the same text for these six columns.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdClientConDescLookup = "IdClientConDescLookup";
			 public const string ClientConDescLookupStatus = "ClientConDescLookupStatus";
			 public const string ClientConDescCreatedDate = "ClientConDescCreatedDate";
			 public const string ClientConDescCreatedIdUser = "ClientConDescCreatedIdUser";
			 public const string IdClient = "IdClient";
			 public const string CustomerIdClient = "CustomerIdClient";
		}

		public class PropertyNames
		{ 
			 public const string IdClientConDescLookup = "IdClientConDescLookup";
			 public const string ClientConDescLookupStatus = "ClientConDescLookupStatus";
			 public const string ClientConDescCreatedDate = "ClientConDescCreatedDate";
			 public const string ClientConDescCreatedIdUser = "ClientConDescCreatedIdUser";
			 public const string IdClient = "IdClient";
			 public const string CustomerIdClient = "CustomerIdClient";
		}
		

	}
}
