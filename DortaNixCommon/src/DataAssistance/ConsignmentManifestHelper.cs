/*
 * Creates or updates manifests of four kinds by filling a ManifestCreateHelper and passing it to
 * ManifestHelper.CreateUpdateManifest. Each returns the resulting manifest id, or 0 when no result
 * comes back. Each sets the manifest type, a title built from a number or a client name, and the
 * current user's id, and leaves the device, vehicle and scan fields empty. The customer and agent
 * variants first resolve limit options from setup settings, falling back from the customer or
 * agent to the sending client. The customer variant can also stamp a pickup booking time and link
 * the manifest to consignments.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments;
using DortaNix.Common.ImportFramework.Consignments.Dto;

namespace DortaNix.Common.DataAssistance
{
    public class ConsignmentManifestHelper
    {
        public static long CreateGeneralConsolidationManifest(List<long> idConsigmentList, long idClient, long idManifest, string manifestNumber)
        {
            // For example, manifestNumber "M100" gives the title "General M100". The same number
            // is also passed as ManifestNumberOverride.
            string title = string.Format("General {0}", manifestNumber);

            // General manifests are created already Complete, with an empty scan collection and no
            // device or vehicle.
            CreateUpdateManifestResultDto2 res = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper()
            {
                IdClient = idClient,
                IdUser = UserSecurityDto.GetCurrentUser().IdUser,
                IdConsigmentList = idConsigmentList,
                ManifestType = ManifestType.General,
                ScanColl = new ScanEventCollection(),
                IdDevice = 0,
                Title = title,
                Headport = string.Empty,
                IdVehicle = 0,
                VehicleTitle = string.Empty,
                ScantType = string.Empty,
                OverrideScantType = string.Empty,
                IdManifest = idManifest,
                ClearConsignmentColl = false,
                InitialManifestStatus = ManifestStatus.Complete,
                ManifestNumberOverride = manifestNumber
            });
            if (res != null)
            {
                return res.IdManifest;
            }
            return 0;
        }


        public static long CreateCustomerManifest(List<long> idConsigmentList, long idClient, long idManifest, long customerIdClient)
        {
            // Settings are read twice: the sender's own settings, and the settings for this
            // customer under the sender.
            ClientSetupSettingsDto settingsSender = ClientHelper.GetClientSetupSettings(idClient, idClient);
            ClientSetupSettingsDto settingForClientId = ClientHelper.GetClientSetupSettings(idClient, customerIdClient);

            // Nullable options resolve in order: customer, then sender, then false. For example, a
            // null customer value with sender true gives true, while customer false overrides
            // sender true.
            bool limitSingleDailyManifestOnly = settingForClientId.LimitSingleDailyManifestOnly ?? settingsSender.LimitSingleDailyManifestOnly ?? false;
            bool skipManifestIfConDatedPriorToday = settingForClientId.SkipManifestIfConDatedPriorToday ?? settingsSender.SkipManifestIfConDatedPriorToday ?? false;

            string title = string.Format("Customer {0}", new ClientHelper().GetClientName(customerIdClient));

            // Customer manifests start Open and carry the customer's address, service-level and
            // same-date grouping choices.
            CreateUpdateManifestResultDto2 res = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper()
            {
                IdClient = idClient,
                IdUser = UserSecurityDto.GetCurrentUser().IdUser,
                IdConsigmentList = idConsigmentList,
                ManifestType = ManifestType.Customer,
                ScanColl = new ScanEventCollection(),
                IdDevice = 0,
                Title = title,
                Headport = string.Empty,
                IdVehicle = 0,
                VehicleTitle = string.Empty,
                ScantType = string.Empty,
                OverrideScantType = string.Empty,
                IdManifest = idManifest,
                ClearConsignmentColl = false,
                CustomerIdClient = customerIdClient,
                InitialManifestStatus = ManifestStatus.Open,
                ManifestNewForDifferentAddress = settingForClientId.CustomerManifestNewForDifferentAddress,
                CustomerManifestGroupServiceLvl = settingForClientId.CustomerManifestGroupServiceLvl,
                ManifestSameDateConsignment = settingForClientId.CustomerManifestSameDateConsignment,
                LimitSingleDailyManifestOnly = limitSingleDailyManifestOnly,
                SkipManifestIfConDatedPriorToday = skipManifestIfConDatedPriorToday
            });

            if (res == null) return 0;

            // The pickup follow-up runs only for a newly created manifest, and only when the
            // customer setting asks for automatic pickup requests.
            if (res.NewManifest && settingForClientId != null && settingForClientId.CustomerManifestAutoGeneratePickupRequest)
            {
                DateTime propDefDt = settingForClientId.CustomerManifestPickupDefaultReadyTime;
                // A MinValue ready time means none is configured. The booking date is then left
                // alone, but consignments are still linked below.
                if (propDefDt != DateTime.MinValue)
                {
                    Manifest manNew = new Manifest();
                    manNew.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                    manNew.LoadByPrimaryKey(res.IdManifest);
                    // Only the hour and minute of the ready time are added to ManifestDate. For
                    // example, a 14:30 ready time on a manifest dated at midnight gives 14:30 that
                    // day, which is then converted from the client's time zone to UTC.
                    DateTime dt = manNew.ManifestDate.AddHours(propDefDt.Hour).AddMinutes(propDefDt.Minute);
                    manNew.ManifestBookingDate = dt.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(idClient));
                    manNew.Save();

                }

                // Linking runs after the booking date is saved, and also when no ready time is
                // set.
                ConsignmentHelper.LinkManifestToConsignment(res.IdManifest, idClient, UserSecurityDto.GetCurrentUser().LimitCustomerIdClient, UserSecurityDto.GetCurrentUser().IdUser);
            }

            // The manifest id is returned whether or not the pickup follow-up ran.
            return res.IdManifest;

        }


        /// <summary>
        /// Titles the manifest with the import's manifest number and batch. Returns 0 when no
        /// result comes back.
        /// </summary>
        public static long CreateConsignmentManifest(List<long> idConsigmentList, long idClient, ManifestImportDto manifestImportDto, long idManifest, long customerIdClient)
        {
            // For example, ManifestNumber "M7" and BatchIdentifier "B2" give "Import M7 B2". An
            // empty batch leaves a trailing space.
            string title = string.Format("Import {0} {1}", manifestImportDto.ManifestNumber, manifestImportDto.BatchIdentifier);

            // No initial status or grouping options are set here, so ManifestCreateHelper's own
            // defaults apply.
            CreateUpdateManifestResultDto2 res = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper()
            {
                IdClient = idClient,
                IdUser = UserSecurityDto.GetCurrentUser().IdUser,
                IdConsigmentList = idConsigmentList,
                ManifestType = ManifestType.ConsignmentImport,
                ScanColl = new ScanEventCollection(),
                IdDevice = 0,
                Title = title,
                Headport = string.Empty,
                IdVehicle = 0,
                VehicleTitle = string.Empty,
                ScantType = string.Empty,
                OverrideScantType = string.Empty,
                IdManifest = idManifest,
                ClearConsignmentColl = false,
                CustomerIdClient = customerIdClient
            });
            if (res == null) return 0;
            return res.IdManifest;
        }

        public static long CreateAgentManifest(List<long> idConsigmentList, long idClient, long idManifest, long agentIdClient)
        {
            // Uses the same fallback as the customer variant, keyed by the agent: agent setting,
            // then sender, then false.
            ClientSetupSettingsDto settingsSender = ClientHelper.GetClientSetupSettings(idClient, idClient);
            ClientSetupSettingsDto settingForClientId = ClientHelper.GetClientSetupSettings(idClient, agentIdClient);

            bool limitSingleDailyManifestOnly = settingForClientId.LimitSingleDailyManifestOnly ?? settingsSender.LimitSingleDailyManifestOnly ?? false;
            bool skipManifestIfConDatedPriorToday = settingForClientId.SkipManifestIfConDatedPriorToday ?? settingsSender.SkipManifestIfConDatedPriorToday  ?? false;

            string title = string.Format("Agent {0}", new ClientHelper().GetClientName(agentIdClient));

            // Agent manifests start Open and may group by customer or label zone. The same-date
            // option reuses the customer-side CustomerManifestSameDateConsignment setting.
            CreateUpdateManifestResultDto2 res = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper()
            {
                IdClient = idClient,
                IdUser = UserSecurityDto.GetCurrentUser().IdUser,
                IdConsigmentList = idConsigmentList,
                ManifestType = ManifestType.Agent,
                ScanColl = new ScanEventCollection(),
                IdDevice = 0,
                Title = title,
                Headport = string.Empty,
                IdVehicle = 0,
                VehicleTitle = string.Empty,
                ScantType = string.Empty,
                OverrideScantType = string.Empty,
                IdManifest = idManifest,
                ClearConsignmentColl = false,
                AgentIdClient = agentIdClient,
                InitialManifestStatus = ManifestStatus.Open,
                AgentManifestsGroupByCustomer = settingForClientId.AgentManifestsGroupByCustomer,
                ManifestSameDateConsignment = settingForClientId.CustomerManifestSameDateConsignment,
                ManifestNewForDifferentAddress = settingForClientId.AgentManifestNewForDifferentAddress,
                AgentManifestGroupByLabelZone = settingForClientId.AgentManifestGroupByLabelZone,
                LimitSingleDailyManifestOnly = limitSingleDailyManifestOnly,
                SkipManifestIfConDatedPriorToday = skipManifestIfConDatedPriorToday
            });

            if (res == null) return 0;
            return res.IdManifest;
        }
    }
}
