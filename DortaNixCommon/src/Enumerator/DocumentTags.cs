/*
 * Five document tags valued 1 to 5; these members carry no labels, so only their names describe
 * them.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DocumentTags
    {
        ConsignmentOrginalCustomerConsignment = 1,
        ConsignmentOrginalCustomerLabel = 2,
        ManifestOriginal = 3,
        ConsignmentDangerousGoodsPaperwork = 4,
        ConsignmentMiscPaperwork = 5,
    }
}
