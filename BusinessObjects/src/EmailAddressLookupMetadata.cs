/*
 * Describes the EmailAddressLookup table for EntitySpaces. Each instance lists nine columns with
 * their ordinals, types, sizes, key and null flags, and a static singleton returned by Meta() is
 * what the collection and query classes give the framework. The static field _esDefault is
 * initialized by calling RegisterDelegateesDefault. That call builds the singleton, registers the
 * esDefault mapping delegate and runs it once. GetProviderMetadata finds that delegate by name,
 * and esDefault builds and caches the type map, table names and procedure names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class EmailAddressLookupMetadata : esMetadata, IMetadata
	{	
		#region Meta Construction

		/// <summary>
		/// Shared instance, created once inside RegisterDelegateesDefault behind a null check;
		/// Meta() returns it.
		/// </summary>
		private static EmailAddressLookupMetadata meta;

		/// <summary>
		/// Maps a name to the delegate that builds that provider map; RegisterDelegateesDefault
		/// adds the "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	
		/// <summary>
		/// Fills m_columns in ordinal order 0 to 8, so each ordinal equals the column's position in
		/// the collection. IdEmailAddressLookup is the auto-increment primary key. IdClient, IdUser
		/// and the contact name, phone and meta columns are nullable, while EmailAddress, status
		/// and last-used never set IsNullable.
		/// </summary>
		public EmailAddressLookupMetadata()
		{
			#region Columns

			m_columns = new esColumnMetadataCollection(); 
	
			esColumnMetadata c;
	
			// NumericPrecision 19 is the digit count of a 64-bit integer; the 10 used for the
			// Int32 status column below is the same measure for 32 bits.
			c = new esColumnMetadata("IdEmailAddressLookup", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName	= "IdEmailAddressLookup";
			c.NumericPrecision = 19;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			m_columns.Add(c);
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName	= "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata("IdUser", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName	= "IdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata("EmailAddress", 3, typeof(System.String), esSystemType.String);
			c.PropertyName	= "EmailAddress";
			c.CharacterMaxLength	= 500;
			m_columns.Add(c);
			c = new esColumnMetadata("EmailAddressLookupStatus", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName	= "EmailAddressLookupStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
			c = new esColumnMetadata("EmailAddressLookupLastUsed", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName	= "EmailAddressLookupLastUsed";
			m_columns.Add(c);
			c = new esColumnMetadata("EmailAddressLookupContactName", 6, typeof(System.String), esSystemType.String);
			c.PropertyName	= "EmailAddressLookupContactName";
			c.CharacterMaxLength	= 100;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata("EmailAddressLookupContactPhone", 7, typeof(System.String), esSystemType.String);
			c.PropertyName	= "EmailAddressLookupContactPhone";
			c.CharacterMaxLength	= 50;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata("EmailAddressLookupMeta", 8, typeof(System.String), esSystemType.String);
			c.PropertyName	= "EmailAddressLookupMeta";
			c.CharacterMaxLength	= 650;
			c.IsNullable = true;
			m_columns.Add(c);

			#endregion
		}
		
		public static EmailAddressLookupMetadata Meta()
		{
			return meta;
		}
		
		
	
		#endregion
		
		/// <summary>
		/// Runs from the _esDefault static initializer, with the lock on the type object
		/// serializing it. It creates the dictionary and the singleton if they are null, then
		/// registers the esDefault delegate and calls it once so the provider map is built up
		/// front. The returned 0 only gives the static field a value to hold.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(EmailAddressLookupMetadata))
			{
				if(EmailAddressLookupMetadata.mapDelegates == null)
				{
					EmailAddressLookupMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(EmailAddressLookupMetadata.meta == null)
				{
					EmailAddressLookupMetadata.meta = new EmailAddressLookupMetadata();
				}
				
				esMetadata.MapToMeta mapDelegate = new esMetadata.MapToMeta(meta.esDefault);

				// Dictionary.Add throws on a duplicate key, so this registration can only succeed
				// once.
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}		
		
		public System.Guid DataID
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
		
		#region ColumnNames
		/// <summary>
		/// Database column names; every column item in esEmailAddressLookupQuery is built from
		/// these constants.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdEmailAddressLookup = "IdEmailAddressLookup";
			public const string IdClient = "IdClient";
			public const string IdUser = "IdUser";
			public const string EmailAddress = "EmailAddress";
			public const string EmailAddressLookupStatus = "EmailAddressLookupStatus";
			public const string EmailAddressLookupLastUsed = "EmailAddressLookupLastUsed";
			public const string EmailAddressLookupContactName = "EmailAddressLookupContactName";
			public const string EmailAddressLookupContactPhone = "EmailAddressLookupContactPhone";
			public const string EmailAddressLookupMeta = "EmailAddressLookupMeta";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, each equal to its column name for this table.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdEmailAddressLookup = "IdEmailAddressLookup";
			public const string IdClient = "IdClient";
			public const string IdUser = "IdUser";
			public const string EmailAddress = "EmailAddress";
			public const string EmailAddressLookupStatus = "EmailAddressLookupStatus";
			public const string EmailAddressLookupLastUsed = "EmailAddressLookupLastUsed";
			public const string EmailAddressLookupContactName = "EmailAddressLookupContactName";
			public const string EmailAddressLookupContactPhone = "EmailAddressLookupContactPhone";
			public const string EmailAddressLookupMeta = "EmailAddressLookupMeta";
		}
		#endregion	
		
        /// <summary>
        /// The public field and the MergeFieldList property expose the same list instance.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
        
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		/// <summary>
		/// An unknown name makes the Dictionary indexer throw KeyNotFoundException. The null branch
		/// is reached only if a null delegate was stored.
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
		/// Maps to EmailAddressLookup
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call; later calls skip to the cached object under
			// the "esDefault" key.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
	 			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry pairs a column with its database type name and CLR type, and must
				// stay in step with the column list in the constructor.
				meta.AddTypeMap("IdEmailAddressLookup", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("EmailAddress", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("EmailAddressLookupStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("EmailAddressLookupLastUsed", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("EmailAddressLookupContactName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("EmailAddressLookupContactPhone", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("EmailAddressLookupMeta", new esTypeMap("varchar", "System.String"));			

				
				
				// Source is the table read from and Destination the table written to; here both
				// name the same table.
				meta.Source = "EmailAddressLookup";
				meta.Destination = "EmailAddressLookup";

				meta.spInsert = "proc_EmailAddressLookupInsert";				
				meta.spUpdate = "proc_EmailAddressLookupUpdate";		
				meta.spDelete = "proc_EmailAddressLookupDelete";
				meta.spLoadAll = "proc_EmailAddressLookupLoadAll";
				meta.spLoadByPrimaryKey = "proc_EmailAddressLookupLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// Static initializers run in textual order, and meta and mapDelegates have no
		/// initializers, so both are null when this runs and are created inside
		/// RegisterDelegateesDefault.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
	}
}
