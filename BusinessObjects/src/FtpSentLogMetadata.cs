/*
 * Describes the FtpSentLog table (four columns, SQL Server types, table and stored procedure
 * names) to EntitySpaces. esFtpSentLog, its collection and its query all read it through Meta().
 * As with the other metadata class, a static field initializer creates the one shared instance and
 * registers and fills the "esDefault" provider map during type initialization. Callers can
 * therefore use Meta() and GetProviderMetadata with no prior setup.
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
	public class FtpSentLogMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance handed out by Meta(); assigned once under a lock in
		/// RegisterDelegateesDefault.
		/// </summary>
		private static FtpSentLogMetadata meta;
		
		/// <summary>
		/// Only the "esDefault" key is ever added.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

		
		public FtpSentLogMetadata()
		{

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Primary key generated by the database on insert.
			c = new esColumnMetadata("IdFtpSentLog", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFtpSentLog";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdFtpSent", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFtpSent";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Not nullable; the entity's FtpSentLogDate setter raises values below
			// SqlDateTime.MinValue to that minimum before storing.
			c = new esColumnMetadata("FtpSentLogDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "FtpSentLogDate";
			m_columns.Add(c);

			// The entity's FtpSentLogNotes setter reads this 500 limit and cuts longer text to
			// fit.
			c = new esColumnMetadata("FtpSentLogNotes", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "FtpSentLogNotes";
			c.CharacterMaxLength = 500;
			m_columns.Add(c);

		}
		
		static public FtpSentLogMetadata Meta()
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
			// An unknown map name throws KeyNotFoundException from the dictionary indexer.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#pragma warning restore 1591

		#region Private Methods
		
		/// <summary>
		/// Called only from the _esDefault static initializer, so it runs once per type.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(FtpSentLogMetadata))
			{
				if (FtpSentLogMetadata.mapDelegates == null)
				{
					FtpSentLogMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (FtpSentLogMetadata.meta == null)
				{
					FtpSentLogMetadata.meta = new FtpSentLogMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate here builds and caches the provider metadata eagerly.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call only; after that the cached object is returned.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("IdFtpSentLog", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdFtpSent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FtpSentLogDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("FtpSentLogNotes", new esTypeMap("varchar", "System.String"));			
				
				
				// Reads and writes both use the FtpSentLog table.
				meta.Source = "FtpSentLog";
				meta.Destination = "FtpSentLog";
				
				meta.spInsert = "proc_FtpSentLogInsert";				
				meta.spUpdate = "proc_FtpSentLogUpdate";		
				meta.spDelete = "proc_FtpSentLogDelete";
				meta.spLoadAll = "proc_FtpSentLogLoadAll";
				meta.spLoadByPrimaryKey = "proc_FtpSentLogLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion	
		
		/// <summary>
		/// meta and mapDelegates have no initializers of their own, so this call sets both during
		/// type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region ColumnNames
		public class ColumnNames
		{
			public const string IdFtpSentLog = "IdFtpSentLog";
			public const string IdFtpSent = "IdFtpSent";
			public const string FtpSentLogDate = "FtpSentLogDate";
			public const string FtpSentLogNotes = "FtpSentLogNotes";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{
			public const string IdFtpSentLog = "IdFtpSentLog";
			public const string IdFtpSent = "IdFtpSent";
			public const string FtpSentLogDate = "FtpSentLogDate";
			public const string FtpSentLogNotes = "FtpSentLogNotes";
		}
		#endregion		
	}
}
