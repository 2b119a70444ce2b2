/*
 * Numbers named servers, each tagged with a KeyValueListEnumHelper string that matches its member
 * name except for the first. Values start at 14 and skip 20 and 21, so they cannot serve as
 * zero-based indexes, and casting 20 or 21 gives an unnamed value.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ServerName
    {
        /// <summary>
        /// The text "SQLTVHA" differs from the member name AUSTSQLHA, so reading value 14 by its
        /// text and by its member name gives different strings.
        /// </summary>
        [KeyValueListEnumHelper("SQLTVHA")] AUSTSQLHA = 14,
        [KeyValueListEnumHelper("AUSTFW1")] AUSTFW1 = 15,
        [KeyValueListEnumHelper("AUSTFW2")] AUSTFW2 = 16,
        [KeyValueListEnumHelper("AUSTFWHA")] AUSTFWHA = 17,
        [KeyValueListEnumHelper("AUSTFTP01")] AUSTFTP01 = 18,
        [KeyValueListEnumHelper("AUSTSERVICES04")] AUSTSERVICES04 = 19,
        /// <summary>
        /// AUSTSFTP01 is 22 and follows AUSTSERVICES04 at 19.
        /// </summary>
        [KeyValueListEnumHelper("AUSTSFTP01")] AUSTSFTP01 = 22,
        [KeyValueListEnumHelper("AUSTAS2")] AUSTAS2 = 23,
        [KeyValueListEnumHelper("AUSTSQL07")] AUSTSQL07 = 24,
        [KeyValueListEnumHelper("AUSTSERVICES05")] AUSTSERVICES05 = 25,
        [KeyValueListEnumHelper("SQLTEST")] SQLTEST = 26,
        [KeyValueListEnumHelper("SY4IIS1")] SY4IIS1 = 27,
        [KeyValueListEnumHelper("SY4IIS2")] SY4IIS2 = 28,
        [KeyValueListEnumHelper("SY4IIS3")] SY4IIS3 = 29,
        [KeyValueListEnumHelper("SY4IIS4")] SY4IIS4 = 30,
        [KeyValueListEnumHelper("SY4SERVICE1")] SY4SERVICE1 = 31,
        [KeyValueListEnumHelper("SY4SERVICE2")] SY4SERVICE2 = 32,
        [KeyValueListEnumHelper("SY4SERVICE3")] SY4SERVICE3 = 33,
        [KeyValueListEnumHelper("SY4SQLA1")] SY4SQLA1 = 34,
        [KeyValueListEnumHelper("SY4SQLA2")] SY4SQLA2 = 35,
        [KeyValueListEnumHelper("SY3SQLA3")] SY3SQLA3 = 36,
        [KeyValueListEnumHelper("SY4SQLB1")] SY4SQLB1 = 37,
        [KeyValueListEnumHelper("SY3SQLB2")] SY3SQLB2 = 38,
        [KeyValueListEnumHelper("SY4SQLC1")] SY4SQLC1 = 39,
        [KeyValueListEnumHelper("SY3SQLC2")] SY3SQLC2 = 40,
        [KeyValueListEnumHelper("SYVSERVICE4")] SYVSERVICE4 = 41,
    }
}
