/*
 * Describes the AutoAllocation table to EntitySpaces. The constructor lists its fifteen columns
 * with ordinal, CLR type, key flag, nullability and size. A provider map ties each column to a
 * database type, names the table and names the stored procedures for insert, update, delete and
 * loads. A single shared instance is built during static initialization, when the _esDefault field
 * initializer calls RegisterDelegateesDefault. That call also stores the esDefault delegate under
 * the key "esDefault" and runs it once, so the provider map exists before any lookup; Meta hands
 * out the instance and GetProviderMetadata reaches the map through the stored delegate.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class AutoAllocationMetadata : esMetadata, IMetadata
	{
		#region Protected Static Fields

		/// <summary>
		/// Shared instance returned by Meta; it is only assigned inside the lock in
		/// RegisterDelegateesDefault, and only while it is still null.
		/// </summary>
		private static AutoAllocationMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds that map; the only key added here
		/// is "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#endregion

		#region MergeFieldList

		/// <summary>
		/// Starts empty; the MergeFieldList property returns this same list object, so entries
		/// added through either the field or the property are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		#endregion

		#region Constructor

		/// <summary>
		/// Builds the column list in table order: the second esColumnMetadata argument is the
		/// ordinal, running 0 to 14 in the order the columns are added. Each PropertyName matches
		/// its column name because ColumnNames and PropertyNames hold the same strings.
		/// </summary>
		public AutoAllocationMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
								
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.IdAutoAllocation, 0, typeof(Int64), esSystemType.Long);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.IdAutoAllocation;
			// The only primary-key column; IsAutoIncrement marks its value as generated on insert
			// rather than supplied by the caller.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807), the widest
			// value these Long columns hold; the Int columns use 10, the digits of 2,147,483,647.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.IdClient, 1, typeof(Int64), esSystemType.Long);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// IsNullable is not set to true here or on AutoAllocationRule, so these two and the
			// key are the columns not flagged nullable.
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AutoAllocationPriority, 2, typeof(Int32), esSystemType.Int);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AutoAllocationPriority;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AutoAllocationRule, 3, typeof(string), esSystemType.String);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AutoAllocationRule;
			// 2147483647 is Int32.MaxValue, the largest length this int setting can take; the
			// other string columns are capped at 100, 50 and 500 characters.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.IdUser, 4, typeof(Int64), esSystemType.Long);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AgentIdClient, 5, typeof(Int64), esSystemType.Long);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AutoAllocationTitle, 6, typeof(string), esSystemType.String);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AutoAllocationTitle;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AutoAllocationStatus, 7, typeof(Int32), esSystemType.Int);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AutoAllocationStatus;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AutoAllocationType, 8, typeof(string), esSystemType.String);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AutoAllocationType;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Date columns set neither precision nor length, only nullability.
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AutoAllocationCreatedDate, 9, typeof(DateTime), esSystemType.DateTime);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AutoAllocationCreatedDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AutoAllocationCreatedIdUser, 10, typeof(Int64), esSystemType.Long);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AutoAllocationCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.DeliveryTriggerEvent, 11, typeof(Int32), esSystemType.Int);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.DeliveryTriggerEvent;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AutoAllocationStartPeriod, 12, typeof(DateTime), esSystemType.DateTime);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AutoAllocationStartPeriod;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AutoAllocationEndPeriod, 13, typeof(DateTime), esSystemType.DateTime);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AutoAllocationEndPeriod;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AutoAllocationMetadata.ColumnNames.AutoAllocationMemo, 14, typeof(string), esSystemType.String);
			c.PropertyName = AutoAllocationMetadata.PropertyNames.AutoAllocationMemo;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
	
		#region Static Meta Properties
		
		/// <summary>
		/// Reading the static meta field means the static field initializers, including _esDefault,
		/// have run first, so the returned instance is already built and mapped.
		/// </summary>
		public static AutoAllocationMetadata Meta()
		{
			return meta;
		}
		
		/// <summary>
		/// Called once, from the _esDefault static initializer. The lock guards the lazy creation
		/// of the dictionary and the instance. The delegate is bound to the shared instance, so the
		/// provider map lands in that instance's m_providerMetadataMaps. Dictionary.Add throws
		/// ArgumentException if "esDefault" is already present, so a second call would fail rather
		/// than overwrite.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AutoAllocationMetadata))
			{
                if (AutoAllocationMetadata.mapDelegates == null)
                {
                    AutoAllocationMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
				
                if (AutoAllocationMetadata.meta == null)
                {
                    AutoAllocationMetadata.meta = new AutoAllocationMetadata();
                }
                
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
					mapDelegates.Add("esDefault", mapMethod);
					// Runs the delegate once so the esDefault provider map is built now, before
					// the first GetProviderMetadata call.
					mapMethod("esDefault");
			}

			// The returned value exists only so the static field initializer can trigger this
			// method.
			return 0;
		}
		
		#endregion
	
		#region Data Property Names

		/// <summary>
		/// Database column names, used as keys in the column metadata and in the query items.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdAutoAllocation = "IdAutoAllocation";
			 public const string IdClient = "IdClient";
			 public const string AutoAllocationPriority = "AutoAllocationPriority";
			 public const string AutoAllocationRule = "AutoAllocationRule";
			 public const string IdUser = "IdUser";
			 public const string AgentIdClient = "AgentIdClient";
			 public const string AutoAllocationTitle = "AutoAllocationTitle";
			 public const string AutoAllocationStatus = "AutoAllocationStatus";
			 public const string AutoAllocationType = "AutoAllocationType";
			 public const string AutoAllocationCreatedDate = "AutoAllocationCreatedDate";
			 public const string AutoAllocationCreatedIdUser = "AutoAllocationCreatedIdUser";
			 public const string DeliveryTriggerEvent = "DeliveryTriggerEvent";
			 public const string AutoAllocationStartPeriod = "AutoAllocationStartPeriod";
			 public const string AutoAllocationEndPeriod = "AutoAllocationEndPeriod";
			 public const string AutoAllocationMemo = "AutoAllocationMemo";
		}

		/// <summary>
		/// Entity property names; each equals the column name of the same member in ColumnNames.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdAutoAllocation = "IdAutoAllocation";
			 public const string IdClient = "IdClient";
			 public const string AutoAllocationPriority = "AutoAllocationPriority";
			 public const string AutoAllocationRule = "AutoAllocationRule";
			 public const string IdUser = "IdUser";
			 public const string AgentIdClient = "AgentIdClient";
			 public const string AutoAllocationTitle = "AutoAllocationTitle";
			 public const string AutoAllocationStatus = "AutoAllocationStatus";
			 public const string AutoAllocationType = "AutoAllocationType";
			 public const string AutoAllocationCreatedDate = "AutoAllocationCreatedDate";
			 public const string AutoAllocationCreatedIdUser = "AutoAllocationCreatedIdUser";
			 public const string DeliveryTriggerEvent = "DeliveryTriggerEvent";
			 public const string AutoAllocationStartPeriod = "AutoAllocationStartPeriod";
			 public const string AutoAllocationEndPeriod = "AutoAllocationEndPeriod";
			 public const string AutoAllocationMemo = "AutoAllocationMemo";
		}
		#endregion		
		
		#region Properties	
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always false, so only the single esDefault mapping is reported.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#endregion		
		public List<string> MergeFieldList
		{ 
			get	{ return mergeFieldList; } 
		}
		#region MetadataMaps
		
		/// <summary>
		/// Looks the name up in mapDelegates and runs the delegate, which builds the map on first
		/// use and returns the stored one afterwards. The indexer throws KeyNotFoundException for
		/// any name other than "esDefault", so the null branch is taken only if a null delegate
		/// were stored under a known name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDel = mapDelegates[mapName];

			if (mapDel != null)
				return mapDel(mapName);
			else
				return null;
		}

		#region esDefault
		
		/// <summary>
		/// Static initializer that triggers registration. It is declared after meta and
		/// mapDelegates, which have no initializers and are therefore null when it runs, so the
		/// null checks create them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Builds the provider map once per instance and stores it under "esDefault"; later calls
		/// skip the block and return the stored map. It is only reached with mapName "esDefault",
		/// the one key registered, so the key check and the stored key agree.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
        {
			// Make sure 'mapName' isn't already in the MetadataMaps dictionary
			if (!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // Each entry pairs a column name with its database type name and CLR type,
                // matching the esSystemType given in the constructor; for example, bigint goes
                // with System.Int64 for the Long columns.
                meta.AddTypeMap("IdAutoAllocation", new esTypeMap("bigint", "System.Int64"));		
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));		
                meta.AddTypeMap("AutoAllocationPriority", new esTypeMap("int", "System.Int32"));		
                meta.AddTypeMap("AutoAllocationRule", new esTypeMap("varchar", "System.String"));		
                meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));		
                meta.AddTypeMap("AgentIdClient", new esTypeMap("bigint", "System.Int64"));		
                meta.AddTypeMap("AutoAllocationTitle", new esTypeMap("varchar", "System.String"));		
                meta.AddTypeMap("AutoAllocationStatus", new esTypeMap("int", "System.Int32"));		
                meta.AddTypeMap("AutoAllocationType", new esTypeMap("varchar", "System.String"));		
                meta.AddTypeMap("AutoAllocationCreatedDate", new esTypeMap("datetime", "System.DateTime"));		
                meta.AddTypeMap("AutoAllocationCreatedIdUser", new esTypeMap("bigint", "System.Int64"));		
                meta.AddTypeMap("DeliveryTriggerEvent", new esTypeMap("int", "System.Int32"));		
                meta.AddTypeMap("AutoAllocationStartPeriod", new esTypeMap("datetime", "System.DateTime"));		
                meta.AddTypeMap("AutoAllocationEndPeriod", new esTypeMap("datetime", "System.DateTime"));		
                meta.AddTypeMap("AutoAllocationMemo", new esTypeMap("varchar", "System.String"));			
				// Source is the table read from and Destination the table written to; both are
				// AutoAllocation.
				meta.Source = "AutoAllocation";
				meta.Destination = "AutoAllocation";
				
				// Procedure names for each operation, used when the connection works through
				// stored procedures instead of dynamic SQL.
				meta.spInsert = "proc_AutoAllocationInsert";				
				meta.spUpdate = "proc_AutoAllocationUpdate";		
				meta.spDelete = "proc_AutoAllocationDelete";
				meta.spLoadAll = "proc_AutoAllocationLoadAll";
				meta.spLoadByPrimaryKey = "proc_AutoAllocationLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#endregion
	}
}
