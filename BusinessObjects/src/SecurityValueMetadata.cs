/*
 * Describes a six-column SecurityValue table to the EntitySpaces framework: column names,
 * ordinals, CLR and database types, key and nullability flags, and the table and stored procedure
 * names used to load and save rows. The static field at the end creates one shared instance during
 * type initialization, then registers and runs the esDefault mapping so that provider metadata is
 * cached before any query asks for it. Callers reach that instance through Meta() and fetch
 * provider metadata by map name through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects {
	[Serializable]
	public class SecurityValueMetadata : esMetadata, IMetadata
	{
		#region Data Structure
		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata;
		/// RegisterDelegateesDefault adds esDefault as its only key.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// The shared instance returned by Meta(); it is null until RegisterDelegateesDefault runs.
		/// </summary>
		static private SecurityValueMetadata meta;
		
		public List<String> mergeFieldList = new List<String>();

		public List<String> MergeFieldList {get {return mergeFieldList;}}

		/// <summary>
		/// Adds the columns in ordinal order 0 to 5; esDefault repeats the same six names in its
		/// type maps, so a column added here also needs an entry there.
		/// </summary>
		public SecurityValueMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// Identity column: it is the primary key, the database generates its value on insert,
			// and a precision of 19 digits covers the full Int64 range.
			c = new esColumnMetadata(SecurityValueMetadata.ColumnNames.IdSecurityValue, 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = SecurityValueMetadata.PropertyNames.IdSecurityValue;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityValueMetadata.ColumnNames.IdSecurityControl, 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = SecurityValueMetadata.PropertyNames.IdSecurityControl;
			c.NumericPrecision = 19;
			c.IsNullable = true;	
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityValueMetadata.ColumnNames.SecurityValue, 2, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = SecurityValueMetadata.PropertyNames.SecurityValue;
			c.NumericPrecision = 10;	
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityValueMetadata.ColumnNames.IdUserClient, 3, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = SecurityValueMetadata.PropertyNames.IdUserClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;	
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityValueMetadata.ColumnNames.IdSecurityRole, 4, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = SecurityValueMetadata.PropertyNames.IdSecurityRole;
			c.NumericPrecision = 19;
			c.IsNullable = true;	
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityValueMetadata.ColumnNames.SecurityValueEnabled, 5, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = SecurityValueMetadata.PropertyNames.SecurityValueEnabled;	
			m_columns.Add(c);
				
		}
		#endregion
		
		static public SecurityValueMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID { get { return base.m_dataID; } }
		public bool MultiProviderMode { get { return false; } }
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
	
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdSecurityValue = "IdSecurityValue";
			 public const string IdSecurityControl = "IdSecurityControl";
			 public const string SecurityValue = "SecurityValue";
			 public const string IdUserClient = "IdUserClient";
			 public const string IdSecurityRole = "IdSecurityRole";
			 public const string SecurityValueEnabled = "SecurityValueEnabled";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdSecurityValue = "IdSecurityValue";
			 public const string IdSecurityControl = "IdSecurityControl";
			 public const string SecurityValue = "SecurityValue";
			 public const string IdUserClient = "IdUserClient";
			 public const string IdSecurityRole = "IdSecurityRole";
			 public const string SecurityValueEnabled = "SecurityValueEnabled";
		}
		#endregion
		
		/// <summary>
		/// Looks up the builder for mapName and runs it; a name that was never registered makes the
		/// dictionary indexer throw KeyNotFoundException before the null check is reached.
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
		/// Creates the delegate table and the shared instance if they are missing, registers
		/// esDefault, and calls it at once so the metadata is cached; the lock serializes this with
		/// other code that locks the same type object.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SecurityValueMetadata))
			{
				if(SecurityValueMetadata.mapDelegates == null)
				{
					SecurityValueMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SecurityValueMetadata.meta == null)
				{
					SecurityValueMetadata.meta = new SecurityValueMetadata();
				}

				// The delegate is bound to the shared instance, so what it builds is stored in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The first call builds and stores the map; later calls return the cached object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a database type name with the CLR type that the constructor
				// gives the same column.
				meta.AddTypeMap("IdSecurityValue", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdSecurityControl", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("SecurityValue", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("IdUserClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdSecurityRole", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("SecurityValueEnabled", new esTypeMap("bit", "System.Boolean"));		
				
				
				
				meta.Source = "SecurityValue";
				meta.Destination = "SecurityValue";
				
				// These are the stored procedures for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_SecurityValueInsert";				
				meta.spUpdate = "proc_SecurityValueUpdate";		
				meta.spDelete = "proc_SecurityValueDelete";
				meta.spLoadAll = "proc_SecurityValueLoadAll";
				meta.spLoadByPrimaryKey = "proc_SecurityValueLoadByPrimaryKey";
											
				this.m_providerMetadataMaps["esDefault"] = meta;				
			}

			return m_providerMetadataMaps["esDefault"];
		}
		#endregion
		/// <summary>
		/// Initializing this field triggers the registration; mapDelegates and meta are declared
		/// above it with no initializers, so nothing resets them afterward.
		/// </summary>
		static private int _esDefault = SecurityValueMetadata.RegisterDelegateesDefault();
		
	}
}
