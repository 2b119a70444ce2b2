using BusinessObjects;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Helper Export and merge facade methods that are common amongst all returns the same object
    /// </summary>
    public class MergeDataFormatHelperDto
    {
        #region Constructor(s)
        /// <summary>
        /// default
        /// </summary>
        public MergeDataFormatHelperDto()
           : this(new TimeCultureDto(), 0, new TimeCultureDto(), string.Empty, new Dictionary<long, Consignment>(), string.Empty)
        {
        }
        /// <summary>
        /// export consignments etc when email sent
        /// </summary>
        /// <param name="timeCulture"></param>
        /// <param name="idClient"></param>
        public MergeDataFormatHelperDto(TimeCultureDto timeCulture, long idClient)
           : this(timeCulture, idClient, timeCulture, string.Empty, new Dictionary<long, Consignment>(), string.Empty)
        {
        }
        /// <summary>
        /// default
        /// </summary>
        /// <param name="timeCulture"></param>
        /// <param name="idClient"></param>
        /// <param name="eventLocationTimeCulture"></param>
        public MergeDataFormatHelperDto(TimeCultureDto timeCulture, long idClient, TimeCultureDto eventLocationTimeCulture, string templateData, Dictionary<long, Consignment> relatedConLookup, string exportHelperMethodCallHelper)
        {
            // This empty value is replaced by templateData two lines below.
            TemplateData = string.Empty;
            TimeCulture = timeCulture;
            IdClient = idClient;
            EventLocationTimeCulture = eventLocationTimeCulture;
            TemplateData = templateData;
            RelatedConLookup = relatedConLookup;
            ExportHelperMethodCallHelper = exportHelperMethodCallHelper;
        }
        #endregion
        #region Properties
        public TimeCultureDto TimeCulture { get; set; }
        public TimeCultureDto EventLocationTimeCulture { get; set; }
        public long IdClient { get; set; }
        public string TemplateData { get; set; }
        public Dictionary<long, Consignment> RelatedConLookup { get; set; }
        public string ExportHelperMethodCallHelper { get; set; }
        #endregion
    }
}
