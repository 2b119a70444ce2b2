/*
 * Describes the four bigint columns of the DortanixInvoiceDetailAuditCon table to EntitySpaces and
 * supplies one shared metadata instance to the collection and query classes. Static initialization
 * creates that instance, registers its esDefault builder under the "esDefault" map name and runs
 * it once. That run caches the provider map with the table name, type maps and stored procedure
 * names before any caller asks. GetProviderMetadata later looks the builder up by name and returns
 * the cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class DortanixInvoiceDetailAuditConMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Starts empty and nothing here fills it; MergeFieldList hands out this same list, so
		/// changes made through either are shared.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Constructor
		
		public DortanixInvoiceDetailAuditConMetadata()
		{
			// Column ordinals 0 to 3 follow the order of the Add calls below. Only the first
			// column is key and auto-increment; the other three accept null. Precision 19 matches
			// the 19 digits of the largest bigint value.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdDortanixInvoiceDetailAuditCon, 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = DortanixInvoiceDetailAuditConMetadata.PropertyNames.IdDortanixInvoiceDetailAuditCon;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdDortanixInvoiceDetail, 1, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = DortanixInvoiceDetailAuditConMetadata.PropertyNames.IdDortanixInvoiceDetail;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdConsignment, 2, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = DortanixInvoiceDetailAuditConMetadata.PropertyNames.IdConsignment;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdClient, 3, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = DortanixInvoiceDetailAuditConMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		#endregion
		
		/// <summary>
		/// Returns the singleton created during static initialization, which the initializer of
		/// _esDefault guarantees has run before any static member is used.
		/// </summary>
		static public DortanixInvoiceDetailAuditConMetadata Meta()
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
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names, used for the column metadata above and by the query items in
		/// esDortanixInvoiceDetailAuditConQuery; PropertyNames below carries the same strings for
		/// entity properties.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdDortanixInvoiceDetailAuditCon = "IdDortanixInvoiceDetailAuditCon";
			 public const string IdDortanixInvoiceDetail = "IdDortanixInvoiceDetail";
			 public const string IdConsignment = "IdConsignment";
			 public const string IdClient = "IdClient";
		}		
		#endregion	
		#region Properties
			public class PropertyNames
			{ 
				 public const string IdDortanixInvoiceDetailAuditCon = "IdDortanixInvoiceDetailAuditCon";
				 public const string IdDortanixInvoiceDetail = "IdDortanixInvoiceDetail";
				 public const string IdConsignment = "IdConsignment";
				 public const string IdClient = "IdClient";
			}
		#endregion
		
		private static DortanixInvoiceDetailAuditConMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// The initializer of this field is what runs RegisterDelegateesDefault during type
		/// initialization. Because meta and mapDelegates have no initializers of their own, the
		/// values that method assigns to them are kept.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
		private static int RegisterDelegateesDefault() 
		{
			lock (typeof(DortanixInvoiceDetailAuditConMetadata))
			{
				if(DortanixInvoiceDetailAuditConMetadata.mapDelegates == null)
				{
					DortanixInvoiceDetailAuditConMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(DortanixInvoiceDetailAuditConMetadata.meta == null)
				{
					DortanixInvoiceDetailAuditConMetadata.meta = new DortanixInvoiceDetailAuditConMetadata();
				}

				// The delegate is bound to the singleton, so the provider map it builds lands in
				// that instance's m_providerMetadataMaps. Add would throw on a second "esDefault"
				// key, and this runs once per type initialization.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unknown mapName makes the Dictionary indexer throw KeyNotFoundException. The null
			// branch is reached only if a null delegate was stored under that name.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region esDefault

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local hides the static singleton field; it holds the provider-specific map,
				// not the column metadata.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				
				meta.AddTypeMap("IdDortanixInvoiceDetailAuditCon", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdDortanixInvoiceDetail", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.Source = "DortanixInvoiceDetailAuditCon";
				meta.Destination = "DortanixInvoiceDetailAuditCon";
				
				// The collection's stored-procedure loaders call spLoadByPrimaryKey through es
				// when the connection is not in DynamicSQL mode.
				meta.spInsert = "proc_DortanixInvoiceDetailAuditConInsert";				
				meta.spUpdate = "proc_DortanixInvoiceDetailAuditConUpdate";		
				meta.spDelete = "proc_DortanixInvoiceDetailAuditConDelete";
				meta.spLoadAll = "proc_DortanixInvoiceDetailAuditConLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixInvoiceDetailAuditConLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
	}
}
