/*
 * Declares adapters that parse input from a StreamReader, a string or a StringReader and expose
 * the parsed manifests in ManifestImported.
 */
using System.Collections.Generic;
using System.IO;

namespace DortaNix.Common.ImportFramework.Consignments
{
    public interface BelraTramentImportAdapter
    {
        List<ManifestImportDto> ManifestImported { get; set; }

        void Parse(StreamReader reader);
        void Parse(string file);
        void Parse(StringReader sr);
    }
}
