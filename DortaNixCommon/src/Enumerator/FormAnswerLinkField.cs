/*
 * Labelled consignment fields that a form answer can link to, with None at 1 rather than 0, so
 * default(FormAnswerLinkField) is not None; the fields run 2 to 5.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum FormAnswerLinkField
    {
        [KeyValueListEnumHelper("None")]
        None=1,
        [KeyValueListEnumHelper("Consignment Sender Reference")]
        ConsignmentSenderReference=2,
        [KeyValueListEnumHelper("Consignment Receiver Reference")]
        ConsignmentReceiverReference=3,
        [KeyValueListEnumHelper("Consignment Ref Other")]
        ConsignmentReferenceOther= 4,
        [KeyValueListEnumHelper("Consignment Ref Other 2")]
        ConsignmentReferenceOther2= 5
    }
}
