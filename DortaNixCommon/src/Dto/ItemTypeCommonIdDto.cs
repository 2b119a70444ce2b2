using System;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Ids of the pallet and skid item types, so callers can look them up together.
    /// </summary>
    [Serializable()]
    public class ItemTypeCommonIdDto
    {
        #region Constructor(s)
        /// <summary>
        /// constructor init
        /// </summary>
        public ItemTypeCommonIdDto()
        {
            IdItemTypePallet = 0;
            IdItemTypeSkid = 0;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets Sets of IdItemTypePallet
        /// </summary>
        public long IdItemTypePallet { get; set; }

        /// <summary>
        /// Gets Sets of IdItemTypeSkid
        /// </summary>
        public long IdItemTypeSkid { get; set; }
        #endregion
    }
}
