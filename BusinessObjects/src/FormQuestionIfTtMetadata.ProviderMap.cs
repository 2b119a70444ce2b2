/*
 * Registers the single provider map, named esDefault, for FormQuestionIfTtMetadata. The static
 * field _esDefault runs RegisterDelegateesDefault when the type is initialised, which creates the
 * shared meta instance and the delegate dictionary, adds the esDefault delegate and calls it once
 * so the map is built up front. Later lookups through GetProviderMetadata call the same delegate,
 * which returns the stored map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	public partial class FormQuestionIfTtMetadata : esMetadata, IMetadata
	{
		#region RegisterDelegates
		
		static private int RegisterDelegateesDefault()
		{
			// The lock covers the lazy creation of both static fields and the dictionary insert as
			// one step.
			lock (typeof(FormQuestionIfTtMetadata))
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new FormQuestionIfTtMetadata();
				}
				
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		#endregion
	
		#region MapDelegates

		private esProviderSpecificMetadata esDefault(string mapName)
        {
        	// The map is built only on the first call and stored under esDefault; later calls
        	// return that same object.
        	if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata _mapMetadata = new esProviderSpecificMetadata();


				_mapMetadata.AddTypeMap("IdFormQuestionItTt", new esTypeMap("bigint", "System.Int64"));
				_mapMetadata.AddTypeMap("IdFormQuestion", new esTypeMap("bigint", "System.Int64"));
				_mapMetadata.AddTypeMap("FormQuestionIfThisAnswer", new esTypeMap("varchar", "System.String"));
				_mapMetadata.AddTypeMap("FormQuestionIfTtType", new esTypeMap("int", "System.Int32"));
				_mapMetadata.AddTypeMap("FormQuestionIfTtAction", new esTypeMap("bigint", "System.Int64"));
				_mapMetadata.AddTypeMap("FormQuestionIfTtStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source and Destination name the table for reads and writes, and the sp entries
				// name the procedure for each operation; LoadByPrimaryKeyStoredProcedure reads
				// spLoadByPrimaryKey.
				_mapMetadata.Source = "FormQuestionIfTt";
				_mapMetadata.Destination = "FormQuestionIfTt";
				
				_mapMetadata.spInsert = "proc_FormQuestionIfTtInsert";			
				_mapMetadata.spUpdate = "proc_FormQuestionIfTtUpdate";		
				_mapMetadata.spDelete = "proc_FormQuestionIfTtDelete";
				_mapMetadata.spLoadAll = "proc_FormQuestionIfTtLoadAll";
				_mapMetadata.spLoadByPrimaryKey = "proc_FormQuestionIfTtLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = _mapMetadata;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		static private int _esDefault = RegisterDelegateesDefault();
		
		#endregion
		
    }
}
