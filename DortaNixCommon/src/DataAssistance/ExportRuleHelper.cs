/*
 * Reads single export rules through a shared cache, and copies a customer account's enabled
 * agent-template rules into another client account. GetExportRule looks in CacheGlobal under the
 * GetExportRule key with the rule id as item key, and on a miss it loads from storage and caches
 * what it found. UpdateExportsRulesFromTemplates loads the templates and indexes the target
 * client's template-derived rules by parent id. For each template with no copy yet, it saves a
 * paused copy whose logic starts with a customer filter built by GetDefaultExportRuleLogic. Each
 * saved copy raises an alert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessObjects;



namespace DortaNix.Common.DataAssistance
{
    public class ExportRuleHelper
    {
        /// <summary>
        /// Returns the cached rule when an ExportRule object sits under this id, otherwise loads it
        /// from storage. Returns null when no row matches, and such misses are not cached, so an
        /// unknown id reaches storage on every call.
        /// </summary>
        public static BusinessObjects.ExportRule GetExportRule(long idExportRule)
        {
            // The item key is the plain decimal id, e.g. 42 becomes "42", scoped by the
            // GetExportRule cache key.
            string cacheItemId = string.Format("{0}", idExportRule);

            // Get export rule from cache
            object cachedExportRule = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetExportRule, cacheItemId);
            if (cachedExportRule != null && cachedExportRule is BusinessObjects.ExportRule)
            {
                return (BusinessObjects.ExportRule)cachedExportRule;
            }

            BusinessObjects.ExportRule exportRule = new BusinessObjects.ExportRule();
            if (exportRule.LoadByPrimaryKey(idExportRule))
            {
                // Only a successfully loaded rule is cached, with 300 passed as its lifetime.
                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetExportRule, exportRule, 300, cacheItemId);
                return exportRule;
            }

            return null;
        }

        /// <summary>
        /// Copies the enabled agent templates owned by customerDortaNixIdClient into account
        /// idClient, filtered to the customer customerIdClient. Does nothing when there are no such
        /// templates.
        /// </summary>
        public static void UpdateExportsRulesFromTemplates(long idClient, long customerIdClient, long customerDortaNixIdClient)
        {
            //GET AGENT Template EXPORT RULES
            ExportRuleQuery exportRuleTemplatesQuery = new ExportRuleQuery();
            // Templates are the source client's rules that are flagged as agent templates and
            // whose status string equals the Enabled enum name.
            exportRuleTemplatesQuery.Where(exportRuleTemplatesQuery.IdClient.Equal(customerDortaNixIdClient) & exportRuleTemplatesQuery.ExportRuleStatus.Equal(Enumerator.ExportRuleStatus.Enabled.ToString()) & exportRuleTemplatesQuery.ExportRuleIsTemplateForAgent.Equal(true));
            ExportRuleCollection exportRuleTemplatesCollection = new ExportRuleCollection();
            exportRuleTemplatesCollection.Load(exportRuleTemplatesQuery);
            if (exportRuleTemplatesCollection.Count > 0)
            {
                //GET AGENT EXPORT RULES
                ExportRuleQuery exportRulesQuery = new ExportRuleQuery();
                // A non-null parent id marks a rule in the target client as a copy of some
                // template, so this set shows which templates are already copied.
                exportRulesQuery.Where(exportRulesQuery.IdClient.Equal(idClient) & exportRulesQuery.ExportRuleTemplateParentIdExportRule.IsNotNull());
                ExportRuleCollection exportRulesCollection = new ExportRuleCollection();
                exportRulesCollection.Load(exportRulesQuery);
                Dictionary<long, BusinessObjects.ExportRule> exportRuleTemplates = new Dictionary<long, BusinessObjects.ExportRule>();
                foreach (BusinessObjects.ExportRule item in exportRulesCollection)
                {
                    // Keyed by parent template id; when two copies share a parent, the first one
                    // loaded is kept. Rows here all have a parent id, so the default of 0 is never
                    // used.
                    if (!exportRuleTemplates.ContainsKey(item.ExportRuleTemplateParentIdExportRule.GetValueOrDefault(0)))
                    {
                        exportRuleTemplates.Add(item.ExportRuleTemplateParentIdExportRule.GetValueOrDefault(0), item);
                    }
                }
                foreach (BusinessObjects.ExportRule item in exportRuleTemplatesCollection)
                {
                    // A template is copied only when no rule in idClient points back to it,
                    // whatever that rule's status, so running this again creates no duplicates.
                    if (!exportRuleTemplates.ContainsKey(item.IdExportRule))
                    {
                        //ADD Template
                        var customerName = new ClientHelper().GetClientName(customerIdClient);
                        BusinessObjects.ExportRule exportRule = new BusinessObjects.ExportRule();
                        exportRule.IdClient = idClient;
                        exportRule.ExportRuleType = item.ExportRuleType;
                        // Copies start Paused whatever the template's status, so they do not run
                        // until enabled.
                        exportRule.ExportRuleStatus = Enumerator.ExportRuleStatus.Paused.ToString();
                        // The logic starts with the client filter, e.g. type Consignments with
                        // customer O'Neil gives CustomerNameClient = 'O\'Neil'.
                        exportRule.ExportRuleLogic = ExportRuleHelper.GetDefaultExportRuleLogic(idClient, customerName, item.ExportRuleType);
                        exportRule.ExportRuleCreatedDate = DateTime.UtcNow;
                        exportRule.ExportRuleCreatedIdUser = Consts.SystemIdUser;
                        exportRule.ExportFramework = item.ExportFramework;
                        exportRule.ExportTemplateCsv = item.ExportTemplateCsv;
                        exportRule.ExportTemplateXml = item.ExportTemplateXml;
                        exportRule.ExportEmailSettingsDto = item.ExportEmailSettingsDto;
                        exportRule.ExportFtpSettingsDto = item.ExportFtpSettingsDto;
                        exportRule.ExportFileTypeDto = item.ExportFileTypeDto;
                        exportRule.ExportMivorixServerSettings = item.ExportMivorixServerSettings;
                        exportRule.ExportAdditionalSettings1 = item.ExportAdditionalSettings1;
                        exportRule.ExportAdditionalSettings2 = item.ExportAdditionalSettings2;
                        // The customer name is appended to the template's name, e.g. "Daily POD"
                        // becomes "Daily POD (Acme)".
                        exportRule.ExportRuleName = String.Format("{0} ({1})", item.ExportRuleName, customerName);
                        exportRule.ExportWebserviceSettingsDto = item.ExportWebserviceSettingsDto;
                        exportRule.ExportConsignmentTrigger = item.ExportConsignmentTrigger;
                        exportRule.ExportEmailSettingsHtml = item.ExportEmailSettingsHtml;
                        exportRule.ExportRuleTemplateForAgentNotes = item.ExportRuleTemplateForAgentNotes;
                        // This back-link is what the check above uses on later runs to recognise
                        // an existing copy.
                        exportRule.ExportRuleTemplateParentIdExportRule = item.IdExportRule;
                        // A copy is saved only when a default filter was built. Templates whose
                        // type has no case in GetDefaultExportRuleLogic get empty logic and are
                        // skipped without notice.
                        if (exportRule.ExportRuleLogic != String.Empty)
                        {
                            if (item.ExportRuleLogic != String.Empty)
                            {
                                // Template logic is joined after the filter, e.g.
                                // "CustomerNameClient = 'Acme' and " followed by the template's
                                // own logic.
                                exportRule.ExportRuleLogic += String.Format(" and {0}", item.ExportRuleLogic);
                            }
                            exportRule.Save();
                            // The alert is raised after Save so that it carries the new rule's id.
                            AlertHelper.InsertAlert(idClient, Enumerator.AlertType.ExportRuleImportedFromCustomer, exportRule.IdExportRule, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds an equality filter on the field holding the client for the given rule type, or an
        /// empty string when the type has no case below.
        /// </summary>
        private static string GetDefaultExportRuleLogic(long idClient, string customerName, string exportRuleType)
        {
            var clientField = string.Empty;
            var type = exportRuleType.ToEnum<Enumerator.ExportRuleType>();
            switch (type)
            {
                case Enumerator.ExportRuleType.Consignments:
                    {
                        clientField = Enumerator.LogicRuleFields.ExportConsignments.CustomerNameClient.ToString();
                        break;
                    }
                case Enumerator.ExportRuleType.ConsignmentStatusUpdates:
                    {
                        clientField = Enumerator.LogicRuleFields.ExportConsignmentStatusUpdates.CustomerNameClient.ToString();
                        break;
                    }
                case Enumerator.ExportRuleType.EquipmentTransaction:
                    {
                        // Equipment transactions match the customer name against LocationName
                        // instead of a customer-name field.
                        clientField = Enumerator.LogicRuleFields.ExportEquipmentTransaction.LocationName.ToString();
                        break;
                    }
                case Enumerator.ExportRuleType.ExtraCharges:
                    {
                        clientField = Enumerator.LogicRuleFields.ExportExtraCharge.CustomerNameClient.ToString();
                        break;
                    }
                case Enumerator.ExportRuleType.Images:
                    {
                        clientField = Enumerator.LogicRuleFields.ExportImage.CustomerNameClient.ToString();
                        break;
                    }
                case Enumerator.ExportRuleType.Pod:
                    {
                        clientField = Enumerator.LogicRuleFields.ExportPod.CustomerNameClient.ToString();
                        break;
                    }
                case Enumerator.ExportRuleType.ScanData:
                    {
                        clientField = Enumerator.LogicRuleFields.ExportScan.CustomerNameClient.ToString();
                        break;
                    }
            }

            // An empty result tells UpdateExportsRulesFromTemplates to skip the template entirely.
            if (clientField != string.Empty)
            {
                // customerName goes into the quotes with any quote inside it escaped by a
                // backslash, as the logic parser reads it, so the name stays a single literal.
                return String.Format("{0} = '{1}'", clientField, customerName.Replace("'", "\\'").Replace("\"", "\\\""));
            }

            return string.Empty;
        }
    }


}
