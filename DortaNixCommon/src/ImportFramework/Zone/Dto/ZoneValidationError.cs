/*
 * Zone import error codes are fixed at 2950 and 2951, each with message text attached through
 * KeyValueListEnumHelper.
 */
using DortaNix.Common.ImportFramework.Zone;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.Zone.Dto
{
  public enum ZoneValidationError
  {
    [KeyValueListEnumHelper("missing zone name")]
    ZoneNameMissing = 2950,
    [KeyValueListEnumHelper("missing suburb, unable to create new suburb without Postcode and State")]
    SuburbMissing = 2951
  }
}
