/*
 * Describes the FormCompletedAnswer table to EntitySpaces: twelve columns with their ordinals,
 * types, key, nullability and sizes, plus a provider map that names the table and its insert,
 * update, delete, load-all and load-by-primary-key stored procedures. One shared instance is built
 * during static initialization. RegisterDelegateesDefault creates that instance, whose constructor
 * fills the column list. It then registers esDefault as the "esDefault" map delegate and runs it
 * once, so the provider map is cached before first use. Meta() hands out that instance, and
 * GetProviderMetadata reaches the cached map through the registered delegate.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    public class FormCompletedAnswerMetadata : esMetadata, IMetadata
    {
        #region Private Constructor

        /// <summary>
        /// Exists so the static initializer runs RegisterDelegateesDefault; the stored 0 is not
        /// read in this class. Static initializers run in textual order, so an initializer added to
        /// meta or mapDelegates, declared further down, would run after this one and overwrite what
        /// it set.
        /// </summary>
        private static int _esDefault = FormCompletedAnswerMetadata.RegisterDelegateesDefault();

        #endregion
        /// <summary>
        /// Works under a lock on the type. It creates the delegate dictionary and the singleton
        /// only if they are still null, then adds the "esDefault" delegate and invokes it so the
        /// provider map is built eagerly. Dictionary.Add throws if "esDefault" is already a key, so
        /// this registration can run only once.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(FormCompletedAnswerMetadata))
            {
                if (FormCompletedAnswerMetadata.mapDelegates == null)
                {
                    FormCompletedAnswerMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (FormCompletedAnswerMetadata.meta == null)
                {
                    FormCompletedAnswerMetadata.meta = new FormCompletedAnswerMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                FormCompletedAnswerMetadata.mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
            return 0;
        }

        #region esDefault
        /// <summary>
        /// Builds the provider map only when mapName is not yet a key, then stores and returns it
        /// under the "esDefault" key. Each AddTypeMap pairs a column with its database type and CLR
        /// type. These must agree with the types given to the column metadata in the constructor,
        /// so a column's type has to be changed in both places.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata pm = new esProviderSpecificMetadata();
                pm.AddTypeMap("IdFormCompletedAnswer", new esTypeMap("bigint", "System.Int64"));
                pm.AddTypeMap("IdFormCompleted", new esTypeMap("bigint", "System.Int64"));
                pm.AddTypeMap("IdFormQuestion", new esTypeMap("bigint", "System.Int64"));
                pm.AddTypeMap("FormQuestionTitle", new esTypeMap("varchar", "System.String"));
                pm.AddTypeMap("FormQuestionSort", new esTypeMap("int", "System.Int32"));
                pm.AddTypeMap("FormQuestionAnswer", new esTypeMap("varchar", "System.String"));
                pm.AddTypeMap("FormQuestionType", new esTypeMap("int", "System.Int32"));
                pm.AddTypeMap("FormQuestionAnswerTime", new esTypeMap("datetime", "System.DateTime"));
                pm.AddTypeMap("FormQuestionSkipUnderNormalSituation", new esTypeMap("bit", "System.Boolean"));
                pm.AddTypeMap("FormQuestionSystemFlagged", new esTypeMap("bit", "System.Boolean"));
                pm.AddTypeMap("FormQuestionPossibleAnswer", new esTypeMap("varchar", "System.String"));
                pm.AddTypeMap("FormQuestionAnswerLinkField", new esTypeMap("int", "System.Int32"));			
				
				
				// Reads and writes both name the same FormCompletedAnswer table.
				pm.Source = "FormCompletedAnswer";
				pm.Destination = "FormCompletedAnswer";
				
				// Procedure names are plain strings and are not checked here, so a renamed
				// procedure has to be changed here by hand.
				pm.spInsert = "proc_FormCompletedAnswerInsert";				
				pm.spUpdate = "proc_FormCompletedAnswerUpdate";		
				pm.spDelete = "proc_FormCompletedAnswerDelete";
				pm.spLoadAll = "proc_FormCompletedAnswerLoadAll";
				pm.spLoadByPrimaryKey = "proc_FormCompletedAnswerLoadByPrimaryKey";
				
				

				m_providerMetadataMaps["esDefault"] = pm;
			}
			
			return m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region meta

		/// <summary>
		/// Non-null once the type is initialized, because the _esDefault initializer creates the
		/// instance.
		/// </summary>
		static public FormCompletedAnswerMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// False here; only the single "esDefault" provider map is registered.
			get { return false; }
		}

        public esColumnMetadataCollection Columns
        {
            get	{ return base.m_columns; }
        }

        #region ColumnNames
        /// <summary>
        /// Database column names; each value matches a key used in the type maps of esDefault.
        /// </summary>
        public class ColumnNames
        {
            public const string IdFormCompletedAnswer = "IdFormCompletedAnswer";
            public const string IdFormCompleted = "IdFormCompleted";
            public const string IdFormQuestion = "IdFormQuestion";
            public const string FormQuestionTitle = "FormQuestionTitle";
            public const string FormQuestionSort = "FormQuestionSort";
            public const string FormQuestionAnswer = "FormQuestionAnswer";
            public const string FormQuestionType = "FormQuestionType";
            public const string FormQuestionAnswerTime = "FormQuestionAnswerTime";
            public const string FormQuestionSkipUnderNormalSituation = "FormQuestionSkipUnderNormalSituation";
            public const string FormQuestionSystemFlagged = "FormQuestionSystemFlagged";
            public const string FormQuestionPossibleAnswer = "FormQuestionPossibleAnswer";
            public const string FormQuestionAnswerLinkField = "FormQuestionAnswerLinkField";
        }
        #endregion
    	
        #region PropertyNames
        /// <summary>
        /// Entity property names; here each equals its column name, and the constructor links the
        /// two through esColumnMetadata.PropertyName.
        /// </summary>
        public class PropertyNames
        {
            public const string IdFormCompletedAnswer = "IdFormCompletedAnswer";
            public const string IdFormCompleted = "IdFormCompleted";
            public const string IdFormQuestion = "IdFormQuestion";
            public const string FormQuestionTitle = "FormQuestionTitle";
            public const string FormQuestionSort = "FormQuestionSort";
            public const string FormQuestionAnswer = "FormQuestionAnswer";
            public const string FormQuestionType = "FormQuestionType";
            public const string FormQuestionAnswerTime = "FormQuestionAnswerTime";
            public const string FormQuestionSkipUnderNormalSituation = "FormQuestionSkipUnderNormalSituation";
            public const string FormQuestionSystemFlagged = "FormQuestionSystemFlagged";
            public const string FormQuestionPossibleAnswer = "FormQuestionPossibleAnswer";
            public const string FormQuestionAnswerLinkField = "FormQuestionAnswerLinkField";
        }
        #endregion

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an unregistered mapName instead
        /// of reaching the null branch. Null comes back only if a null delegate was stored. With
        /// "esDefault", the delegate returns the map cached during static initialization.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta d = mapDelegates[mapName];
            
            if (d != null)
            {
                return d(mapName);
            }
            else
            {
                return null;
            }
        }

        public List<string> MergeFieldList
        {
            get
            {
                return mergeFieldList;
            }
        }

        /// <summary>
        /// Starts empty and nothing in this class adds to it; MergeFieldList returns this same
        /// list, so additions made through the property change this field.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

		#endregion		
	
		/// <summary>
		/// Both are set only by RegisterDelegateesDefault and carry no initializers, so nothing
		/// resets them after it runs.
		/// </summary>
		static private FormCompletedAnswerMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		public FormCompletedAnswerMetadata()
		{
			
		
            // Columns are added in ordinal order 0 to 11, and each ordinal is the column's
            // position, matching the order of the type maps in esDefault.
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;
            	
			// The key is an auto-increment bigint; precision 19 is the digit count of the largest
			// 64-bit integer.
			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.IdFormCompletedAnswer, 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = PropertyNames.IdFormCompletedAnswer;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.IdFormCompleted, 1, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = PropertyNames.IdFormCompleted;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.IdFormQuestion, 2, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = PropertyNames.IdFormQuestion;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Apart from the key, FormQuestionTitle and FormQuestionSort are the only columns not
			// marked IsNullable; each of the three string columns allows up to 5000 characters.
			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.FormQuestionTitle, 3, typeof(System.String), esSystemType.String);			
			c.PropertyName = PropertyNames.FormQuestionTitle;
			c.CharacterMaxLength = 5000;
			m_columns.Add(c);

			// Int32 columns use precision 10, the digit count of the largest 32-bit integer.
			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.FormQuestionSort, 4, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = PropertyNames.FormQuestionSort;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.FormQuestionAnswer, 5, typeof(System.String), esSystemType.String);			
			c.PropertyName = PropertyNames.FormQuestionAnswer;
			c.CharacterMaxLength = 5000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.FormQuestionType, 6, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = PropertyNames.FormQuestionType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.FormQuestionAnswerTime, 7, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = PropertyNames.FormQuestionAnswerTime;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.FormQuestionSkipUnderNormalSituation, 8, typeof(System.Boolean), esSystemType.Boolean);			
			c.PropertyName = PropertyNames.FormQuestionSkipUnderNormalSituation;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.FormQuestionSystemFlagged, 9, typeof(System.Boolean), esSystemType.Boolean);			
			c.PropertyName = PropertyNames.FormQuestionSystemFlagged;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.FormQuestionPossibleAnswer, 10, typeof(System.String), esSystemType.String);			
			c.PropertyName = PropertyNames.FormQuestionPossibleAnswer;
			c.CharacterMaxLength = 5000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(FormCompletedAnswerMetadata.ColumnNames.FormQuestionAnswerLinkField, 11, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = PropertyNames.FormQuestionAnswerLinkField;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

		}
	}
}
