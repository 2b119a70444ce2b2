/*
 * Describes the FtpSentFile table to the EntitySpaces framework: its five columns with types, keys
 * and limits, plus the SQL Server type map, table name and stored procedure names used to read and
 * write rows. A static field initializer builds the one shared instance when the type is first
 * used. It also registers the "esDefault" map delegate and fills its provider metadata at once, so
 * Meta() and GetProviderMetadata need no setup call beforehand. ColumnNames and PropertyNames hold
 * the same names as constants for queries and property lookups.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class FtpSentFileMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); RegisterDelegateesDefault assigns it once, under a
		/// lock.
		/// </summary>
		private static FtpSentFileMetadata meta;
		
		/// <summary>
		/// Maps a provider map name to the delegate that builds its metadata; only "esDefault" is
		/// registered here.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

		
		public FtpSentFileMetadata()
		{

			// The ordinals passed to each esColumnMetadata run 0 to 4 in the order the columns are
			// added.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Sole primary key column; the database generates its value on insert, so a new row
			// needs none before saving.
			c = new esColumnMetadata("IdFtpSentFile", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFtpSentFile";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdFtpSent", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFtpSent";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdFileLocation", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Unlike the other non-key columns, this one is not marked nullable.
			c = new esColumnMetadata("FtpSentFileComplete", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "FtpSentFileComplete";
			m_columns.Add(c);

			c = new esColumnMetadata("FtpSentOverrideFileName", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "FtpSentOverrideFileName";
			// Holds at most 100 characters.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		
		static public FtpSentFileMetadata Meta()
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

		#pragma warning disable 1591
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unregistered map name makes the dictionary indexer throw KeyNotFoundException
			// instead of returning null.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#pragma warning restore 1591

		#region Private Methods
		
		/// <summary>
		/// Runs once, from the _esDefault initializer during type initialization. It creates the
		/// dictionary and the shared instance, registers esDefault, and calls it once so the
		/// provider metadata is cached before the first query.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(FtpSentFileMetadata))
			{
				if (FtpSentFileMetadata.mapDelegates == null)
				{
					FtpSentFileMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (FtpSentFileMetadata.meta == null)
				{
					FtpSentFileMetadata.meta = new FtpSentFileMetadata();
				}

				// The delegate is bound to the shared instance, so every lookup reads and fills
				// that instance's cache.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call; later calls return the cached object from
			// m_providerMetadataMaps.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("IdFtpSentFile", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdFtpSent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FtpSentFileComplete", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("FtpSentOverrideFileName", new esTypeMap("varchar", "System.String"));			
				
				
				// Reads and writes both target the same FtpSentFile table.
				meta.Source = "FtpSentFile";
				meta.Destination = "FtpSentFile";
				
				meta.spInsert = "proc_FtpSentFileInsert";				
				meta.spUpdate = "proc_FtpSentFileUpdate";		
				meta.spDelete = "proc_FtpSentFileDelete";
				meta.spLoadAll = "proc_FtpSentFileLoadAll";
				meta.spLoadByPrimaryKey = "proc_FtpSentFileLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion	
		
		/// <summary>
		/// Static initializers run in text order and meta and mapDelegates have none, so this call
		/// is what sets them; the returned 0 is only stored.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region ColumnNames
		public class ColumnNames
		{
			public const string IdFtpSentFile = "IdFtpSentFile";
			public const string IdFtpSent = "IdFtpSent";
			public const string IdFileLocation = "IdFileLocation";
			public const string FtpSentFileComplete = "FtpSentFileComplete";
			public const string FtpSentOverrideFileName = "FtpSentOverrideFileName";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{
			public const string IdFtpSentFile = "IdFtpSentFile";
			public const string IdFtpSent = "IdFtpSent";
			public const string IdFileLocation = "IdFileLocation";
			public const string FtpSentFileComplete = "FtpSentFileComplete";
			public const string FtpSentOverrideFileName = "FtpSentOverrideFileName";
		}
		#endregion		

	}

}
