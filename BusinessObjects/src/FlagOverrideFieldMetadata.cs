/*
 * Describes one seven-column table to the EntitySpaces runtime: each column's name, ordinal, CLR
 * and database type, plus the table and stored procedure names used for insert, update, delete and
 * loads. Type initialization runs RegisterDelegateesDefault through the _esDefault field
 * initializer. That builds the single shared instance returned by Meta(), registers the esDefault
 * delegate, and calls it once so the provider map is filled before any query asks for it.
 * GetProviderMetadata later finds that delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class FlagOverrideFieldMetadata : esMetadata, IMetadata
	{
	
	#region StaticConstructor
		private static int RegisterDelegateesDefault()
		{
			// Takes a lock on the type object so the null checks and the delegate registration run
			// as one step.
			lock (typeof(FlagOverrideFieldMetadata))
			{
				if(FlagOverrideFieldMetadata.mapDelegates == null)
				{
					FlagOverrideFieldMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (FlagOverrideFieldMetadata.meta == null)
				{
					FlagOverrideFieldMetadata.meta = new FlagOverrideFieldMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws if "esDefault" is already present, so this method must run
				// only once per type load.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the esDefault provider map on
				// the shared instance.
				mapMethod("esDefault");
			}
			// The return value only exists so the method can serve as a static field initializer;
			// 0 carries no meaning.
			return 0;
		}				
	#endregion
		
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdFlagOverrideField = "IdFlagOverrideField";
			 public const string FlagOverrideTable = "FlagOverrideTable";
			 public const string FlagOverrideId = "FlagOverrideId";
			 public const string FlagOverrideCreatedDate = "FlagOverrideCreatedDate";
			 public const string FlagOverrideCreatedIdUser = "FlagOverrideCreatedIdUser";
			 public const string FlagOverrideValue = "FlagOverrideValue";
			 public const string FlagOverrideStatus = "FlagOverrideStatus";
		}
		#endregion
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdFlagOverrideField = "IdFlagOverrideField";
			 public const string FlagOverrideTable = "FlagOverrideTable";
			 public const string FlagOverrideId = "FlagOverrideId";
			 public const string FlagOverrideCreatedDate = "FlagOverrideCreatedDate";
			 public const string FlagOverrideCreatedIdUser = "FlagOverrideCreatedIdUser";
			 public const string FlagOverrideValue = "FlagOverrideValue";
			 public const string FlagOverrideStatus = "FlagOverrideStatus";
		}
		#endregion	
	
		static public FlagOverrideFieldMetadata Meta()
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
			get {return mergeFieldList;}
		}
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch below is reached only if a null delegate was stored
			// under that name.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			else
			{
				return null;
			}
		}

		#region MAP esDefault
		
		/// <summary>
		/// Maps to FlagOverrideField.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the provider map only on the first call; every later call returns the same
			// cached object from m_providerMetadataMaps.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry pairs a column name with its SQL type name and its CLR type name; the
				// names match those in ColumnNames.
				meta.AddTypeMap("IdFlagOverrideField", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FlagOverrideTable", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FlagOverrideId", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FlagOverrideCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("FlagOverrideCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FlagOverrideValue", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FlagOverrideStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source is the table read from and Destination the table written to; both name
				// the same table here.
				meta.Source = "FlagOverrideField";
				meta.Destination = "FlagOverrideField";
				
				// Writes and primary key loads go through these named stored procedures instead of
				// generated SQL.
				meta.spInsert = "proc_FlagOverrideFieldInsert";				
				meta.spUpdate = "proc_FlagOverrideFieldUpdate";		
				meta.spDelete = "proc_FlagOverrideFieldDelete";
				meta.spLoadAll = "proc_FlagOverrideFieldLoadAll";
				meta.spLoadByPrimaryKey = "proc_FlagOverrideFieldLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// meta and mapDelegates have no initializers and are declared above _esDefault, so the
		/// values set while _esDefault initializes are not overwritten afterwards.
		/// </summary>
		static private FlagOverrideFieldMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static field initializers run in declaration order when the type is first used, which
		/// triggers the registration above.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Starts empty; nothing in this class adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		
		
		
		public FlagOverrideFieldMetadata()
		{

			
			// Each column gets an ordinal from 0 to 6 in the order it is added, matching its
			// position in the collection.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(FlagOverrideFieldMetadata.ColumnNames.IdFlagOverrideField, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = FlagOverrideFieldMetadata.PropertyNames.IdFlagOverrideField;
			// The key is flagged auto-increment, so the database supplies its value on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of the largest bigint, 9,223,372,036,854,775,807.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideTable, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = FlagOverrideFieldMetadata.PropertyNames.FlagOverrideTable;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideId, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = FlagOverrideFieldMetadata.PropertyNames.FlagOverrideId;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = FlagOverrideFieldMetadata.PropertyNames.FlagOverrideCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = FlagOverrideFieldMetadata.PropertyNames.FlagOverrideCreatedIdUser;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideValue, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = FlagOverrideFieldMetadata.PropertyNames.FlagOverrideValue;
			c.CharacterMaxLength = 255;
			m_columns.Add(c);

			c = new esColumnMetadata(FlagOverrideFieldMetadata.ColumnNames.FlagOverrideStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = FlagOverrideFieldMetadata.PropertyNames.FlagOverrideStatus;
			// 10 is the digit count of the largest int, 2,147,483,647.
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
		}
	}
}
