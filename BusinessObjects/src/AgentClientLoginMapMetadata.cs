/*
 * Describes a three-column table of 64-bit ids to the EntitySpaces layer. A static initializer
 * creates the one shared instance, registers its "esDefault" map builder in a static dictionary
 * and runs the builder once, so the provider metadata exists before any caller asks for it. The
 * constructor fills the column list. GetProviderMetadata later looks up the builder by map name
 * and returns the cached provider metadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public class AgentClientLoginMapMetadata : esMetadata, IMetadata
	{
		private static AgentClientLoginMapMetadata meta;

		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty; MergeFieldList hands out this same list instance, so callers that add to
		/// it change it for every user of the metadata.
		/// </summary>
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();

		public class ColumnNames
		{
			public const string IdAgentClientLoginMap = "IdAgentClientLoginMap";
			public const string IdAgentClientMap = "IdAgentClientMap";
			public const string IdUserClient = "IdUserClient";
	
			public ColumnNames()
			{ }
		}

		public class PropertyNames
		{
			public const string IdAgentClientLoginMap = "IdAgentClientLoginMap";
			public const string IdAgentClientMap = "IdAgentClientMap";
			public const string IdUserClient = "IdUserClient";

			public PropertyNames()
			{ }
		}
		
		/// <summary>
		/// Columns are added in ordinal order 0, 1, 2. Only the first is the auto-increment primary
		/// key; the other two are nullable. Precision 19 is the digit count of the largest Int64,
		/// 9223372036854775807.
		/// </summary>
		public AgentClientLoginMapMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("IdAgentClientLoginMap",0,typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdAgentClientLoginMap";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdAgentClientMap",1,typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdAgentClientMap";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdUserClient",2,typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdUserClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
	
		public static AgentClientLoginMapMetadata Meta()
		{
		    return meta;
		}
		
		
		
		public Guid DataID
		{
			get { return m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return m_columns; }
		}

		public System.Collections.Generic.List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null test only covers a registered null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		/// <summary>
		/// Static field initializers run in declaration order, so meta and mapDelegates are still
		/// null when this call runs and are created inside it.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();

		private static int RegisterDelegateesDefault()
		{
		    lock (typeof(AgentClientLoginMapMetadata))
		    {
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
		    	if (AgentClientLoginMapMetadata.meta == null)
				{
		    		AgentClientLoginMapMetadata.meta = new AgentClientLoginMapMetadata();
				}

		        // The delegate is bound to the singleton, so its cached provider maps live on that
		        // one instance.
		        MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The first call builds the type maps, the source and destination table and the
			// stored-procedure names, and stores them under "esDefault". Later calls return that
			// stored entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("IdAgentClientLoginMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdAgentClientMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUserClient", new esTypeMap("bigint", "System.Int64"));			
				meta.Source = "AgentClientLoginMap";
				meta.Destination = "AgentClientLoginMap";
				
				meta.spInsert = "proc_AgentClientLoginMapInsert";				
				meta.spUpdate = "proc_AgentClientLoginMapUpdate";		
				meta.spDelete = "proc_AgentClientLoginMapDelete";
				meta.spLoadAll = "proc_AgentClientLoginMapLoadAll";
				meta.spLoadByPrimaryKey = "proc_AgentClientLoginMapLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;			
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
	}
}
