/*
 * Describes one database table to the EntitySpaces framework: six typed columns, plus how they map
 * to SQL types, the table name and the stored procedures used for insert, update, delete and
 * loads. When the type is first initialized, the static initializer of _esDefault calls
 * RegisterDelegateesDefault. That method creates the single shared instance, registers the
 * "esDefault" delegate and builds that provider map at once. Meta() hands out the shared instance,
 * and GetProviderMetadata reaches the cached map through the delegate dictionary. The entity,
 * collection and query classes all read this instance through their Meta properties.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public class ExtraChargeItemTypeListMetadata : esMetadata, IMetadata
	{	
		/// <summary>
		/// Shared singleton set under a lock during type initialization; Meta() returns it.
		/// </summary>
		static private ExtraChargeItemTypeListMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds its metadata; only "esDefault" is
		/// ever added here.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		public List<String> mergeFieldList = new List<String>();

		#region Constructor
		public ExtraChargeItemTypeListMetadata()
		{
			// The ordinals passed below (0 to 5) give each column's position, and the columns are
			// added in that order.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Auto-increment primary key, so the database assigns its value on insert.
			c = new esColumnMetadata(ExtraChargeItemTypeListMetadata.ColumnNames.IdExtraChargeItemTypeList, 0, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = ExtraChargeItemTypeListMetadata.PropertyNames.IdExtraChargeItemTypeList;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of a SQL bigint; the int column below uses 10.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ExtraChargeItemTypeListMetadata.ColumnNames.IdExtraChargeType, 1, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = ExtraChargeItemTypeListMetadata.PropertyNames.IdExtraChargeType;
			c.NumericPrecision = 19;
			// Nullable columns back the Int64? properties on the entity; the created date and
			// status columns are not nullable.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ExtraChargeItemTypeListMetadata.ColumnNames.IdItemType, 2, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = ExtraChargeItemTypeListMetadata.PropertyNames.IdItemType;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeCreated, 3, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = ExtraChargeItemTypeListMetadata.PropertyNames.ExtraChargeItemTypeCreated;
			m_columns.Add(c);

			c = new esColumnMetadata(ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeCreatedIdUser, 4, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = ExtraChargeItemTypeListMetadata.PropertyNames.ExtraChargeItemTypeCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeStatus, 5, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = ExtraChargeItemTypeListMetadata.PropertyNames.ExtraChargeItemTypeStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
		}
		#endregion

		#region ColumnNames
		/// <summary>
		/// Names as stored in the table; PropertyNames holds the entity property names, and the
		/// constructor pairs each column with its property.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdExtraChargeItemTypeList = "IdExtraChargeItemTypeList";
			 public const string IdExtraChargeType = "IdExtraChargeType";
			 public const string IdItemType = "IdItemType";
			 public const string ExtraChargeItemTypeCreated = "ExtraChargeItemTypeCreated";
			 public const string ExtraChargeItemTypeCreatedIdUser = "ExtraChargeItemTypeCreatedIdUser";
			 public const string ExtraChargeItemTypeStatus = "ExtraChargeItemTypeStatus";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdExtraChargeItemTypeList = "IdExtraChargeItemTypeList";
			 public const string IdExtraChargeType = "IdExtraChargeType";
			 public const string IdItemType = "IdItemType";
			 public const string ExtraChargeItemTypeCreated = "ExtraChargeItemTypeCreated";
			 public const string ExtraChargeItemTypeCreatedIdUser = "ExtraChargeItemTypeCreatedIdUser";
			 public const string ExtraChargeItemTypeStatus = "ExtraChargeItemTypeStatus";
		}
		#endregion	
		
		/// <summary>
		/// Never null when called, because the static initializer of _esDefault runs before the
		/// meta field is first read.
		/// </summary>
		static public ExtraChargeItemTypeListMetadata Meta()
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
		
		#region ProviderMetadataMaps
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any name other than
			// "esDefault", so an unknown map name raises an exception instead of returning null.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		#endregion
		
		// Private
		#region esDefault
		/// <summary>
		/// Called by the esDelegates class.
		/// </summary>
		/// <returns></returns>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExtraChargeItemTypeListMetadata))
			{
				// Both fields are created only if still null, so repeated calls reuse the existing
				// dictionary and instance.
				if(ExtraChargeItemTypeListMetadata.mapDelegates == null)
				{
					ExtraChargeItemTypeListMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (ExtraChargeItemTypeListMetadata.meta == null)
				{
					ExtraChargeItemTypeListMetadata.meta = new ExtraChargeItemTypeListMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws if "esDefault" is already registered, so this method must run only
				// once per application domain.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate builds and caches the provider map now rather than on
				// first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Called by the RegisterDelegateesDefault method.
		/// </summary>
		/// <returns></returns>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only once; later calls return the cached entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a property name with its SQL Server type and CLR type.
				meta.AddTypeMap("IdExtraChargeItemTypeList", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExtraChargeType", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdItemType", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExtraChargeItemTypeCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExtraChargeItemTypeCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExtraChargeItemTypeStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Reads and writes both target the same table.
				meta.Source = "ExtraChargeItemTypeList";
				meta.Destination = "ExtraChargeItemTypeList";
				
				// Used when the connection's access type is stored procedures rather than dynamic
				// SQL.
				meta.spInsert = "proc_ExtraChargeItemTypeListInsert";				
				meta.spUpdate = "proc_ExtraChargeItemTypeListUpdate";		
				meta.spDelete = "proc_ExtraChargeItemTypeListDelete";
				meta.spLoadAll = "proc_ExtraChargeItemTypeListLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExtraChargeItemTypeListLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// The initializer exists only for its side effect of registering the delegate; the value 0
		/// is not used.
		/// </summary>
		static private int _esDefault = ExtraChargeItemTypeListMetadata.RegisterDelegateesDefault();
	}
}
