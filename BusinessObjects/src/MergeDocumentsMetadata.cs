/*
 * Describes the MergeDocuments table to EntitySpaces. The constructor lists six columns with their
 * ordinals, CLR types, key flags and size limits. The esDefault map links each column to a SQL
 * type, names the source and destination table, and names five stored procedures. Both are built
 * once. The static field initializer at the end calls RegisterDelegateesDefault during type
 * initialization. That call creates the shared instance that Meta() returns, registers its
 * esDefault method under "esDefault", and calls it once, so the map is cached before
 * GetProviderMetadata is first used.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'MergeDocuments' table
	/// </summary>

	[Serializable]
	public class MergeDocumentsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance. Only RegisterDelegateesDefault assigns it, and Meta() hands it out.
		/// </summary>
		private static MergeDocumentsMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata. It holds only
		/// "esDefault", added during type initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty, and nothing in this class adds to it. MergeFieldList returns this same
		/// list object, so items a caller adds are seen by every other caller of that instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public MergeDocumentsMetadata()
		{
			// Columns are added to the inherited collection in ordinal order 0 to 5. Each property
			// name set here equals the matching string in ColumnNames and PropertyNames.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The primary key is assigned by the database on insert. A precision of 19 is the
			// digit count of the largest 64-bit value, 9223372036854775807.
			c = new esColumnMetadata("IdMergeDocuments", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName		 = "IdMergeDocuments";
			c.IsInPrimaryKey	 = true;
			c.IsAutoIncrement	 = true;
			c.NumericPrecision	 = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("MergeDocumentType", 1, typeof(System.String), esSystemType.String);
			c.PropertyName		 = "MergeDocumentType";
			// Entity setters read this limit, so a longer type string is cut to 50 characters.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata("MergeDocumentEnabled", 2, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "MergeDocumentEnabled";
			m_columns.Add(c);

			c = new esColumnMetadata("MergeDocumentText", 3, typeof(System.String), esSystemType.String);
			c.PropertyName		 = "MergeDocumentText";
			// 2147483647 is Int32.MaxValue. No .NET string is that long, so a length check against
			// this limit never shortens the text.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName		 = "IdClient";
			c.NumericPrecision	 = 19;
			// This column and the next Int64 column are marked nullable, so a row may leave them
			// without a value.
			c.IsNullable		 = true;
			m_columns.Add(c);

			c = new esColumnMetadata("MergeDocumentAttachmentIdFileLocation", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName		 = "MergeDocumentAttachmentIdFileLocation";
			c.NumericPrecision	 = 19;
			c.IsNullable		 = true;
			m_columns.Add(c);
		}
		
		static public MergeDocumentsMetadata Meta()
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
			get	{ return m_columns; }
		}
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for any name other than
			// "esDefault", because that is the only key registered. The null branch is reached
			// only if a null delegate was stored.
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
			lock (typeof(MergeDocumentsMetadata))
			{
                // Each null check creates its object only if it is missing, so the shared instance
                // and the delegate map are created at most once under the type lock.
                if (MergeDocumentsMetadata.mapDelegates == null)
                {
                    MergeDocumentsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
				
                if (MergeDocumentsMetadata.meta == null)
                {
                    MergeDocumentsMetadata.meta = new MergeDocumentsMetadata();
                }

				// The delegate is bound to the shared instance, so the cached map lives in that
				// instance's m_providerMetadataMaps. Adding "esDefault" a second time would make
				// Add throw ArgumentException.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate here builds and caches the esDefault map before any caller
				// asks for it.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only on the first call; later calls skip this block and return the
			// cached entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// SQL type names per column. MergeDocumentText maps to varchar, which matches the
				// Int32.MaxValue length given in the constructor.
				meta.AddTypeMap("IdMergeDocuments", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("MergeDocumentType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("MergeDocumentEnabled", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("MergeDocumentText", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("MergeDocumentAttachmentIdFileLocation", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// Reads and writes both target the MergeDocuments table.
				meta.Source = "MergeDocuments";
				meta.Destination = "MergeDocuments";
				
				// Procedure names used when access goes through stored procedures rather than
				// dynamic SQL.
				meta.spInsert = "proc_MergeDocumentsInsert";				
				meta.spUpdate = "proc_MergeDocumentsUpdate";		
				meta.spDelete = "proc_MergeDocumentsDelete";
				meta.spLoadAll = "proc_MergeDocumentsLoadAll";
				meta.spLoadByPrimaryKey = "proc_MergeDocumentsLoadByPrimaryKey";
				
				
				// Stored under the fixed key "esDefault", the same key the return statement reads.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// This initializer runs during type initialization, before the first access to a static
		/// field such as meta through Meta().
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		/// <summary>
		/// Column names as constants, so queries and base-class getters avoid repeating literal
		/// strings.
		/// </summary>
		public class ColumnNames
		{
			public const string IdMergeDocuments = "IdMergeDocuments";
			public const string MergeDocumentType = "MergeDocumentType";
			public const string MergeDocumentEnabled = "MergeDocumentEnabled";
			public const string MergeDocumentText = "MergeDocumentText";
			public const string IdClient = "IdClient";
			public const string MergeDocumentAttachmentIdFileLocation = "MergeDocumentAttachmentIdFileLocation";
		}

		/// <summary>
		/// Property names used for change notification. For every column here they equal the column
		/// names.
		/// </summary>
		public class PropertyNames
		{
			public const string IdMergeDocuments = "IdMergeDocuments";
			public const string MergeDocumentType = "MergeDocumentType";
			public const string MergeDocumentEnabled = "MergeDocumentEnabled";
			public const string MergeDocumentText = "MergeDocumentText";
			public const string IdClient = "IdClient";
			public const string MergeDocumentAttachmentIdFileLocation = "MergeDocumentAttachmentIdFileLocation";
		}
	}
}
