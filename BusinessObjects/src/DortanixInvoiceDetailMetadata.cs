/*
 * Describes one database table to the EntitySpaces framework. The constructor builds the column
 * list with ordinals, types, key and nullability flags. A static initializer creates a single
 * shared instance and a registry of named provider maps. GetProviderMetadata looks a map name up
 * in that registry and calls its delegate, which builds the SQL type mappings, table names and
 * stored procedure names once and caches them. The nested ColumnNames and PropertyNames classes
 * hold the same name strings as constants.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	#region DortanixInvoiceDetailMetadata

	/// <summary>
	/// Encapsulates the 'DortanixInvoiceDetail' table
	/// </summary>

	[Serializable]
	public class DortanixInvoiceDetailMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance created once by RegisterDelegateesDefault and returned by Meta(); it
		/// stays null until the static initializer has run.
		/// </summary>
		private static DortanixInvoiceDetailMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate; the only entry added in this class is
		/// "esDefault", bound to the shared instance.
		/// </summary>
		protected static Dictionary<String, MapToMeta> mapDelegates;
				
		/// <summary>
		/// Starts empty and nothing here adds to it; MergeFieldList returns this same list, so
		/// callers can fill it.
		/// </summary>
		public List<String> mergeFieldList = new List<String>();

		public DortanixInvoiceDetailMetadata()
		{
			#region Columns

			// Ordinals 0 to 8 follow the order the columns are added, and each column name passed
			// here must match a key used in esDefault's type map.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// Auto-increment primary key, so its value is produced by the database on insert.
			c = new esColumnMetadata("IdDortanixInvoiceDetail", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDortanixInvoiceDetail";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			// One of three columns marked nullable, along with the description and the module
			// column.
			c = new esColumnMetadata("IdDortanixInvoice", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDortanixInvoice";
		    c.NumericPrecision = 19;			
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("DortanixInvoiceDetailDateCount", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DortanixInvoiceDetailDateCount";
			c.CharacterMaxLength = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("DortanixInvoiceDetailCount", 3, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "DortanixInvoiceDetailCount";
		    c.NumericPrecision = 19;			
			m_columns.Add(c);

			c = new esColumnMetadata("DortanixInvoiceDetailRate", 4, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "DortanixInvoiceDetailRate";
		    c.NumericPrecision = 19;			
			m_columns.Add(c);

			c = new esColumnMetadata("DortanixInvoiceDetailTotal", 5, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "DortanixInvoiceDetailTotal";
		    c.NumericPrecision = 19;			
			m_columns.Add(c);

			c = new esColumnMetadata("DortanixInvoiceDetailStatus", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "DortanixInvoiceDetailStatus";
		    c.NumericPrecision = 10;			
			m_columns.Add(c);

			c = new esColumnMetadata("DortanixInvoiceDetailDescription", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "DortanixInvoiceDetailDescription";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

            // The column is spelled "DortaNix" with a capital R, unlike the others. The type map,
            // ColumnNames and PropertyNames all use that exact spelling, so change all of them
            // together or not at all.
            c = new esColumnMetadata("DortaNixInvoiceDetailModule", 8, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "DortaNixInvoiceDetailModule";
            c.NumericPrecision = 10;
            c.IsNullable = true;
            m_columns.Add(c);					

			#endregion		
		}
		
		#region Properties

        /// <summary>
        /// Returns null if called before the static initializer has run, since only
        /// RegisterDelegateesDefault assigns the field.
        /// </summary>
        public static DortanixInvoiceDetailMetadata Meta()
		{
			return meta;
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
			get	{ return	m_columns; }
		}
		
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}		
		
		#endregion

        #region ProviderMetadataMaps

        /// <summary>
        /// The Dictionary indexer throws KeyNotFoundException for a name that was never registered,
        /// so the null check only covers a key stored with a null delegate; with the registration
        /// shown, "esDefault" is the one name that resolves.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(String mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

		/// <summary>
		/// Runs from the _esDefault static field initializer, so the shared instance and registry
		/// exist before callers ask for them. The lock on the type object guards the null checks
		/// and creation. Calling the delegate right away builds and caches the esDefault map up
		/// front rather than on first lookup.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(DortanixInvoiceDetailMetadata))
			{
				if (DortanixInvoiceDetailMetadata.mapDelegates == null)
				{
					DortanixInvoiceDetailMetadata.mapDelegates = new Dictionary<String, MapToMeta>();
				}
				
				if (DortanixInvoiceDetailMetadata.meta == null)
				{
					DortanixInvoiceDetailMetadata.meta = new DortanixInvoiceDetailMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map only when the cache lacks mapName, then stores and returns it under the
		/// fixed key "esDefault"; for the registered name, every later call returns the same cached
		/// object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(String mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// SQL types per column: the three decimal columns are money, the date column is
				// date, and the description is varchar, matching the 255-character limit set in
				// the constructor.
				meta.AddTypeMap("IdDortanixInvoiceDetail", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdDortanixInvoice", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("DortanixInvoiceDetailDateCount", new esTypeMap("date", "System.DateTime"));			
				meta.AddTypeMap("DortanixInvoiceDetailCount", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("DortanixInvoiceDetailRate", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("DortanixInvoiceDetailTotal", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("DortanixInvoiceDetailStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("DortanixInvoiceDetailDescription", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("DortaNixInvoiceDetailModule", new esTypeMap("int", "System.Int32"));			
				

				// Reads and writes both target the same table.
				meta.Source = "DortanixInvoiceDetail";
				meta.Destination = "DortanixInvoiceDetail";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key on
				// this table.
				meta.spInsert = "proc_DortanixInvoiceDetailInsert";				
				meta.spUpdate = "proc_DortanixInvoiceDetailUpdate";		
				meta.spDelete = "proc_DortanixInvoiceDetailDelete";
				meta.spLoadAll = "proc_DortanixInvoiceDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixInvoiceDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Initializing this field calls RegisterDelegateesDefault when the type is first
		/// initialized; the returned 0 carries no information.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#endregion
		
		/// <summary>
		/// Database column names; each string equals its PropertyNames counterpart, so either set
		/// matches the metadata built in the constructor.
		/// </summary>
		public class ColumnNames
		{
            public const string IdDortanixInvoiceDetail = "IdDortanixInvoiceDetail";
            public const string IdDortanixInvoice = "IdDortanixInvoice";
            public const string DortanixInvoiceDetailDateCount = "DortanixInvoiceDetailDateCount";
            public const string DortanixInvoiceDetailCount = "DortanixInvoiceDetailCount";
            public const string DortanixInvoiceDetailRate = "DortanixInvoiceDetailRate";
            public const string DortanixInvoiceDetailTotal = "DortanixInvoiceDetailTotal";
            public const string DortanixInvoiceDetailStatus = "DortanixInvoiceDetailStatus";
            public const string DortanixInvoiceDetailDescription = "DortanixInvoiceDetailDescription";
            public const string DortaNixInvoiceDetailModule = "DortaNixInvoiceDetailModule";
		}
		
		public class PropertyNames
		{
			public const string IdDortanixInvoiceDetail = "IdDortanixInvoiceDetail";
			public const string IdDortanixInvoice = "IdDortanixInvoice";
			public const string DortanixInvoiceDetailDateCount = "DortanixInvoiceDetailDateCount";
			public const string DortanixInvoiceDetailCount = "DortanixInvoiceDetailCount";
			public const string DortanixInvoiceDetailRate = "DortanixInvoiceDetailRate";
			public const string DortanixInvoiceDetailTotal = "DortanixInvoiceDetailTotal";
			public const string DortanixInvoiceDetailStatus = "DortanixInvoiceDetailStatus";
			public const string DortanixInvoiceDetailDescription = "DortanixInvoiceDetailDescription";
			public const string DortaNixInvoiceDetailModule = "DortaNixInvoiceDetailModule";
		}
	}
	
	#endregion
}
