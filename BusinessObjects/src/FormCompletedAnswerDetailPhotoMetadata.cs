/*
 * Describes the FormCompletedAnswerDetailPhoto table to EntitySpaces: three Int64 columns (an
 * auto-increment primary key and two nullable keys), the table name, and the stored procedures for
 * insert, update, delete and loads. One shared instance is built during static initialization by
 * RegisterDelegateesDefault. That method also registers the esDefault map builder and runs it at
 * once, so the provider map exists before any caller needs it. Entities, collections and queries
 * reach this instance through Meta() and get provider details by map name through
 * GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{

	[Serializable]
	public class FormCompletedAnswerDetailPhotoMetadata : esMetadata, IMetadata
	{
		#region Constructor
		public FormCompletedAnswerDetailPhotoMetadata()
		{
			// Column ordinals 0 to 2 follow the order of the Add calls below. NumericPrecision 19
			// is the digit count of the largest Int64, 9,223,372,036,854,775,807.
			this.m_columns = new esColumnMetadataCollection();
							
			esColumnMetadata c;	
			c = new esColumnMetadata(FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFormCompletedAnswerDetailPhoto, 0, typeof(long), esSystemType.Int64);
			c.PropertyName = FormCompletedAnswerDetailPhotoMetadata.PropertyNames.IdFormCompletedAnswerDetailPhoto;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
		    base.m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFormCompletedAnswer, 1, typeof(long), esSystemType.Int64);
			c.PropertyName = FormCompletedAnswerDetailPhotoMetadata.PropertyNames.IdFormCompletedAnswer;
			c.NumericPrecision = 19;
			c.IsNullable = true;
		    base.m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerDetailPhotoMetadata.ColumnNames.IdFileLocation, 2, typeof(long), esSystemType.Int64);
			c.PropertyName = FormCompletedAnswerDetailPhotoMetadata.PropertyNames.IdFileLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
		    base.m_columns.Add(c);

		}
		#endregion
		
		/// <summary>
		/// Returns the instance created in RegisterDelegateesDefault. The static initializer has
		/// run by the time any static member is used, so the value is set by then.
		/// </summary>
		static public FormCompletedAnswerDetailPhotoMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// False means the single esDefault map serves every connection.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
        public esColumnMetadataCollection Columns
        {
            get	{ return base.m_columns; }
        }
		
	    public List<string> MergeFieldList
	    {
            get { return mergeFieldList; }
        }
        /// <summary>
        /// Starts empty, and nothing in this class adds to it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
		
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdFormCompletedAnswerDetailPhoto = "IdFormCompletedAnswerDetailPhoto";
			 public const string IdFormCompletedAnswer = "IdFormCompletedAnswer";
			 public const string IdFileLocation = "IdFileLocation";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdFormCompletedAnswerDetailPhoto = "IdFormCompletedAnswerDetailPhoto";
			 public const string IdFormCompletedAnswer = "IdFormCompletedAnswer";
			 public const string IdFileLocation = "IdFileLocation";
		}
		#endregion	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Looks up the builder registered under mapName; esDefault is the only name registered
			// in this class.
			esMetadata.MapToMeta mapDel =  mapDelegates[mapName];
			
			if(mapDel != null)
				return mapDel(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(FormCompletedAnswerDetailPhotoMetadata))
			{
				if(FormCompletedAnswerDetailPhotoMetadata.mapDelegates == null)
				{
					FormCompletedAnswerDetailPhotoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

 				if(FormCompletedAnswerDetailPhotoMetadata.meta == null)
				{
					FormCompletedAnswerDetailPhotoMetadata.meta = new FormCompletedAnswerDetailPhotoMetadata();
 				}

				// The delegate is bound to the shared instance, so the map it builds is cached
				// there. Calling it immediately fills that cache before first use.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);

				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The only registered name is esDefault, so this check and the store below use the
			// same key, and the map is built once per instance.
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Comp MetaData esDefault
				meta.AddTypeMap("IdFormCompletedAnswerDetailPhoto", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdFormCompletedAnswer", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));			
				meta.Source = "FormCompletedAnswerDetailPhoto";
				meta.Destination = "FormCompletedAnswerDetailPhoto";
				
				meta.spInsert = "proc_FormCompletedAnswerDetailPhotoInsert";				
				meta.spUpdate = "proc_FormCompletedAnswerDetailPhotoUpdate";		
				meta.spDelete = "proc_FormCompletedAnswerDetailPhotoDelete";
				meta.spLoadAll = "proc_FormCompletedAnswerDetailPhotoLoadAll";
				meta.spLoadByPrimaryKey = "proc_FormCompletedAnswerDetailPhotoLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		static private FormCompletedAnswerDetailPhotoMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in declaration order, so meta and mapDelegates are still null
		/// here and RegisterDelegateesDefault creates them. The int result exists only to trigger
		/// that call.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
