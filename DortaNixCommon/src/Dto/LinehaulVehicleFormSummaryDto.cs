/*
 * Summarises one vehicle for display. The vehicle's title, open reported issues and registration
 * due date are kept as ready-made strings, along with its id and a list of completed forms. Each
 * form entry carries a title, a completed-date string and an id. The DisplayName attributes supply
 * captions through System.ComponentModel metadata; the ids and the form list have no caption of
 * their own.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;

namespace DortaNix.Common.Dto
{
    public class LinehaulVehicleFormSummaryDto
    {
        #region Constructor(s)
        public LinehaulVehicleFormSummaryDto()
        {
            VehicleTitle = string.Empty;
            VehicleOpenIssues = string.Empty;
            VehicleRegoDue = string.Empty;
            FormsCompleted = new List<LinehaulVehicleFormSummary2Dto>();
            IdVehicle = 0;
        }
        #endregion
        #region Properties
        [DisplayName("Vehicle")]
        public string VehicleTitle { get; set; }

        [DisplayName("Open Reported Issues")]
        public string VehicleOpenIssues { get; set; }

        [DisplayName("Registration Due")]
        public string VehicleRegoDue { get; set; }

        public long IdVehicle { get; set; }

        public List<LinehaulVehicleFormSummary2Dto> FormsCompleted { get; set; }
        #endregion
    }

    public class LinehaulVehicleFormSummary2Dto
    {
        #region Constructor(s)
        public LinehaulVehicleFormSummary2Dto()
        {
            FormTitle = string.Empty;
            // CompletedDate is a string, so any date formatting must happen before the value is
            // set.
            CompletedDate = string.Empty;
            IdForm = 0;
        }
        #endregion
        #region Properties
        [DisplayName("Form Title")]
        public string FormTitle { get; set; }
        [DisplayName("Completed Date")]
        public string CompletedDate { get; set; }
        public long IdForm { get; set; }
        #endregion
    }
}
