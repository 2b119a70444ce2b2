/*
 * Describes the PbxCall table's twenty columns to EntitySpaces: each column's ordinal, CLR type,
 * nullability, key flags and size, plus one provider map from each column to its SQL type, the
 * table name and the stored procedure names. A single shared instance is built during static type
 * initialization by RegisterDelegateesDefault. That method also registers the esDefault map
 * delegate and runs it at once, so the provider metadata is cached before first use. Meta() hands
 * out that instance, and the collection and query classes below read their metadata through it.
 * The strings in ColumnNames and PropertyNames are the keys that tie the column list, the type map
 * and the query items together.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Keeps the column list in the inherited m_columns and the provider maps in the inherited
	/// m_providerMetadataMaps, both from esMetadata.
	/// </summary>
	[Serializable]
	public class PbxCallMetadata : esMetadata, IMetadata
	{
		#region Public Constructor
	
		/// <summary>
		/// Builds the column list in table order, with the second esColumnMetadata argument as the
		/// zero-based ordinal, 0 through 19, and each PropertyName equal to its column name. Seven
		/// columns are left without IsNullable: IdPbxCall, PbxCallStatus, PbxCallDirection,
		/// PbxCallFrom, PbxCallTo, PbxCallerName and PbxCallStart.
		/// </summary>
		public PbxCallMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;


			#region IdPbxCall
			// This is the only primary-key column, and it is auto-increment so the database
			// assigns its value. Precision 19 is the digit count of the largest Int64,
			// 9,223,372,036,854,775,807.
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.IdPbxCall, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PbxCallMetadata.PropertyNames.IdPbxCall;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			#endregion
			
			#region IdPbxAccount
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.IdPbxAccount, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PbxCallMetadata.PropertyNames.IdPbxAccount;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallUuid
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallUuid, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallUuid;
			// The 50-character limit pairs with the varchar type given to this column in
			// esDefault.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallStatus
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallStatus, 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallStatus;
			// Precision 10 is the digit count of the largest Int32, 2,147,483,647.
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallDirection
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallDirection, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallDirection;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallFrom
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallFrom, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallFrom;
			// PbxCallFrom, PbxCallTo and PbxCallerName allow 100 characters, twice the 50 of the
			// other string columns.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallTo
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallTo, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallTo;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallerName
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallerName, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallerName;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallStart
			// Unlike PbxCallEnd and the other date columns, the start time is not marked nullable.
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallStart, 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallStart;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallEnd
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallEnd, 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallEnd;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallDuration
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallDuration, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallDuration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallBilledDuration
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallBilledDuration, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallBilledDuration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallBillDuration
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallBillDuration, 12, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallBillDuration;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallAnswerTime
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallAnswerTime, 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallAnswerTime;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallTotalAmount
			// Precision 19 pairs with the SQL Server money type that esDefault gives this column
			// and PbxCallTotalRate; no scale is set here.
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallTotalAmount, 14, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallTotalAmount;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallTotalRate
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallTotalRate, 15, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallTotalRate;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallHangupCause
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallHangupCause, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallHangupCause;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallHangupCode
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallHangupCode, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallHangupCode;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallHangupSource
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallHangupSource, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallHangupSource;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region PbxCallSessionStart
			c = new esColumnMetadata(PbxCallMetadata.ColumnNames.PbxCallSessionStart, 19, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PbxCallMetadata.PropertyNames.PbxCallSessionStart;
			c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
		}
		#endregion
	
		/// <summary>
		/// Reading the static meta field triggers type initialization, which runs
		/// RegisterDelegateesDefault first, so callers get the shared instance already built.
		/// </summary>
		static public PbxCallMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, matching the single esDefault map that is registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
	
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		/// <summary>
		/// Returns the instance's list, which starts empty; nothing in this class adds to it.
		/// </summary>
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}
	
		#region ColumnNames
		/// <summary>
		/// Database column names; the order of the constants matches the ordinals given in the
		/// constructor.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdPbxCall = "IdPbxCall";
			 public const string IdPbxAccount = "IdPbxAccount";
			 public const string PbxCallUuid = "PbxCallUuid";
			 public const string PbxCallStatus = "PbxCallStatus";
			 public const string PbxCallDirection = "PbxCallDirection";
			 public const string PbxCallFrom = "PbxCallFrom";
			 public const string PbxCallTo = "PbxCallTo";
			 public const string PbxCallerName = "PbxCallerName";
			 public const string PbxCallStart = "PbxCallStart";
			 public const string PbxCallEnd = "PbxCallEnd";
			 public const string PbxCallDuration = "PbxCallDuration";
			 public const string PbxCallBilledDuration = "PbxCallBilledDuration";
			 public const string PbxCallBillDuration = "PbxCallBillDuration";
			 public const string PbxCallAnswerTime = "PbxCallAnswerTime";
			 public const string PbxCallTotalAmount = "PbxCallTotalAmount";
			 public const string PbxCallTotalRate = "PbxCallTotalRate";
			 public const string PbxCallHangupCause = "PbxCallHangupCause";
			 public const string PbxCallHangupCode = "PbxCallHangupCode";
			 public const string PbxCallHangupSource = "PbxCallHangupSource";
			 public const string PbxCallSessionStart = "PbxCallSessionStart";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property names; each string is identical to its ColumnNames twin, so the
		/// column-to-property mapping is one-to-one by name.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdPbxCall = "IdPbxCall";
			 public const string IdPbxAccount = "IdPbxAccount";
			 public const string PbxCallUuid = "PbxCallUuid";
			 public const string PbxCallStatus = "PbxCallStatus";
			 public const string PbxCallDirection = "PbxCallDirection";
			 public const string PbxCallFrom = "PbxCallFrom";
			 public const string PbxCallTo = "PbxCallTo";
			 public const string PbxCallerName = "PbxCallerName";
			 public const string PbxCallStart = "PbxCallStart";
			 public const string PbxCallEnd = "PbxCallEnd";
			 public const string PbxCallDuration = "PbxCallDuration";
			 public const string PbxCallBilledDuration = "PbxCallBilledDuration";
			 public const string PbxCallBillDuration = "PbxCallBillDuration";
			 public const string PbxCallAnswerTime = "PbxCallAnswerTime";
			 public const string PbxCallTotalAmount = "PbxCallTotalAmount";
			 public const string PbxCallTotalRate = "PbxCallTotalRate";
			 public const string PbxCallHangupCause = "PbxCallHangupCause";
			 public const string PbxCallHangupCode = "PbxCallHangupCode";
			 public const string PbxCallHangupSource = "PbxCallHangupSource";
			 public const string PbxCallSessionStart = "PbxCallSessionStart";
		}
		#endregion	
		
		#region MetadataMap
		/// <summary>
		/// A static map from map name to a delegate that returns provider metadata. It is shared by
		/// all instances and is filled only with the esDefault entry.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		#endregion
		
		#region Protected Fields
		/// <summary>
		/// Its only purpose is to run RegisterDelegateesDefault once during static field
		/// initialization; the stored value is always 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		#region MulitProvider Support
		/// <summary>
		/// Runs under a lock on the type object, and the null checks keep any dictionary or
		/// instance that already exists. Dictionary.Add throws ArgumentException on a duplicate
		/// key, so the method relies on running once.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(PbxCallMetadata))
			{
				if(PbxCallMetadata.mapDelegates == null)
				{
					PbxCallMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
			
				if(PbxCallMetadata.meta == null)
				{
					PbxCallMetadata.meta = new PbxCallMetadata();
				}
			
				// The delegate is bound to the shared meta instance. Any instance's
				// GetProviderMetadata therefore reads and fills that instance's cache, not its
				// own.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking it now builds and caches the esDefault provider metadata eagerly
				// instead of on the first query.
				mapMethod("esDefault");
			}
		
			return 0;
		}
		#endregion
						
		public List<String> mergeFieldList = new List<String>();

		#region MultiProvider Support
		/// <summary>
		/// An unknown map name makes the Dictionary indexer throw KeyNotFoundException; null comes
		/// back only if a null delegate was stored. Only "esDefault" is registered.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}

			return null;
		}
		
        /// <summary>
        /// Builds the provider metadata on first call. The check uses mapName, but the entry is
        /// always stored and read under "esDefault"; the only registered caller passes "esDefault",
        /// so later calls return the cached object.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// The keys must equal the ColumnNames strings, and each pairs a database type name
				// with the CLR type used in the constructor: bigint/Int64, varchar/String,
				// int/Int32, datetime/DateTime and money/Decimal.
				meta.AddTypeMap("IdPbxCall", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdPbxAccount", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PbxCallUuid", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxCallStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PbxCallDirection", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PbxCallFrom", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxCallTo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxCallerName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxCallStart", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("PbxCallEnd", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("PbxCallDuration", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PbxCallBilledDuration", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PbxCallBillDuration", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PbxCallAnswerTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("PbxCallTotalAmount", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PbxCallTotalRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PbxCallHangupCause", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxCallHangupCode", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxCallHangupSource", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxCallSessionStart", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Source and Destination are both the PbxCall table, so reads and writes target
				// the same table.
				meta.Source = "PbxCall";
				meta.Destination = "PbxCall";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key, each following the proc_PbxCall prefix.
				meta.spInsert = "proc_PbxCallInsert";
				meta.spUpdate = "proc_PbxCallUpdate";		
				meta.spDelete = "proc_PbxCallDelete";
				meta.spLoadAll = "proc_PbxCallLoadAll";
				meta.spLoadByPrimaryKey = "proc_PbxCallLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
		
			return this.m_providerMetadataMaps["esDefault"];
        }
		#endregion
		
		/// <summary>
		/// The shared instance. It has no initializer, so the value assigned while _esDefault is
		/// initialized is not overwritten later.
		/// </summary>
		static private PbxCallMetadata meta;
	}
}
