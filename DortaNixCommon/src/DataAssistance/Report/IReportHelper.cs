/*
 * Contract for report support: building a query result from a generate request, and turning a
 * loaded EntitySpaces collection into export key-value rows using time-culture settings.
 */
using System.Collections.Generic;

using EntitySpaces.Core;

using DortaNix.Common.DataAssistance.Report.Dto;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance.Report
{
    public interface IReportHelper
    {
        #region Methods

        QueryGenerateResultDto GenerateQuery(QueryGenerateBaseDto dto);

        List<ExportKeyValuesRowDto> PopulateData(esEntityCollectionBase coll, TimeCultureDto timeCulture);

        #endregion Methods
    }
}
