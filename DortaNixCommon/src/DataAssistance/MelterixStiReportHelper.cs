/*
 * Declares a public class in the data-assistance namespace that has no fields, properties or
 * methods, so it holds no behaviour.
 */
using BusinessObjects;
using DataAccess;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using Newtonsoft.Json;
using DortaNix.Common.Dto;
using DortaNix.Common.Logging;
using Enumerator = DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class MelterixStiReportHelper 
    {

    }
}
