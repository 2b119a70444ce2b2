/*
 * Describes the User table to the EntitySpaces framework. The instance constructor lists 36
 * columns with their ordinals, CLR types and limits, and the esDefault map adds the database type
 * names, the table name and the stored-procedure names. The first time the type is used, the
 * static initializer calls RegisterDelegateesDefault. That method creates the shared singleton,
 * registers its esDefault method in the static delegate dictionary, and runs it once so the
 * provider map is cached. Callers reach the singleton through Meta() and pass a map name to
 * GetProviderMetadata, which finds the delegate and returns the cached map. ColumnNames and
 * PropertyNames hold compile-time constants for the same 36 names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Static fields are not part of the serialized state. meta and mapDelegates are therefore set
	/// by the static initializer in each process rather than carried along with a serialized
	/// instance.
	/// </summary>
	[Serializable]
	public class UserMetadata: esMetadata, IMetadata
	{
		/// <summary>
		/// The process-wide instance that Meta() returns. It stays null until
		/// RegisterDelegateesDefault runs during type initialization.
		/// </summary>
		private static UserMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds that map. The only key this class
		/// adds is "esDefault", and the dictionary is shared by all instances because it is static.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// The same list object that MergeFieldList returns. The constructor never adds to it, so
		/// each instance starts with an empty list and only outside code fills it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Class Constructor

		/// <summary>
		/// Builds the column collection from scratch on every call. RegisterDelegateesDefault calls
		/// this once for the singleton; any other new UserMetadata gets its own separate
		/// collection.
		/// </summary>
		public UserMetadata()
		{
			m_columns						  = new esColumnMetadataCollection();

			esColumnMetadata  m_columnMeta;
	
			// The second argument is the ordinal and must match the order of the Add calls; here
			// the ordinals run 0 to 35 with no gaps. NumericPrecision 19 is the digit count of
			// Int64.MaxValue (9,223,372,036,854,775,807). The Int32 columns below use 10, the
			// digit count of 2,147,483,647.
			m_columnMeta = new esColumnMetadata("IdUser", 0, typeof(System.Int64), esSystemType.Int64);
			m_columnMeta.PropertyName         = "IdUser";
			// IdUser is the only column marked as part of the primary key and the only one marked
			// auto-increment in this list.
			m_columnMeta.IsInPrimaryKey       = true;
			m_columnMeta.IsAutoIncrement      = true;
			m_columnMeta.NumericPrecision     = 19;
			m_columns.Add( m_columnMeta );
		
			// IdUserAsp, UserCreatedDate and UserStatus are, like IdUser, never given IsNullable =
			// true. Every other column sets it to true.
			m_columnMeta = new esColumnMetadata("IdUserAsp", 1, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "IdUserAsp";
			// CharacterMaxLength records the character limit for each String column. The esDefault
			// type map below stores only the type name varchar, so these lengths appear nowhere
			// else in this class.
			m_columnMeta.CharacterMaxLength   = 50;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserEmailAddress", 2, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserEmailAddress";
			m_columnMeta.CharacterMaxLength   = 150;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserFirstName", 3, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserFirstName";
			m_columnMeta.CharacterMaxLength   = 80;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserLastName", 4, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserLastName";
			m_columnMeta.CharacterMaxLength   = 80;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserMobileNumber", 5, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserMobileNumber";
			m_columnMeta.CharacterMaxLength   = 50;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserCreatedDate", 6, typeof(System.DateTime), esSystemType.DateTime);
			m_columnMeta.PropertyName         = "UserCreatedDate";
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserLastLogin", 7, typeof(System.DateTime), esSystemType.DateTime);
			m_columnMeta.PropertyName         = "UserLastLogin";
			// The same Description text is set on five columns: UserLastLogin, UserLastActivity,
			// UserLastKnownLat, UserLastKnownLong and UserLastKnownLocationTime. Nothing in this
			// class reads it back.
			m_columnMeta.Description          = "-nl-";
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserLastActivity", 8, typeof(System.DateTime), esSystemType.DateTime);
			m_columnMeta.PropertyName         = "UserLastActivity";
			m_columnMeta.Description          = "-nl-";
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserStatus", 9, typeof(System.Int32), esSystemType.Int32);
			m_columnMeta.PropertyName         = "UserStatus";
			m_columnMeta.NumericPrecision     = 10;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserLastIdClient", 10, typeof(System.Int64), esSystemType.Int64);
			m_columnMeta.PropertyName         = "UserLastIdClient";
			m_columnMeta.NumericPrecision     = 19;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserCrc", 11, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserCrc";
			m_columnMeta.CharacterMaxLength   = 50;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserShortName", 12, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserShortName";
			m_columnMeta.CharacterMaxLength   = 50;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			// UserLastKnownLat and UserLastKnownLong are String columns of up to 50 characters,
			// and esDefault maps them to varchar. Any numeric handling of their values happens
			// outside this metadata.
			m_columnMeta = new esColumnMetadata("UserLastKnownLat", 13, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserLastKnownLat";
			m_columnMeta.CharacterMaxLength   = 50;
			m_columnMeta.Description          = "-nl-";
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserLastKnownLong", 14, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserLastKnownLong";
			m_columnMeta.CharacterMaxLength   = 50;
			m_columnMeta.Description          = "-nl-";
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserLastKnownLocationTime", 15, typeof(System.DateTime), esSystemType.DateTime);
			m_columnMeta.PropertyName         = "UserLastKnownLocationTime";
			m_columnMeta.Description          = "-nl-";
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserLastKnownLocationCrc", 16, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserLastKnownLocationCrc";
			m_columnMeta.CharacterMaxLength   = 50;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserCurrentIdZone", 17, typeof(System.Int64), esSystemType.Int64);
			m_columnMeta.PropertyName         = "UserCurrentIdZone";
			m_columnMeta.NumericPrecision     = 19;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserTimeZone", 18, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserTimeZone";
			m_columnMeta.CharacterMaxLength   = 50;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			// Each Boolean column in this list is nullable, carries no length or precision, and is
			// mapped to bit in esDefault.
			m_columnMeta = new esColumnMetadata("UserItSupportOnly", 19, typeof(System.Boolean), esSystemType.Boolean);
			m_columnMeta.PropertyName         = "UserItSupportOnly";
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserLastLoginUrl", 20, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserLastLoginUrl";
			m_columnMeta.CharacterMaxLength   = 500;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserEmployeeCode", 21, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserEmployeeCode";
			m_columnMeta.CharacterMaxLength   = 20;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserChatGroups", 22, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserChatGroups";
			m_columnMeta.CharacterMaxLength   = 500;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserTermsOfServiceAcceptance", 23, typeof(System.DateTime), esSystemType.DateTime);
			m_columnMeta.PropertyName         = "UserTermsOfServiceAcceptance";
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserTermsOfServiceInfo", 24, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserTermsOfServiceInfo";
			m_columnMeta.CharacterMaxLength   = 500;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("GoogleTwoFactorEnabled", 25, typeof(System.Boolean), esSystemType.Boolean);
			m_columnMeta.PropertyName         = "GoogleTwoFactorEnabled";
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("GoogleTwoFactorSecretKey", 26, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "GoogleTwoFactorSecretKey";
			m_columnMeta.CharacterMaxLength   = 20;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("GoogleTwoFactorRequired", 27, typeof(System.Boolean), esSystemType.Boolean);
			m_columnMeta.PropertyName         = "GoogleTwoFactorRequired";
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserTogglId", 28, typeof(System.Int32), esSystemType.Int32);
			m_columnMeta.PropertyName         = "UserTogglId";
			m_columnMeta.NumericPrecision     = 10;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserBiCrc", 29, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "UserBiCrc";
			m_columnMeta.CharacterMaxLength   = 50;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserForceArchiveDatabaseGroup", 30, typeof(System.Int32), esSystemType.Int32);
			m_columnMeta.PropertyName         = "UserForceArchiveDatabaseGroup";
			m_columnMeta.NumericPrecision     = 10;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("PlivoEndpoint", 31, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "PlivoEndpoint";
			m_columnMeta.CharacterMaxLength   = 200;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("DuoUserName", 32, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "DuoUserName";
			m_columnMeta.CharacterMaxLength   = 100;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("DuoTxnId", 33, typeof(System.String), esSystemType.String);
			m_columnMeta.PropertyName         = "DuoTxnId";
			m_columnMeta.CharacterMaxLength   = 50;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			m_columnMeta = new esColumnMetadata("UserLastKnownIdVehicle", 34, typeof(System.Int64), esSystemType.Int64);
			m_columnMeta.PropertyName         = "UserLastKnownIdVehicle";
			m_columnMeta.NumericPrecision     = 19;
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
		
			// This is the last column, at ordinal 35. A new column goes after it with ordinal 36
			// and needs matching entries in esDefault, ColumnNames and PropertyNames.
			m_columnMeta = new esColumnMetadata("UserForcePwdReset", 35, typeof(System.Boolean), esSystemType.Boolean);
			m_columnMeta.PropertyName         = "UserForcePwdReset";
			m_columnMeta.IsNullable           = true;
			m_columns.Add( m_columnMeta );
			
		
		}
	
		#endregion
		
	
		/// <summary>
		/// Reading meta requires the static field initializers, including _esDefault, to have run.
		/// Because of that, this returns the singleton built by RegisterDelegateesDefault rather
		/// than null.
		/// </summary>
		static public UserMetadata Meta()
		{
			return meta;
		}
		
		
		/// <summary>
		/// Exposes the identifier held in the esMetadata base field m_dataID; this class never sets
		/// it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		
		/// <summary>
		/// Always false; the only map registered in mapDelegates is esDefault.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		/// <summary>
		/// Returns the base collection the constructor filled, with its 36 entries added in ordinal
		/// order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		/// <summary>
		/// Looks up the builder delegate registered under mapName and calls it; for "esDefault"
		/// that returns the cached provider map. The Dictionary indexer throws KeyNotFoundException
		/// for a name that was never registered. The null branch is therefore reached only when a
		/// registered value is itself null.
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
		/// Runs from the initializer of _esDefault during type initialization. The lock serializes
		/// the setup, and the null checks keep any existing dictionary or singleton in place.
		/// Dictionary.Add throws ArgumentException if "esDefault" is already a key, so this method
		/// is built to run a single time.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(UserMetadata))
			{
				if(UserMetadata.mapDelegates == null)
				{
					UserMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (UserMetadata.meta == null)
				{
					UserMetadata.meta = new UserMetadata();
				}
				
				// Binding the delegate to meta.esDefault means every later GetProviderMetadata
				// call, from any instance, reads and fills the singleton's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate once here builds and caches the map up front, so later
				// lookups only read the dictionary.
				mapMethod("esDefault");
			}
			// The return value exists only so this method can initialize the static field
			// _esDefault; the 0 itself carries no meaning.
			return 0;
		}	
		
		/// <summary>
		/// Builds the provider map on the first call and returns the cached one afterwards. The
		/// presence check uses mapName, but the store and the return use the fixed key "esDefault".
		/// The only registered caller passes "esDefault", so both refer to the same entry. For
		/// example, the call from RegisterDelegateesDefault finds no entry and fills it, and a
		/// later GetProviderMetadata("esDefault") skips the block and returns that same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each entry pairs a column name from the constructor with a database type name
				// and a CLR type name. The 36 entries must stay in step with the 36 columns:
				// bigint with Int64, int with Int32, bit with Boolean, datetime with DateTime and
				// varchar with String.
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUserAsp", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserEmailAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserFirstName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserLastName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserMobileNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("UserLastLogin", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("UserLastActivity", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("UserStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserLastIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("UserCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserShortName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserLastKnownLat", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserLastKnownLong", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserLastKnownLocationTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("UserLastKnownLocationCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserCurrentIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("UserTimeZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserItSupportOnly", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserLastLoginUrl", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserEmployeeCode", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserChatGroups", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserTermsOfServiceAcceptance", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("UserTermsOfServiceInfo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("GoogleTwoFactorEnabled", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("GoogleTwoFactorSecretKey", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("GoogleTwoFactorRequired", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserTogglId", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserBiCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserForceArchiveDatabaseGroup", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PlivoEndpoint", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DuoUserName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DuoTxnId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserLastKnownIdVehicle", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("UserForcePwdReset", new esTypeMap("bit", "System.Boolean"));			
				
				
				
				// Source and Destination are both set to the table name User.
				meta.Source = "User";
				meta.Destination = "User";
				
				// These are only procedure names. Renaming a procedure in the database requires
				// changing the matching string here.
				meta.spInsert = "proc_UserInsert";				
				meta.spUpdate = "proc_UserUpdate";		
				meta.spDelete = "proc_UserDelete";
				meta.spLoadAll = "proc_UserLoadAll";
				meta.spLoadByPrimaryKey = "proc_UserLoadByPrimaryKey";
				
				// Stored on this instance, which is meta when called through the registered
				// delegate, so the map is built once per process.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order, and meta and mapDelegates have no
		/// initializers of their own, so both are still null when this runs. The call fills both
		/// before Meta() or GetProviderMetadata can return anything.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Database column names as constants, one per column in the constructor. Each matches the
		/// first argument passed to its esColumnMetadata.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdUser = "IdUser";
			public const string IdUserAsp = "IdUserAsp";
			public const string UserEmailAddress = "UserEmailAddress";
			public const string UserFirstName = "UserFirstName";
			public const string UserLastName = "UserLastName";
			public const string UserMobileNumber = "UserMobileNumber";
			public const string UserCreatedDate = "UserCreatedDate";
			public const string UserLastLogin = "UserLastLogin";
			public const string UserLastActivity = "UserLastActivity";
			public const string UserStatus = "UserStatus";
			public const string UserLastIdClient = "UserLastIdClient";
			public const string UserCrc = "UserCrc";
			public const string UserShortName = "UserShortName";
			public const string UserLastKnownLat = "UserLastKnownLat";
			public const string UserLastKnownLong = "UserLastKnownLong";
			public const string UserLastKnownLocationTime = "UserLastKnownLocationTime";
			public const string UserLastKnownLocationCrc = "UserLastKnownLocationCrc";
			public const string UserCurrentIdZone = "UserCurrentIdZone";
			public const string UserTimeZone = "UserTimeZone";
			public const string UserItSupportOnly = "UserItSupportOnly";
			public const string UserLastLoginUrl = "UserLastLoginUrl";
			public const string UserEmployeeCode = "UserEmployeeCode";
			public const string UserChatGroups = "UserChatGroups";
			public const string UserTermsOfServiceAcceptance = "UserTermsOfServiceAcceptance";
			public const string UserTermsOfServiceInfo = "UserTermsOfServiceInfo";
			public const string GoogleTwoFactorEnabled = "GoogleTwoFactorEnabled";
			public const string GoogleTwoFactorSecretKey = "GoogleTwoFactorSecretKey";
			public const string GoogleTwoFactorRequired = "GoogleTwoFactorRequired";
			public const string UserTogglId = "UserTogglId";
			public const string UserBiCrc = "UserBiCrc";
			public const string UserForceArchiveDatabaseGroup = "UserForceArchiveDatabaseGroup";
			public const string PlivoEndpoint = "PlivoEndpoint";
			public const string DuoUserName = "DuoUserName";
			public const string DuoTxnId = "DuoTxnId";
			public const string UserLastKnownIdVehicle = "UserLastKnownIdVehicle";
			public const string UserForcePwdReset = "UserForcePwdReset";
		}
		
		/// <summary>
		/// Property names as constants, matching each PropertyName set in the constructor. Every
		/// one here equals its column name, so renaming a column means updating both this class and
		/// ColumnNames, along with the constructor and esDefault.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdUser = "IdUser";
			public const string IdUserAsp = "IdUserAsp";
			public const string UserEmailAddress = "UserEmailAddress";
			public const string UserFirstName = "UserFirstName";
			public const string UserLastName = "UserLastName";
			public const string UserMobileNumber = "UserMobileNumber";
			public const string UserCreatedDate = "UserCreatedDate";
			public const string UserLastLogin = "UserLastLogin";
			public const string UserLastActivity = "UserLastActivity";
			public const string UserStatus = "UserStatus";
			public const string UserLastIdClient = "UserLastIdClient";
			public const string UserCrc = "UserCrc";
			public const string UserShortName = "UserShortName";
			public const string UserLastKnownLat = "UserLastKnownLat";
			public const string UserLastKnownLong = "UserLastKnownLong";
			public const string UserLastKnownLocationTime = "UserLastKnownLocationTime";
			public const string UserLastKnownLocationCrc = "UserLastKnownLocationCrc";
			public const string UserCurrentIdZone = "UserCurrentIdZone";
			public const string UserTimeZone = "UserTimeZone";
			public const string UserItSupportOnly = "UserItSupportOnly";
			public const string UserLastLoginUrl = "UserLastLoginUrl";
			public const string UserEmployeeCode = "UserEmployeeCode";
			public const string UserChatGroups = "UserChatGroups";
			public const string UserTermsOfServiceAcceptance = "UserTermsOfServiceAcceptance";
			public const string UserTermsOfServiceInfo = "UserTermsOfServiceInfo";
			public const string GoogleTwoFactorEnabled = "GoogleTwoFactorEnabled";
			public const string GoogleTwoFactorSecretKey = "GoogleTwoFactorSecretKey";
			public const string GoogleTwoFactorRequired = "GoogleTwoFactorRequired";
			public const string UserTogglId = "UserTogglId";
			public const string UserBiCrc = "UserBiCrc";
			public const string UserForceArchiveDatabaseGroup = "UserForceArchiveDatabaseGroup";
			public const string PlivoEndpoint = "PlivoEndpoint";
			public const string DuoUserName = "DuoUserName";
			public const string DuoTxnId = "DuoTxnId";
			public const string UserLastKnownIdVehicle = "UserLastKnownIdVehicle";
			public const string UserForcePwdReset = "UserForcePwdReset";
		}
	}
}
