/*
 * Describes the ScanMappingRule table to EntitySpaces: its ten columns, their SQL types, the table
 * name and the stored procedures for each operation. The constructor lists the columns, and
 * esDefault adds the provider-specific mapping. When the type is initialized, the static field
 * _esDefault runs RegisterDelegateesDefault. That creates the shared instance, registers esDefault
 * under the name "esDefault" and calls it once, so the mapping is built and cached early.
 * GetProviderMetadata later finds the delegate by map name and returns the cached mapping.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class ScanMappingRuleMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance, created inside RegisterDelegateesDefault and returned by Meta().
		/// </summary>
		private static ScanMappingRuleMetadata meta;
		/// <summary>
		/// Maps a map name to the method that builds its provider metadata; only "esDefault" is
		/// registered here.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is exposed through MergeFieldList; nothing in this class adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public ScanMappingRuleMetadata()
		{
			// Each ordinal passed below (0 to 9) matches the order in which the column is added.
			this.m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			// Primary key filled by the database; a precision of 19 digits covers the Int64 range.
			c = new esColumnMetadata("IdScanMappingRule", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdScanMappingRule";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);

			c = new esColumnMetadata("LimitCustomerName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "LimitCustomerName";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("LimitSenderName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "LimitSenderName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// Unlike the Limit columns, this column and ScanMappingRuleEnabled do not set
			// IsNullable.
			c = new esColumnMetadata("ScanMappingRule", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "ScanMappingRule";
			c.CharacterMaxLength = 1000;
			this.m_columns.Add(c);

			c = new esColumnMetadata("ScanMappingRuleEnabled", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ScanMappingRuleEnabled";
			this.m_columns.Add(c);

			c = new esColumnMetadata("LimitIdClient", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "LimitIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("ScanMappingCrc", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ScanMappingCrc";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("ScanQrCode", 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ScanQrCode";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("ScanQrCodeIdImportRule", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ScanQrCodeIdImportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("ScanQrCodeCreateTypeIfNoExist", 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ScanQrCodeCreateTypeIfNoExist";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);

		}
	
		public static ScanMappingRuleMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always false, so the instance serves only one provider mapping.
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
		
		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdScanMappingRule = "IdScanMappingRule";
			public const string LimitCustomerName = "LimitCustomerName";
			public const string LimitSenderName = "LimitSenderName";
			public const string ScanMappingRule = "ScanMappingRule";
			public const string ScanMappingRuleEnabled = "ScanMappingRuleEnabled";
			public const string LimitIdClient = "LimitIdClient";
			public const string ScanMappingCrc = "ScanMappingCrc";
			public const string ScanQrCode = "ScanQrCode";
			public const string ScanQrCodeIdImportRule = "ScanQrCodeIdImportRule";
			public const string ScanQrCodeCreateTypeIfNoExist = "ScanQrCodeCreateTypeIfNoExist";
		}
		#endregion
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdScanMappingRule = "IdScanMappingRule";
			public const string LimitCustomerName = "LimitCustomerName";
			public const string LimitSenderName = "LimitSenderName";
			public const string ScanMappingRule = "ScanMappingRule";
			public const string ScanMappingRuleEnabled = "ScanMappingRuleEnabled";
			public const string LimitIdClient = "LimitIdClient";
			public const string ScanMappingCrc = "ScanMappingCrc";
			public const string ScanQrCode = "ScanQrCode";
			public const string ScanQrCodeIdImportRule = "ScanQrCodeIdImportRule";
			public const string ScanQrCodeCreateTypeIfNoExist = "ScanQrCodeCreateTypeIfNoExist";
		}
		#endregion
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch is reached only when a null delegate was stored.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// The lock ensures the dictionary and the instance are each created only once if two
			// threads get here together.
			lock (typeof(ScanMappingRuleMetadata))
			{
				if(ScanMappingRuleMetadata.mapDelegates == null)
				{
					ScanMappingRuleMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (ScanMappingRuleMetadata.meta == null)
				{
					ScanMappingRuleMetadata.meta = new ScanMappingRuleMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this relies on
				// the registration running only once.
				mapDelegates.Add("esDefault", mapMethod);
				// The result is discarded; the call only fills the cache on the instance.
				mapMethod("esDefault");
			}
			return 0;
		}	

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The mapping is built only on the first call, and later calls return the cached
			// object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

						// Each entry links a column to its SQL type and CLR type, matching the
						// types given in the constructor.
						meta.AddTypeMap("IdScanMappingRule", new esTypeMap("bigint", "System.Int64"));			
						meta.AddTypeMap("LimitCustomerName", new esTypeMap("varchar", "System.String"));			
						meta.AddTypeMap("LimitSenderName", new esTypeMap("varchar", "System.String"));			
						meta.AddTypeMap("ScanMappingRule", new esTypeMap("varchar", "System.String"));			
						meta.AddTypeMap("ScanMappingRuleEnabled", new esTypeMap("bit", "System.Boolean"));			
						meta.AddTypeMap("LimitIdClient", new esTypeMap("bigint", "System.Int64"));			
						meta.AddTypeMap("ScanMappingCrc", new esTypeMap("varchar", "System.String"));			
						meta.AddTypeMap("ScanQrCode", new esTypeMap("bit", "System.Boolean"));			
						meta.AddTypeMap("ScanQrCodeIdImportRule", new esTypeMap("bigint", "System.Int64"));			
						meta.AddTypeMap("ScanQrCodeCreateTypeIfNoExist", new esTypeMap("int", "System.Int32"));			
			


				// The same table is used for reads (Source) and writes (Destination).
				meta.Source = "ScanMappingRule";
				meta.Destination = "ScanMappingRule";
				
				// Stored procedure names EntitySpaces calls for insert, update, delete, load-all
				// and load-by-key.
				meta.spInsert = "proc_ScanMappingRuleInsert";				
				meta.spUpdate = "proc_ScanMappingRuleUpdate";		
				meta.spDelete = "proc_ScanMappingRuleDelete";
				meta.spLoadAll = "proc_ScanMappingRuleLoadAll";
				meta.spLoadByPrimaryKey = "proc_ScanMappingRuleLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Declared last, so the static fields above it are in place when registration runs; the
		/// value 0 is only a way to run RegisterDelegateesDefault at type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
