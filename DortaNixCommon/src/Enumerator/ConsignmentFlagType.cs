/*
 * Kinds of consignment flag: a Difot report or an unknown location.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentFlagType
    {
        DifotReport = 1,
        UnknownLocation = 2
    }
}
