/*
 * Ok is 1, Warn 2, Alert 3 and Critical 4; 0 names no state.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ImportMonitorCurrentAlertState
    {
        Ok = 1,
        Warn =2,
        Alert =3,
        Critical =4
    }
}
