/*
 * Describes the Trace table to the EntitySpaces layer: its four columns with their database and
 * CLR types, and the source, destination and stored-procedure names kept under the "esDefault"
 * map. One shared instance is built by a static field initializer, which also registers the
 * esDefault delegate and runs it once, so the map already exists when Meta() is first read.
 * GetProviderMetadata looks a map name up in the shared delegate dictionary and calls that
 * delegate. The delegate builds its map on the first call and returns the cached map after that.
 * The Trace collection and query classes read their metadata through Meta().
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class TraceMetadata : esMetadata, IMetadata
	{
		#region Meta Methods
		/// <summary>
		/// Shared instance returned by Meta(); RegisterDelegateesDefault creates it, so it is null
		/// only until type initialization has run that method.
		/// </summary>
		private static TraceMetadata meta;

		/// <summary>
		/// Keyed by map name and static, so one dictionary serves every instance; registering the
		/// same key twice would throw from Dictionary.Add.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		public static TraceMetadata Meta()
		{
			return meta;
		}

		#endregion
		#region MapDelegates
		#region esDefault
		/// <summary>
		/// The initializer runs for its side effect of creating meta, the delegate dictionary and
		/// the esDefault map; the 0 it stores is not read anywhere.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();

		private static int RegisterDelegateesDefault()
		{
			// Locking on the type object makes the null checks and the Add one step when two
			// threads arrive together.
			lock (typeof(TraceMetadata))
			{
				if(TraceMetadata.mapDelegates == null)
				{
					TraceMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (TraceMetadata.meta == null)
				{
					TraceMetadata.meta = new TraceMetadata();
				}
				// The delegate is bound to the shared instance, so the map it builds is stored in
				// that instance's m_providerMetadataMaps.
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate once here fills the cache up front; later calls get the
				// stored map back.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// The check uses mapName, but the store and the return use the fixed key "esDefault". It
		/// therefore acts as a cache only when called with "esDefault", which is the only name
		/// registered.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each type map pairs a column with its SQL type and CLR type; the column names
				// must match those given to the column metadata in the constructor.
				meta.AddTypeMap("IdTrace", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("TraceCreatedDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("TraceValue", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("TraceStackTrace", new esTypeMap("varchar", "System.String"));			
				
				
				
				meta.Source = "Trace";
				meta.Destination = "Trace";
				
				// Procedure names the stored-procedure paths read, as esDortanixAccountComms does
				// with es.spLoadByPrimaryKey.
				meta.spInsert = "proc_TraceInsert";				
				meta.spUpdate = "proc_TraceUpdate";		
				meta.spDelete = "proc_TraceDelete";
				meta.spLoadAll = "proc_TraceLoadAll";
				meta.spLoadByPrimaryKey = "proc_TraceLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#endregion
		

		#region UpdatePersistence (Updated v1.0.0.0)

        /// <summary>
        /// Starts empty for each instance; nothing here adds to it, and MergeFieldList returns this
        /// same list.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
		#endregion
		
		/// <summary>
		/// Ordinals 0 to 3 fix the column order; the names must agree with ColumnNames and with the
		/// type maps in esDefault.
		/// </summary>
		public TraceMetadata()
		{

			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			c = new esColumnMetadata("IdTrace", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdTrace";
			// IdTrace is the key and the database generates it, so an insert does not supply it;
			// 19 is the digit count of a bigint.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("TraceCreatedDateTime", 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "TraceCreatedDateTime";
			m_columns.Add(c);
				
			c = new esColumnMetadata("TraceValue", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "TraceValue";
			// 2147483647 is int.MaxValue, used here as the length of an unbounded text column.
			c.CharacterMaxLength = 2147483647;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("TraceStackTrace", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "TraceStackTrace";
			c.CharacterMaxLength = 2147483647;
			
			m_columns.Add(c);
		
		}

		public Guid DataID
		{
			get { return m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return m_columns; }
		}
        public List<string> MergeFieldList { get { return mergeFieldList; } }
        /// <summary>
        /// Dictionary indexing throws KeyNotFoundException for an unknown map name, so the null
        /// branch runs only if a null delegate was stored.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if(mapMethod != null)
				return mapMethod(mapName);
			else 
				return null;
		}


		#region ColumnNames

		public class ColumnNames
		{ 
			public const string IdTrace = "IdTrace";
			public const string TraceCreatedDateTime = "TraceCreatedDateTime";
			public const string TraceValue = "TraceValue";
			public const string TraceStackTrace = "TraceStackTrace";
		}
		#endregion	
		
		#region PropertyNames
		
		public class PropertyNames
		{
			public const string IdTrace = "IdTrace";
			public const string TraceCreatedDateTime = "TraceCreatedDateTime";
			public const string TraceValue = "TraceValue";
			public const string TraceStackTrace = "TraceStackTrace";
		}
		#endregion	
	}
}
