/*
 * POD import validation errors, coded 2100 to 2104, each with message text through
 * KeyValueListEnumHelper. Image conversion failures are split into two codes, one for the POD
 * image and one for the signature image.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.ConsignmentPod.Dto
{
    public enum ConsignmentPodValidationError
    {
        [KeyValueListEnumHelper("missing consignment link")]
        ConsignmentMissing = 2100,

        [KeyValueListEnumHelper("missing image")]
        ImageMissing = 2101,

        [KeyValueListEnumHelper("failed base64 POD image conversion")]
        FailedBase64PodImageConversion = 2102,

        [KeyValueListEnumHelper("failed base64 Signature image conversion")]
        FailedBase64SingatureImageConversion = 2103,

        [KeyValueListEnumHelper("missing pod type")]
        PodTypeMissing =2104,

    }
}
