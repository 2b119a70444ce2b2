/*
 * Three labelled choices; InheritDefault, 3, is shown as "Inherit Default Value", beside enable as
 * 1 and disable as 2.
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    public enum DeviceOverrideValues
    {
        [KeyValueListEnumHelper("Enabled")] EnableOverride = 1,
        [KeyValueListEnumHelper("Disable")] DisableOverride = 2,
        [KeyValueListEnumHelper("Inherit Default Value")] InheritDefault = 3,
    }
}
