/*
 * Placements are lowercase, so ToString yields top, bottom, left or right.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ProductTourPlacement
    {
        top = 1,
        bottom = 2,
        left = 3,
        right = 4
    }

}
