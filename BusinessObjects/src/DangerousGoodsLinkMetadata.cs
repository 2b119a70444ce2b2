/*
 * Describes a five-column table for EntitySpaces: the instance constructor builds the column list,
 * and a separate provider map supplies the SQL type names, the table name and the stored procedure
 * names. Registration runs once, from the initializer of the static field _esDefault. It creates
 * the shared instance, stores the esDefault delegate under the type lock and calls that delegate
 * immediately, so the map is ready before any caller asks for it. Meta() hands out that shared
 * instance, and GetProviderMetadata resolves a map name through the same delegate dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DangerousGoodsLink' table
	/// </summary>

 [Serializable]
	public class DangerousGoodsLinkMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Single shared instance, created inside RegisterDelegateesDefault during type
		/// initialization and returned by Meta().
		/// </summary>
		private static DangerousGoodsLinkMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its provider-specific metadata; it
		/// holds the single "esDefault" entry added under the type lock.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

       /// <summary>
       /// Nothing in this class adds to this list; MergeFieldList returns this same list object, so
       /// additions made through the property change this instance's list.
       /// </summary>
       public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();		

		public DangerousGoodsLinkMetadata()
		{
			// Column ordinals 0 to 4 follow the order of the Add calls, and the column names here
			// must match the ColumnNames constants and the type maps built in esDefault.
			m_columns = new esColumnMetadataCollection();

		esColumnMetadata c;

			// IdDangerousGoodsLink is the only primary-key column, and it is generated by the
			// database; unlike three of the columns below, it is not marked nullable.
			c = new esColumnMetadata("IdDangerousGoodsLink", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDangerousGoodsLink";

				c.IsInPrimaryKey = true;
			c.IsAutoIncrement=true;
			c.NumericPrecision = 19;
		
			m_columns.Add(c);

			c = new esColumnMetadata("IdDangerousGoods", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDangerousGoods";
		

			c.NumericPrecision = 19;
			// IdDangerousGoods, IdClient and CustomerIdClient may be null, while
			// DangerousGoodsLinkStatus is left non-nullable.
			c.IsNullable = true;
				

			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
		

			c.NumericPrecision = 19;
			c.IsNullable = true;
				

			m_columns.Add(c);

			c = new esColumnMetadata("CustomerIdClient", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "CustomerIdClient";
		

			c.NumericPrecision = 19;
			c.IsNullable = true;
				

			m_columns.Add(c);

			c = new esColumnMetadata("DangerousGoodsLinkStatus", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "DangerousGoodsLinkStatus";
		

			c.NumericPrecision = 10;
				

			m_columns.Add(c);
				
		}
		
	

		/// <summary>
		/// Reading meta triggers the static initializer first, so this returns the instance built
		/// by RegisterDelegateesDefault rather than null.
		/// </summary>
		public static DangerousGoodsLinkMetadata Meta()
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

    public System.Collections.Generic.List<string> MergeFieldList
    {
      get { return mergeFieldList; }
    }		
		
		
		/// <summary>
		/// Looks up the delegate registered for mapName and runs it; for "esDefault" this returns
		/// the map cached by esDefault.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
            
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault



		/// <summary>
		/// This function is called only once to initialize the provider metadata, the second
		/// time this function just returns.
		/// </summary>
		/// <returns>Always returns 0.</returns>
		
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DangerousGoodsLinkMetadata))
			{
                if (DangerousGoodsLinkMetadata.mapDelegates == null)
                {
                    DangerousGoodsLinkMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (DangerousGoodsLinkMetadata.meta == null)
                {
                    DangerousGoodsLinkMetadata.meta = new DangerousGoodsLinkMetadata();
                }
				
				// The delegate is bound to the shared meta instance; calling it once here builds
				// and caches the esDefault map eagerly instead of on the first GetProviderMetadata
				// call.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			
            return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only on the first call, and later calls return the cached entry, so
			// the type maps, table names and procedure names are set up once per instance.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

					// Each column is paired with its SQL Server type name and CLR type, so a
					// column added in the constructor needs a matching entry here.
					meta.AddTypeMap("IdDangerousGoodsLink", new esTypeMap("bigint", "System.Int64"));			
					meta.AddTypeMap("IdDangerousGoods", new esTypeMap("bigint", "System.Int64"));			
					meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
					meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));			
					meta.AddTypeMap("DangerousGoodsLinkStatus", new esTypeMap("int", "System.Int32"));			
			
				meta.Source = "DangerousGoodsLink";
				meta.Destination = "DangerousGoodsLink";
				
				meta.spInsert = "proc_DangerousGoodsLinkInsert";				
				meta.spUpdate = "proc_DangerousGoodsLinkUpdate";		
				meta.spDelete = "proc_DangerousGoodsLinkDelete";
				meta.spLoadAll = "proc_DangerousGoodsLinkLoadAll";
				meta.spLoadByPrimaryKey = "proc_DangerousGoodsLinkLoadByPrimaryKey";				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}


		#endregion
		
		/// <summary>
		/// This static field initializer is what runs the registration, once per type
		/// initialization; the stored value 0 is not read anywhere.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		public class ColumnNames
		{
			public const string IdDangerousGoodsLink = "IdDangerousGoodsLink";
			public const string IdDangerousGoods = "IdDangerousGoods";
			public const string IdClient = "IdClient";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string DangerousGoodsLinkStatus = "DangerousGoodsLinkStatus";
		}

		public class PropertyNames
		{
			public const string IdDangerousGoodsLink = "IdDangerousGoodsLink";
			public const string IdDangerousGoods = "IdDangerousGoods";
			public const string IdClient = "IdClient";
			public const string CustomerIdClient = "CustomerIdClient";
			public const string DangerousGoodsLinkStatus = "DangerousGoodsLinkStatus";
		}
	}
}
