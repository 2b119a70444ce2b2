/*
 * Speed units: Kph is 1, Mph is 2; no zero member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum SpeedUom
    {
        Kph = 1,
        Mph = 2,
    }
}
