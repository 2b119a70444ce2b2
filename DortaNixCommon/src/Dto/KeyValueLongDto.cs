using System;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Key with a long value that starts at zero; the key is given at construction.
    /// </summary>
    [Serializable()]
    public class KeyValueLongDto
    {
        #region Constructor(s)
        /// <summary>
        /// default public constructor of init
        /// </summary>
        /// <param name="key"></param>
        public KeyValueLongDto(string key)
        {
            // The key is stored as given, including null.
            Key = key;
            Value = 0;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or Sets the Key
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Gets or Sets the Value
        /// </summary>
        public long Value { get; set; }
        #endregion
    }
}
