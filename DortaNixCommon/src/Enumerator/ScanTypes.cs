/*
 * Numbers scan types from 1 to 36, each tagged with a KeyValueListEnumHelper string from the
 * Attributes namespace that writes the name with spaces or different case, such as "Picked Up" for
 * PickedUP. The values are contiguous and none is 0, so default(ScanTypes) is not a named scan
 * type.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ScanTypes
    {
        [KeyValueListEnumHelper("Damaged")]
        Damaged = 1,
        [KeyValueListEnumHelper("Depot In")]
        DepotIn = 2,
        [KeyValueListEnumHelper("Held Over")]
        HeldOver = 3,
        [KeyValueListEnumHelper("Linehaul Out")]
        LinehaulOut = 4,
        [KeyValueListEnumHelper("Misdirected")]
        Misdirected = 5,
        [KeyValueListEnumHelper("Short")]
        Short = 6,
        /// <summary>
        /// The member is spelled PickedUP while its text reads "Picked Up", so code that refers to
        /// the member must use that exact casing.
        /// </summary>
        [KeyValueListEnumHelper("Picked Up")]
        PickedUP = 7,
        [KeyValueListEnumHelper("On Delivery")]
        OnDelivery = 8,
        [KeyValueListEnumHelper("Floor")]
        Floor = 9,
        [KeyValueListEnumHelper("Reverse On Del")]
        ReverseOnDel = 10,
        /// <summary>
        /// Values 11 to 15 and 17 to 36 are Reserved members whose text is "Reserved N". N counts
        /// reserved slots and is not the value, so Reserved1 is 11 and Reserved6 is 17.
        /// </summary>
        [KeyValueListEnumHelper("Reserved 1")]
        Reserved1 = 11,
        [KeyValueListEnumHelper("Reserved 2")]
        Reserved2 = 12,
        [KeyValueListEnumHelper("Reserved 3")]
        Reserved3 = 13,
        [KeyValueListEnumHelper("Reserved 4")]
        Reserved4 = 14,
        [KeyValueListEnumHelper("Reserved 5")]
        Reserved5 = 15,
        /// <summary>
        /// AtLocation holds 16 in the middle of the reserved run. Each value is written out, so
        /// this placement does not shift the numbers of the Reserved members around it.
        /// </summary>
        [KeyValueListEnumHelper("At Location")]
        AtLocation = 16,
        [KeyValueListEnumHelper("Reserved 6")]
        Reserved6 = 17,
        [KeyValueListEnumHelper("Reserved 7")]
        Reserved7 = 18,
        [KeyValueListEnumHelper("Reserved 8")]
        Reserved8 = 19,
        [KeyValueListEnumHelper("Reserved 9")]
        Reserved9 = 20,
        [KeyValueListEnumHelper("Reserved 10")]
        Reserved10 = 21,
        [KeyValueListEnumHelper("Reserved 11")]
        Reserved11 = 22,
        [KeyValueListEnumHelper("Reserved 12")]
        Reserved12 = 23,
        [KeyValueListEnumHelper("Reserved 13")]
        Reserved13 = 24,
        [KeyValueListEnumHelper("Reserved 14")]
        Reserved14 = 25,
        [KeyValueListEnumHelper("Reserved 15")]
        Reserved15 = 26,
        [KeyValueListEnumHelper("Reserved 16")]
        Reserved16 = 27,
        [KeyValueListEnumHelper("Reserved 17")]
        Reserved17 = 28,
        [KeyValueListEnumHelper("Reserved 18")]
        Reserved18 = 29,
        [KeyValueListEnumHelper("Reserved 19")]
        Reserved19 = 30,
        [KeyValueListEnumHelper("Reserved 20")]
        Reserved20 = 31,
        [KeyValueListEnumHelper("Reserved 21")]
        Reserved21 = 32,
        [KeyValueListEnumHelper("Reserved 22")]
        Reserved22 = 33,
        [KeyValueListEnumHelper("Reserved 23")]
        Reserved23 = 34,
        [KeyValueListEnumHelper("Reserved 24")]
        Reserved24 = 35,
        [KeyValueListEnumHelper("Reserved 25")]
        Reserved25 = 36,
    }
}
