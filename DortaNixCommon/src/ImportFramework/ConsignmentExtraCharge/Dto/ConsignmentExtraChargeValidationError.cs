/*
 * Extra charge import validation errors, coded 0 and 1, each with message text from
 * KeyValueListEnumHelper.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.ConsignmentExtraCharge.Dto
{
    public enum ConsignmentExtraChargeValidationError
    {
        [KeyValueListEnumHelper("missing extra charge")]
        ExtraChargeMissing = 0,

        [KeyValueListEnumHelper("missing consignment link")]
        ConsignmentMissing= 1
    }
}
