/*
 * Enabled is 0, but Cancel is 1 and Paused is 2, the reverse of their numbers in ExportRuleStatus.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ImportRuleStatus
    {
        Enabled =0,
        Cancel =1,
        Paused =2
    }
}
