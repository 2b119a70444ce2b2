/*
 * Approval states of a consignment extra charge, numbered one to three.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentExtraChargeApprovalState
    {
        Unapproved = 1,
        Approved = 2,
        Rejected = 3,
    }
}
