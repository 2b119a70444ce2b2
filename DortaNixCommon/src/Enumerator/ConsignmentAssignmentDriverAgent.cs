/*
 * Says whether an agent or a driver holds the assignment; Unknown = 1, not zero.
 */
namespace DortaNix.Common.Enumerator
{
    #region public enum ConsignmentAssignmentDriverAgent

    public enum ConsignmentAssignmentDriverAgent
    {
        Unknown = 1,
        Agent = 2,
        Driver = 3
    }

    #endregion
}
