/*
 * Describes the RateTax table to the EntitySpaces framework: each column's name, ordinal, .NET and
 * framework type, key and identity flags, precision, length and nullability. It also builds a
 * provider map with the SQL type names, the source and destination table, and the stored procedure
 * names. The static initializer at the end runs registration once, when the type is first
 * initialized. That creates the shared instance and the delegate dictionary, then registers the
 * "esDefault" map and builds it immediately. Callers reach the shared instance through Meta() and
 * ask GetProviderMetadata for a map by name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using BusinessObjects;


namespace BusinessObjects
{
		/// <summary>
		/// Column metadata for RateTax, reached as a single shared instance created during static
		/// registration.
		/// </summary>
		[Serializable]
		public class RateTaxMetadata : esMetadata, IMetadata
		{			
			#region RateTaxMetadata Meta
			/// <summary>
			/// Database column names; here each matches its entity property name in PropertyNames
			/// one for one.
			/// </summary>
			public class ColumnNames
			{
				public const string IdRateTax = "IdRateTax";
				public const string IdClient = "IdClient";
				public const string RateTaxStatus = "RateTaxStatus";
				public const string RateTaxCreatedDate = "RateTaxCreatedDate";
				public const string RateTaxCreatedByIdUser = "RateTaxCreatedByIdUser";
				public const string RateTaxTitle = "RateTaxTitle";
				public const string RateTaxValue = "RateTaxValue";
				public const string RateTaxStartDate = "RateTaxStartDate";
				public const string RateTaxEndDate = "RateTaxEndDate";
				public const string RateTaxLogicFilter = "RateTaxLogicFilter";
			}
			#endregion
			
			#region PropertyNames
			public class PropertyNames
			{
				public const string IdRateTax = "IdRateTax";
				public const string IdClient = "IdClient";
				public const string RateTaxStatus = "RateTaxStatus";
				public const string RateTaxCreatedDate = "RateTaxCreatedDate";
				public const string RateTaxCreatedByIdUser = "RateTaxCreatedByIdUser";
				public const string RateTaxTitle = "RateTaxTitle";
				public const string RateTaxValue = "RateTaxValue";
				public const string RateTaxStartDate = "RateTaxStartDate";
				public const string RateTaxEndDate = "RateTaxEndDate";
				public const string RateTaxLogicFilter = "RateTaxLogicFilter";
			}
			#endregion	
			
			#region ColumnProperties

			public RateTaxMetadata()
			{
				// Columns are added with ordinals 0 to 9 in table order, so the ordinal passed to
				// each esColumnMetadata must keep matching its position in this sequence.
				m_columns = new esColumnMetadataCollection();
	
				esColumnMetadata c;
	
				// IdRateTax is the only primary-key column and is marked auto-increment, so its
				// value is expected to come from the database on insert.
				c = new esColumnMetadata("IdRateTax", 0, typeof(System.Int64), esSystemType.Int64);
				c.PropertyName = "IdRateTax";
				c.IsInPrimaryKey = true;
				c.IsAutoIncrement = true;
				c.NumericPrecision = 19;
				m_columns.Add(c);
				c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
				c.PropertyName = "IdClient";
				c.NumericPrecision = 19;
                // Only IdClient, RateTaxCreatedByIdUser and RateTaxLogicFilter set IsNullable
                // here; the other columns keep whatever default esColumnMetadata has.
                c.IsNullable = true;
				m_columns.Add(c);
				c = new esColumnMetadata("RateTaxStatus", 2, typeof(System.Int32), esSystemType.Int32);
				c.PropertyName = "RateTaxStatus";
				c.NumericPrecision = 10;
				m_columns.Add(c);
				c = new esColumnMetadata("RateTaxCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
				c.PropertyName = "RateTaxCreatedDate";
				m_columns.Add(c);
				c = new esColumnMetadata("RateTaxCreatedByIdUser", 4, typeof(System.Int64), esSystemType.Int64);
				c.PropertyName = "RateTaxCreatedByIdUser";
				c.NumericPrecision = 19;
                c.IsNullable = true;
				m_columns.Add(c);
				c = new esColumnMetadata("RateTaxTitle", 5, typeof(System.String), esSystemType.String);
				c.PropertyName = "RateTaxTitle";
				c.CharacterMaxLength = 50;
				m_columns.Add(c);
				c = new esColumnMetadata("RateTaxValue", 6, typeof(System.Decimal), esSystemType.Decimal);
				c.PropertyName = "RateTaxValue";
				c.NumericPrecision = 19;
				m_columns.Add(c);
				c = new esColumnMetadata("RateTaxStartDate", 7, typeof(System.DateTime), esSystemType.DateTime);
				c.PropertyName = "RateTaxStartDate";
				m_columns.Add(c);
				c = new esColumnMetadata("RateTaxEndDate", 8, typeof(System.DateTime), esSystemType.DateTime);
				c.PropertyName = "RateTaxEndDate";
				m_columns.Add(c);
				c = new esColumnMetadata("RateTaxLogicFilter", 9, typeof(System.String), esSystemType.String);
				c.PropertyName = "RateTaxLogicFilter";
				// 2147483647 is int.MaxValue, the largest length this property can hold, so no
				// practical length bound is recorded for this column.
				c.CharacterMaxLength = 2147483647;
                c.IsNullable = true;
				m_columns.Add(c);

			}
			#endregion

			/// <summary>
			/// Returns the instance built by RegisterDelegateesDefault, which has run by the time
			/// any static member is used.
			/// </summary>
			static public RateTaxMetadata Meta()
			{
				return meta;
			}
		
			#region Properties	
            public System.Guid DataID
            {
                get { return base.m_dataID; }
            }

	
			public bool MultiProviderMode
			{
				// Always false, so a single provider mapping applies.
				get { return false; }
			}

            public esColumnMetadataCollection Columns
			{
				get	{ return base.m_columns; }
			}

            /// <summary>
            /// Starts empty, and nothing in this class adds to it.
            /// </summary>
            public List<string> mergeFieldList = new List<string>();
            public List<string> MergeFieldList
            {
                get { return mergeFieldList; }
            }

            #endregion
		
			
            public esProviderSpecificMetadata GetProviderMetadata(string mapName)
            {
                // The Dictionary indexer throws KeyNotFoundException for a name that was never
                // registered; only "esDefault" is registered, so any other name throws rather than
                // reaching the null branch.
                MapToMeta mapDelegate = mapDelegates[mapName];

                if (mapDelegate != null)
                    return mapDelegate(mapName);
                else
                    return null;
            }

            #region MAP esDefault

            /// <summary>
            /// Maps to RateTax
            /// </summary>
            private static int RegisterDelegateesDefault()
            {
                // This is only executed once per the life of the application
                lock (typeof(RateTaxMetadata))
                {
                    // Creates the shared dictionary and instance only if they are still null, so
                    // both exist before the delegate is bound to meta.
                    if (RateTaxMetadata.mapDelegates == null)
                    {
                        RateTaxMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                    }

                    if (RateTaxMetadata.meta == null)
                    {
                        RateTaxMetadata.meta = new RateTaxMetadata();
                    }

                    MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                    // Add throws on a duplicate key, so this method relies on being called once,
                    // from the static initializer.
                    mapDelegates.Add("esDefault", mapDelegate);
                    // Invoking the delegate right away builds and caches the provider map eagerly
                    // instead of waiting for the first lookup.
                    mapDelegate("esDefault");
                }
                return 0;
            }				
			
            private esProviderSpecificMetadata esDefault(string mapName)
            {
                // Builds the map on the first call for this name and then reuses the cached
                // object; registration calls it with "esDefault", the same key the result is
                // stored under.
                if(!m_providerMetadataMaps.ContainsKey(mapName))
                {
                    esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                        meta.AddTypeMap("IdRateTax", new esTypeMap("bigint", "System.Int64"));
                        meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                        meta.AddTypeMap("RateTaxStatus", new esTypeMap("int", "System.Int32"));
                        meta.AddTypeMap("RateTaxCreatedDate", new esTypeMap("datetime", "System.DateTime"));
                        meta.AddTypeMap("RateTaxCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));
                        meta.AddTypeMap("RateTaxTitle", new esTypeMap("varchar", "System.String"));
                        // RateTaxValue maps to the SQL money type while its .NET type is Decimal,
                        // matching the Decimal column declared in the constructor.
                        meta.AddTypeMap("RateTaxValue", new esTypeMap("money", "System.Decimal"));
                        meta.AddTypeMap("RateTaxStartDate", new esTypeMap("datetime", "System.DateTime"));
                        meta.AddTypeMap("RateTaxEndDate", new esTypeMap("datetime", "System.DateTime"));
                        meta.AddTypeMap("RateTaxLogicFilter", new esTypeMap("varchar", "System.String"));			
				
					
					
					meta.Source = "RateTax";
					meta.Destination = "RateTax";
					
					// Names of the stored procedures the framework uses for insert, update,
					// delete, load-all and load-by-key.
					meta.spInsert = "proc_RateTaxInsert";				
					meta.spUpdate = "proc_RateTaxUpdate";		
					meta.spDelete = "proc_RateTaxDelete";
					meta.spLoadAll = "proc_RateTaxLoadAll";
					meta.spLoadByPrimaryKey = "proc_RateTaxLoadByPrimaryKey";
	            			
                    this.m_providerMetadataMaps["esDefault"] = meta;
                }

                return this.m_providerMetadataMaps["esDefault"];
            }

            #endregion	

            static private RateTaxMetadata meta;
            static protected Dictionary<string, MapToMeta> mapDelegates;
            /// <summary>
            /// Static initializers run in textual order, and meta and mapDelegates have none, so
            /// they are null when this registration runs; an initializer placed after this line
            /// that assigned either field would discard what registration built.
            /// </summary>
            static int _esDefault = RegisterDelegateesDefault();
    }
}
