/*
 * Describes the CloudPrinter table to EntitySpaces. A single shared instance lists seventeen
 * columns with their ordinals, CLR and esSystemType types, key, identity, nullability, precision
 * and length. A provider map ties each column to a SQL type and names the source and destination
 * table and five stored procedures. The static initializer builds that instance once, registers
 * its esDefault builder under the name "esDefault", and runs it right away so the map is cached
 * before any lookup. Queries and collections reach the instance through Meta(), and
 * GetProviderMetadata resolves a map name to the cached provider metadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[System.Serializable]
	public class CloudPrinterMetadata : EntitySpaces.Core.esMetadata, IMetadata
	{
		#region Static Meta
		/// <summary>
		/// Returns the instance created during static initialization, so every caller shares one
		/// column collection and one provider map cache; once the type has been initialized it is
		/// not null.
		/// </summary>
		public static CloudPrinterMetadata Meta()
		{
		    return meta;
		}
		
		/// <summary>
		/// Static field initializers run in declaration order, so this call runs first and fills
		/// meta and mapDelegates. The two fields below have no initializers, which is what keeps
		/// them from being reset to null afterwards; giving either one an initializer would
		/// overwrite what this call set. The stored 0 only serves to force the call.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private CloudPrinterMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; "esDefault" is the only
		/// name added here.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		#endregion
		
		static int RegisterDelegateesDefault()
		{
		    // This is only executed once per the life of the application
		    lock (typeof(CloudPrinterMetadata))
		    {
                if (CloudPrinterMetadata.mapDelegates == null)
                {
                    CloudPrinterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
		        if (CloudPrinterMetadata.meta == null)
		        {
		            CloudPrinterMetadata.meta = new CloudPrinterMetadata();
		        }

				// The delegate is bound to the singleton instance, so the provider metadata it
				// builds lands in that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this registration
				// relies on the static initializer running once for the type.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate now builds and caches the esDefault provider map during
				// type initialization instead of on the first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}

		#region Constructor

		/// <summary>
		/// Each column gets an ordinal from 0 to 16 that matches the order it is added. The
		/// property name equals the column name throughout, which is why ColumnNames and
		/// PropertyNames below hold the same strings.
		/// </summary>
		public CloudPrinterMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			// This is the only primary key column, generated by the database as an identity.
			// NumericPrecision 19 is the digit count of Int64.MaxValue
			// (9,223,372,036,854,775,807), and the 10 used on Int32 columns below matches
			// Int32.MaxValue (2,147,483,647).
			c = new esColumnMetadata("IdCloudPrinter", 0, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdCloudPrinter";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Besides the key, CloudPrinterType, CloudPrinterCreatedDate, CloudPrinterStatus,
			// CloudPrinterName and CloudPrinterRemoteId are the only columns not marked
			// IsNullable.
			c = new esColumnMetadata("CloudPrinterType", 2, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "CloudPrinterType";
			c.NumericPrecision = 10;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrinterCreatedDate", 3, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "CloudPrinterCreatedDate";			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrinterStatus", 4, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "CloudPrinterStatus";
			c.NumericPrecision = 10;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrinterName", 5, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "CloudPrinterName";
			c.CharacterMaxLength = 200;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrinterRemoteId", 6, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "CloudPrinterRemoteId";
			c.CharacterMaxLength = 200;			
			m_columns.Add(c);

			// The auth code is capped at 50 characters and the other string columns at 200. The
			// varchar type maps in esDefault carry no length, so these values are the only length
			// limits recorded in this metadata.
			c = new esColumnMetadata("CloudPrinterAuthCode", 7, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "CloudPrinterAuthCode";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrinterLastAuthSent", 8, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "CloudPrinterLastAuthSent";
			c.IsNullable = true;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrinterAuthedByIdUser", 9, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "CloudPrinterAuthedByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrinterRemoteDisplayName", 10, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "CloudPrinterRemoteDisplayName";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrinterOwnerName", 11, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "CloudPrinterOwnerName";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrinterAuthCodeSentCount", 12, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "CloudPrinterAuthCodeSentCount";
			c.NumericPrecision = 10;
			c.IsNullable = true;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrinterFirstEnabledDate", 13, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "CloudPrinterFirstEnabledDate";
			c.IsNullable = true;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudBasedHeadportIdZone", 14, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "CloudBasedHeadportIdZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrintCustomerIdClient", 15, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "CloudPrintCustomerIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;			
			m_columns.Add(c);

			c = new esColumnMetadata("CloudPrintAgentIdClient", 16, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "CloudPrintAgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;			
			m_columns.Add(c);
		}
		#endregion
	
		#region Properties	
		/// <summary>
		/// Exposes the base class identifier without change.
		/// </summary>
		public  System.Guid DataID { get { return base.m_dataID; } }
		public bool MultiProviderMode { get { return false; } }
	
		public EntitySpaces.Interfaces.esColumnMetadataCollection Columns
		{
			// Returns the collection built in the constructor, whose order and ordinals follow the
			// column definitions there.
			get	{ return base.m_columns; }
		}

		#region MergeFieldList
	
		/// <summary>
		/// List of properties not inherited from db object. Typically user defined properties that can't be merged
		/// </summary>
		public List<string> MergeFieldList { get { return mergeFieldList; } }
	
		/// <summary>
		/// List of properties not inherited from db object. Typically user defined properties that can't be merged
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
	
		#endregion
		
		#endregion
		
		#region ProviderMapping
		/// <summary>
		/// Looks the name up in the static delegate table and runs the builder. The Dictionary
		/// indexer throws KeyNotFoundException for any name other than "esDefault", so the null
		/// branch only applies if a null delegate were stored under a known key.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region esDefault

		/// <summary>
		/// Builds the map only if mapName is not yet cached, but always stores and returns it under
		/// the "esDefault" key; since "esDefault" is the only registered name, the check and the
		/// stored key coincide. Later calls return the object cached during type initialization.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each column is paired with its SQL Server type name and CLR type: bigint with
				// Int64, int with Int32, datetime with DateTime and varchar with String.
				meta.AddTypeMap("IdCloudPrinter", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CloudPrinterType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CloudPrinterCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CloudPrinterStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CloudPrinterName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CloudPrinterRemoteId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CloudPrinterAuthCode", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CloudPrinterLastAuthSent", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CloudPrinterAuthedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CloudPrinterRemoteDisplayName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CloudPrinterOwnerName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CloudPrinterAuthCodeSentCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CloudPrinterFirstEnabledDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CloudBasedHeadportIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CloudPrintCustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CloudPrintAgentIdClient", new esTypeMap("bigint", "System.Int64"));			

				// Reads and writes both target the CloudPrinter table.
				meta.Source = "CloudPrinter";
				meta.Destination = "CloudPrinter";
				
				// Names of the stored procedures for insert, update, delete, load-all and load by
				// primary key.
				meta.spInsert = "proc_CloudPrinterInsert";				
				meta.spUpdate = "proc_CloudPrinterUpdate";		
				meta.spDelete = "proc_CloudPrinterDelete";
				meta.spLoadAll = "proc_CloudPrinterLoadAll";
				meta.spLoadByPrimaryKey = "proc_CloudPrinterLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		#endregion

		#region Data Structure
        /// <summary>
        /// String constants for the database column names, identical to the property names below
        /// because the constructor sets each PropertyName to its column name.
        /// </summary>
        public class ColumnNames
        {
            public const string IdCloudPrinter = "IdCloudPrinter";
            public const string IdClient = "IdClient";
            public const string CloudPrinterType = "CloudPrinterType";
            public const string CloudPrinterCreatedDate = "CloudPrinterCreatedDate";
            public const string CloudPrinterStatus = "CloudPrinterStatus";
            public const string CloudPrinterName = "CloudPrinterName";
            public const string CloudPrinterRemoteId = "CloudPrinterRemoteId";
            public const string CloudPrinterAuthCode = "CloudPrinterAuthCode";
            public const string CloudPrinterLastAuthSent = "CloudPrinterLastAuthSent";
            public const string CloudPrinterAuthedByIdUser = "CloudPrinterAuthedByIdUser";
            public const string CloudPrinterRemoteDisplayName = "CloudPrinterRemoteDisplayName";
            public const string CloudPrinterOwnerName = "CloudPrinterOwnerName";
            public const string CloudPrinterAuthCodeSentCount = "CloudPrinterAuthCodeSentCount";
            public const string CloudPrinterFirstEnabledDate = "CloudPrinterFirstEnabledDate";
            public const string CloudBasedHeadportIdZone = "CloudBasedHeadportIdZone";
            public const string CloudPrintCustomerIdClient = "CloudPrintCustomerIdClient";
            public const string CloudPrintAgentIdClient = "CloudPrintAgentIdClient";
        }

        public class PropertyNames
        {
            public const string IdCloudPrinter = "IdCloudPrinter";
            public const string IdClient = "IdClient";
            public const string CloudPrinterType = "CloudPrinterType";
            public const string CloudPrinterCreatedDate = "CloudPrinterCreatedDate";
            public const string CloudPrinterStatus = "CloudPrinterStatus";
            public const string CloudPrinterName = "CloudPrinterName";
            public const string CloudPrinterRemoteId = "CloudPrinterRemoteId";
            public const string CloudPrinterAuthCode = "CloudPrinterAuthCode";
            public const string CloudPrinterLastAuthSent = "CloudPrinterLastAuthSent";
            public const string CloudPrinterAuthedByIdUser = "CloudPrinterAuthedByIdUser";
            public const string CloudPrinterRemoteDisplayName = "CloudPrinterRemoteDisplayName";
            public const string CloudPrinterOwnerName = "CloudPrinterOwnerName";
            public const string CloudPrinterAuthCodeSentCount = "CloudPrinterAuthCodeSentCount";
            public const string CloudPrinterFirstEnabledDate = "CloudPrinterFirstEnabledDate";
            public const string CloudBasedHeadportIdZone = "CloudBasedHeadportIdZone";
            public const string CloudPrintCustomerIdClient = "CloudPrintCustomerIdClient";
            public const string CloudPrintAgentIdClient = "CloudPrintAgentIdClient";
        }
		#endregion	
	}
}
