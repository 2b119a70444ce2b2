/*
 * Holds the flags for a merge: whether destination values are preserved, whether strings are
 * converted to primitives when needed, and whether a merge property-name attribute is ignored. Of
 * the three, only string conversion starts enabled.
 */
namespace DortaNix.Common.Dto
{
    public class MergeOptionsDto
    {
        #region Constructor(s)

        public MergeOptionsDto()
        {
            PreserverDestinationValues = false;
            ConvertFromStringToPrimitiveIfRequired = true;
            IgnoreMergePropertyNameAttribute = false;
        }
        #endregion
        #region Properties
        public bool PreserverDestinationValues { get; set; }

        public bool ConvertFromStringToPrimitiveIfRequired { get; set; }
        public bool IgnoreMergePropertyNameAttribute { get; set; }
        #endregion
    }
}
