/*
 * Describes the FtpFileStatus table to EntitySpaces with three columns: an identity bigint key, a
 * subpath of up to 900 characters and a bigint size. A static initializer creates the single
 * shared instance and registers and builds its "esDefault" provider map of SQL types, table name
 * and stored procedure names. The entity, collection and query classes reach this metadata through
 * Meta().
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
	/// Encapsulates the 'FtpFileStatus' table
	/// </summary>

	[Serializable]
	public class FtpFileStatusMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		public FtpFileStatusMetadata()	
		{
			// No column here sets IsNullable, and the 900-character limit on FtpFileSubpath is the
			// value the entity setter and GetColumnLength read.
			m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
			c = new esColumnMetadata("IdFtpFileStatus", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFtpFileStatus";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("FtpFileSubpath", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "FtpFileSubpath";
			c.CharacterMaxLength = 900;
			m_columns.Add(c);
				
			c = new esColumnMetadata("FtpFileSize", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "FtpFileSize";
			c.NumericPrecision = 19;
			m_columns.Add(c);
            			
		}
		#endregion
	
		static public FtpFileStatusMetadata Meta()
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
		/// Only "esDefault" is registered, so an unknown map name throws KeyNotFoundException from
		/// the indexer.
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
		/// <summary>
		/// The entity uses ColumnNames to read and write column values, and PropertyNames for
		/// change notifications and FindByPropertyName lookups; both hold the same strings here.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdFtpFileStatus = "IdFtpFileStatus";
			 public const string FtpFileSubpath = "FtpFileSubpath";
			 public const string FtpFileSize = "FtpFileSize";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdFtpFileStatus = "IdFtpFileStatus";
			 public const string FtpFileSubpath = "FtpFileSubpath";
			 public const string FtpFileSize = "FtpFileSize";
		}
		#endregion		
	
		#region MAP esDefault
		
		/// <summary>
		/// Called once from the _esDefault initializer. It creates the dictionary and the shared
		/// instance under a type lock, registers esDefault on that instance and runs it at once; a
		/// second call would fail in Dictionary.Add on the duplicate key.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
            lock (typeof(FtpFileStatusMetadata))
            {
			    if (FtpFileStatusMetadata.mapDelegates == null)
			    {
				    FtpFileStatusMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			    }
		
			    if (FtpFileStatusMetadata.meta == null)
			    {
                    FtpFileStatusMetadata.meta = new FtpFileStatusMetadata();
			    }
			    MapToMeta mapDelegate = new MapToMeta(meta.esDefault);

			    FtpFileStatusMetadata.mapDelegates.Add("esDefault", mapDelegate);
			    mapDelegate("esDefault");
            }            
			return 0;
		}
		
		/// <summary>
		/// MAP esDefault Delegates
		/// ~/App_Code/BLL/FtpFileStatus.cs
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Built once, cached under "esDefault" in the inherited m_providerMetadataMaps, and
			// returned from there on every later call.
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("IdFtpFileStatus", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FtpFileSubpath", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FtpFileSize", new esTypeMap("bigint", "System.Int64"));

				meta.Source = "FtpFileStatus";
                meta.Destination = "FtpFileStatus";

				meta.spInsert = "proc_FtpFileStatusInsert";
				meta.spUpdate = "proc_FtpFileStatusUpdate";
				meta.spDelete = "proc_FtpFileStatusDelete";
				meta.spLoadAll = "proc_FtpFileStatusLoadAll";
				meta.spLoadByPrimaryKey = "proc_FtpFileStatusLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion	
		
		/// <summary>
		/// Static initializers run in textual order, and meta and mapDelegates have no initializer
		/// of their own that could overwrite what this call stores.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		static private FtpFileStatusMetadata meta;

		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;

        public List<string> mergeFieldList = new List<string>();
	}
}
