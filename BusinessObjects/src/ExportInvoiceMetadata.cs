/*
 * Describes the ExportInvoice table to EntitySpaces. It defines seven columns with their ordinals,
 * types, key flags, nullability and a text limit, plus one provider map that gives the SQL types,
 * the table name and the stored procedure names. A single shared instance is built during type
 * initialization, when the _esDefault initializer runs RegisterDelegateesDefault. That call
 * creates the instance, registers the esDefault builder under the key "esDefault" and runs the
 * builder once, so the map is cached before first use. Queries reach the instance through Meta(),
 * and GetProviderMetadata looks up a map by name through the registered delegates.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ExportInvoiceMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). Only RegisterDelegateesDefault assigns it, so it is
		/// set once type initialization has finished.
		/// </summary>
		private static ExportInvoiceMetadata meta;
	    /// <summary>
	    /// Maps a map name to its builder delegate; it is filled once with the single "esDefault"
	    /// entry.
	    /// </summary>
	    protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is exposed again through MergeFieldList; nothing in this class adds to
		/// it.
		/// </summary>
		public 	List<string> mergeFieldList = new List<string>();
	
		public ExportInvoiceMetadata()
		{
		
				
			// The order of the Add calls below matches the ordinals 0 to 6 passed to each
			// esColumnMetadata.
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	


			// The primary key is generated by the database (auto increment). Precision 19 is the
			// digit count of the largest Int64, 9223372036854775807.
			c = new esColumnMetadata("IdExportInvoice", 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdExportInvoice";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;

			m_columns.Add(c);


			// IdInvoice and IdExportRule may hold null; IdExportInvoice is the only Int64 column
			// here that is not marked nullable.
			c = new esColumnMetadata("IdInvoice", 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdInvoice";
			c.NumericPrecision = 19;
			c.IsNullable = true;

			m_columns.Add(c);


			c = new esColumnMetadata("IdExportRule", 2, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdExportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;

			m_columns.Add(c);


			// ExportInvoiceCompleted and ExportInvoiceCreatedDate leave IsNullable unset, unlike
			// the success date and reason columns that follow.
			c = new esColumnMetadata("ExportInvoiceCompleted", 3, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "ExportInvoiceCompleted";

			m_columns.Add(c);


			c = new esColumnMetadata("ExportInvoiceCreatedDate", 4, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "ExportInvoiceCreatedDate";

			m_columns.Add(c);


			c = new esColumnMetadata("ExportInvoiceSuccessDate", 5, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "ExportInvoiceSuccessDate";
			c.IsNullable = true;

			m_columns.Add(c);


			c = new esColumnMetadata("ExportInvoiceCancelledReason", 6, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ExportInvoiceCancelledReason";
			// Caps the cancellation reason text at 100 characters in the metadata.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;

			m_columns.Add(c);
				
		}	

	
		/// <summary>
		/// Reading the static field runs type initialization first, so the instance already exists
		/// when this returns.
		/// </summary>
		public static ExportInvoiceMetadata Meta()
		{
			return meta;
		}	
		
		
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Always false: only the single esDefault map is registered.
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

		#region ColumnNames
		public class ColumnNames
		{ 
            public const string IdExportInvoice = "IdExportInvoice";
            public const string IdInvoice = "IdInvoice";
            public const string IdExportRule = "IdExportRule";
            public const string ExportInvoiceCompleted = "ExportInvoiceCompleted";
            public const string ExportInvoiceCreatedDate = "ExportInvoiceCreatedDate";
            public const string ExportInvoiceSuccessDate = "ExportInvoiceSuccessDate";
            public const string ExportInvoiceCancelledReason = "ExportInvoiceCancelledReason";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string IdExportInvoice = "IdExportInvoice";
            public const string IdInvoice = "IdInvoice";
            public const string IdExportRule = "IdExportRule";
            public const string ExportInvoiceCompleted = "ExportInvoiceCompleted";
            public const string ExportInvoiceCreatedDate = "ExportInvoiceCreatedDate";
            public const string ExportInvoiceSuccessDate = "ExportInvoiceSuccessDate";
            public const string ExportInvoiceCancelledReason = "ExportInvoiceCancelledReason";
		}
		#endregion		

	    public esProviderSpecificMetadata GetProviderMetadata(string mapName)
	    {
			// Only "esDefault" is ever added. Any other name makes the dictionary indexer throw
			// KeyNotFoundException before the null check is reached.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
	    }

		#region MAP esDefault

        /// <summary>
        /// Registers the ExportInvoice_BUSINESSOBJECTS delegate with the Meta Map.
        /// </summary>
		/// <remarks>Don't call this method directly. It is called once in the
		/// static constructor. Calling this method twice brings Lazy Loading
		/// and other problems.</remarks>
		/// <returns>Just returns 0. Return value is ignored.</returns>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExportInvoiceMetadata))
			{ 
                if (ExportInvoiceMetadata.mapDelegates == null)
                {
                    ExportInvoiceMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (ExportInvoiceMetadata.meta == null)
                {
                    ExportInvoiceMetadata.meta = new ExportInvoiceMetadata();
                }

                // Binds the builder to the shared instance, so cached maps live in that instance's
                // m_providerMetadataMaps.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a repeated key, so a second
				// registration would fail here.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the builder now creates and caches the provider map during type
				// initialization.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The first call builds the map; later calls find it cached and go straight to the
			// return.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				
				// Each type map pairs a SQL Server column type with its .NET type, one entry for
				// each column defined in the constructor.
				meta.AddTypeMap("IdExportInvoice", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdInvoice", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ExportInvoiceCompleted", new esTypeMap("bit", "System.Boolean"));				
				meta.AddTypeMap("ExportInvoiceCreatedDate", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("ExportInvoiceSuccessDate", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("ExportInvoiceCancelledReason", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source is the table read from and Destination the table written to; both are
				// ExportInvoice.
				meta.Source = "ExportInvoice";
				meta.Destination = "ExportInvoice";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_ExportInvoiceInsert";				
				meta.spUpdate = "proc_ExportInvoiceUpdate";		
				meta.spDelete = "proc_ExportInvoiceDelete";
				meta.spLoadAll = "proc_ExportInvoiceLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExportInvoiceLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return  this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// Static initializer that triggers registration; the 0 it stores is not read anywhere in
		/// this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
 
	}
}
