/*
 * Describes one database table to the EntitySpaces framework: its nine columns with types, keys
 * and sizes, the SQL type map, the table name and the stored procedures for insert, update, delete
 * and loads. Static initialization builds a single shared instance, registers its esDefault map
 * builder in a dictionary and runs it once, so the provider metadata exists before any caller asks
 * for it. Callers reach the instance through Meta() and get provider metadata by map name through
 * GetProviderMetadata, which dispatches to the registered builder. The nested name classes supply
 * the column and property strings used here and by query code.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class WidgetQuoteWizardItemsMetadata : esMetadata, IMetadata
	{
	
		#region Protected Static Fields
	
		/// <summary>
		/// Shared instance created by RegisterDelegateesDefault during static initialization;
		/// Meta() hands it out.
		/// </summary>
		private static WidgetQuoteWizardItemsMetadata meta;		
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; the only entry added
		/// here is esDefault.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();
		/// <summary>
		/// The value is a dummy 0; the initializer exists to run RegisterDelegateesDefault when the
		/// type is initialized. Since meta and mapDelegates have no initializers, they are still
		/// null then and get filled inside that call.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();

		#endregion

		#region Constructor

		/// <summary>
		/// Builds the column list in table order; the second argument of each esColumnMetadata is
		/// the ordinal, running 0 to 8, so adding or reordering a column means renumbering the ones
		/// after it.
		/// </summary>
		public WidgetQuoteWizardItemsMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			
			// Primary key generated by the database on insert; precision 19 matches the bigint
			// type map in esDefault.
			c = new esColumnMetadata(WidgetQuoteWizardItemsMetadata.ColumnNames.IdWidgetQuoteWizardItems, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardItemsMetadata.PropertyNames.IdWidgetQuoteWizardItems;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			// The only column marked nullable here, so an item row may carry no parent wizard id.
			c = new esColumnMetadata(WidgetQuoteWizardItemsMetadata.ColumnNames.IdWidgetQuoteWizard, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = WidgetQuoteWizardItemsMetadata.PropertyNames.IdWidgetQuoteWizard;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemQty, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WidgetQuoteWizardItemsMetadata.PropertyNames.WidgetQuoteWizardItemQty;
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemDescription, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = WidgetQuoteWizardItemsMetadata.PropertyNames.WidgetQuoteWizardItemDescription;
			c.CharacterMaxLength = 200;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemWeight, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WidgetQuoteWizardItemsMetadata.PropertyNames.WidgetQuoteWizardItemWeight;
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
				
			// Length, width and height are decimals with precision 19, mapped to the SQL money
			// type in esDefault.
			c = new esColumnMetadata(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemLength, 5, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = WidgetQuoteWizardItemsMetadata.PropertyNames.WidgetQuoteWizardItemLength;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemWidth, 6, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = WidgetQuoteWizardItemsMetadata.PropertyNames.WidgetQuoteWizardItemWidth;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemHeight, 7, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = WidgetQuoteWizardItemsMetadata.PropertyNames.WidgetQuoteWizardItemHeight;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemStatus, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WidgetQuoteWizardItemsMetadata.PropertyNames.WidgetQuoteWizardItemStatus;
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
		}
		#endregion
		
		#region Static Meta Properties
		
		public static WidgetQuoteWizardItemsMetadata Meta()
		{
			return meta;
		}
		
		#endregion
		
		#region Member Properties

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, so only the single esDefault map is used.
		/// </summary>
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
			get { return this.mergeFieldList; }
		}
	
		#endregion		
		
		#region Protected Static Methods & Delegates
		
		/// <summary>
		/// Only esDefault is registered; for any other name the dictionary indexer throws
		/// KeyNotFoundException before the null check, which only covers a key stored with a null
		/// delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#endregion

		#region Private Methods

		private static int RegisterDelegateesDefault()
		{
			// Both null checks keep any object that already exists rather than replacing it.
			lock (typeof(WidgetQuoteWizardItemsMetadata))
			{
				if(WidgetQuoteWizardItemsMetadata.mapDelegates == null)
				{
					WidgetQuoteWizardItemsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (WidgetQuoteWizardItemsMetadata.meta == null)
				{
					WidgetQuoteWizardItemsMetadata.meta = new WidgetQuoteWizardItemsMetadata();
				}
			
				// The delegate is bound to the shared instance, so every lookup through
				// mapDelegates fills and reads that instance's maps; calling it once here builds
				// the esDefault metadata eagerly.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
            	mapMethod("esDefault");
            }
            return 0;
		}
		
		/// <summary>
		/// Builds the provider metadata on the first call and stores it in m_providerMetadataMaps;
		/// later calls skip the build and return the stored entry. Each type map pairs a SQL type
		/// with the .NET type the constructor uses, keyed by the same names as ColumnNames.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("IdWidgetQuoteWizardItems", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdWidgetQuoteWizard", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("WidgetQuoteWizardItemQty", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WidgetQuoteWizardItemDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("WidgetQuoteWizardItemWeight", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("WidgetQuoteWizardItemLength", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WidgetQuoteWizardItemWidth", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WidgetQuoteWizardItemHeight", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("WidgetQuoteWizardItemStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source is the table read from and Destination the table written to; both name
				// the same table.
				meta.Source = "WidgetQuoteWizardItems";
				meta.Destination = "WidgetQuoteWizardItems";
				
				// Stored procedure names registered for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_WidgetQuoteWizardItemsInsert";				
				meta.spUpdate = "proc_WidgetQuoteWizardItemsUpdate";		
				meta.spDelete = "proc_WidgetQuoteWizardItemsDelete";
				meta.spLoadAll = "proc_WidgetQuoteWizardItemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_WidgetQuoteWizardItemsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
		
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Property names equal the column names, so each column maps to a property of the same
		/// spelling.
		/// </summary>
		public class PropertyNames
		{
			public const string IdWidgetQuoteWizardItems = "IdWidgetQuoteWizardItems";
			public const string IdWidgetQuoteWizard = "IdWidgetQuoteWizard";
			public const string WidgetQuoteWizardItemQty = "WidgetQuoteWizardItemQty";
			public const string WidgetQuoteWizardItemDescription = "WidgetQuoteWizardItemDescription";
			public const string WidgetQuoteWizardItemWeight = "WidgetQuoteWizardItemWeight";
			public const string WidgetQuoteWizardItemLength = "WidgetQuoteWizardItemLength";
			public const string WidgetQuoteWizardItemWidth = "WidgetQuoteWizardItemWidth";
			public const string WidgetQuoteWizardItemHeight = "WidgetQuoteWizardItemHeight";
			public const string WidgetQuoteWizardItemStatus = "WidgetQuoteWizardItemStatus";
		}
		
		public class ColumnNames
		{
			public const string IdWidgetQuoteWizardItems = "IdWidgetQuoteWizardItems";
			public const string IdWidgetQuoteWizard = "IdWidgetQuoteWizard";
			public const string WidgetQuoteWizardItemQty = "WidgetQuoteWizardItemQty";
			public const string WidgetQuoteWizardItemDescription = "WidgetQuoteWizardItemDescription";
			public const string WidgetQuoteWizardItemWeight = "WidgetQuoteWizardItemWeight";
			public const string WidgetQuoteWizardItemLength = "WidgetQuoteWizardItemLength";
			public const string WidgetQuoteWizardItemWidth = "WidgetQuoteWizardItemWidth";
			public const string WidgetQuoteWizardItemHeight = "WidgetQuoteWizardItemHeight";
			public const string WidgetQuoteWizardItemStatus = "WidgetQuoteWizardItemStatus";
		}
		#endregion		
	}
}
