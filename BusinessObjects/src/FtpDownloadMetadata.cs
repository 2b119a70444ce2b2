/*
 * Describes the FtpDownload table to EntitySpaces. The constructor lists each column's ordinal,
 * CLR type, key and identity flags, precision, length and nullability. A static initializer builds
 * one shared instance and registers its "esDefault" provider map, which holds the SQL type of each
 * column, the source and destination table and the stored procedure names. Meta() returns that
 * shared instance, and GetProviderMetadata turns a map name into the cached map through the static
 * delegate dictionary.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'FtpDownload' table
	/// </summary>

	[Serializable]
	public class FtpDownloadMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		public FtpDownloadMetadata()	
		{
			// Ordinals 0 to 6 match the order in which columns are added, and IdFtpDownload is the
			// identity key. Precision 19 is the digit capacity of a SQL bigint, and 10 that of an
			// int.
			m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
			c = new esColumnMetadata("IdFtpDownload", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFtpDownload";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("FtpDownloadDate", 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "FtpDownloadDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdFileLocation", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Besides the key, FtpDownloadDate and FtpDownloadStatus are the only columns that do
			// not set IsNullable.
			c = new esColumnMetadata("FtpDownloadStatus", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "FtpDownloadStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdFtpServer", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFtpServer";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdImportRule", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdImportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("FtpDownloadOriginalFileName", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "FtpDownloadOriginalFileName";
			c.CharacterMaxLength = 300;
			c.IsNullable = true;
			m_columns.Add(c);
            			
		}
		#endregion
	
		/// <summary>
		/// Reading the static meta field runs the static initializers first, so the instance
		/// returned here is already built and registered.
		/// </summary>
		static public FtpDownloadMetadata Meta()
		{
			return meta;
		}	
		
		
		#region Properties
			
		public  Guid DataID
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

		#endregion

		/// <summary>
		/// Only "esDefault" is registered, so any other map name throws KeyNotFoundException from
		/// the dictionary indexer before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdFtpDownload = "IdFtpDownload";
			 public const string FtpDownloadDate = "FtpDownloadDate";
			 public const string IdFileLocation = "IdFileLocation";
			 public const string FtpDownloadStatus = "FtpDownloadStatus";
			 public const string IdFtpServer = "IdFtpServer";
			 public const string IdImportRule = "IdImportRule";
			 public const string FtpDownloadOriginalFileName = "FtpDownloadOriginalFileName";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdFtpDownload = "IdFtpDownload";
			 public const string FtpDownloadDate = "FtpDownloadDate";
			 public const string IdFileLocation = "IdFileLocation";
			 public const string FtpDownloadStatus = "FtpDownloadStatus";
			 public const string IdFtpServer = "IdFtpServer";
			 public const string IdImportRule = "IdImportRule";
			 public const string FtpDownloadOriginalFileName = "FtpDownloadOriginalFileName";
		}
		#endregion		
	
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, as the initializer of _esDefault. Under a lock on the type it creates the
		/// delegate dictionary and the shared instance if they are missing, binds esDefault to that
		/// instance and invokes it so the map is built at once. A second call would throw
		/// ArgumentException from Dictionary.Add on the duplicate key, and the return value 0 only
		/// lets the call serve as a field initializer.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
            lock (typeof(FtpDownloadMetadata))
            {
			    if (FtpDownloadMetadata.mapDelegates == null)
			    {
				    FtpDownloadMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			    }
		
			    if (FtpDownloadMetadata.meta == null)
			    {
                    FtpDownloadMetadata.meta = new FtpDownloadMetadata();
			    }
			    MapToMeta mapDelegate = new MapToMeta(meta.esDefault);

			    FtpDownloadMetadata.mapDelegates.Add("esDefault", mapDelegate);
			    mapDelegate("esDefault");
            }            
			return 0;
		}
		
		/// <summary>
		/// MAP esDefault Delegates
		/// ~/App_Code/BLL/FtpDownload.cs
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call and caches it in the inherited
			// m_providerMetadataMaps; every later call returns the cached object stored under the
			// fixed key "esDefault".
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("IdFtpDownload", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FtpDownloadDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FtpDownloadStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdFtpServer", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdImportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FtpDownloadOriginalFileName", new esTypeMap("varchar", "System.String"));

				meta.Source = "FtpDownload";
                meta.Destination = "FtpDownload";

				meta.spInsert = "proc_FtpDownloadInsert";
				meta.spUpdate = "proc_FtpDownloadUpdate";
				meta.spDelete = "proc_FtpDownloadDelete";
				meta.spLoadAll = "proc_FtpDownloadLoadAll";
				meta.spLoadByPrimaryKey = "proc_FtpDownloadLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion	
		
		/// <summary>
		/// Static initializers run in textual order, so this call sets meta and mapDelegates. Those
		/// two fields must stay without initializers, or theirs would run afterwards and overwrite
		/// what this call stored.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		static private FtpDownloadMetadata meta;

		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;

        public List<string> mergeFieldList = new List<string>();
	}
}
