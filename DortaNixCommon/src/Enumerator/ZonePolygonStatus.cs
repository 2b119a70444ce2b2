/*
 * Zone polygon states are Enable 1 and Deleted 2, with no zero member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ZonePolygonStatus
    {
        Enable =1,
        Deleted =2
    }
}
