using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;



namespace BusinessObjects
{
	/// <summary>
	/// Describes the PbxEndpoint table to the EntitySpaces framework: its eleven columns with their
	/// CLR types, and the provider map that ties those columns to the database types, the table
	/// name and the stored procedures.
	/// </summary>
	[Serializable]
	public class PbxEndpointMetadata : esMetadata, IMetadata
	{
		#region MetadataSelfLoad

		/// <summary>
		/// Shared instance returned by Meta(). It has no initializer, so it stays null until the
		/// static initializer of _esDefault creates it.
		/// </summary>
		private static PbxEndpointMetadata meta;
		/// <summary>
		/// Holds map name to builder delegate. Only "esDefault" is registered, and
		/// GetProviderMetadata reads from it.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Static field initializers run in text order, so this call runs after meta and
		/// mapDelegates are declared. Because neither of them has an initializer, nothing resets
		/// what the call creates. An initializer on either field placed below this line would
		/// overwrite it.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		public List<string> mergeFieldList = new List<string>();

		

		/// <summary>
		/// Builds the column list in ordinal order 0 to 10. The first argument of each column is
		/// the database column name, which matches the ColumnNames constant of the same name.
		/// </summary>
		public PbxEndpointMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			c = new esColumnMetadata("IdPbxEndpoint", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdPbxEndpoint;
			// IdPbxEndpoint is the only key column and is generated by the database. It is also
			// the only column not marked nullable.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;		
			m_columns.Add(c);
			
			c = new esColumnMetadata("IdPbxAccount", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdPbxAccount;
			c.NumericPrecision = 19;		
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("IdUser", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdUser;
			c.NumericPrecision = 19;		
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Length limits of 50 here and 150 for the SIP URL match the varchar columns mapped in
			// esDefault.
			c = new esColumnMetadata("PbxEndpointUser", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PbxEndpointUser;
			c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("PbxEndpointPassword", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PbxEndpointPassword;
			c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("PbxEndpointAlias", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PbxEndpointAlias;
			c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("PbxEndpointSipUrl", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PbxEndpointSipUrl;
			c.CharacterMaxLength = 150;		
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("IdClient", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;		
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("PbxEndpointStatus", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.PbxEndpointStatus;
			c.NumericPrecision = 10;		
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("PbxEndpointCallStatus", 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.PbxEndpointCallStatus;
			c.NumericPrecision = 10;		
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("PbxEndpointId", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PbxEndpointId;
			c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			m_columns.Add(c);

		}
	
		/// <summary>
		/// Never null once the type is loaded, because the static initializer of _esDefault has
		/// already filled meta.
		/// </summary>
		public static PbxEndpointMetadata Meta()
		{
			return meta;
		}
	
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Only one provider map is registered, so a fixed false is returned.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

        public esColumnMetadataCollection Columns
		{
            get { return base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get {  return mergeFieldList; }
		}
		
		#endregion

		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for any name other than "esDefault".
		/// The null branch is taken only if a null delegate was stored.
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
		/// Must run at most once, because Dictionary.Add throws on a second "esDefault" key.
		/// Running it from the static field initializer gives that guarantee.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PbxEndpointMetadata))
			{
				if (PbxEndpointMetadata.mapDelegates == null)
				{
					PbxEndpointMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PbxEndpointMetadata.meta == null)
				{
					PbxEndpointMetadata.meta = new PbxEndpointMetadata();
				}

				// The delegate is bound to the shared meta instance. Its esDefault method
				// therefore fills that instance's provider map cache.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate here builds the provider map eagerly, so later lookups only
				// read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the map only on the first call and caches it in m_providerMetadataMaps. It checks
		/// the requested mapName but always stores and returns the "esDefault" entry. With mapName
		/// "esDefault", the first call builds and stores the map, and every later call returns the
		/// same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("IdPbxEndpoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdPbxAccount", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PbxEndpointUser", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxEndpointPassword", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxEndpointAlias", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxEndpointSipUrl", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PbxEndpointStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PbxEndpointCallStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PbxEndpointId", new esTypeMap("varchar", "System.String"));			
				


				// Reads and writes use the same table name.
				meta.Source = "PbxEndpoint";
				meta.Destination = "PbxEndpoint";
				
				// Insert, update, delete, load-all and load-by-key use these procedure names
				// rather than generated SQL text.
				meta.spInsert = "proc_PbxEndpointInsert";				
				meta.spUpdate = "proc_PbxEndpointUpdate";		
				meta.spDelete = "proc_PbxEndpointDelete";
				meta.spLoadAll = "proc_PbxEndpointLoadAll";
				meta.spLoadByPrimaryKey = "proc_PbxEndpointLoadByPrimaryKey";
				
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}		
		
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// Database column names, matching the first argument passed to each esColumnMetadata in
		/// the constructor.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdPbxEndpoint = "IdPbxEndpoint";
			public const string IdPbxAccount = "IdPbxAccount";
			public const string IdUser = "IdUser";
			public const string PbxEndpointUser = "PbxEndpointUser";
			public const string PbxEndpointPassword = "PbxEndpointPassword";
			public const string PbxEndpointAlias = "PbxEndpointAlias";
			public const string PbxEndpointSipUrl = "PbxEndpointSipUrl";
			public const string IdClient = "IdClient";
			public const string PbxEndpointStatus = "PbxEndpointStatus";
			public const string PbxEndpointCallStatus = "PbxEndpointCallStatus";
			public const string PbxEndpointId = "PbxEndpointId";			
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property names that the constructor assigns as each column's PropertyName. They
		/// are currently identical to the column names.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdPbxEndpoint = "IdPbxEndpoint";
			public const string IdPbxAccount = "IdPbxAccount";
			public const string IdUser = "IdUser";
			public const string PbxEndpointUser = "PbxEndpointUser";
			public const string PbxEndpointPassword = "PbxEndpointPassword";
			public const string PbxEndpointAlias = "PbxEndpointAlias";
			public const string PbxEndpointSipUrl = "PbxEndpointSipUrl";
			public const string IdClient = "IdClient";
			public const string PbxEndpointStatus = "PbxEndpointStatus";
			public const string PbxEndpointCallStatus = "PbxEndpointCallStatus";
			public const string PbxEndpointId = "PbxEndpointId";			
		}
		#endregion
	}
}
