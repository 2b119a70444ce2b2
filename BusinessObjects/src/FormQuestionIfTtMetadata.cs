/*
 * Exposes the shared metadata instance and the provider-map lookup. Meta() returns the static meta
 * object that RegisterDelegateesDefault creates, and GetProviderMetadata finds the registered
 * delegate by map name and calls it to obtain the map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public partial class FormQuestionIfTtMetadata : esMetadata, IMetadata
	{
	
        #region Protected Constructor
		static public FormQuestionIfTtMetadata Meta()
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

		#endregion	
		
		static private FormQuestionIfTtMetadata meta;
		
		#region DelegateMapToMeta

		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#endregion
        
		public List<string> mergeFieldList = new List<string>();
		public List<string> MergeFieldList                              
		{                                   
			get { return mergeFieldList; }  
		}

		#region ProviderMetadataDelegation
		
		/// <summary>
		/// Dictionary indexing throws KeyNotFoundException for any name not registered, so only
		/// esDefault resolves; the null branch applies only to a stored null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#endregion
	}
}
