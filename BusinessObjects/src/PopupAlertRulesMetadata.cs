/*
 * Describes the PopupAlertRules table to EntitySpaces, the data-access library in use. The
 * constructor lists ten columns by ordinal, with types, sizes, key and nullability. When the type
 * is first initialized, the static field _esDefault calls RegisterDelegateesDefault. That call
 * creates the shared instance, registers its esDefault method under the name "esDefault", and
 * calls it once to build and cache the provider map. The map holds type maps, the table name and
 * the stored procedure names, which GetProviderMetadata later returns by name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public partial class PopupAlertRulesMetadata : esMetadata, IMetadata
	{
		#region Protected Static Fields

		/// <summary>
		/// Shared instance returned by Meta(); it stays null until RegisterDelegateesDefault runs
		/// during type initialization.
		/// </summary>
		private static PopupAlertRulesMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; only "esDefault" is
		/// ever added here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and nothing in this class fills it; MergeFieldList hands out this same
		/// list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		#endregion

		/// <summary>
		/// Builds one esColumnMetadata per column, with ordinals 0 to 9 in table order. The second
		/// constructor argument must match each column's position.
		/// </summary>
		public PopupAlertRulesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The primary key is auto-increment, so the database assigns its value on insert.
			c = new esColumnMetadata(PopupAlertRulesMetadata.ColumnNames.IdPopupAlertRules, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PopupAlertRulesMetadata.PropertyNames.IdPopupAlertRules;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(PopupAlertRulesMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PopupAlertRulesMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(PopupAlertRulesMetadata.ColumnNames.PopupAlertType, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PopupAlertRulesMetadata.PropertyNames.PopupAlertType;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata(PopupAlertRulesMetadata.ColumnNames.PopupAlertCreated, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PopupAlertRulesMetadata.PropertyNames.PopupAlertCreated;
			m_columns.Add(c);

			c = new esColumnMetadata(PopupAlertRulesMetadata.ColumnNames.PopupAlertCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PopupAlertRulesMetadata.PropertyNames.PopupAlertCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(PopupAlertRulesMetadata.ColumnNames.PopupAlertStatus, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PopupAlertRulesMetadata.PropertyNames.PopupAlertStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(PopupAlertRulesMetadata.ColumnNames.PopupAlertTitle, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PopupAlertRulesMetadata.PropertyNames.PopupAlertTitle;
			c.CharacterMaxLength = 200;
			m_columns.Add(c);

			c = new esColumnMetadata(PopupAlertRulesMetadata.ColumnNames.PopupAlertNote, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PopupAlertRulesMetadata.PropertyNames.PopupAlertNote;
			c.CharacterMaxLength = 1000;
			m_columns.Add(c);

			c = new esColumnMetadata(PopupAlertRulesMetadata.ColumnNames.PopupAlertLogic, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PopupAlertRulesMetadata.PropertyNames.PopupAlertLogic;
			// 2147483647 is Int32.MaxValue, so this column has no practical length limit here.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);

			c = new esColumnMetadata(PopupAlertRulesMetadata.ColumnNames.PopupAlertExtraLogic, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = PopupAlertRulesMetadata.PropertyNames.PopupAlertExtraLogic;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		#region Static Meta Properties

		/// <summary>
		/// Returns the shared instance built at type initialization, not a new object.
		/// </summary>
		public static PopupAlertRulesMetadata Meta()
		{
			return meta;
		}

		#endregion

        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        #region MultiProviderMode

        /// <summary>
        /// Always false for this class.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return false; }
        }

        #endregion MultiProviderMode

        #region MultiProviderMode Columns

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}	

		#endregion MultiProviderMode Columns

		#region MultiProviderMode MergeFieldList

		public List<string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}	

		#endregion MultiProviderMode MergeFieldList

		#region MultiProviderMode ProviderMetadataMaps

		/// <summary>
		/// For "esDefault" this calls the esDefault method, which returns the cached provider map.
		/// An unregistered name makes the dictionary indexer throw KeyNotFoundException, so the
		/// null branch is reached only if a null delegate was stored.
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
		

        #region esDefault

		/// <summary>
		/// Runs under a lock on the type object. Dictionary.Add throws ArgumentException if
		/// "esDefault" is already present, so this must run only once per type initialization, as
		/// the static initializer ensures.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PopupAlertRulesMetadata))
			{
                // Both shared fields are created here, not in their declarations, so they exist
                // before the delegate is registered.
                if(PopupAlertRulesMetadata.mapDelegates == null)
                {
                    PopupAlertRulesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                
                if (PopupAlertRulesMetadata.meta == null)
                {
                    PopupAlertRulesMetadata.meta = new PopupAlertRulesMetadata();
                }
                
				// The delegate is bound to the shared instance, so every caller uses that one
				// instance's map cache.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds the provider map now, so the first
				// GetProviderMetadata call finds it cached.
				mapMethod("esDefault");
			}
			// The return value exists only so this method can initialize the static field
			// _esDefault.
			return 0;
		}

		/// <summary>
		/// Checks whether mapName is in the cache but always stores and returns the "esDefault"
		/// entry. Once that entry exists, later calls skip the build.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
                
				// Each entry pairs a property name with its database type name and .NET type name.
				meta.AddTypeMap("IdPopupAlertRules", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PopupAlertType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PopupAlertCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("PopupAlertCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PopupAlertStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PopupAlertTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PopupAlertNote", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PopupAlertLogic", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PopupAlertExtraLogic", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source and Destination name the same table, so loads and saves both use
				// PopupAlertRules.
				meta.Source = "PopupAlertRules";
				meta.Destination = "PopupAlertRules";
				
				// The procedures that insert, update, delete and load rows run under these names.
				meta.spInsert = "proc_PopupAlertRulesInsert";				
				meta.spUpdate = "proc_PopupAlertRulesUpdate";		
				meta.spDelete = "proc_PopupAlertRulesDelete";
				meta.spLoadAll = "proc_PopupAlertRulesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PopupAlertRulesLoadByPrimaryKey";
				
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

        #endregion
		
		/// <summary>
		/// Static initializers run in textual order; meta and mapDelegates have none, so this line
		/// triggers registration when the type is first used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Holds the database column names the constructor passes to esColumnMetadata.
		/// </summary>
		public class ColumnNames
        {
            public const string IdPopupAlertRules = "IdPopupAlertRules";
            public const string IdClient = "IdClient";
            public const string PopupAlertType = "PopupAlertType";
            public const string PopupAlertCreated = "PopupAlertCreated";
            public const string PopupAlertCreatedIdUser = "PopupAlertCreatedIdUser";
            public const string PopupAlertStatus = "PopupAlertStatus";
            public const string PopupAlertTitle = "PopupAlertTitle";
            public const string PopupAlertNote = "PopupAlertNote";
            public const string PopupAlertLogic = "PopupAlertLogic";
            public const string PopupAlertExtraLogic = "PopupAlertExtraLogic";
        }

        /// <summary>
        /// Holds the entity property names assigned to each column's PropertyName; each matches the
        /// column name of the same member.
        /// </summary>
        public class PropertyNames
        {
            public const string IdPopupAlertRules = "IdPopupAlertRules";
            public const string IdClient = "IdClient";
            public const string PopupAlertType = "PopupAlertType";
            public const string PopupAlertCreated = "PopupAlertCreated";
            public const string PopupAlertCreatedIdUser = "PopupAlertCreatedIdUser";
            public const string PopupAlertStatus = "PopupAlertStatus";
            public const string PopupAlertTitle = "PopupAlertTitle";
            public const string PopupAlertNote = "PopupAlertNote";
            public const string PopupAlertLogic = "PopupAlertLogic";
            public const string PopupAlertExtraLogic = "PopupAlertExtraLogic";
        }
	}
}
