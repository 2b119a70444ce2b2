/*
 * Describes the ConsignmentPodTypeAkaList table for EntitySpaces: its four columns, their database
 * and CLR types, and the stored procedure names. Type initialization runs
 * RegisterDelegateesDefault, which creates the singleton returned by Meta() and registers and
 * invokes the esDefault builder, so the provider map is ready before first use.
 * GetProviderMetadata later finds that builder by map name. The column collection is built per
 * instance in the constructor.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ConsignmentPodTypeAkaListMetadata : esMetadata, IMetadata
	{
		#region Protected Static Methods

		/// <summary>
		/// Singleton set once under the type lock; the query and collection classes reach it
		/// through Meta().
		/// </summary>
		static private ConsignmentPodTypeAkaListMetadata meta;

		public class ColumnNames
		{
			public const string IdConsignmentPodTypeAkaList = "IdConsignmentPodTypeAkaList";
			public const string ConsignmentPodType = "ConsignmentPodType";
			public const string ConsignmentPodTypeAka = "ConsignmentPodTypeAka";
			public const string IdClient = "IdClient";
		};

		public class PropertyNames
		{
			public const string IdConsignmentPodTypeAkaList = "IdConsignmentPodTypeAkaList";
			public const string ConsignmentPodType = "ConsignmentPodType";
			public const string ConsignmentPodTypeAka = "ConsignmentPodTypeAka";
			public const string IdClient = "IdClient";
		};
		#endregion

		#region Protected Static Properties

		/// <summary>
		/// Keyed by map name; only "esDefault" is ever registered here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Its initializer is what runs the registration during type initialization; the stored 0
		/// only carries that call.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		#endregion

		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConsignmentPodTypeAkaListMetadata))
			{
				if (ConsignmentPodTypeAkaListMetadata.mapDelegates == null)
				{
					ConsignmentPodTypeAkaListMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ConsignmentPodTypeAkaListMetadata.meta == null)
				{
					ConsignmentPodTypeAkaListMetadata.meta = new ConsignmentPodTypeAkaListMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so this relies on the registration
				// running once per type initialization.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the builder now fills and caches the provider map eagerly, instead of
				// on the first GetProviderMetadata call.
				mapMethod("esDefault");

			}
			return 0;
		}

		#region esDefault
		/// <summary>
		/// Builds the map only when none is cached for mapName, then returns the entry stored under
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
				// Each entry pairs a SQL Server column type with the CLR type used for its values.
				meta.AddTypeMap("IdConsignmentPodTypeAkaList", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ConsignmentPodType", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ConsignmentPodTypeAka", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				meta.Source = "ConsignmentPodTypeAkaList";
				meta.Destination = "ConsignmentPodTypeAkaList";
				
				// The collection's stored-procedure load path reads spLoadByPrimaryKey when the
				// connection is not set to dynamic SQL.
				meta.spInsert = "proc_ConsignmentPodTypeAkaListInsert";				
				meta.spUpdate = "proc_ConsignmentPodTypeAkaListUpdate";		
				meta.spDelete = "proc_ConsignmentPodTypeAkaListDelete";
				meta.spLoadAll = "proc_ConsignmentPodTypeAkaListLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentPodTypeAkaListLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		

        static public ConsignmentPodTypeAkaListMetadata Meta()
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

		#region ColumnNames
        #endregion

		#region PropertyNames
		#endregion

		#region MergeFieldNames

		public List<string> mergeFieldList = new List<string>();
		#endregion

		public List<string> MergeFieldList
		{
			get 
            { 
                return mergeFieldList; 
            }
		}

		#region Reserved
        #endregion

		#region Properties

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The indexer throws KeyNotFoundException for an unknown name, so the null branch is
			// reached only if a null delegate was stored.
			MapToMeta delegateMethod = mapDelegates[mapName];

			if (delegateMethod != null)
			{
				return delegateMethod(mapName);
			}
			else
			{
				return null;
			}
		}
		#endregion
		
		#region MethodToMapDelegateHandles

		#endregion
		
		#region Constructor

		public ConsignmentPodTypeAkaListMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			
			
			// IdConsignmentPodTypeAkaList
			esColumnMetadata c;
			// Ordinals 0 to 3 follow the column order registered in this constructor.
			c = new esColumnMetadata("IdConsignmentPodTypeAkaList", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentPodTypeAkaList";
			c.IsInPrimaryKey = true;
			// Auto-increment tells the framework that the database assigns this key on insert.
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			// ConsignmentPodType
			c = new esColumnMetadata("ConsignmentPodType", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentPodType";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			// ConsignmentPodTypeAka
			c = new esColumnMetadata("ConsignmentPodTypeAka", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentPodTypeAka";
			c.CharacterMaxLength = 800;
			m_columns.Add(c);
				
			// IdClient
			c = new esColumnMetadata("IdClient", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			// IdClient is the only column marked nullable.
			c.IsNullable = true;
			m_columns.Add(c);				
		}
		#endregion	
	}
}
