/*
 * Contract for a scan import source: Parse reads from a reader or a file argument, and
 * ScansImported holds the resulting list.
 */
using DortaNix.Common.ImportFramework.Scans.Dto;
using DortaNix.Common.ImportFramework.Zone.Dto;
using System.Collections.Generic;
using System.IO;

namespace DortaNix.Common.ImportFramework.Scans
{
  public interface IScansImportAdapter
  {
    List<ScansImportDto> ScansImported { set; get; }

    void Parse(StreamReader reader);

    void Parse(string file);
  }
}
