/*
 * Declares order import adapters that parse a StreamReader or a string and expose the parsed
 * manifests.
 */
using System.Collections.Generic;
using System.IO;
using DortaNix.Common.ImportFramework.Orders;

namespace DortaNix.Common.ImportFramework.Orders
{

    public interface IOrderImportAdapter
    {
        List<ManifestImportDto> ManifestImported { get; set; }

        void Parse(StreamReader reader);
        void Parse(string file);
    }
}
