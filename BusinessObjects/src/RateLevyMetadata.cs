/*
 * Describes the RateLevy table to EntitySpaces: the constructor lists the 13 columns with their
 * ordinals, CLR types and sizes, and esDefault builds the provider map of SQL types, table name
 * and stored procedure names. One shared instance is built by the static field _esDefault, which
 * runs RegisterDelegateesDefault when the type initializes. That method creates the delegate
 * dictionary and the singleton, registers esDefault under the name "esDefault" and calls it once
 * so the map is cached. Later, GetProviderMetadata looks up a delegate by map name and calls it,
 * which returns the cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces; 
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public class RateLevyMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared singleton, filled only by RegisterDelegateesDefault and returned by Meta(); it is
		/// null until that initializer has run.
		/// </summary>
		private static RateLevyMetadata meta;
			
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; the only entry added
		/// here is "esDefault".
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts as an empty list per instance; MergeFieldList returns this same list, so anything
		/// callers add is visible through both.
		/// </summary>
		public  List<string> mergeFieldList = new List<string> ();

		public RateLevyMetadata()
		{
			
			// Each column gets an ordinal from 0 to 12 in the order it is added, so a new column
			// should take the next free ordinal and also get a type map in esDefault.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// NumericPrecision is the decimal digit count of the type: a long holds at most
			// 9,223,372,036,854,775,807, which is 19 digits, and an int holds at most
			// 2,147,483,647, which is 10 digits.
			c = new esColumnMetadata("IdRateLevy", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateLevy";
			c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            c.NumericPrecision = 19;
            m_columns.Add(c);
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
			c = new esColumnMetadata("RateLevyCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "RateLevyCreatedDate";
            // Columns such as this one, where IsNullable is not set, keep whatever default
            // esColumnMetadata gives.
            m_columns.Add(c);
			c = new esColumnMetadata("RateLevyCreatedByIdUser", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "RateLevyCreatedByIdUser";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
			c = new esColumnMetadata("RateLevyStatus", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RateLevyStatus";
            c.NumericPrecision = 10;
            m_columns.Add(c);
			c = new esColumnMetadata("RateLevyName", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "RateLevyName";
			c.CharacterMaxLength = 500;
			m_columns.Add(c);
			c = new esColumnMetadata("RateLevyLogicFilter", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "RateLevyLogicFilter";
			// This is int.MaxValue, the largest length an int field can hold.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata("RateLevyType", 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RateLevyType";
            c.NumericPrecision = 10;
            m_columns.Add(c);
			c = new esColumnMetadata("RateType", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RateType";
            c.NumericPrecision = 10;
            m_columns.Add(c);
			c = new esColumnMetadata("RateLevyIsDefault", 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "RateLevyIsDefault";
            c.IsNullable = true;
            m_columns.Add(c);
			c = new esColumnMetadata("RateLevyInternalTitle", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "RateLevyInternalTitle";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata("RateLevyMemo", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "RateLevyMemo";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata("AddToBaseIdRateLevey", 12, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "AddToBaseIdRateLevey";
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);
		}

		/// <summary>
		/// Reading the static field triggers the type initializer first, so this returns the
		/// instance built by RegisterDelegateesDefault.
		/// </summary>
		public static RateLevyMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base.m_dataID;	}
		}

		/// <summary>
		/// Always false, so callers treat this metadata as having a single provider.
		/// </summary>
		public Boolean MultiProviderMode
		{
			get { return false; }
		}

        public esColumnMetadataCollection Columns
		{
			get	{ return	base.m_columns; }
		}
		
        public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
        #region ColumnNames
        /// <summary>
        /// These constants match the column names passed to esColumnMetadata in the constructor;
        /// PropertyNames below holds the same strings for the property names.
        /// </summary>
        public class ColumnNames
        {
            public const string IdRateLevy = "IdRateLevy";
            public const string IdClient = "IdClient";
            public const string RateLevyCreatedDate = "RateLevyCreatedDate";
            public const string RateLevyCreatedByIdUser = "RateLevyCreatedByIdUser";
            public const string RateLevyStatus = "RateLevyStatus";
            public const string RateLevyName = "RateLevyName";
            public const string RateLevyLogicFilter = "RateLevyLogicFilter";
            public const string RateLevyType = "RateLevyType";
            public const string RateType = "RateType";
            public const string RateLevyIsDefault = "RateLevyIsDefault";
            public const string RateLevyInternalTitle = "RateLevyInternalTitle";
            public const string RateLevyMemo = "RateLevyMemo";
            public const string AddToBaseIdRateLevey = "AddToBaseIdRateLevey";
        }
        #endregion
		
		#region PropertyNames
        public class PropertyNames
        {
            public const string IdRateLevy = "IdRateLevy";
            public const string IdClient = "IdClient";
            public const string RateLevyCreatedDate = "RateLevyCreatedDate";
            public const string RateLevyCreatedByIdUser = "RateLevyCreatedByIdUser";
            public const string RateLevyStatus = "RateLevyStatus";
            public const string RateLevyName = "RateLevyName";
            public const string RateLevyLogicFilter = "RateLevyLogicFilter";
            public const string RateLevyType = "RateLevyType";
            public const string RateType = "RateType";
            public const string RateLevyIsDefault = "RateLevyIsDefault";
            public const string RateLevyInternalTitle = "RateLevyInternalTitle";
            public const string RateLevyMemo = "RateLevyMemo";
            public const string AddToBaseIdRateLevey = "AddToBaseIdRateLevey";
        }
        #endregion
		
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for an unregistered name, so the
			// null branch is reached only if a null delegate was stored.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RateLevyMetadata))
			{
                if (RateLevyMetadata.mapDelegates == null)
				{
					RateLevyMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RateLevyMetadata.meta == null)
				{
					RateLevyMetadata.meta = new RateLevyMetadata();
				}

				// The delegate is bound to the singleton, not to a new instance, so the map is
				// cached in the shared instance; calling it once here fills that cache before any
				// query needs it.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Only "esDefault" is registered, so mapName equals the key stored below; a second
			// call finds the key and skips the rebuild.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static singleton field meta; the assignments below go to
				// the new provider map only.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

						
				meta.AddTypeMap("IdRateLevy", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("RateLevyCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RateLevyCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("RateLevyStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("RateLevyName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("RateLevyLogicFilter", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("RateLevyType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("RateType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("RateLevyIsDefault", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("RateLevyInternalTitle", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("RateLevyMemo", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddToBaseIdRateLevey", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// Source and Destination give the table that is read from and written to; the sp
				// names are the stored procedures used for insert, update, delete, load-all and
				// load-by-key.
				meta.Source = "RateLevy";
				meta.Destination = "RateLevy";
				
				meta.spInsert = "proc_RateLevyInsert";				
				meta.spUpdate = "proc_RateLevyUpdate";		
				meta.spDelete = "proc_RateLevyDelete";
				meta.spLoadAll = "proc_RateLevyLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateLevyLoadByPrimaryKey";;
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static initializers run in textual order, and meta and mapDelegates have none, so both
		/// are still null when this calls RegisterDelegateesDefault, which then creates them.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		#endregion
		
    }
}
