/*
 * Gives a one-argument shortcut for building a fixed report from an export rule by delegating to a
 * fuller overload.
 */
using DataAccess;
using BusinessObjects;
using Newtonsoft.Json;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance
{
    public partial class ReportHelper
    {
        public static FileLocationDto GenerateFixedReport(BusinessObjects.ReportExportRule rule)
        {
            // Both extra arguments are passed as null, and the three-argument overload produces
            // the returned file location.
            return GenerateFixedReport(rule, null, null);
        }
    }
}
