/*
 * Ok is 0, so default(MonitoringResult) equals Ok; ServicesNotRunning is 1.
 */
namespace DortaNix.Common.Enumerator
{
    public enum MonitoringResult
    {
        Ok = 0,
        ServicesNotRunning = 1
    }

}
