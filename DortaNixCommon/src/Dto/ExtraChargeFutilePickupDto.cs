/*
 * Carries one extra-charge choice for a futile pickup. It holds a type id, a title, and the
 * quantity and yes/no flags, each in both text and boolean form.
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ExtraChargeFutilePickupDto
    {
        public ExtraChargeFutilePickupDto()
        {
            // The defaults keep each pair consistent, "no" with false. The properties are
            // independent, so setting RequiresQty or ExtraChargeYesNoBool later does not update
            // its text twin.
            IdExtraChargeType = 0;
            ExtraChargeTitle = string.Empty;
            RequiresQty = false;
            RequiresQtyStr = "no";
            ExtraChargeQty = 0;
            ExtraChargeYesNo = "no";
            ExtraChargeYesNoBool = false;
        }

        public long IdExtraChargeType { get; set; }

        public string ExtraChargeTitle { get; set; }

        public bool RequiresQty { get; set; }

        public string RequiresQtyStr { get; set; }

        public int ExtraChargeQty { get; set; }

        public string ExtraChargeYesNo { get; set; }

        public bool ExtraChargeYesNoBool { get; set; }
    }
}
