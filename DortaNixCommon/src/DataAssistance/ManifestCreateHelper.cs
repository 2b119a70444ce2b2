/*
 * Holds the options for creating or updating a manifest, plus two shapes of result. It contains no
 * logic: the constructors only fill in defaults, and the classes carry values between a caller and
 * the code that builds the manifest.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Options for one manifest create or update call; each collection starts empty, ScanColl
    /// starts null and each id starts at 0.
    /// </summary>
    public class ManifestCreateHelper
    {
        public ManifestCreateHelper()
        {
            this.IdClient = 0;
            this.IdUser = 0;
            this.IdConsigmentList = new List<long>();
            this.ManifestType = Enumerator.ManifestType.ConsignmentImport;
            this.ScanColl = null;
            this.IdDevice = 0;
            this.IdVehicle = 0;
            this.VehicleTitle = string.Empty;
            this.Headport = string.Empty;
            this.Title = string.Empty;
            // The booking time defaults to ten years before today at midnight.
            this.BookingDateTime = DateTime.Today.AddYears(-10);
            this.BookingReference = string.Empty;
            this.IdManifest = 0;
            this.HeadportDest = string.Empty;
            this.ScantType = string.Empty;
            this.ClearConsignmentColl = true;
            this.CustomerIdClient = 0;
            this.AgentIdClient = 0;
            this.InitialManifestStatus = Enumerator.ManifestStatus.PendingExportCheck;
            this.ManifestNumberOverride = string.Empty;
            this.OverrideScantType = string.Empty;
            this.ScanTag = string.Empty;
            this.ManifestNewForDifferentAddress = false;
            this.ManifestSameDateConsignment = false;
            this.AgentManifestsGroupByCustomer = false;
            this.IdCustomerServiceTicketList = new List<long>();

            // DateTime.MinValue is the default for the required manifest date.
            this.ManifestMustBeDate = DateTime.MinValue;

            this.LimitSingleDailyManifestOnly = false;
            this.SkipManifestIfConDatedPriorToday = false;
            this.AgentManifestGroupByLabelZone = false;

        }
        public DateTime ManifestMustBeDate { get; set; }
        public bool AgentManifestsGroupByCustomer { get; set; }
        public bool ManifestNewForDifferentAddress { get; set; }
        /// <summary>
        /// Not set in the constructor, so this starts false.
        /// </summary>
        public bool CustomerManifestGroupServiceLvl { get; set; }
        public bool ManifestSameDateConsignment { get; set; }
        public string ManifestNumberOverride { get; set; }

        public bool LimitSingleDailyManifestOnly { get; set; }
        public bool SkipManifestIfConDatedPriorToday { get; set; }


        public Enumerator.ManifestStatus InitialManifestStatus { get; set; }
        public long CustomerIdClient { get; set; }
        public long AgentIdClient { get; set; }
        public bool ClearConsignmentColl { get; set; }
        public long IdClient { get; set; }
        public long IdUser { get; set; }
        public List<long> IdConsigmentList { get; set; }
        public Enumerator.ManifestType ManifestType { get; set; }
        /// <summary>
        /// Left null by the constructor; a caller supplies its own scan events here.
        /// </summary>
        public ScanEventCollection ScanColl { get; set; }
        public long IdDevice { get; set; }
        public long IdVehicle { get; set; }
        public string VehicleTitle { get; set; }
        public string Headport { get; set; }
        public string Title { get; set; }
        public DateTime BookingDateTime { get; set; }
        public string BookingReference { get; set; }
        public long IdManifest { get; set; }
        public string HeadportDest { get; set; }
        public string ScantType { get; set; }
        public string OverrideScantType { get; set; }
        public string ScanTag { get; set; }
        public List<long> IdCustomerServiceTicketList { get; set; }
        public bool AgentManifestGroupByLabelZone { get; set; }
    }

    /// <summary>
    /// Result that hands back the loaded manifest and its linked collections; each reference is
    /// null and NewManifest is false until the manifest code fills them.
    /// </summary>
    public class CreateUpdateManifestResultDto
    {
        public CreateUpdateManifestResultDto()
        {
            this.manifest = null;
            this.collCon = null;
            this.ScanColl = null;
            this.NewManifest = false;
            this.collCustService = null;
        }
        public Manifest manifest { get; set; }
        public ManifestConsignmentCollection collCon { get; set; }
        public ScanEventCollection ScanColl { get; set; }
		public ManifestCustomerServiceTicketCollection collCustService { get; set; }
        public bool NewManifest { get; set; }
    }

    /// <summary>
    /// Lighter result with only the manifest number, id and counts; counts start at 0 and the
    /// number starts empty.
    /// </summary>
    public class CreateUpdateManifestResultDto2
    {
        public CreateUpdateManifestResultDto2()
        {
            this.ManifestNumber = string.Empty;
            this.ScanCountAdded = 0;
            this.IdManifest = 0;
            this.ConCountAdded = 0;
            this.NewManifest = false;
        }
        public string ManifestNumber { get; set; }
        public int ScanCountAdded { get; set; }
        public int ConCountAdded { get; set; }
        public long IdManifest { get; set; }
        public bool NewManifest { get; set; }
    }
}
