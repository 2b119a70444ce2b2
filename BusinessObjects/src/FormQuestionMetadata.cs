/*
===============================================================================
EntitySpaces Version : 2025.1.113.0
EntitySpaces Driver  : SQL
Date Generated       : 8/23/2025 5:42:08 PM
===============================================================================
*/
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Describes the FormQuestion table to EntitySpaces. The constructor lists its thirteen
	/// columns. A single shared instance, created when the type is first initialized, supplies the
	/// provider map that names the table and its stored procedures.
	/// </summary>
	[Serializable]
	public class FormQuestionMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		/// <summary>
		/// Columns are added in ordinal order 0 to 12, and each ordinal passed as the second
		/// argument matches the column's position in the collection. IdFormQuestion is the only key
		/// column and the only one marked auto-increment. Only IdForm, FormQuestionCreatedByIdUser,
		/// FormQuestionPossibleAnswer, FormQuestionLinkField and the three Boolean columns are
		/// marked nullable; the key, date, sort, title, type and status columns are not.
		/// </summary>
		public FormQuestionMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			
			c = new esColumnMetadata("IdFormQuestion", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFormQuestion";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of the largest Int64, 9,223,372,036,854,775,807; the
			// Int32 columns use 10, the digit count of 2,147,483,647.
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("IdForm", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdForm";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			
			// The created date sets neither precision nor nullability.
			c = new esColumnMetadata("FormQuestionCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "FormQuestionCreatedDate";
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("FormQuestionCreatedByIdUser", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "FormQuestionCreatedByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("FormQuestionSort", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "FormQuestionSort";
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("FormQuestionTitle", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "FormQuestionTitle";
			// The title and FormQuestionPossibleAnswer both allow up to 5000 characters and map to
			// varchar in the esDefault type map.
			c.CharacterMaxLength = 5000;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("FormQuestionType", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "FormQuestionType";
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("FormQuestionStatus", 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "FormQuestionStatus";
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("FormQuestionPossibleAnswer", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "FormQuestionPossibleAnswer";
			c.CharacterMaxLength = 5000;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("FormQuestionSkipUnderNormalSituation", 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "FormQuestionSkipUnderNormalSituation";
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("FormQuestionForceAnswer", 10, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "FormQuestionForceAnswer";
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("FormQuestionIsSystemQuestion", 11, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "FormQuestionIsSystemQuestion";
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			
			c = new esColumnMetadata("FormQuestionLinkField", 12, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "FormQuestionLinkField";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
		}
		#endregion
	
		/// <summary>
		/// Returns the instance that RegisterDelegateesDefault stores during static initialization,
		/// so every caller, including the collection and query classes, shares one object and its
		/// cached provider map.
		/// </summary>
		static public FormQuestionMetadata Meta()
		{
			return meta;
		}
		
		
		#region MergeFieldList

        /// <summary>
        /// The public field and the property expose the same list object, so entries added through
        /// either are seen by both; it starts empty.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();    // list of all fieldnames that have been merged into fields of this object
        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }
		#endregion		
		
			
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

        /// <summary>
        /// Always false; esDefault is the only map this class registers.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return false; }
        }
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// These strings match PropertyNames one for one; esFormQuestionQuery builds its query
		/// items from these column names.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdFormQuestion = "IdFormQuestion";
			 public const string IdForm = "IdForm";
			 public const string FormQuestionCreatedDate = "FormQuestionCreatedDate";
			 public const string FormQuestionCreatedByIdUser = "FormQuestionCreatedByIdUser";
			 public const string FormQuestionSort = "FormQuestionSort";
			 public const string FormQuestionTitle = "FormQuestionTitle";
			 public const string FormQuestionType = "FormQuestionType";
			 public const string FormQuestionStatus = "FormQuestionStatus";
			 public const string FormQuestionPossibleAnswer = "FormQuestionPossibleAnswer";
			 public const string FormQuestionSkipUnderNormalSituation = "FormQuestionSkipUnderNormalSituation";
			 public const string FormQuestionForceAnswer = "FormQuestionForceAnswer";
			 public const string FormQuestionIsSystemQuestion = "FormQuestionIsSystemQuestion";
			 public const string FormQuestionLinkField = "FormQuestionLinkField";
		}
		#endregion
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdFormQuestion = "IdFormQuestion";
			 public const string IdForm = "IdForm";
			 public const string FormQuestionCreatedDate = "FormQuestionCreatedDate";
			 public const string FormQuestionCreatedByIdUser = "FormQuestionCreatedByIdUser";
			 public const string FormQuestionSort = "FormQuestionSort";
			 public const string FormQuestionTitle = "FormQuestionTitle";
			 public const string FormQuestionType = "FormQuestionType";
			 public const string FormQuestionStatus = "FormQuestionStatus";
			 public const string FormQuestionPossibleAnswer = "FormQuestionPossibleAnswer";
			 public const string FormQuestionSkipUnderNormalSituation = "FormQuestionSkipUnderNormalSituation";
			 public const string FormQuestionForceAnswer = "FormQuestionForceAnswer";
			 public const string FormQuestionIsSystemQuestion = "FormQuestionIsSystemQuestion";
			 public const string FormQuestionLinkField = "FormQuestionLinkField";
		}
		#endregion
		
		/// <summary>
		/// Looks up the delegate registered for mapName and runs it. Only esDefault is registered,
		/// and the Dictionary indexer throws KeyNotFoundException for any other name before the
		/// null check is reached; null comes back only if a null delegate was stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region Private Methods
		/// <summary>
		/// Runs once, from the initializer of _esDefault. Under a lock on the type object it
		/// creates the delegate dictionary and the shared instance when they are still null, then
		/// registers esDefault bound to that instance. It returns 0 only so it can initialize a
		/// static int field.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
            lock (typeof(FormQuestionMetadata))
            {
                if (FormQuestionMetadata.mapDelegates == null)
                {
                    FormQuestionMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                if (FormQuestionMetadata.meta == null)
                {
                    FormQuestionMetadata.meta = new FormQuestionMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(FormQuestionMetadata.meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate here builds and caches the provider map up front, so the
                // first GetProviderMetadata call gets the cached object.
                mapMethod("esDefault");
            }		
			return 0;
		}
				
		/// <summary>
		/// Builds the provider metadata the first time and stores it under esDefault in this
		/// instance's m_providerMetadataMaps; each later call returns that stored object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry pairs a SQL Server type with the CLR type used in the constructor:
				// bigint with Int64, int with Int32, varchar with String, bit with Boolean and
				// datetime with DateTime.
				meta.AddTypeMap("IdFormQuestion", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdForm", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FormQuestionCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("FormQuestionCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FormQuestionSort", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormQuestionTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormQuestionType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormQuestionStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormQuestionPossibleAnswer", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormQuestionSkipUnderNormalSituation", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("FormQuestionForceAnswer", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("FormQuestionIsSystemQuestion", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("FormQuestionLinkField", new esTypeMap("int", "System.Int32"));			
				
				
				// Reads and writes both target the FormQuestion table.
				meta.Source = "FormQuestion";
				meta.Destination = "FormQuestion";
				
				// Procedures are named only for insert, update, delete, load-all and load by
				// primary key.
				meta.spInsert = "proc_FormQuestionInsert";				
				meta.spUpdate = "proc_FormQuestionUpdate";		
				meta.spDelete = "proc_FormQuestionDelete";
				meta.spLoadAll = "proc_FormQuestionLoadAll";
				meta.spLoadByPrimaryKey = "proc_FormQuestionLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
		
			return this.m_providerMetadataMaps["esDefault"];
		}
		
        /// <summary>
        /// Static field initializers run in textual order. This one runs before meta and
        /// mapDelegates, which have no initializers and so are not reset afterwards; that is what
        /// lets Meta() return a built instance.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
		#endregion	
				
		/// <summary>
		/// Shared instance returned by Meta(); it is assigned only inside
		/// RegisterDelegateesDefault.
		/// </summary>
		static private FormQuestionMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
	}
}
