using System;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Key with a string value, the string twin of KeyValueLongDto.
    /// </summary>
    [Serializable()]
    public class KeyValueStringDto
    {
        public KeyValueStringDto()
        {
            Key = string.Empty;
            Value = string.Empty;
        }

        public string Key { get; set; }
        public string Value { get; set; }
    }
}
