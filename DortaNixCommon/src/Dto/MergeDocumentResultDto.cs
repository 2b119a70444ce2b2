/*
 * Holds the text produced by a document merge; it starts as an empty string rather than null.
 */
namespace DortaNix.Common.Dto
{
    public class MergeDocumentResultDto
    {
        #region Constructor(s)
        public MergeDocumentResultDto()
        {
            Text = string.Empty;
        }
        #endregion
        #region Properties
        public string Text { get; set; }
        #endregion
    }
}
