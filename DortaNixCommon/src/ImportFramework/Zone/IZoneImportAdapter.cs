/*
 * Contract for a zone import source: either Parse overload reads input, and ZoneImported holds the
 * resulting list.
 */
using DortaNix.Common.ImportFramework.Zone;
using DortaNix.Common.ImportFramework.Zone.Dto;
using System.Collections.Generic;
using System.IO;
namespace DortaNix.Common.ImportFramework.Zone
{
  public interface IZoneImportAdapter
  {
    List<ZoneImportDto> ZoneImported { set; get; }

    void Parse(StreamReader reader);

    void Parse(string file);
  }


}
