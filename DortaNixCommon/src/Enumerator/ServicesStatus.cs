/*
 * Five service states from 0 to 4; Disabled is 0, so an unset value reads as Disabled.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ServicesStatus
    {
        Disabled = 0,
        Ready = 1,
        Running = 2,
        Force = 3,
        Paused = 4
    }
}
