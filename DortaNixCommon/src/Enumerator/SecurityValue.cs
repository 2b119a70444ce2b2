namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Access levels. The SetToDefault values map to RW, None and RO in a different order, so never
    /// derive one from another by arithmetic.
    /// </summary>
    public enum SecurityValue
    {
        RW = 1,                 // Read & Write value
        RO = 2,                 // Read Only value
        None = 3,
        SetToDefaultRW = 4,
        SetToDefaultNone = 5,
        SetToDefaultRO = 6,
    }
}
