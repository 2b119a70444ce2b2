using System.IO;
using Newtonsoft.Json;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Comminucations
{
    /// <summary>
    /// The kind of a posted parameter.
    /// </summary>
    public enum GooglePostDataParamType
    {
        /// <summary>
        /// The Field header contains a simple value to be transferred.
        /// </summary>
        Field = 0,

        /// <summary>
        /// The File header contains an actual file and its data.
        /// </summary>
        File = 1
    }
}
