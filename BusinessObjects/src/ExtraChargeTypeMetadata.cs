/*
 * Describes one database table's 43 columns to the EntitySpaces framework, so that entity and
 * query classes can map table rows to typed .NET properties. The constructor lists each column
 * with its ordinal, CLR type, key and identity flags, length or precision, and nullability. When
 * the type is initialized, the static initializer on _esDefault creates the single shared instance
 * and registers an "esDefault" provider map. That map adds database type names, the table name and
 * stored procedure names. Callers reach the shared instance through Meta() and the map through
 * GetProviderMetadata("esDefault"), and the built map is cached on that instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{

	/// <summary>
	/// Serializable so the metadata can travel with serialized EntitySpaces objects. It exposes
	/// columns, merge fields and provider maps through the IMetadata members below.
	/// </summary>
	[Serializable]
	public class ExtraChargeTypeMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance handed out by Meta(). It is assigned only inside
		/// RegisterDelegateesDefault, under the type lock, and that runs from the _esDefault static
		/// initializer.
		/// </summary>
		private static ExtraChargeTypeMetadata meta;

		/// <summary>
		/// Map name to builder delegate, shared by all instances. The only entry added here is
		/// "esDefault". GetProviderMetadata reads it with the dictionary indexer, so an
		/// unregistered name throws rather than returning null.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty on every instance, and nothing in this class adds to it. MergeFieldList
		/// returns this same list object, so anything added through the property shows up here too.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Each column's ordinal, the second constructor argument, matches its position in
		/// m_columns and runs from 0 to 42 with no gaps. A new column needs the next ordinal, a
		/// ColumnNames and PropertyNames constant, and a type map in esDefault.
		/// </summary>
		public ExtraChargeTypeMetadata()
		{
	
			// Replaces the base class's column collection, which the Columns property then
			// exposes.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	
			// The identity primary key: the database generates it on insert. A precision of 19
			// matches the 19 decimal digits an Int64 can hold.
			c = new esColumnMetadata("IdExtraChargeTypes", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExtraChargeTypes";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;		
			m_columns.Add(c);
				
			// Nullable, unlike the primary key, so a row need not carry a client id.
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";			
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// IsNullable is not set here, unlike on IdClient, and the length limit is 255
			// characters.
			c = new esColumnMetadata("ExtraChargeName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExtraChargeName";			
			c.CharacterMaxLength = 255;		
			m_columns.Add(c);
				
			// This flag, the next two, and ExtraChargeCreatedDate leave IsNullable unset. From
			// ExtraChargeDefaultShowCustomer onward, every Boolean column sets it to true.
			c = new esColumnMetadata("ExtraChargeUnitsRequired", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeUnitsRequired";			
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeDriverNotesRequired", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeDriverNotesRequired";			
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeTypeEnabled", 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeTypeEnabled";			
			m_columns.Add(c);
				
			// A nullable string of at most 50 characters.
			c = new esColumnMetadata("ExtraChargeCrc", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExtraChargeCrc";			
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// A DateTime column with no length or precision set. IsNullable is left unset.
			c = new esColumnMetadata("ExtraChargeCreatedDate", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExtraChargeCreatedDate";			
			m_columns.Add(c);
				
			// Int32 columns carry precision 10, the digit count of the largest Int32, as
			// ExtraChargeMobileDisplayType does below.
			c = new esColumnMetadata("ExtraChargeUsageType", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ExtraChargeUsageType";			
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeCreatedIdUser", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ExtraChargeCreatedIdUser";			
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeDefaultShowCustomer", 10, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeDefaultShowCustomer";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			// CharacterMaxLength 2147483647 is int.MaxValue, which marks this string as having no
			// practical length limit, unlike the bounded strings of 50 to 2000 characters.
			c = new esColumnMetadata("ExtraChargeAutoAddLogic", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExtraChargeAutoAddLogic";			
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeSingleUsage", 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeSingleUsage";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The four rate columns and the two minimum charge columns are Decimal with precision
			// 19. In esDefault they map to the database type money.
			c = new esColumnMetadata("ExtraChargeDefaultCustomerRate", 13, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ExtraChargeDefaultCustomerRate";			
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeDefaultAgentRate", 14, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ExtraChargeDefaultAgentRate";			
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The percent columns are also Decimal mapped to money, so a percentage is stored with
			// the same type as the money rates.
			c = new esColumnMetadata("ExtraChargeDefaultCustomerRatePercent", 15, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ExtraChargeDefaultCustomerRatePercent";			
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeDefaultAgentRatePercent", 16, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ExtraChargeDefaultAgentRatePercent";			
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeRequiresApproval", 17, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeRequiresApproval";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeAutoAddToCustomerOnly", 18, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeAutoAddToCustomerOnly";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeExcludeFromAllLevies", 19, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeExcludeFromAllLevies";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeShowPriceCheck", 20, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeShowPriceCheck";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeAutoAddSpecialInst", 21, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeAutoAddSpecialInst";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeTypeIsFlatRate", 22, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeTypeIsFlatRate";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			// A nullable string of at most 500 characters, the same limit as ExtraChargeMemo and
			// ExtraChargePublicHelpText.
			c = new esColumnMetadata("ExtraChargeTypeAka", 23, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExtraChargeTypeAka";			
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// A nullable Int64 with precision 19, like IdClient and ExtraChargeCreatedIdUser.
			c = new esColumnMetadata("ExtraChargeForceIdRate", 24, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ExtraChargeForceIdRate";			
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeMemo", 25, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExtraChargeMemo";			
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargePhotoRequired", 26, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargePhotoRequired";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeDisableAtl", 27, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeDisableAtl";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeHideWidget", 28, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeHideWidget";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeHidePortal", 29, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeHidePortal";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeDefaultCustomerMinCharge", 30, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ExtraChargeDefaultCustomerMinCharge";			
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeDefaultAgentMinCharge", 31, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ExtraChargeDefaultAgentMinCharge";			
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeShowFutilePickup", 32, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeShowFutilePickup";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeExcludeShadowMargin", 33, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeExcludeShadowMargin";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			// This column and ExtraChargeExcludeServiceLevelsWidget allow 2000 characters.
			// ExtraChargeExcludeCustomerDataFilterTags between them allows only 200.
			c = new esColumnMetadata("ExtraChargeExcludeServiceLevels", 34, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExtraChargeExcludeServiceLevels";			
			c.CharacterMaxLength = 2000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeExcludeCustomerDataFilterTags", 35, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExtraChargeExcludeCustomerDataFilterTags";			
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeExcludeServiceLevelsWidget", 36, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExtraChargeExcludeServiceLevelsWidget";			
			c.CharacterMaxLength = 2000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargePublicHelpText", 37, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExtraChargePublicHelpText";			
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeAllowMergeWithParent", 38, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeAllowMergeWithParent";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The second Int32 column. It is nullable with precision 10, like
			// ExtraChargeUsageType.
			c = new esColumnMetadata("ExtraChargeMobileDisplayType", 39, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ExtraChargeMobileDisplayType";			
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeHideFromAllCustomer", 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeHideFromAllCustomer";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ExtraChargeIgnoreDriverQty", 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeIgnoreDriverQty";			
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Ordinal 42 is the last column, which makes 43 columns in all. esDefault has one type
			// map for each.
			c = new esColumnMetadata("ExtraChargeOverrideRelPublicTracking", 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExtraChargeOverrideRelPublicTracking";			
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the instance built during type initialization. Reading the static field makes
		/// the _esDefault initializer run first, so every caller gets the same object.
		/// </summary>
		public static ExtraChargeTypeMetadata Meta()
		{
			return meta;
		}
		
		/// <summary>
		/// Reads the identifier held by the esMetadata base class; nothing in this class sets it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, so only the single "esDefault" map applies and no per-provider maps are
		/// registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		/// <summary>
		/// Returns the collection filled by the constructor, with columns in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}
		
		/// <summary>
		/// Returns the list object held in mergeFieldList, so changes made through it are kept on
		/// this instance.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Each value equals the column name passed to esColumnMetadata, so queries can name
		/// columns without string literals. Renaming a column means changing the constructor, this
		/// class and the type map together.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdExtraChargeTypes = "IdExtraChargeTypes";
			 public const string IdClient = "IdClient";
			 public const string ExtraChargeName = "ExtraChargeName";
			 public const string ExtraChargeUnitsRequired = "ExtraChargeUnitsRequired";
			 public const string ExtraChargeDriverNotesRequired = "ExtraChargeDriverNotesRequired";
			 public const string ExtraChargeTypeEnabled = "ExtraChargeTypeEnabled";
			 public const string ExtraChargeCrc = "ExtraChargeCrc";
			 public const string ExtraChargeCreatedDate = "ExtraChargeCreatedDate";
			 public const string ExtraChargeUsageType = "ExtraChargeUsageType";
			 public const string ExtraChargeCreatedIdUser = "ExtraChargeCreatedIdUser";
			 public const string ExtraChargeDefaultShowCustomer = "ExtraChargeDefaultShowCustomer";
			 public const string ExtraChargeAutoAddLogic = "ExtraChargeAutoAddLogic";
			 public const string ExtraChargeSingleUsage = "ExtraChargeSingleUsage";
			 public const string ExtraChargeDefaultCustomerRate = "ExtraChargeDefaultCustomerRate";
			 public const string ExtraChargeDefaultAgentRate = "ExtraChargeDefaultAgentRate";
			 public const string ExtraChargeDefaultCustomerRatePercent = "ExtraChargeDefaultCustomerRatePercent";
			 public const string ExtraChargeDefaultAgentRatePercent = "ExtraChargeDefaultAgentRatePercent";
			 public const string ExtraChargeRequiresApproval = "ExtraChargeRequiresApproval";
			 public const string ExtraChargeAutoAddToCustomerOnly = "ExtraChargeAutoAddToCustomerOnly";
			 public const string ExtraChargeExcludeFromAllLevies = "ExtraChargeExcludeFromAllLevies";
			 public const string ExtraChargeShowPriceCheck = "ExtraChargeShowPriceCheck";
			 public const string ExtraChargeAutoAddSpecialInst = "ExtraChargeAutoAddSpecialInst";
			 public const string ExtraChargeTypeIsFlatRate = "ExtraChargeTypeIsFlatRate";
			 public const string ExtraChargeTypeAka = "ExtraChargeTypeAka";
			 public const string ExtraChargeForceIdRate = "ExtraChargeForceIdRate";
			 public const string ExtraChargeMemo = "ExtraChargeMemo";
			 public const string ExtraChargePhotoRequired = "ExtraChargePhotoRequired";
			 public const string ExtraChargeDisableAtl = "ExtraChargeDisableAtl";
			 public const string ExtraChargeHideWidget = "ExtraChargeHideWidget";
			 public const string ExtraChargeHidePortal = "ExtraChargeHidePortal";
			 public const string ExtraChargeDefaultCustomerMinCharge = "ExtraChargeDefaultCustomerMinCharge";
			 public const string ExtraChargeDefaultAgentMinCharge = "ExtraChargeDefaultAgentMinCharge";
			 public const string ExtraChargeShowFutilePickup = "ExtraChargeShowFutilePickup";
			 public const string ExtraChargeExcludeShadowMargin = "ExtraChargeExcludeShadowMargin";
			 public const string ExtraChargeExcludeServiceLevels = "ExtraChargeExcludeServiceLevels";
			 public const string ExtraChargeExcludeCustomerDataFilterTags = "ExtraChargeExcludeCustomerDataFilterTags";
			 public const string ExtraChargeExcludeServiceLevelsWidget = "ExtraChargeExcludeServiceLevelsWidget";
			 public const string ExtraChargePublicHelpText = "ExtraChargePublicHelpText";
			 public const string ExtraChargeAllowMergeWithParent = "ExtraChargeAllowMergeWithParent";
			 public const string ExtraChargeMobileDisplayType = "ExtraChargeMobileDisplayType";
			 public const string ExtraChargeHideFromAllCustomer = "ExtraChargeHideFromAllCustomer";
			 public const string ExtraChargeIgnoreDriverQty = "ExtraChargeIgnoreDriverQty";
			 public const string ExtraChargeOverrideRelPublicTracking = "ExtraChargeOverrideRelPublicTracking";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Here each value equals its ColumnNames counterpart, because the constructor sets every
		/// PropertyName to the column name. If a property name ever differs, only this class and
		/// that PropertyName change.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdExtraChargeTypes = "IdExtraChargeTypes";
			 public const string IdClient = "IdClient";
			 public const string ExtraChargeName = "ExtraChargeName";
			 public const string ExtraChargeUnitsRequired = "ExtraChargeUnitsRequired";
			 public const string ExtraChargeDriverNotesRequired = "ExtraChargeDriverNotesRequired";
			 public const string ExtraChargeTypeEnabled = "ExtraChargeTypeEnabled";
			 public const string ExtraChargeCrc = "ExtraChargeCrc";
			 public const string ExtraChargeCreatedDate = "ExtraChargeCreatedDate";
			 public const string ExtraChargeUsageType = "ExtraChargeUsageType";
			 public const string ExtraChargeCreatedIdUser = "ExtraChargeCreatedIdUser";
			 public const string ExtraChargeDefaultShowCustomer = "ExtraChargeDefaultShowCustomer";
			 public const string ExtraChargeAutoAddLogic = "ExtraChargeAutoAddLogic";
			 public const string ExtraChargeSingleUsage = "ExtraChargeSingleUsage";
			 public const string ExtraChargeDefaultCustomerRate = "ExtraChargeDefaultCustomerRate";
			 public const string ExtraChargeDefaultAgentRate = "ExtraChargeDefaultAgentRate";
			 public const string ExtraChargeDefaultCustomerRatePercent = "ExtraChargeDefaultCustomerRatePercent";
			 public const string ExtraChargeDefaultAgentRatePercent = "ExtraChargeDefaultAgentRatePercent";
			 public const string ExtraChargeRequiresApproval = "ExtraChargeRequiresApproval";
			 public const string ExtraChargeAutoAddToCustomerOnly = "ExtraChargeAutoAddToCustomerOnly";
			 public const string ExtraChargeExcludeFromAllLevies = "ExtraChargeExcludeFromAllLevies";
			 public const string ExtraChargeShowPriceCheck = "ExtraChargeShowPriceCheck";
			 public const string ExtraChargeAutoAddSpecialInst = "ExtraChargeAutoAddSpecialInst";
			 public const string ExtraChargeTypeIsFlatRate = "ExtraChargeTypeIsFlatRate";
			 public const string ExtraChargeTypeAka = "ExtraChargeTypeAka";
			 public const string ExtraChargeForceIdRate = "ExtraChargeForceIdRate";
			 public const string ExtraChargeMemo = "ExtraChargeMemo";
			 public const string ExtraChargePhotoRequired = "ExtraChargePhotoRequired";
			 public const string ExtraChargeDisableAtl = "ExtraChargeDisableAtl";
			 public const string ExtraChargeHideWidget = "ExtraChargeHideWidget";
			 public const string ExtraChargeHidePortal = "ExtraChargeHidePortal";
			 public const string ExtraChargeDefaultCustomerMinCharge = "ExtraChargeDefaultCustomerMinCharge";
			 public const string ExtraChargeDefaultAgentMinCharge = "ExtraChargeDefaultAgentMinCharge";
			 public const string ExtraChargeShowFutilePickup = "ExtraChargeShowFutilePickup";
			 public const string ExtraChargeExcludeShadowMargin = "ExtraChargeExcludeShadowMargin";
			 public const string ExtraChargeExcludeServiceLevels = "ExtraChargeExcludeServiceLevels";
			 public const string ExtraChargeExcludeCustomerDataFilterTags = "ExtraChargeExcludeCustomerDataFilterTags";
			 public const string ExtraChargeExcludeServiceLevelsWidget = "ExtraChargeExcludeServiceLevelsWidget";
			 public const string ExtraChargePublicHelpText = "ExtraChargePublicHelpText";
			 public const string ExtraChargeAllowMergeWithParent = "ExtraChargeAllowMergeWithParent";
			 public const string ExtraChargeMobileDisplayType = "ExtraChargeMobileDisplayType";
			 public const string ExtraChargeHideFromAllCustomer = "ExtraChargeHideFromAllCustomer";
			 public const string ExtraChargeIgnoreDriverQty = "ExtraChargeIgnoreDriverQty";
			 public const string ExtraChargeOverrideRelPublicTracking = "ExtraChargeOverrideRelPublicTracking";
		}
		#endregion	
		
		/// <summary>
		/// Looks up the builder delegate and runs it. The indexer throws KeyNotFoundException for
		/// any name other than "esDefault", so the null branch only handles a null delegate stored
		/// under a known key.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The mapName passed in is forwarded to the delegate, and esDefault uses it as its
			// cache check.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Called only from the _esDefault static field initializer. It returns an int only so it
		/// can serve as that initializer. A second call would throw ArgumentException from
		/// Dictionary.Add, because the "esDefault" key would already be present.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExtraChargeTypeMetadata))
			{
                // Creates the dictionary only if it is absent, so registration never replaces an
                // existing one.
                if (ExtraChargeTypeMetadata.mapDelegates == null)
				{
					ExtraChargeTypeMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// The shared instance must exist before the next line, because the delegate binds
				// to it.
				if (ExtraChargeTypeMetadata.meta == null)
				{
					ExtraChargeTypeMetadata.meta = new ExtraChargeTypeMetadata();
				}
				 
				// The delegate targets the shared instance's esDefault method, so the map it
				// builds is cached in that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the map during type
				// initialization. Later GetProviderMetadata calls then find it in the cache.
				mapMethod("esDefault");
			}
			return 0;
		}
	
		/// <summary>
		/// Builds the map once and returns the cached copy after that. The cache check uses mapName
		/// but the store uses "esDefault"; since the delegate is registered only under "esDefault",
		/// the two keys coincide.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local variable hides the static field of the same name for the rest of the
				// block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                            
				// Each type map pairs a property with a database type name and a CLR type name.
				// bigint goes with Int64, bit with Boolean, varchar with String, int with Int32,
				// datetime with DateTime and money with Decimal, matching the types the
				// constructor declared.
				meta.AddTypeMap("IdExtraChargeTypes", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ExtraChargeName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ExtraChargeUnitsRequired", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeDriverNotesRequired", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeTypeEnabled", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeCrc", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ExtraChargeCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ExtraChargeUsageType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ExtraChargeCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ExtraChargeDefaultShowCustomer", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeAutoAddLogic", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ExtraChargeSingleUsage", new esTypeMap("bit", "System.Boolean"));			
				// All six Decimal columns, including the two percent columns, use money here, so
				// they share that type's fixed scale.
				meta.AddTypeMap("ExtraChargeDefaultCustomerRate", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("ExtraChargeDefaultAgentRate", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("ExtraChargeDefaultCustomerRatePercent", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("ExtraChargeDefaultAgentRatePercent", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("ExtraChargeRequiresApproval", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeAutoAddToCustomerOnly", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeExcludeFromAllLevies", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeShowPriceCheck", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeAutoAddSpecialInst", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeTypeIsFlatRate", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeTypeAka", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ExtraChargeForceIdRate", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ExtraChargeMemo", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ExtraChargePhotoRequired", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeDisableAtl", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeHideWidget", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeHidePortal", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeDefaultCustomerMinCharge", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("ExtraChargeDefaultAgentMinCharge", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("ExtraChargeShowFutilePickup", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeExcludeShadowMargin", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeExcludeServiceLevels", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ExtraChargeExcludeCustomerDataFilterTags", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ExtraChargeExcludeServiceLevelsWidget", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ExtraChargePublicHelpText", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("ExtraChargeAllowMergeWithParent", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeMobileDisplayType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ExtraChargeHideFromAllCustomer", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ExtraChargeIgnoreDriverQty", new esTypeMap("bit", "System.Boolean"));			
				// The 43rd and last type map, one per column declared in the constructor.
				meta.AddTypeMap("ExtraChargeOverrideRelPublicTracking", new esTypeMap("bit", "System.Boolean"));			
				
				
				
				// Reads and writes both target the same table name.
				meta.Source = "ExtraChargeType";
				meta.Destination = "ExtraChargeType";
				
				// The names of the stored procedures for insert, update, delete, load all and load
				// by primary key on this table.
				meta.spInsert = "proc_ExtraChargeTypeInsert";				
				meta.spUpdate = "proc_ExtraChargeTypeUpdate";		
				meta.spDelete = "proc_ExtraChargeTypeDelete";
				meta.spLoadAll = "proc_ExtraChargeTypeLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExtraChargeTypeLoadByPrimaryKey";
				
				// Caches the finished map on this instance. Later calls skip the block above and
				// return this same object.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			// Returns the cached object, whether it was built on this call or earlier.
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		/// <summary>
		/// A static field initializer, so registration runs once, when the type is initialized. The
		/// stored 0 is never read.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
