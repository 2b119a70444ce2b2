/*
 * Zone master types start at 0, unlike most enums here, so FreightAssignment is the default value.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ZoneMasterTypes
    {
        FreightAssignment = 0,
        HeadportAssignment = 1,
        General = 2
    }
}
