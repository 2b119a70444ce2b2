/*
 * Consignment image import validation errors, coded 2150 to 2152. They cover a missing consignment
 * link, a missing image and a failed base64 conversion.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.ConsignmentImage.Dto
{
    public enum ConsignmentImageValidationError
    {
        [KeyValueListEnumHelper("missing consignment link")]
        ConsignmentMissing = 2150,

        [KeyValueListEnumHelper("missing image")]
        ImageMissing = 2151,

        [KeyValueListEnumHelper("failed base64 image conversion")]
        FailedBase64ImageConversion = 2152,

    }
}
