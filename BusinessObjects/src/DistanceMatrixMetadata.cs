/*
 * Describes the DistanceMatrix table to EntitySpaces. It lists seven columns with their ordinals,
 * CLR types and precision, and a provider map with SQL type names, the source and destination
 * table, and stored procedure names. When the static field _esDefault initializes,
 * RegisterDelegateesDefault runs. It creates the delegate dictionary and the shared instance,
 * registers esDefault under "esDefault", and calls it once so the map is built eagerly. Later,
 * GetProviderMetadata finds that delegate by name, and esDefault returns the cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	#region DistanceMatrixMetadata

	[ Serializable ]
	public class DistanceMatrixMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The one shared instance that Meta() returns; RegisterDelegateesDefault sets it once,
		/// under the type lock.
		/// </summary>
		private static DistanceMatrixMetadata meta;

		/// <summary>
		/// Maps a provider map name to the delegate that builds it; static, so every instance
		/// shares it, and only "esDefault" is ever added.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty and nothing here adds to it; MergeFieldList returns this same list object
		/// rather than a copy.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Fills m_columns in ordinal order 0 to 6; ordinals and property names must stay aligned
		/// with ColumnNames, PropertyNames and the type maps in esDefault.
		/// </summary>
		public DistanceMatrixMetadata()
		{
			#region ColumnInfo

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("IdDistanceMatrix", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDistanceMatrix";
			// The only primary-key column, and the only one flagged auto-increment.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("DistanceMatrixSrcLat", 1, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "DistanceMatrixSrcLat";
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("DistanceMatrixSrcLng", 2, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "DistanceMatrixSrcLng";
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("DistanceMatrixDstLat", 3, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "DistanceMatrixDstLat";
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("DistanceMatrixDstLng", 4, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "DistanceMatrixDstLng";
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("DistanceMatrixDistance", 5, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "DistanceMatrixDistance";
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("DistanceMatrixTimeMins", 6, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "DistanceMatrixTimeMins";
			c.NumericPrecision = 19;
			m_columns.Add(c);

			#endregion
		}

		#region ColumnNames

		public class ColumnNames
		{
			public const string IdDistanceMatrix = "IdDistanceMatrix";
			public const string DistanceMatrixSrcLat = "DistanceMatrixSrcLat";
			public const string DistanceMatrixSrcLng = "DistanceMatrixSrcLng";
			public const string DistanceMatrixDstLat = "DistanceMatrixDstLat";
			public const string DistanceMatrixDstLng = "DistanceMatrixDstLng";
			public const string DistanceMatrixDistance = "DistanceMatrixDistance";
			public const string DistanceMatrixTimeMins = "DistanceMatrixTimeMins";
		}

		#endregion

		#region PropertyNames

		public class PropertyNames
		{
			public const string IdDistanceMatrix = "IdDistanceMatrix";
			public const string DistanceMatrixSrcLat = "DistanceMatrixSrcLat";
			public const string DistanceMatrixSrcLng = "DistanceMatrixSrcLng";
			public const string DistanceMatrixDstLat = "DistanceMatrixDstLat";
			public const string DistanceMatrixDstLng = "DistanceMatrixDstLng";
			public const string DistanceMatrixDistance = "DistanceMatrixDistance";
			public const string DistanceMatrixTimeMins = "DistanceMatrixTimeMins";
		}

		#endregion

		/// <summary>
		/// Reading the static field triggers type initialization, so this returns the instance
		/// built by RegisterDelegateesDefault.
		/// </summary>
		static public DistanceMatrixMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Only one provider map, "esDefault", is registered.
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

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so only "esDefault" resolves.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object serializes registration, and the null checks create the
			// dictionary and the instance only once.
			lock (typeof(DistanceMatrixMetadata))
			{
				if(DistanceMatrixMetadata.mapDelegates == null)
				{
					DistanceMatrixMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
	
				if (DistanceMatrixMetadata.meta == null)
				{
					DistanceMatrixMetadata.meta = new DistanceMatrixMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this relies on
				// running once, through the static field initializer below.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate at once builds and caches the provider map, so later
				// GetProviderMetadata calls only read it.
				mapMethod("esDefault");
			}

			return 0;
		}

		/// <summary>
		/// Builds the map on first call and stores it under "esDefault" in m_providerMetadataMaps;
		/// later calls return that cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
	

				// Pairs each column with its SQL type name and CLR type; all six decimal columns
				// map to money.
				meta.AddTypeMap("IdDistanceMatrix", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DistanceMatrixSrcLat", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DistanceMatrixSrcLng", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DistanceMatrixDstLat", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DistanceMatrixDstLng", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DistanceMatrixDistance", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DistanceMatrixTimeMins", new esTypeMap("money", "System.Decimal"));


				// Both reads and writes target the DistanceMatrix table.
				meta.Source = "DistanceMatrix";
				meta.Destination = "DistanceMatrix";
				
				// Procedure names used for entity operations when the connection's access type is
				// not dynamic SQL.
				meta.spInsert = "proc_DistanceMatrixInsert";				
				meta.spUpdate = "proc_DistanceMatrixUpdate";		
				meta.spDelete = "proc_DistanceMatrixDelete";
				meta.spLoadAll = "proc_DistanceMatrixLoadAll";
				meta.spLoadByPrimaryKey = "proc_DistanceMatrixLoadByPrimaryKey";
				
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		/// <summary>
		/// Static initializer run once at type initialization; the int result is discarded, and the
		/// call runs only for its side effects.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
	#endregion
	
}
