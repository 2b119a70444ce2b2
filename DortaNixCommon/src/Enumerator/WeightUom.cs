/*
 * Five weight units, numbered 1 to 5, each labelled through KeyValueListEnumHelper. The ton member
 * is labelled as the US ton, separate from the metric tonne at 5.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum WeightUom
    {
        [KeyValueListEnumHelper("Kilograms")]
        kgs =1,

        [KeyValueListEnumHelper("Ounce")]
        oz =2,

        [KeyValueListEnumHelper("Pound")]
        lb =3,

        [KeyValueListEnumHelper("Ton (US)")]
        ton =4,

        [KeyValueListEnumHelper("Tonne")]
        tonne =5
    }
}
