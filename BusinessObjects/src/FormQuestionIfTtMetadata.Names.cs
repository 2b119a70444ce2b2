/*
 * Gives compile-time constants for the six column names and property names; both sets hold
 * identical strings, which also match the names registered in the column metadata and the literals
 * in the entity's SetProperty switch, so renaming a column means changing every one of these
 * places.
 */
namespace BusinessObjects
{
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;

    public partial class FormQuestionIfTtMetadata : esMetadata, IMetadata
    {
        public class ColumnNames
        {
            public const string IdFormQuestionItTt = "IdFormQuestionItTt";
            public const string IdFormQuestion = "IdFormQuestion";
            public const string FormQuestionIfThisAnswer = "FormQuestionIfThisAnswer";
            public const string FormQuestionIfTtType = "FormQuestionIfTtType";
            public const string FormQuestionIfTtAction = "FormQuestionIfTtAction";
            public const string FormQuestionIfTtStatus = "FormQuestionIfTtStatus";
        };

        /// <summary>
        /// Property names equal column names here, so the same string works for property lookups
        /// and column lookups.
        /// </summary>
        public class PropertyNames
        {
            public const string IdFormQuestionItTt = "IdFormQuestionItTt";
            public const string IdFormQuestion = "IdFormQuestion";
            public const string FormQuestionIfThisAnswer = "FormQuestionIfThisAnswer";
            public const string FormQuestionIfTtType = "FormQuestionIfTtType";
            public const string FormQuestionIfTtAction = "FormQuestionIfTtAction";
            public const string FormQuestionIfTtStatus = "FormQuestionIfTtStatus";
        };
    }
}
