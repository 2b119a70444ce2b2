/*
 * Describes the InvoiceComment table for EntitySpaces: ten columns with their ordinals, CLR types,
 * key and nullability flags, plus a provider map that holds SQL type names, the table name and
 * stored procedure names. A static field initializer runs RegisterDelegateesDefault when the type
 * is first used. That call builds the single shared instance returned by Meta(), registers its
 * esDefault method under the key "esDefault", and invokes it once so the provider map is already
 * filled. GetProviderMetadata later looks up that delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class InvoiceCommentMetadata : esMetadata, IMetadata
	{
		#region Class Methods

		/// <summary>
		/// Shared instance created in RegisterDelegateesDefault and handed out by Meta().
		/// </summary>
		static private InvoiceCommentMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds its metadata; only "esDefault" is
		/// added in this class.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty, and nothing in this class adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Builds column metadata in ordinal order 0 to 9; each column's PropertyName equals its
		/// column name, so property-name and column-name lookups use the same strings.
		/// </summary>
		public InvoiceCommentMetadata()
		{	

			 m_columns = new esColumnMetadataCollection();
			 esColumnMetadata c;

			// Sole primary key column and generated by the database, so new rows need no value for
			// it.
			c = new esColumnMetadata("IdInvoiceComment", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdInvoiceComment";				
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdInvoice", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdInvoice";				
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";				
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Not marked nullable, like the status, type, private flag and comment columns.
			c = new esColumnMetadata("InvoiceCommentDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "InvoiceCommentDate";				
			m_columns.Add(c);
				
			c = new esColumnMetadata("InvoiceCommentIdUser", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "InvoiceCommentIdUser";				
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("InvoiceCommentStatus", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "InvoiceCommentStatus";				
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("InvoiceCommentType", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "InvoiceCommentType";				
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("InvoiceCommentDateIdTimeZone", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "InvoiceCommentDateIdTimeZone";				
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("InvoiceCommentIsPrivate", 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "InvoiceCommentIsPrivate";				
			m_columns.Add(c);
				
			// CharacterMaxLength of 5000 is the length callers read back for this column; the
			// provider map below types it as varchar.
			c = new esColumnMetadata("InvoiceComment", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "InvoiceComment";				
			c.CharacterMaxLength = 5000;
			m_columns.Add(c);
		}

		static public InvoiceCommentMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Reports false; this class registers only one provider map.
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
			get	{ return mergeFieldList; }
		}		

		#endregion
		
		#region MapToMeta Delegates
		
			
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an unregistered name, so the null
		/// branch runs only if a null delegate was stored under that key.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#endregion

		#region ProviderMetadataMaps

		/// <summary>
		/// Runs once from the _esDefault static initializer; a second run would throw in Add
		/// because "esDefault" would already be present.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(InvoiceCommentMetadata))
			{
				if(InvoiceCommentMetadata.mapDelegates == null)
				{
					InvoiceCommentMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if(InvoiceCommentMetadata.meta == null)
				{
					InvoiceCommentMetadata.meta = new InvoiceCommentMetadata();
				}

				// The delegate is bound to the shared instance, so the map it fills belongs to
				// meta, not to whichever instance later calls GetProviderMetadata.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoked here so the map is built before any entity asks for it; the returned
				// value is discarded.
				mapDelegate("esDefault");			
			}

			return 0;
		}		
		
		/// <summary>
		/// Builds the map on the first call and caches it in m_providerMetadataMaps, so later calls
		/// return the same object. Its only registration passes "esDefault", so the key that is
		/// checked and the key that is stored are the same.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// Each entry pairs a database type name with the CLR type given for that column in
				// the constructor.
				meta.AddTypeMap("IdInvoiceComment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdInvoice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InvoiceCommentDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("InvoiceCommentIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InvoiceCommentStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceCommentType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceCommentDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InvoiceCommentIsPrivate", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("InvoiceComment", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source is the table read from and Destination the table written to; both are
				// InvoiceComment.
				meta.Source = "InvoiceComment";
				meta.Destination = "InvoiceComment";
				
				// Procedure names used when an entity runs in stored-procedure mode rather than
				// dynamic SQL.
				meta.spInsert = "proc_InvoiceCommentInsert";				
				meta.spUpdate = "proc_InvoiceCommentUpdate";		
				meta.spDelete = "proc_InvoiceCommentDelete";
				meta.spLoadAll = "proc_InvoiceCommentLoadAll";
				meta.spLoadByPrimaryKey = "proc_InvoiceCommentLoadByPrimaryKey";
				
		
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Static field initializers run during type initialization, so touching Meta() or any
		/// other static member triggers registration; the returned 0 is not read.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#region ColumnNames
		/// <summary>
		/// Identical to PropertyNames because every column's PropertyName equals its name.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdInvoiceComment = "IdInvoiceComment";
			 public const string IdInvoice = "IdInvoice";
			 public const string IdClient = "IdClient";
			 public const string InvoiceCommentDate = "InvoiceCommentDate";
			 public const string InvoiceCommentIdUser = "InvoiceCommentIdUser";
			 public const string InvoiceCommentStatus = "InvoiceCommentStatus";
			 public const string InvoiceCommentType = "InvoiceCommentType";
			 public const string InvoiceCommentDateIdTimeZone = "InvoiceCommentDateIdTimeZone";
			 public const string InvoiceCommentIsPrivate = "InvoiceCommentIsPrivate";
			 public const string InvoiceComment = "InvoiceComment";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdInvoiceComment = "IdInvoiceComment";
			 public const string IdInvoice = "IdInvoice";
			 public const string IdClient = "IdClient";
			 public const string InvoiceCommentDate = "InvoiceCommentDate";
			 public const string InvoiceCommentIdUser = "InvoiceCommentIdUser";
			 public const string InvoiceCommentStatus = "InvoiceCommentStatus";
			 public const string InvoiceCommentType = "InvoiceCommentType";
			 public const string InvoiceCommentDateIdTimeZone = "InvoiceCommentDateIdTimeZone";
			 public const string InvoiceCommentIsPrivate = "InvoiceCommentIsPrivate";
			 public const string InvoiceComment = "InvoiceComment";
		}
		#endregion	
	 	}
}
