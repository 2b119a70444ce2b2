/*
 * Builds the column metadata for the FormQuestionIfTt table: six columns in ordinal order 0 to 5,
 * each with its CLR type, EntitySpaces system type and size limits. The entity, collection and
 * query classes read these entries through the shared Meta() instance, for example to find a
 * property by name or to read a string column's maximum length.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	public partial class FormQuestionIfTtMetadata : esMetadata, IMetadata
	{
		#region MetadataConstructors

		public FormQuestionIfTtMetadata()		
		{
		
			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;
			
			
	
            // Ordinal 0 is the only key column and is flagged auto-increment; precision 19 covers
            // the 19 digits of Int64.MaxValue, as 10 covers those of Int32.MaxValue below.
            c = new esColumnMetadata("IdFormQuestionItTt", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdFormQuestionItTt";
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            c.NumericPrecision = 19;
			m_columns.Add(c);
		
            c = new esColumnMetadata("IdFormQuestion", 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdFormQuestion";
            c.NumericPrecision = 19;
            c.IsNullable = true;
			m_columns.Add(c);
		
            // The 500 limit is the length the entity's FormQuestionIfThisAnswer setter truncates
            // to.
            c = new esColumnMetadata("FormQuestionIfThisAnswer", 2, typeof(System.String), esSystemType.String);
            c.PropertyName = "FormQuestionIfThisAnswer";
            c.CharacterMaxLength = 500;
			m_columns.Add(c);
		
            c = new esColumnMetadata("FormQuestionIfTtType", 3, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "FormQuestionIfTtType";
            c.NumericPrecision = 10;
			m_columns.Add(c);
		
            c = new esColumnMetadata("FormQuestionIfTtAction", 4, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "FormQuestionIfTtAction";
            c.NumericPrecision = 19;
            c.IsNullable = true;
			m_columns.Add(c);
		
            c = new esColumnMetadata("FormQuestionIfTtStatus", 5, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "FormQuestionIfTtStatus";
            c.NumericPrecision = 10;
			m_columns.Add(c);
		}
		#endregion
	}
}
