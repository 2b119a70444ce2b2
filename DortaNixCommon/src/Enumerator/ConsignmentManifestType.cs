/*
 * Consignment manifest types; ConsignmentImport, value one, is the only member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentManifestType
    {
        ConsignmentImport = 1,
    }
}
