/*
 * Describes the ApiTransaction table for EntitySpaces. The constructor builds the seven column
 * descriptors. A static initializer then creates the single shared instance, registers the
 * "esDefault" provider map and fills in its SQL type map, table names and stored procedure names.
 * Entities, collections and queries all reach this instance through Meta(). They ask
 * GetProviderMetadata for a map by name, which runs the registered delegate and returns the cached
 * provider metadata.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ApiTransactionMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		public ApiTransactionMetadata()
		{
			// Column ordinals 0 to 6 follow the order of the Add calls. The PropertyNames and
			// ColumnNames constants below must keep these exact strings, because lookups such as
			// FindByPropertyName("ApiTransNotes") in the entity match on them.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
		
			c = new esColumnMetadata("IdApiTransaction", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdApiTransaction";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the number of decimal digits an Int64 can hold.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("ApiTransDate", 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ApiTransDate";
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			// IdClient is the only column marked nullable, which is why the entity exposes it as
			// Int64? while the other value columns are non-nullable.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ApiTransRequestIP", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "ApiTransRequestIP";
			// The entity's string setters read this length and truncate to it, so a 60-character
			// IP string is stored as its first 50 characters.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata("ApiTransSuccess", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ApiTransSuccess";
			m_columns.Add(c);

			c = new esColumnMetadata("ApiTransNotes", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "ApiTransNotes";
			c.CharacterMaxLength = 1000;
			m_columns.Add(c);

			c = new esColumnMetadata("ApiTransRequest", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ApiTransRequest";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);		
		}
		#endregion
		
		static public ApiTransactionMetadata Meta()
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
			get	{ return mergeFieldList; }
		}
		
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The delegate registered under the map name either builds the provider metadata or
			// returns the copy already cached.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ApiTransactionMetadata))
			{
				if (ApiTransactionMetadata.mapDelegates == null)
				{
					ApiTransactionMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ApiTransactionMetadata.meta == null)
				{
					ApiTransactionMetadata.meta = new ApiTransactionMetadata();
				}
				
				// Invoking the delegate once here fills m_providerMetadataMaps during type
				// initialization, so later GetProviderMetadata calls find the map already built.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}		
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only on the first call; later calls return the same cached object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// Each entry pairs a column with its SQL Server type and the .NET type it is read
				// as.
				meta.AddTypeMap("IdApiTransaction", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ApiTransDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ApiTransRequestIP", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ApiTransSuccess", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ApiTransNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ApiTransRequest", new esTypeMap("varchar", "System.String"));			
				
				
				meta.Source = "ApiTransaction";
				meta.Destination = "ApiTransaction";
				
				// The entity's LoadByPrimaryKeyStoredProcedure calls the load-by-key procedure
				// with a single IdApiTransaction parameter.
				meta.spInsert = "proc_ApiTransactionInsert";				
				meta.spUpdate = "proc_ApiTransactionUpdate";		
				meta.spDelete = "proc_ApiTransactionDelete";
				meta.spLoadAll = "proc_ApiTransactionLoadAll";
				meta.spLoadByPrimaryKey = "proc_ApiTransactionLoadByPrimaryKey";
				

				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// C# runs static field initializers in textual order, and this one runs before the
		/// declarations of meta and mapDelegates below. Those two have no initializers, so the
		/// values set during registration survive. Adding an initializer to either would overwrite
		/// them after registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	
		
		#region Properties	
	
		public class PropertyNames
		{ 
			public const string IdApiTransaction = "IdApiTransaction";
			public const string ApiTransDate = "ApiTransDate";
			public const string IdClient = "IdClient";
			public const string ApiTransRequestIP = "ApiTransRequestIP";
			public const string ApiTransSuccess = "ApiTransSuccess";
			public const string ApiTransNotes = "ApiTransNotes";
			public const string ApiTransRequest = "ApiTransRequest";
		}
		#endregion
		
		#region ColumnNames
	
		public class ColumnNames
		{ 
			public const string IdApiTransaction = "IdApiTransaction";
			public const string ApiTransDate = "ApiTransDate";
			public const string IdClient = "IdClient";
			public const string ApiTransRequestIP = "ApiTransRequestIP";
			public const string ApiTransSuccess = "ApiTransSuccess";
			public const string ApiTransNotes = "ApiTransNotes";
			public const string ApiTransRequest = "ApiTransRequest";
		}
		#endregion	
		
		/// <summary>
		/// Starts empty and is exposed unchanged through MergeFieldList.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		static private ApiTransactionMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
	}
}
