using BusinessObjects;
using DataAccess;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using Newtonsoft.Json;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.ExportMapping;
using DortaNix.Common.Dto.Mapping;
using DortaNix.Common.ExportMapping;
using DortaNix.Common.Factories;
using DortaNix.Common.Interfaces;
using DortaNix.Common.Logging;
using Enumerator = DortaNix.Common.Enumerator;
using Consts = DortaNix.Common.Enumerator.Consts;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Empty helper with no members.
    /// </summary>
    public class MelterixStiReportHelper 
    {

    }
}
