/*
 * Describes the RateServiceRouteLinks table to the EntitySpaces runtime. It lists ten columns with
 * their ordinals, types and key flags, and adds an esDefault provider map that gives the database
 * types, the table name and the stored procedure names. One shared instance is built by a static
 * field initializer, which registers the esDefault delegate and builds its map right away. The
 * collection and query classes reach that instance through Meta(). GetProviderMetadata looks up a
 * map by name in the static delegate dictionary, and esDefault caches the map it builds in
 * m_providerMetadataMaps.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class RateServiceRouteLinksMetadata : esMetadata, IMetadata
	{		
		#region Constructor
		
		public RateServiceRouteLinksMetadata()
		{
			// Columns are added with ordinals 0 to 9 in the order below, and each one's
			// PropertyName pairs the database column with the entity property of the same text.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata column;

			// IdRateServiceRouteLinks
			column = new esColumnMetadata(
					ColumnNames.IdRateServiceRouteLinks,
					0,
					typeof(System.Int64),								
					esSystemType.Int64
				);
			column.PropertyName = PropertyNames.IdRateServiceRouteLinks;
			// This is the only primary-key column. Auto-increment means the database supplies its
			// value on insert.
			column.IsInPrimaryKey = true;
			column.IsAutoIncrement = true;
			column.NumericPrecision = 19;
			m_columns.Add(column);

			// RateServiceRouteLinkCreatedDate
			column = new esColumnMetadata(
					ColumnNames.RateServiceRouteLinkCreatedDate,
					1,
					typeof(System.DateTime),								
					esSystemType.DateTime
				);
			// No precision or nullability is set for this column, so it keeps the esColumnMetadata
			// defaults.
			column.PropertyName = PropertyNames.RateServiceRouteLinkCreatedDate;
			m_columns.Add(column);

			// RateServiceRouteLinkCreatedIdUser
			column = new esColumnMetadata(
					ColumnNames.RateServiceRouteLinkCreatedIdUser,
					2,
					typeof(System.Int64),								
					esSystemType.Int64
				);
			column.PropertyName = PropertyNames.RateServiceRouteLinkCreatedIdUser;
			column.NumericPrecision = 19;
			// The key, created date and status columns are the only ones that do not set
			// IsNullable.
			column.IsNullable = true;
			m_columns.Add(column);

			// RateServiceRouteLinkStatus
			column = new esColumnMetadata(
					ColumnNames.RateServiceRouteLinkStatus,
					3,
					typeof(System.Int32),								
					esSystemType.Int32
				);
			column.PropertyName = PropertyNames.RateServiceRouteLinkStatus;
			// Precision 10 is the digit count of the largest Int32 (2147483647), just as 19 is the
			// digit count of the largest Int64 (9223372036854775807) used for the other integer
			// columns.
			column.NumericPrecision = 10;
			m_columns.Add(column);

			// IdRate
			column = new esColumnMetadata(
					ColumnNames.IdRate,
					4,
					typeof(System.Int64),								
					esSystemType.Int64
				);
			column.PropertyName = PropertyNames.IdRate;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);

			// FromIdZone
			column = new esColumnMetadata(
					ColumnNames.FromIdZone,
					5,
					typeof(System.Int64),								
					esSystemType.Int64
				);
			column.PropertyName = PropertyNames.FromIdZone;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);

			// ToIdZone
			column = new esColumnMetadata(
					ColumnNames.ToIdZone,
					6,
					typeof(System.Int64),								
					esSystemType.Int64
				);
			column.PropertyName = PropertyNames.ToIdZone;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);

			// RateToUseFromIdZone
			column = new esColumnMetadata(
					ColumnNames.RateToUseFromIdZone,
					7,
					typeof(System.Int64),								
					esSystemType.Int64
				);
			column.PropertyName = PropertyNames.RateToUseFromIdZone;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);

			// RateToUseToIdZone
			column = new esColumnMetadata(
					ColumnNames.RateToUseToIdZone,
					8,
					typeof(System.Int64),								
					esSystemType.Int64
				);
			column.PropertyName = PropertyNames.RateToUseToIdZone;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);

			// IdClient
			column = new esColumnMetadata(
					ColumnNames.IdClient,
					9,
					typeof(System.Int64),								
					esSystemType.Int64
				);
			column.PropertyName = PropertyNames.IdClient;
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);
		}		
		
		/// <summary>
		/// Returns the instance that the static initializer built through
		/// RegisterDelegateesDefault, which runs before any static member of this type can be used.
		/// </summary>
		static public RateServiceRouteLinksMetadata Meta()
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
		
		/// <summary>
		/// The list starts empty and nothing in this class adds to it.
		/// </summary>
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#endregion		

		#region Properties	

		/// <summary>
		/// Only the key "esDefault" is ever registered. Any other mapName makes the dictionary
		/// indexer throw KeyNotFoundException, so the null branch is reached only when a registered
		/// delegate is null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#endregion

		#region MAP esDefault

		/// <summary>
		/// Creates the shared dictionary and the singleton if they are missing, then registers and
		/// runs the esDefault builder. The lock on the type object serialises this against any
		/// other code that locks the same object.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RateServiceRouteLinksMetadata))
			{
				if(RateServiceRouteLinksMetadata.mapDelegates == null)
				{
					RateServiceRouteLinksMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RateServiceRouteLinksMetadata.meta == null)
				{
					RateServiceRouteLinksMetadata.meta = new RateServiceRouteLinksMetadata();
				}

				// The delegate is bound to the shared meta instance, so every instance that calls
				// GetProviderMetadata gets that singleton's cached map, not one of its own.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws ArgumentException on a duplicate key, so this registration depends on
				// running only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds the esDefault map during registration rather
				// than on the first lookup.
				mapMethod("esDefault");
			}
			// The return value exists only so this method can initialise the static _esDefault
			// field.
			return 0;
		}		
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Presence is checked under mapName, but the map is stored and read under the fixed
			// key "esDefault". The two agree because registration passes "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				// Each entry pairs a column with its database type name and its CLR type name,
				// matching the esSystemType given to that column in the constructor.
				meta.AddTypeMap("IdRateServiceRouteLinks", new esTypeMap("bigint", "System.Int64"));					
								
				meta.AddTypeMap("RateServiceRouteLinkCreatedDate", new esTypeMap("datetime", "System.DateTime"));					
								
				meta.AddTypeMap("RateServiceRouteLinkCreatedIdUser", new esTypeMap("bigint", "System.Int64"));					
								
				meta.AddTypeMap("RateServiceRouteLinkStatus", new esTypeMap("int", "System.Int32"));					
								
				meta.AddTypeMap("IdRate", new esTypeMap("bigint", "System.Int64"));					
								
				meta.AddTypeMap("FromIdZone", new esTypeMap("bigint", "System.Int64"));					
								
				meta.AddTypeMap("ToIdZone", new esTypeMap("bigint", "System.Int64"));					
								
				meta.AddTypeMap("RateToUseFromIdZone", new esTypeMap("bigint", "System.Int64"));					
								
				meta.AddTypeMap("RateToUseToIdZone", new esTypeMap("bigint", "System.Int64"));					
								
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));					
				
				// Reads and writes both target the same table name.
				meta.Source = "RateServiceRouteLinks";
				meta.Destination = "RateServiceRouteLinks";
				
				// These procedure names are what the provider can use when the connection does not
				// use dynamic SQL.
				meta.spInsert = "proc_RateServiceRouteLinksInsert";				
				meta.spUpdate = "proc_RateServiceRouteLinksUpdate";		
				meta.spDelete = "proc_RateServiceRouteLinksDelete";
				meta.spLoadAll = "proc_RateServiceRouteLinksLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateServiceRouteLinksLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		/// <summary>
		/// Static field initializers run in textual order. meta and mapDelegates below have no
		/// initializers, so the values set by this call are not overwritten. Giving them an
		/// initializer would reset them after registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();


		#region Private Properties

		private static RateServiceRouteLinksMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();
		#endregion		
		
		#region String Property Names

		/// <summary>
		/// ColumnNames holds database column names and PropertyNames holds entity property names.
		/// The constructor pairs them, and here every pair has the same text.
		/// </summary>
		public class ColumnNames
		{
            public const string IdRateServiceRouteLinks = "IdRateServiceRouteLinks";
            public const string RateServiceRouteLinkCreatedDate = "RateServiceRouteLinkCreatedDate";
            public const string RateServiceRouteLinkCreatedIdUser = "RateServiceRouteLinkCreatedIdUser";
            public const string RateServiceRouteLinkStatus = "RateServiceRouteLinkStatus";
            public const string IdRate = "IdRate";
            public const string FromIdZone = "FromIdZone";
            public const string ToIdZone = "ToIdZone";
            public const string RateToUseFromIdZone = "RateToUseFromIdZone";
            public const string RateToUseToIdZone = "RateToUseToIdZone";
            public const string IdClient = "IdClient";
		}
		#endregion	

		#region Properties Names

		public class PropertyNames
		{
            public const string IdRateServiceRouteLinks = "IdRateServiceRouteLinks";
            public const string RateServiceRouteLinkCreatedDate = "RateServiceRouteLinkCreatedDate";
            public const string RateServiceRouteLinkCreatedIdUser = "RateServiceRouteLinkCreatedIdUser";
            public const string RateServiceRouteLinkStatus = "RateServiceRouteLinkStatus";
            public const string IdRate = "IdRate";
            public const string FromIdZone = "FromIdZone";
            public const string ToIdZone = "ToIdZone";
            public const string RateToUseFromIdZone = "RateToUseFromIdZone";
            public const string RateToUseToIdZone = "RateToUseToIdZone";
            public const string IdClient = "IdClient";
		}
		#endregion		
	}
}
