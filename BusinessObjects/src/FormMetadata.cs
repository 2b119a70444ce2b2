/*
 * Describes the Form table to EntitySpaces. The constructor builds the column list with each
 * column's ordinal, CLR type, precision, length and nullability, and the esDefault provider map
 * adds SQL type names, the table name and stored procedure names. One shared instance is created
 * during static initialization, when the _esDefault field initializer runs
 * RegisterDelegateesDefault. That method also registers the esDefault delegate and calls it once,
 * so the provider map is cached before any lookup. Collections and queries reach the instance
 * through Meta().
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class FormMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance returned by Meta(); it stays null until RegisterDelegateesDefault
		/// assigns it during static initialization.
		/// </summary>
		private static FormMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata.
		/// RegisterDelegateesDefault adds the only entry, "esDefault", and Dictionary.Add rejects a
		/// duplicate key, so that registration can succeed just once.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Each column gets its database name, a zero-based ordinal matching its place in the list
		/// (0 for IdForm up to 16 for FormToCustomerServiceTicket), its CLR and esSystemType types,
		/// and a property name. The same names reappear as type-map keys in esDefault, so adding or
		/// renaming a column means editing both places.
		/// </summary>
		public FormMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c = null;

			c = new esColumnMetadata(FormMetadata.ColumnNames.IdForm, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = FormMetadata.PropertyNames.IdForm;
			// IdForm is the only column marked as primary key and auto-increment.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the number of digits in Int64's largest value, 9223372036854775807;
			// the Int32 columns use 10, the digits in 2147483647.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = FormMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// IdClient may be null, whereas IdForm, FormStatus, FormCreatedDate, FormMedium,
			// FormTitle and FormCompletedFreqency are never marked nullable here.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormStatus, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = FormMetadata.PropertyNames.FormStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = FormMetadata.PropertyNames.FormCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormCreatedByIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = FormMetadata.PropertyNames.FormCreatedByIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormMedium, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = FormMetadata.PropertyNames.FormMedium;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormTitle, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = FormMetadata.PropertyNames.FormTitle;
			// String columns carry a maximum length: 100 here, 50 for FormCrc,
			// FormScanCodeValueType and FormAlertSmsPhone, 500 for FormAlertEmailAddress, 1000 for
			// FormDescription and 5000 for FormRequiredLogic.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormCompletedFreqency, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = FormMetadata.PropertyNames.FormCompletedFreqency;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormCrc, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = FormMetadata.PropertyNames.FormCrc;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormRequiredLogic, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = FormMetadata.PropertyNames.FormRequiredLogic;
			c.CharacterMaxLength = 5000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormEventType, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = FormMetadata.PropertyNames.FormEventType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormAlertEmailAddress, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = FormMetadata.PropertyNames.FormAlertEmailAddress;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormScanCodeValueType, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = FormMetadata.PropertyNames.FormScanCodeValueType;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormBasedOnType, 13, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = FormMetadata.PropertyNames.FormBasedOnType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormDescription, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = FormMetadata.PropertyNames.FormDescription;
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormAlertSmsPhone, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = FormMetadata.PropertyNames.FormAlertSmsPhone;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormMetadata.ColumnNames.FormToCustomerServiceTicket, 16, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = FormMetadata.PropertyNames.FormToCustomerServiceTicket;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
		}
	
		#region Properties	
		public System.Guid DataID 
		{ 
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode 
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns 
		{
			get { return base.m_columns; }
		}
		
		#endregion

		/// <summary>
		/// Reading the static field makes the type's static initialization, and so
		/// RegisterDelegateesDefault, run first, so callers get the instance built there.
		/// </summary>
		static public FormMetadata Meta()
		{
			return meta;
		}	

		/// <summary>
		/// The public field and the property expose the same list object, so additions made through
		/// either are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered;
		/// "esDefault" is the only name registered in this class.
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
		/// Exists so that its initializer runs RegisterDelegateesDefault during static
		/// initialization; the stored 0 is not read in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Maps to FormMetadata.esDefault
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(FormMetadata))
			{	
				// Both statics start null because they have no initializers, so they are created
				// here, under the lock on the type, before anything is registered.
				if (FormMetadata.mapDelegates == null)
				{
					FormMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (FormMetadata.meta == null)
				{
					FormMetadata.meta = new FormMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance's m_providerMetadataMaps, the one that Meta() callers see.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling it once here builds and caches the map, so every later call returns the
				// cached entry instead of rebuilding it.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider map on the first call only; later calls skip the block. The map is
		/// stored and read back under the literal key "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Maps each property to its SQL and CLR types: the Int64 columns to bigint, the
				// Int32 columns to int, the DateTime column to datetime and every String column to
				// varchar. The keys must match ColumnNames.
				meta.AddTypeMap("IdForm", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FormStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("FormCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FormMedium", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormCompletedFreqency", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormRequiredLogic", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormEventType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormAlertEmailAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormScanCodeValueType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormBasedOnType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormAlertSmsPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormToCustomerServiceTicket", new esTypeMap("int", "System.Int32"));			
				
				
				
				meta.Source = "Form";
				meta.Destination = "Form";
				
				// Stored procedure names for insert, update, delete, load all and load by primary
				// key; none of them loads by IdClient and FormStatus.
				meta.spInsert = "proc_FormInsert";				
				meta.spUpdate = "proc_FormUpdate";		
				meta.spDelete = "proc_FormDelete";
				meta.spLoadAll = "proc_FormLoadAll";
				meta.spLoadByPrimaryKey = "proc_FormLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		#region ColumnNames

		/// <summary>
		/// Database column names passed to esColumnMetadata in the constructor; each value equals
		/// its PropertyNames counterpart.
		/// </summary>
		public class ColumnNames
		{
			public const string IdForm = "IdForm";
			public const string IdClient = "IdClient";
			public const string FormStatus = "FormStatus";
			public const string FormCreatedDate = "FormCreatedDate";
			public const string FormCreatedByIdUser = "FormCreatedByIdUser";
			public const string FormMedium = "FormMedium";
			public const string FormTitle = "FormTitle";
			public const string FormCompletedFreqency = "FormCompletedFreqency";
			public const string FormCrc = "FormCrc";
			public const string FormRequiredLogic = "FormRequiredLogic";
			public const string FormEventType = "FormEventType";
			public const string FormAlertEmailAddress = "FormAlertEmailAddress";
			public const string FormScanCodeValueType = "FormScanCodeValueType";
			public const string FormBasedOnType = "FormBasedOnType";
			public const string FormDescription = "FormDescription";
			public const string FormAlertSmsPhone = "FormAlertSmsPhone";
			public const string FormToCustomerServiceTicket = "FormToCustomerServiceTicket";
		}
		#endregion	
	
		#region PropertyNames

		/// <summary>
		/// Property names assigned to the columns; the query item getters in esFormQuery pass the
		/// same strings as literals.
		/// </summary>
		public class PropertyNames
		{
			public const string IdForm = "IdForm";
			public const string IdClient = "IdClient";
			public const string FormStatus = "FormStatus";
			public const string FormCreatedDate = "FormCreatedDate";
			public const string FormCreatedByIdUser = "FormCreatedByIdUser";
			public const string FormMedium = "FormMedium";
			public const string FormTitle = "FormTitle";
			public const string FormCompletedFreqency = "FormCompletedFreqency";
			public const string FormCrc = "FormCrc";
			public const string FormRequiredLogic = "FormRequiredLogic";
			public const string FormEventType = "FormEventType";
			public const string FormAlertEmailAddress = "FormAlertEmailAddress";
			public const string FormScanCodeValueType = "FormScanCodeValueType";
			public const string FormBasedOnType = "FormBasedOnType";
			public const string FormDescription = "FormDescription";
			public const string FormAlertSmsPhone = "FormAlertSmsPhone";
			public const string FormToCustomerServiceTicket = "FormToCustomerServiceTicket";
		}
		#endregion
		
	}
}
