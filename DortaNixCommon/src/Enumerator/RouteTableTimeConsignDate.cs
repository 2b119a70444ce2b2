/*
 * Int-coded choice between created date and consignment date; 0 undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RouteTableTimeConsignDate : int
    {
        CreatedDate = 1,
        ConsignmentDate = 2
    }
}
