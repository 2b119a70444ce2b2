/*
 * Describes the CardfileFileLinks table to EntitySpaces. The constructor lists nine columns with
 * their ordinals, types, keys and sizes. A static initializer builds one shared instance and
 * registers a single provider map named "esDefault". That map pairs each column with its SQL and
 * CLR types and names the table and the five stored procedures. Callers reach the shared instance
 * through Meta() and fetch the map through GetProviderMetadata, which looks up the registered
 * delegate and runs it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	public class CardfileFileLinksMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance created under the lock in RegisterDelegateesDefault; the esDefault
		/// delegate is bound to it, so the provider map is cached on this object.
		/// </summary>
		private static CardfileFileLinksMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata; holds only
		/// "esDefault" after static initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty, and MergeFieldList hands out this same list, so anything a caller adds
		/// stays on this metadata object.
		/// </summary>
		public List<String> mergeFieldList = new List<String>(); 

		#region Constructors
		public CardfileFileLinksMetadata()
		{
			// Ordinals run 0 to 8 in declaration order. NumericPrecision is the digit count of the
			// type's maximum: 19 for Int64 (9223372036854775807) and 10 for Int32 (2147483647).
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata col;
			col = new esColumnMetadata(ColumnNames.IdCardfileFileLinks, 0, typeof(System.Int64),
				esSystemType.Int64);
			col.PropertyName = PropertyNames.IdCardfileFileLinks;
			// Sole primary key column, flagged auto-increment so its value is generated rather
			// than supplied by the caller.
			col.IsInPrimaryKey = true;
			col.IsAutoIncrement = true;
			col.NumericPrecision = 19;
			m_columns.Add(col);

			col = new esColumnMetadata(ColumnNames.CardfileId, 1, typeof(System.Int64),
				esSystemType.Int64);
			col.PropertyName = PropertyNames.CardfileId;
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);

			col = new esColumnMetadata(ColumnNames.CardfileEntityType, 2, typeof(System.Int32),
				esSystemType.Int32);
			col.PropertyName = PropertyNames.CardfileEntityType;
			col.NumericPrecision = 10;
			col.IsNullable = true;
			m_columns.Add(col);

			col = new esColumnMetadata(ColumnNames.IdFileLocation, 3, typeof(System.Int64),
				esSystemType.Int64);
			col.PropertyName = PropertyNames.IdFileLocation;
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);

			col = new esColumnMetadata(ColumnNames.CardfileFileLinkTitle, 4, typeof(System.String),
				esSystemType.String);
			col.PropertyName = PropertyNames.CardfileFileLinkTitle;
			// Title holds up to 100 characters, and the notes column below holds up to 1000.
			col.CharacterMaxLength = 100;
			col.IsNullable = true;
			m_columns.Add(col);

			col = new esColumnMetadata(ColumnNames.CardfileFileLinkNotes, 5, typeof(System.String),
				esSystemType.String);
			col.PropertyName = PropertyNames.CardfileFileLinkNotes;
			col.CharacterMaxLength = 1000;
			col.IsNullable = true;
			m_columns.Add(col);

			col = new esColumnMetadata(ColumnNames.CardfileFileLinkCreatedDate, 6, typeof(System.DateTime),
				esSystemType.DateTime);
			col.PropertyName = PropertyNames.CardfileFileLinkCreatedDate;
			// Created date, like the status column at ordinal 8, is not marked nullable, unlike
			// the other non-key columns.
			m_columns.Add(col);

			col = new esColumnMetadata(ColumnNames.CardfileFileLinkCreatedIdUser, 7, typeof(System.Int64),
				esSystemType.Int64);
			col.PropertyName = PropertyNames.CardfileFileLinkCreatedIdUser;
			col.NumericPrecision = 19;
			col.IsNullable = true;
			m_columns.Add(col);

			col = new esColumnMetadata(ColumnNames.CardfileFileLinkStatus, 8, typeof(System.Int32),
				esSystemType.Int32);
			col.PropertyName = PropertyNames.CardfileFileLinkStatus;
			col.NumericPrecision = 10;
			m_columns.Add(col);
		}
		#endregion
		
		/// <summary>
		/// Returns the instance built by RegisterDelegateesDefault; reading the static field makes
		/// the static initializer for _esDefault run first.
		/// </summary>
		static public CardfileFileLinksMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// False because only the one "esDefault" map is registered.
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdCardfileFileLinks = "IdCardfileFileLinks";
			public const string CardfileId = "CardfileId";
			public const string CardfileEntityType = "CardfileEntityType";
			public const string IdFileLocation = "IdFileLocation";
			public const string CardfileFileLinkTitle = "CardfileFileLinkTitle";
			public const string CardfileFileLinkNotes = "CardfileFileLinkNotes";
			public const string CardfileFileLinkCreatedDate = "CardfileFileLinkCreatedDate";
			public const string CardfileFileLinkCreatedIdUser = "CardfileFileLinkCreatedIdUser";
			public const string CardfileFileLinkStatus = "CardfileFileLinkStatus";
		}
		#endregion	
	
		#region PropertyNames		
		public class PropertyNames
		{ 
			public const string IdCardfileFileLinks = "IdCardfileFileLinks";
			public const string CardfileId = "CardfileId";
			public const string CardfileEntityType = "CardfileEntityType";
			public const string IdFileLocation = "IdFileLocation";
			public const string CardfileFileLinkTitle = "CardfileFileLinkTitle";
			public const string CardfileFileLinkNotes = "CardfileFileLinkNotes";
			public const string CardfileFileLinkCreatedDate = "CardfileFileLinkCreatedDate";
			public const string CardfileFileLinkCreatedIdUser = "CardfileFileLinkCreatedIdUser";
			public const string CardfileFileLinkStatus = "CardfileFileLinkStatus";
		}
		#endregion

		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}		
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered; null comes back only if a null delegate was stored under that name.
			MapToMeta mapMethod = mapDelegates[mapName];
			if (mapMethod != null)	
				return mapMethod(mapName);
			else
				return null;
		}
	
		#region MAP esDefault
		
		/// <summary>
		/// Runs from the static initializer of _esDefault. A second call would make Add throw
		/// ArgumentException on the existing "esDefault" key. Invoking the delegate at the end
		/// builds the provider map eagerly.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CardfileFileLinksMetadata))
			{
                if(CardfileFileLinksMetadata.mapDelegates == null)
                {
					CardfileFileLinksMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                
				if (CardfileFileLinksMetadata.meta == null)
				{
					CardfileFileLinksMetadata.meta = new CardfileFileLinksMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is stored and returned under the fixed key "esDefault", so this check skips
			// rebuilding only when mapName is that same key.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a column with its SQL type and CLR type, matching the column
				// types set in the constructor.
				meta.AddTypeMap("IdCardfileFileLinks", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CardfileId", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CardfileEntityType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CardfileFileLinkTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CardfileFileLinkNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CardfileFileLinkCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CardfileFileLinkCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CardfileFileLinkStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				meta.Source = "CardfileFileLinks";
				meta.Destination = "CardfileFileLinks";
				
				meta.spInsert = "proc_CardfileFileLinksInsert";				
				meta.spUpdate = "proc_CardfileFileLinksUpdate";		
				meta.spDelete = "proc_CardfileFileLinksDelete";
				meta.spLoadAll = "proc_CardfileFileLinksLoadAll";
				meta.spLoadByPrimaryKey = "proc_CardfileFileLinksLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Exists so that RegisterDelegateesDefault runs during type initialization, before Meta()
		/// or GetProviderMetadata can be used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
	}
}
