/*
 * Turns business records into values for export rules and report templates. For a general manifest
 * report, it gathers the manifest's fields, plus names and codes looked up for its creator,
 * customer and agent, into a dictionary keyed by rule field name. For a consignment, it builds one
 * list string of the distinct export rule names tied to it, or of the titles of its extra charges
 * that are not cancelled. A list of two or more items is wrapped as [[a,b]]. The list builders
 * catch and log every exception, then return whatever string they had built.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using DortaNix.Common;

namespace DortaNix.Common.DataAssistance
{
    public partial class ExportHelper
    {
        #region DropdownValues
        /// <summary>
        /// Only ReportTemplateType.ManifestGeneral fills the dictionary, and data[0] is read as a
        /// Manifest. Any other template type returns an empty dictionary.
        /// </summary>
        public static Dictionary<string, object> PopulateLogicKeyValues(ReportTemplateType reportTemplateType, params object[] data)
        {
            var keyValues = new Dictionary<string, object>();

            if (reportTemplateType == ReportTemplateType.ManifestGeneral)
            {
                var objManifest = data[0] as Manifest;
                var userHelper = new UserHelper();

                // A missing client id becomes 0 and is passed on as-is to the user and zone
                // lookups.
                var objIdClient = objManifest.IdClient.GetValueOrDefault(0);

                var objLoginUserName = userHelper.GetLoginUserName(objManifest.ManifestCreatedIdUser.GetValueOrDefault(0));
                // The creating user's id defaults to 0 when absent. The zone name is fetched only
                // for a positive headport zone id, so the DriversHeadport value is otherwise an
                // empty string.
                var objZoneLoginUserHeadport = userHelper.GetLoginUserHeadportIdZone(objManifest.ManifestCreatedIdUser.GetValueOrDefault(0), objIdClient);
                var objZoneNameLoginUserHeadport = string.Empty;

                if (objZoneLoginUserHeadport > 0)
                {
                    objZoneNameLoginUserHeadport = ZoneHelper.GetZoneName(objZoneLoginUserHeadport, objIdClient);
                }

                var objCustomerNameClient = string.Empty;
                var objCustomerDataFilterTag = string.Empty;
                var objCustomerCode = string.Empty;
                // The customer name, filter tag and code stay empty unless the customer id is set
                // and positive. The agent block below follows the same rule.
                if (objManifest.CustomerIdClient.GetValueOrDefault(0) > 0)
                {
                    objCustomerNameClient = new ClientHelper().GetClientName(objManifest.CustomerIdClient.GetValueOrDefault(0));
                    objCustomerDataFilterTag = new ClientHelper().GetClientDataFilterTag(objManifest.CustomerIdClient.GetValueOrDefault(0));
                    objCustomerCode = new ClientHelper().GetClientCustomerCode(objManifest.CustomerIdClient.GetValueOrDefault(0));
                }

                var objAgentNameClient = string.Empty;
                var objAgentDataFilterTag = string.Empty;
                var objAgentCode = string.Empty;
                if (objManifest.AgentIdClient.GetValueOrDefault(0) > 0)
                {
                    objAgentNameClient = new ClientHelper().GetClientName(objManifest.AgentIdClient.GetValueOrDefault(0));
                    objAgentDataFilterTag = new ClientHelper().GetClientDataFilterTag(objManifest.AgentIdClient.GetValueOrDefault(0));
                    objAgentCode = new ClientHelper().GetClientCustomerCode(objManifest.AgentIdClient.GetValueOrDefault(0));
                }

                // Most keys are the enum member name in lowercase, and their values are lowercased
                // too, so any lookup against this dictionary has to use lowercase keys.
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.LoginName.ToString().ToLower(), objLoginUserName.ToLower());
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.ManifestScanDestLocation.ToString().ToLower(), objManifest.ManifestScanLocation2.ToLower());
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.ManifestScanLocation.ToString().ToLower(), objManifest.ManifestScanLocation.ToLower());
                // An empty scan type is stored as empty rather than parsed. Any other value is
                // converted to ScanTypes and stored as its lowercased display name.
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.ManifestScanType.ToString().ToLower(), objManifest.ManifestScanType == string.Empty ? string.Empty : objManifest.ManifestScanType.ToEnum<ScanTypes>().ToDisplayName().ToLower());
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.ManifestTitle.ToString().ToLower(), objManifest.ManifestTitle.ToLower());
                // The stored manifest type text is parsed to ManifestType and written back as the
                // enum's own name.
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.ManifestType.ToString().ToLower(), objManifest.ManifestType.ToEnum<ManifestType>().ToString().ToLower());
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.ManifestVehicleName.ToString().ToLower(), objManifest.VehicleName.ToLower());
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.DriversHeadport.ToString().ToLower(), objZoneNameLoginUserHeadport.ToLower());
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.ManifestScanTag.ToString().ToLower(), objManifest.ManifestScanEventTag.ToLower());
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.CustomerNameClient.ToString().ToLower(), objCustomerNameClient.ToLower());
                // Unlike the other entries, the two data filter tag entries keep both key and
                // value in their original case.
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.AgentDataFilterTag.ToString(), objAgentDataFilterTag);
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.CustomerDataFilterTag.ToString(), objCustomerDataFilterTag);
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.AgentCode.ToString().ToLower(), objAgentCode.ToLower());
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.AgentNameClient.ToString().ToLower(), objAgentNameClient.ToLower());
                keyValues.Add(LogicRuleFields.Reports.ReportExportManifestGeneral.CustomerCode.ToString().ToLower(), objCustomerCode.ToLower());
            }

            return keyValues;
        }

        /// <summary>
        /// Collects the names of export rules linked to the consignment in either of two ways:
        /// directly through export consignment rows, or through status update rows attached to its
        /// status changes. For example, rules named A and B give "[[A,B]]", rule A alone gives "A",
        /// and no rule gives "".
        /// </summary>
        public static string CreateConsignmentExportListValue(long idConsignment)
        {
            string exportListValue = string.Empty;
            try
            {
                var exportConsignmentQ = new ExportConsignmentQuery("q6");
                var exportConsignmentStatusUpdateQ = new ExportConsignmentStatusUpdateQuery("q7");
                var consignmentStatusChangeQ = new ConsignmentStatusChangeQuery("q8");

                // This subquery yields the ids of every status change recorded for the
                // consignment. The status update subquery below filters on it.
                consignmentStatusChangeQ.Select(consignmentStatusChangeQ.IdConsignmentStatusChange);
                consignmentStatusChangeQ.Where(consignmentStatusChangeQ.IdConsignment.Equal(idConsignment));

                exportConsignmentQ.Where(exportConsignmentQ.IdConsignment.Equal(idConsignment));
                exportConsignmentQ.Select(exportConsignmentQ.IdExportRule.Distinct());

                exportConsignmentStatusUpdateQ.Where(exportConsignmentStatusUpdateQ.IdConsignmentStatusChange.In(consignmentStatusChangeQ));
                exportConsignmentStatusUpdateQ.Select(exportConsignmentStatusUpdateQ.IdExportRule.Distinct());

                var exportRuleQ = new ExportRuleQuery("q");

                // A rule qualifies if it appears in either subquery. Selecting the name with
                // Distinct means two rules that share a name produce only one entry.
                exportRuleQ.Where(exportRuleQ.Or(exportRuleQ.IdExportRule.In(exportConsignmentQ), exportRuleQ.IdExportRule.In(exportConsignmentStatusUpdateQ)));
                exportRuleQ.Select(exportRuleQ.ExportRuleName.Distinct());

                var exportRuleCol = new ExportRuleCollection();

                exportRuleCol.Load(exportRuleQ);

                foreach (var exportRuleEntity in exportRuleCol)
                {
                    // Joins the names with commas and adds a separator only after the first name.
                    exportListValue = exportListValue + (exportListValue == string.Empty ? "" : ",") + exportRuleEntity.ExportRuleName;
                }

                // A comma in the joined text is the signal for two or more entries, so a single
                // name that itself contains a comma is wrapped as well.
                if (exportListValue.Contains(","))
                {
                    exportListValue = string.Format("[[{0}]]", exportListValue);
                }
            }
            catch (Exception ex)
            {
                // After logging, the method returns the partly built or empty list instead of
                // throwing.
                ex.Log();
            }
            return exportListValue;
        }

        /// <summary>
        /// Works like the export rule list, but joins the titles of the consignment's extra
        /// charges. Titles are not made distinct, so repeated charges appear repeatedly.
        /// </summary>
        private static string CreateConsignmentAdditionalServiceValue(long idConsignment)
        {
            string additionalServiceListValue = string.Empty;
            try
            {
                var consignmentExtraChargeQuery = new ConsignmentExtraChargeQuery();

                // Both conditions must hold: the charge belongs to this consignment and its status
                // text differs from the name of ConsignmentExtraChargeStatus.Cancelled.
                consignmentExtraChargeQuery.Where(consignmentExtraChargeQuery.IdConsignment.Equal(idConsignment)
                                                  , consignmentExtraChargeQuery.ConsignmentExtraChargeStatus.NotEqual(ConsignmentExtraChargeStatus.Cancelled.ToString()));

                var consignmentExtraChargeCollection = new ConsignmentExtraChargeCollection();

                consignmentExtraChargeCollection.Load(consignmentExtraChargeQuery);
                foreach (var item in consignmentExtraChargeCollection)
                {
                    additionalServiceListValue = additionalServiceListValue + (additionalServiceListValue == string.Empty ? "" : ",") + item.ConsignmentExtraChargeTitle;
                }
                // The same comma test decides wrapping here, so one title gives "Title" and two
                // give "[[Title1,Title2]]".
                if (additionalServiceListValue.Contains(","))
                {
                    additionalServiceListValue = string.Format("[[{0}]]", additionalServiceListValue);
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return additionalServiceListValue;
        }

        #endregion
    }

}
