/*
 * Five labelled form events numbered 1 to 5, from device login to Anytime; default 0 names no
 * event, so an unset value matches none.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum FormEventType
    {
        [KeyValueListEnumHelper("Login to Device")]
        DeviceLogin = 1,
        [KeyValueListEnumHelper("Leave Depot")]
        LeaveDepot = 2,
        [KeyValueListEnumHelper("Return Depot")]
        ReturnDepot = 3,
        [KeyValueListEnumHelper("Scan Code")]
        ScanCode = 4,
        [KeyValueListEnumHelper("Any Time")]
        Anytime = 5
    }
}
