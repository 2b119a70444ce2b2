/*
 * Two labelled kinds: JumpToQuestion (1) and Alert (2); 0 names none.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum FormQuestionIfTtType
    {
        [KeyValueListEnumHelper("Jump to Question")]
        JumpToQuestion = 1,
        [KeyValueListEnumHelper("Alert")]
        Alert = 2
    }
}
