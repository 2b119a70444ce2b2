/*
 * Describes the ExportImage table to EntitySpaces: seven columns with their CLR types, key and
 * nullability, plus a provider map holding SQL types, the table name and stored procedure names. A
 * single shared instance is built by the static initializer on _esDefault. That initializer
 * creates the instance, registers its esDefault method under the key "esDefault" and calls it
 * once, so the provider map exists before first use. The collection and query classes reach this
 * instance through Meta() and look up the map by name through GetProviderMetadata.
 */
using System;
using ms=System.Data;
using mst=System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ExportImageMetadata : esMetadata, IMetadata
	{
		static private ExportImageMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty, and MergeFieldList returns this same list instance, so additions made
		/// through either are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Constructor
		/// <summary>
		/// Ordinals 0 to 6 follow the order the columns are added. Precision 19 is the digit count
		/// of Int64's largest value, 9,223,372,036,854,775,807.
		/// </summary>
		public ExportImageMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
			
			c = new esColumnMetadata("IdExportImage", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportImage";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 19;
			c.IsAutoIncrement = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdConsignmentImage", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentImage";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdExportRule", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExportImageCompleted", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExportImageCompleted";
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExportImageCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportImageCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExportImageSuccessDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExportImageSuccessDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExportImageCancelledReason", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExportImageCancelledReason";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
		
		}
		#endregion
		
		/// <summary>
		/// Reading the static field runs the type's static initialization first, so this returns
		/// the instance built by RegisterDelegateesDefault.
		/// </summary>
		static public ExportImageMetadata Meta()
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

		/// <summary>
		/// The shown registration adds only "esDefault", so any other name makes the Dictionary
		/// indexer throw KeyNotFoundException before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}

			return null;
		}
		
		#region ColumnNames
		/// <summary>
		/// Each constant matches a column name given in the constructor. PropertyNames below holds
		/// the same strings because each PropertyName is set equal to its column name.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdExportImage = "IdExportImage";
			public const string IdConsignmentImage = "IdConsignmentImage";
			public const string IdExportRule = "IdExportRule";
			public const string ExportImageCompleted = "ExportImageCompleted";
			public const string ExportImageCreatedDate = "ExportImageCreatedDate";
			public const string ExportImageSuccessDate = "ExportImageSuccessDate";
			public const string ExportImageCancelledReason = "ExportImageCancelledReason";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdExportImage = "IdExportImage";
			public const string IdConsignmentImage = "IdConsignmentImage";
			public const string IdExportRule = "IdExportRule";
			public const string ExportImageCompleted = "ExportImageCompleted";
			public const string ExportImageCreatedDate = "ExportImageCreatedDate";
			public const string ExportImageSuccessDate = "ExportImageSuccessDate";
			public const string ExportImageCancelledReason = "ExportImageCancelledReason";
		}
		#endregion	
		
		#region ProviderMetadataMaps
		/// <summary>
		/// Runs from the _esDefault field initializer. A second call would make Add throw on the
		/// duplicate "esDefault" key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ExportImageMetadata))
			{
				if(ExportImageMetadata.mapDelegates == null)
				{
					ExportImageMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if (ExportImageMetadata.meta == null)
				{
					ExportImageMetadata.meta = new ExportImageMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is cached on
				// that instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and stores it in m_providerMetadataMaps. Later
		/// calls return that stored object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta hides the static singleton field, so inside this block meta
				// means the new provider map.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				meta.AddTypeMap("IdExportImage", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignmentImage", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExportImageCompleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ExportImageCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportImageSuccessDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExportImageCancelledReason", new esTypeMap("varchar", "System.String"));
				
				
				
				meta.Source = "ExportImage";
				meta.Destination = "ExportImage";
				meta.spInsert = "proc_ExportImageInsert";
				meta.spUpdate = "proc_ExportImageUpdate";
				meta.spDelete = "proc_ExportImageDelete";
				meta.spLoadAll = "proc_ExportImageLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportImageLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// meta and mapDelegates have no initializers, so they are still null when this runs and
		/// are created inside the call.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion		
	}
}
