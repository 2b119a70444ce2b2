/*
 * Kinds of consignment image, numbered from zero, where the label often differs from the member
 * name, so Pod shows as Signature and ConsignmentPhoto shows as General.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentImageType
    {
        // ReSharper disable once InconsistentNaming

        [KeyValueListEnumHelper("Signature")]
        Pod = 0,
        [KeyValueListEnumHelper("Damage")]
        DamagePhoto = 1,
        [KeyValueListEnumHelper("General")]
        ConsignmentPhoto = 2,
        [KeyValueListEnumHelper("Left Instr")]
        LeftAsInstructedPhoto = 3,
        [KeyValueListEnumHelper("Paper POD")]
        PaperPodPhoto = 4,
        [KeyValueListEnumHelper("EquipmentTransfer")]
        EquipmentTransfer = 5, 
    }
}
