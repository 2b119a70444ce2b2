/*
 * Describes the SavedQueries table to EntitySpaces: the order, types, keys, nullability and
 * lengths of its nine columns, plus one provider map that names the table and its insert, update,
 * delete and load procedures. Type initialization runs RegisterDelegateesDefault, which creates
 * the single shared instance, registers its esDefault method under the name "esDefault" and calls
 * it once so the map is built and cached ahead of first use. Meta() hands out that instance, and
 * GetProviderMetadata finds a map by name through the registered delegates.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class SavedQueriesMetadata : esMetadata, IMetadata
	{	
		/// <summary>
		/// The one shared instance, assigned only inside RegisterDelegateesDefault under the type
		/// lock.
		/// </summary>
		private static SavedQueriesMetadata meta;
		/// <summary>
		/// Map name to the method that builds that provider map; only "esDefault" is registered
		/// here.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The same list instance is also returned by MergeFieldList, so changes through either are
		/// shared.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Constructor
	
		/// <summary>
		/// Column ordinals run 0 to 8 in the order added, and each column's property name matches
		/// its column name.
		/// </summary>
		public SavedQueriesMetadata()
		{

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;


			// Key column whose value the database assigns; precision 19 is the digit count of
			// Int64.MaxValue.
			c = new esColumnMetadata(SavedQueriesMetadata.ColumnNames.IdSavedQueries, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SavedQueriesMetadata.PropertyNames.IdSavedQueries;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);


			c = new esColumnMetadata(SavedQueriesMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SavedQueriesMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(SavedQueriesMetadata.ColumnNames.IdUser, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SavedQueriesMetadata.PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(SavedQueriesMetadata.ColumnNames.SavedQueryName, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = SavedQueriesMetadata.PropertyNames.SavedQueryName;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);


			// Unlike IdClient, IdUser, SavedQueryName and SavedQueryReportType, this column and
			// the next three set no IsNullable flag.
			c = new esColumnMetadata(SavedQueriesMetadata.ColumnNames.SavedQueryCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SavedQueriesMetadata.PropertyNames.SavedQueryCreatedDate;
			m_columns.Add(c);


			c = new esColumnMetadata(SavedQueriesMetadata.ColumnNames.SavedQueryStatus, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SavedQueriesMetadata.PropertyNames.SavedQueryStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);


			c = new esColumnMetadata(SavedQueriesMetadata.ColumnNames.SavedQuery, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = SavedQueriesMetadata.PropertyNames.SavedQuery;
			// 2147483647 is Int32.MaxValue, the largest length an int can state, unlike the
			// 100-character limits on the other strings.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);


			c = new esColumnMetadata(SavedQueriesMetadata.ColumnNames.SavedQueryType, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SavedQueriesMetadata.PropertyNames.SavedQueryType;
			c.NumericPrecision = 10;
			m_columns.Add(c);


			c = new esColumnMetadata(SavedQueriesMetadata.ColumnNames.SavedQueryReportType, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = SavedQueriesMetadata.PropertyNames.SavedQueryReportType;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
		
		}
		#endregion
		
		/// <summary>
		/// Reading the static field triggers type initialization, which runs the registration and
		/// fills meta before it is returned.
		/// </summary>
		static public SavedQueriesMetadata Meta()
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

		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		
		#region ColumnNames
		/// <summary>
		/// Database column names used by queries and metadata; here each equals its PropertyNames
		/// counterpart.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdSavedQueries = "IdSavedQueries";
			 public const string IdClient = "IdClient";
			 public const string IdUser = "IdUser";
			 public const string SavedQueryName = "SavedQueryName";
			 public const string SavedQueryCreatedDate = "SavedQueryCreatedDate";
			 public const string SavedQueryStatus = "SavedQueryStatus";
			 public const string SavedQuery = "SavedQuery";
			 public const string SavedQueryType = "SavedQueryType";
			 public const string SavedQueryReportType = "SavedQueryReportType";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdSavedQueries = "IdSavedQueries";
			 public const string IdClient = "IdClient";
			 public const string IdUser = "IdUser";
			 public const string SavedQueryName = "SavedQueryName";
			 public const string SavedQueryCreatedDate = "SavedQueryCreatedDate";
			 public const string SavedQueryStatus = "SavedQueryStatus";
			 public const string SavedQuery = "SavedQuery";
			 public const string SavedQueryType = "SavedQueryType";
			 public const string SavedQueryReportType = "SavedQueryReportType";
		}
		#endregion		
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an unregistered name, so the null
		/// branch covers only a stored null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Maps to SavedQueries
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only when no entry exists yet; with "esDefault" the first call
			// builds it and later calls reuse it.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata _esDefault = new esProviderSpecificMetadata();
				
				
				// Each entry pairs the database column type with the .NET type the column is read
				// as.
				_esDefault.AddTypeMap("IdSavedQueries", new esTypeMap("bigint", "System.Int64"));
				_esDefault.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				_esDefault.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				_esDefault.AddTypeMap("SavedQueryName", new esTypeMap("varchar", "System.String"));
				_esDefault.AddTypeMap("SavedQueryCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				_esDefault.AddTypeMap("SavedQueryStatus", new esTypeMap("int", "System.Int32"));
				_esDefault.AddTypeMap("SavedQuery", new esTypeMap("varchar", "System.String"));
				_esDefault.AddTypeMap("SavedQueryType", new esTypeMap("int", "System.Int32"));
				_esDefault.AddTypeMap("SavedQueryReportType", new esTypeMap("varchar", "System.String"));		
				
				
				
				_esDefault.Source = "SavedQueries";
				_esDefault.Destination = "SavedQueries";
				
				// Procedure names used for the insert, update, delete, load-all and load-by-key
				// operations on this table.
				_esDefault.spInsert = "proc_SavedQueriesInsert";				
				_esDefault.spUpdate = "proc_SavedQueriesUpdate";		
				_esDefault.spDelete = "proc_SavedQueriesDelete";
				_esDefault.spLoadAll = "proc_SavedQueriesLoadAll";
				_esDefault.spLoadByPrimaryKey = "proc_SavedQueriesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = _esDefault;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion		
		
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object lets only one thread create the instance and register at
			// a time.
			lock (typeof(SavedQueriesMetadata))
			{
				if(SavedQueriesMetadata.mapDelegates == null)
				{
					SavedQueriesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(SavedQueriesMetadata.meta == null)
				{
					SavedQueriesMetadata.meta = new SavedQueriesMetadata();
				}
			
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add would throw on a second "esDefault"; this method runs only from
				// the static field initializer, so it adds once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds and caches the esDefault map during
				// initialization.
				mapMethod("esDefault");			
			}
					
			return 0;
		}
		
		/// <summary>
		/// Exists only to run the registration during type initialization; the stored value is
		/// always 0.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
	}
}
