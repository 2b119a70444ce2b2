/*
 * Three setup wizard item types valued 1 to 3, each carrying KeyValueListEnumHelper text.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum SetupWizardItemTypes
    {
        [KeyValueListEnumHelper("Address Info")] Address = 1,
        [KeyValueListEnumHelper("Localisation")] Localisation = 2,
        [KeyValueListEnumHelper("Logo Upload")] LogoUpload = 3,
    }
}
