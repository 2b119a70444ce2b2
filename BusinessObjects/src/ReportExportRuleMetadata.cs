/*
 * Describes the ReportExportRule table to EntitySpaces. The constructor lists nineteen columns
 * with their ordinals, CLR and esSystemType types, sizes, and key and nullability flags. esDefault
 * adds the database type names, the table name and the stored procedure names. A static
 * initializer runs RegisterDelegateesDefault once; it builds the single shared instance that
 * Meta() returns and registers esDefault as the only provider map, under the key "esDefault".
 * GetProviderMetadata looks maps up in that dictionary, and the collection and query classes reach
 * this metadata only through Meta().
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace BusinessObjects
{
	[Serializable]
	public class ReportExportRuleMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance handed out by Meta(). It is assigned only inside
		/// RegisterDelegateesDefault, under the lock.
		/// </summary>
		private static ReportExportRuleMetadata meta;

		/// <summary>
		/// Maps a provider map name to the method that builds its metadata. Only "esDefault" is
		/// ever added, so any other name makes the indexer in GetProviderMetadata throw
		/// KeyNotFoundException.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty, and MergeFieldList returns this same list object, so every caller sees
		/// changes made through it.
		/// </summary>
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();

		/// <summary>
		/// Ordinals run from 0 to 18 in the order the columns are added. NumericPrecision is the
		/// digit count of the type's largest value: 19 for Int64 (9223372036854775807) and 10 for
		/// Int32 (2147483647).
		/// </summary>
		public ReportExportRuleMetadata()
		{

			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			// The only column in the primary key, and also flagged auto-increment.
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.IdReportExportRule, 0, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			// Column name, property name and the AddTypeMap key in esDefault are tied only by
			// equal strings. Renaming a column means changing ColumnNames, PropertyNames, this
			// literal and the type map together.
			c.PropertyName = "IdReportExportRule";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// This column, the key and the created date, rule name, parameters, framework, file
			// type and report tag columns leave IsNullable unset. The other eleven columns set it
			// to true.
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportRuleStatus, 2, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ReportExportRuleStatus";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportCreatedDate, 3, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "ReportExportCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportCreatedIdUser, 4, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "ReportExportCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportRuleName, 5, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ReportExportRuleName";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			// 2147483647 is int.MaxValue, used for the five text columns without a fixed length.
			// The esDefault type map still lists them as varchar, like the 50- and 100-character
			// ones.
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportParametersDto, 6, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ReportExportParametersDto";
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportFramework, 7, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ReportExportFramework";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.IdCloudPrinter, 8, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdCloudPrinter";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportEmailSettingsDto, 9, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ReportExportEmailSettingsDto";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportFtpSettingsDto, 10, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ReportExportFtpSettingsDto";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportFileType, 11, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ReportExportFileType";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportLastSentData, 12, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "ReportExportLastSentData";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.IdClientEmailSmtpMap, 13, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdClientEmailSmtpMap";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportNextSendData, 14, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "ReportExportNextSendData";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportTimetableDto, 15, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ReportExportTimetableDto";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportReportTag, 16, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ReportExportReportTag";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportColumnSelector, 17, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "ReportExportColumnSelector";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The only Int32 column, hence precision 10 and the "int" entry in the type map.
			c = new esColumnMetadata(ReportExportRuleMetadata.ColumnNames.ReportExportRuleType, 18, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "ReportExportRuleType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Reading meta runs the static initializer first, so this returns the instance built in
		/// RegisterDelegateesDefault rather than a new one.
		/// </summary>
		public static ReportExportRuleMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Returns false; the class registers a single provider map, "esDefault".
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		public System.Collections.Generic.List<string> MergeFieldList 
		{
			get	{ return mergeFieldList; }
		}

        /// <summary>
        /// Looks the name up in mapDelegates and calls the builder it finds. For "esDefault", that
        /// returns the map cached in m_providerMetadataMaps after its first build.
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
		/// Called from the _esDefault static initializer during type initialization. It creates the
		/// dictionary and the shared instance if they are absent, registers esDefault, then calls
		/// it once so the provider map exists before any lookup. Dictionary.Add throws
		/// ArgumentException on a repeated key, so this must not run twice.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ReportExportRuleMetadata))
			{
                if (ReportExportRuleMetadata.mapDelegates == null)
				{
                    ReportExportRuleMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}

                if (ReportExportRuleMetadata.meta == null)
				{
                    ReportExportRuleMetadata.meta = new ReportExportRuleMetadata();
				}

                // The delegate is bound to the shared meta instance, so the map it builds is
                // stored in that instance's m_providerMetadataMaps.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map only when mapName is missing from m_providerMetadataMaps. The
		/// check uses mapName while the store and return use the fixed key "esDefault"; the two
		/// agree because this method is registered under that one name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each key must match a PropertyName set in the constructor. bigint pairs with
				// Int64, varchar with String, datetime with DateTime and int with Int32, matching
				// each column's esSystemType.
				meta.AddTypeMap("IdReportExportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportExportRuleStatus", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReportExportCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ReportExportCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportExportRuleName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReportExportParametersDto", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReportExportFramework", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdCloudPrinter", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportExportEmailSettingsDto", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReportExportFtpSettingsDto", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReportExportFileType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReportExportLastSentData", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdClientEmailSmtpMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReportExportNextSendData", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ReportExportTimetableDto", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReportExportReportTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReportExportColumnSelector", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReportExportRuleType", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source and Destination both name the ReportExportRule table, so reads and writes
				// target the same table.
				meta.Source = "ReportExportRule";
				meta.Destination = "ReportExportRule";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-primary-key.
				meta.spInsert = "proc_ReportExportRuleInsert";				
				meta.spUpdate = "proc_ReportExportRuleUpdate";		
				meta.spDelete = "proc_ReportExportRuleDelete";
				meta.spLoadAll = "proc_ReportExportRuleLoadAll";
				meta.spLoadByPrimaryKey = "proc_ReportExportRuleLoadByPrimaryKey";
								
				this.m_providerMetadataMaps["esDefault"] = meta;
            }
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static field initializer that triggers the one-time registration; the returned 0 is only
		/// stored here. meta and mapDelegates are declared above it without initializers, so
		/// nothing resets them after registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		/// <summary>
		/// Database column names passed to esColumnMetadata and esQueryItem. Each value equals its
		/// constant's identifier.
		/// </summary>
		public class ColumnNames
		{
            public const string IdReportExportRule = "IdReportExportRule";
            public const string IdClient = "IdClient";
            public const string ReportExportRuleStatus = "ReportExportRuleStatus";
            public const string ReportExportCreatedDate = "ReportExportCreatedDate";
            public const string ReportExportCreatedIdUser = "ReportExportCreatedIdUser";
            public const string ReportExportRuleName = "ReportExportRuleName";
            public const string ReportExportParametersDto = "ReportExportParametersDto";
            public const string ReportExportFramework = "ReportExportFramework";
            public const string IdCloudPrinter = "IdCloudPrinter";
            public const string ReportExportEmailSettingsDto = "ReportExportEmailSettingsDto";
            public const string ReportExportFtpSettingsDto = "ReportExportFtpSettingsDto";
            public const string ReportExportFileType = "ReportExportFileType";
            public const string ReportExportLastSentData = "ReportExportLastSentData";
            public const string IdClientEmailSmtpMap = "IdClientEmailSmtpMap";
            public const string ReportExportNextSendData = "ReportExportNextSendData";
            public const string ReportExportTimetableDto = "ReportExportTimetableDto";
            public const string ReportExportReportTag = "ReportExportReportTag";
            public const string ReportExportColumnSelector = "ReportExportColumnSelector";
            public const string ReportExportRuleType = "ReportExportRuleType";
		}
		
		/// <summary>
		/// Entity property names. Each string is the same as in ColumnNames, because every
		/// PropertyName set in the constructor equals its column name.
		/// </summary>
		public class PropertyNames
		{
            public const string IdReportExportRule = "IdReportExportRule";
            public const string IdClient = "IdClient";
            public const string ReportExportRuleStatus = "ReportExportRuleStatus";
            public const string ReportExportCreatedDate = "ReportExportCreatedDate";
            public const string ReportExportCreatedIdUser = "ReportExportCreatedIdUser";
            public const string ReportExportRuleName = "ReportExportRuleName";
            public const string ReportExportParametersDto = "ReportExportParametersDto";
            public const string ReportExportFramework = "ReportExportFramework";
            public const string IdCloudPrinter = "IdCloudPrinter";
            public const string ReportExportEmailSettingsDto = "ReportExportEmailSettingsDto";
            public const string ReportExportFtpSettingsDto = "ReportExportFtpSettingsDto";
            public const string ReportExportFileType = "ReportExportFileType";
            public const string ReportExportLastSentData = "ReportExportLastSentData";
            public const string IdClientEmailSmtpMap = "IdClientEmailSmtpMap";
            public const string ReportExportNextSendData = "ReportExportNextSendData";
            public const string ReportExportTimetableDto = "ReportExportTimetableDto";
            public const string ReportExportReportTag = "ReportExportReportTag";
            public const string ReportExportColumnSelector = "ReportExportColumnSelector";
            public const string ReportExportRuleType = "ReportExportRuleType";
		}
	}
}
