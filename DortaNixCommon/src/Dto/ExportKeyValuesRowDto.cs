/*
 * Holds one exported row as values by key, plus named lists of child rows, so nested rows form a
 * tree. Both dictionaries start empty rather than null.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto;

public class ExportKeyValuesRowDto
{
    public ExportKeyValuesRowDto()
    {
        DataRow = new Dictionary<string, ExportValueDto>();
        ChildObject = new Dictionary<string, List<ExportKeyValuesRowDto>>();
    }

    public Dictionary<string, ExportValueDto> DataRow { get; set; }

    public Dictionary<string, List<ExportKeyValuesRowDto>> ChildObject { get; set; }
}
