/*
 * Six SMS send states valued 1 to 6, each with KeyValueListEnumHelper text. The text often differs
 * from the member name, as with PendingAck reading "Awaiting Delivery Response".
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum SmsSentStatus
    {
        [KeyValueListEnumHelper("Attempting to Send")]
        AttemptingSend = 1,
        [KeyValueListEnumHelper("Awaiting Delivery Response")]
        PendingAck = 2,
        [KeyValueListEnumHelper("Completed")]
        Complete = 3,
        [KeyValueListEnumHelper("Failed")]
        Failed = 4,
        [KeyValueListEnumHelper("Expired Sending")]
        ExpiredAttempt = 5,
        [KeyValueListEnumHelper("Expired Delivery Response")]
        ExpiredPendingAck = 6,
    }
}
