/*
 * Describes the ExportConsignment table for EntitySpaces: nine columns with their ordinals, types,
 * key and nullability, plus one provider map that names the source table, the database-to-.NET
 * type pairs and the CRUD stored procedures. A static field initializer calls
 * RegisterDelegateesDefault once, during type initialization. That method creates the shared
 * singleton and the name-to-delegate dictionary, registers the esDefault builder, and calls it so
 * the map is cached before any caller asks. Meta() hands out the singleton, and
 * GetProviderMetadata finds a builder by map name and invokes it, which returns the cached map.
 */
using System;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections.Generic;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{	
	/// <summary>
	/// Column and provider metadata for ExportConsignment, shared through the single instance that
	/// Meta() returns; esExportConsignmentQuery uses that instance as its Meta.
	/// </summary>
	[Serializable]
	public class ExportConsignmentMetadata : esMetadata, IMetadata
	{
		#region Meta Factory Methods

		/// <summary>
		/// Returns the instance built during type initialization; reading the static field forces
		/// that initialization first, so callers outside the class get a non-null value.
		/// </summary>
		public static ExportConsignmentMetadata Meta()
		{
			return meta;
		}

		#endregion

		#region UnMerged Table Properties

		public Guid  DataID 
		{
			get { return base.m_dataID; }
		}		
		/// <summary>
		/// Always false: one provider map, esDefault, serves this table.
		/// </summary>
		public bool MultiProviderMode 
		{
			get { return false; }
		}		
		public esColumnMetadataCollection			Columns 
		{
			get { return base.m_columns; }
		}		
		/// <summary>
		/// Exposes the public mergeFieldList field, which starts empty; nothing in this class adds
		/// to it.
		/// </summary>
		public List<string> MergeFieldList 
		{
			get { return this.mergeFieldList; }
		}		
		#endregion
 
 		/// <summary>
 		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered,
 		/// so the null branch applies only to a key stored with a null delegate; "esDefault" is the
 		/// only name registered here.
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
		/// Maps to ExportConsignment		    
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExportConsignmentMetadata))
			{			
                // Both statics are filled here rather than by their own initializers. C# runs
                // static field initializers in textual order, and _esDefault is declared above
                // meta and mapDelegates, so adding an initializer to either of those would
                // overwrite what this method sets.
                if(ExportConsignmentMetadata.mapDelegates == null)
                {
                    ExportConsignmentMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (ExportConsignmentMetadata.meta == null)
                {
                    ExportConsignmentMetadata.meta = new ExportConsignmentMetadata();
                }
               
                // Binds the builder to the singleton, then calls it once so the esDefault map is
                // built and cached while the lock is held; a second registration would throw in
                // Dictionary.Add because the key already exists.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
 			}				
            // The 0 becomes the value of _esDefault; the call matters only for its side effects.
            return 0;				
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			esProviderSpecificMetadata _esDefault; 			
			// Builds the map on first use and returns the cached one afterwards. The check uses
			// mapName, but the map is always stored and read under "esDefault", which is the only
			// name registered.
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				_esDefault = new esProviderSpecificMetadata();


				// Each entry pairs a column with its database type name and its .NET type, e.g.
				// bigint with System.Int64 for the three id columns.
				_esDefault.AddTypeMap("IdExportConsignment", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				_esDefault.AddTypeMap("IdExportRule", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				_esDefault.AddTypeMap("IdConsignment", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				_esDefault.AddTypeMap("ExportConsignmentComplete", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));
				_esDefault.AddTypeMap("ExportConsignmentCreatedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				_esDefault.AddTypeMap("ExportConsignmentSucessDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				_esDefault.AddTypeMap("ExportConsignmentCancelledReason", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				_esDefault.AddTypeMap("ExportConsignmentReqKey", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				_esDefault.AddTypeMap("ExportConsignmentLiveTrigger", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));			
				
				
				
				// Source and Destination name the same table, so reads and writes both target it.
				_esDefault.Source = "ExportConsignment";
				_esDefault.Destination = "ExportConsignment";
				
				// Stored procedure names for each operation; a load by key without dynamic SQL
				// reads es.spLoadByPrimaryKey, as esExportConsignmentStatusUpdate does for its own
				// table.
				_esDefault.spInsert = "proc_ExportConsignmentInsert";				
				_esDefault.spUpdate = "proc_ExportConsignmentUpdate";		
				_esDefault.spDelete = "proc_ExportConsignmentDelete";
				_esDefault.spLoadAll = "proc_ExportConsignmentLoadAll";
				_esDefault.spLoadByPrimaryKey = "proc_ExportConsignmentLoadByPrimaryKey";				
				
				this.m_providerMetadataMaps["esDefault"] = _esDefault;
			}
			return this.m_providerMetadataMaps["esDefault"];			
		}
		
		/// <summary>
		/// The stored 0 is never read; assigning it is what triggers the one-time registration.
		/// </summary>
		private static int _esDefault = ExportConsignmentMetadata.RegisterDelegateesDefault();
		#endregion	

        static private ExportConsignmentMetadata meta;
        static protected Dictionary<string, MapToMeta> mapDelegates;
        public List<string> mergeFieldList = new List<string>();

		public ExportConsignmentMetadata()
		{			
			// Ordinals run from 0 to 8 in the order the columns are added, and only the first
			// column is marked as key and auto-increment.
			this.m_columns = new esColumnMetadataCollection();	
			esColumnMetadata c;

			c = new esColumnMetadata(ExportConsignmentMetadata.ColumnNames.IdExportConsignment, 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = ExportConsignmentMetadata.PropertyNames.IdExportConsignment;			
 			c.IsInPrimaryKey    = true; 			
			c.IsAutoIncrement = true;			
			// Precision 19 is the digit count of bigint's largest value,
			// 9,223,372,036,854,775,807.
			c.NumericPrecision = 19;			
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ExportConsignmentMetadata.ColumnNames.IdExportRule, 1, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = ExportConsignmentMetadata.PropertyNames.IdExportRule;			
			c.NumericPrecision = 19;			
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ExportConsignmentMetadata.ColumnNames.IdConsignment, 2, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = ExportConsignmentMetadata.PropertyNames.IdConsignment;			
			c.NumericPrecision = 19;			
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Complete and CreatedDate leave IsNullable at its default, so with the key they are
			// the three columns not marked nullable.
			c = new esColumnMetadata(ExportConsignmentMetadata.ColumnNames.ExportConsignmentComplete, 3, typeof(System.Boolean), esSystemType.Boolean);			
			c.PropertyName = ExportConsignmentMetadata.PropertyNames.ExportConsignmentComplete;			
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ExportConsignmentMetadata.ColumnNames.ExportConsignmentCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = ExportConsignmentMetadata.PropertyNames.ExportConsignmentCreatedDate;			
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ExportConsignmentMetadata.ColumnNames.ExportConsignmentSucessDate, 5, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = ExportConsignmentMetadata.PropertyNames.ExportConsignmentSucessDate;			
 			c.Description = @"-nl-";															
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ExportConsignmentMetadata.ColumnNames.ExportConsignmentCancelledReason, 6, typeof(System.String), esSystemType.String);			
			c.PropertyName = ExportConsignmentMetadata.PropertyNames.ExportConsignmentCancelledReason;			
	        // Limits are 100 here and 50 for ExportConsignmentReqKey; CharacterMaxLength is what
	        // truncating string setters and GetColumnLength-style lookups read.
	        c.CharacterMaxLength = 100;		
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ExportConsignmentMetadata.ColumnNames.ExportConsignmentReqKey, 7, typeof(System.String), esSystemType.String);			
			c.PropertyName = ExportConsignmentMetadata.PropertyNames.ExportConsignmentReqKey;			
	        c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ExportConsignmentMetadata.ColumnNames.ExportConsignmentLiveTrigger, 8, typeof(System.Boolean), esSystemType.Boolean);			
			c.PropertyName = ExportConsignmentMetadata.PropertyNames.ExportConsignmentLiveTrigger;			
			c.IsNullable = true;
			this.m_columns.Add(c);
						
		}
 
        /// <summary>
        /// Each constant equals its PropertyNames counterpart, so a column name can stand in for a
        /// property name in lookups such as FindByPropertyName.
        /// </summary>
        public class ColumnNames
        { 
			public const string IdExportConsignment = "IdExportConsignment";
			public const string IdExportRule = "IdExportRule";
			public const string IdConsignment = "IdConsignment";
			public const string ExportConsignmentComplete = "ExportConsignmentComplete";
			public const string ExportConsignmentCreatedDate = "ExportConsignmentCreatedDate";
			public const string ExportConsignmentSucessDate = "ExportConsignmentSucessDate";
			public const string ExportConsignmentCancelledReason = "ExportConsignmentCancelledReason";
			public const string ExportConsignmentReqKey = "ExportConsignmentReqKey";
			public const string ExportConsignmentLiveTrigger = "ExportConsignmentLiveTrigger";
        }
        
        public class PropertyNames
        {
			public const string IdExportConsignment = "IdExportConsignment";
			public const string IdExportRule = "IdExportRule";
			public const string IdConsignment = "IdConsignment";
			public const string ExportConsignmentComplete = "ExportConsignmentComplete";
			public const string ExportConsignmentCreatedDate = "ExportConsignmentCreatedDate";
			public const string ExportConsignmentSucessDate = "ExportConsignmentSucessDate";
			public const string ExportConsignmentCancelledReason = "ExportConsignmentCancelledReason";
			public const string ExportConsignmentReqKey = "ExportConsignmentReqKey";
			public const string ExportConsignmentLiveTrigger = "ExportConsignmentLiveTrigger";
        }		
	}
}
