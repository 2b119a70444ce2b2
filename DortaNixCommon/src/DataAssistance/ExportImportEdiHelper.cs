/*
 * Keeps per-client copies of export and import rules in step with the template rules they were
 * copied from, using EntitySpaces queries and collections that read and write rows directly. A
 * copy points at its template through the master id column and is grouped with sibling copies by
 * an inherit key. The private GetAllOther... queries find that sibling group, and every public
 * method works on it. Copy...DataAcross fills a rule from a template and saves it, can then call
 * CheckAllParent...Exist to create paused copies of sibling templates, and finally calls
 * UpdateMergeData... to fill each copy's fields from its template using the copy's serialized
 * key-value dictionary. The export and import halves mirror each other; the import side also
 * enables XML mapping rows and cancels copies whose template has left the group.
 */
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Stateless static helpers: nothing is cached between calls, so each method reads rules from
    /// the database again and sees rows saved by earlier calls.
    /// </summary>
    public class ExportImportEdiHelper
    {
        /// <summary>
        /// The result of LoadByPrimaryKey is not checked, so an id that loads nothing is passed on
        /// as an unloaded entity.
        /// </summary>
        public static List<string> GetListOfAttributesFromExportRule(long idExportRule)
        {
            ExportRule centralRule = new ExportRule();
            centralRule.LoadByPrimaryKey(idExportRule);

            return GetListOfAttributesFromExportRule(centralRule);
        }

        /// <summary>
        /// Gathers the merge attributes available to a copied rule. It finds the sibling copies,
        /// loads the templates they point at, keeps the templates that share the inherit key of the
        /// central rule's own template, and passes eight text fields of each one to
        /// ListTvMergeFields.
        /// </summary>
        public static List<string> GetListOfAttributesFromExportRule(ExportRule centralRule)
        {
            // First we get all the other copied rules
            ExportRuleCollection coll = GetAllOtherInheritedExportRules(centralRule);

            // Master ids of 0 or null are skipped, and the same template id can be added more than
            // once; the IN query accepts repeats.
            List<long> listOfParentExportIds = new List<long>();
            foreach (ExportRule rule in coll)
            {
                if (rule.ExportRuleMasterIdExportRule.GetValueOrDefault(0) > 0)
                {
                    listOfParentExportIds.Add(rule.ExportRuleMasterIdExportRule.GetValueOrDefault(0));
                }
            }

            var listOfAttributes = new List<string>();

            // With no linked templates, an empty list is returned without calling
            // ListTvMergeFields.
            if (listOfParentExportIds.Count <= 0) return listOfAttributes;

            var q1 = new ExportRuleQuery();
            q1.Where(q1.IdExportRule.In(listOfParentExportIds.ToArray()));

            var coll1 = new ExportRuleCollection();
            coll1.Load(q1);

            // If none of the loaded templates is the central rule's own master, this stays empty,
            // so only templates whose key equals the empty string match below; a null key does not
            // equal it.
            var inheritKey = string.Empty;

            foreach (ExportRule rule in coll1)
            {
                if (rule.IdExportRule == centralRule.ExportRuleMasterIdExportRule.GetValueOrDefault(0))
                {
                    inheritKey = rule.ExportRuleInheritKey;
                }
            }

            // Each matching template adds exactly eight entries in this order, so two matching
            // templates give sixteen texts.
            foreach (ExportRule rule in coll1)
            {
                if (rule.ExportRuleInheritKey == inheritKey)
                {
                    listOfAttributes.Add(rule.ExportRuleName);
                    listOfAttributes.Add(rule.ExportRuleLogic);
                    listOfAttributes.Add(rule.ExportTemplateXml);
                    listOfAttributes.Add(rule.ExportEmailSettingsDto);
                    listOfAttributes.Add(rule.ExportFtpSettingsDto);
                    listOfAttributes.Add(rule.ExportWebserviceSettingsDto);
                    listOfAttributes.Add(rule.ExportSmsSettingsDto);
                    listOfAttributes.Add(rule.ExportFileTypeDto);
                }
            }

            // The whole text list goes to the merge-field helper, and its result, not the raw
            // texts, is returned.
            return Consts.DortaNixEDIMergeAttribute.ListTvMergeFields(listOfAttributes);
        }

        /// <summary>
        /// Pushes the central rule's key values to every sibling in its inherit-key group, moves
        /// those siblings to newInheritKey, then runs the merge again.
        /// </summary>
        public static void UpdateAttributesInAllInheritedExportRules(ExportRule centralRule, string newInheritKey)
        {
            // Only copies (master id above 0) with a non-empty key-value string take part; a null
            // key-value string is not equal to String.Empty and passes this check.
            if (centralRule.ExportRuleMasterIdExportRule.GetValueOrDefault(0) <= 0 || centralRule.ExportRuleTemplateKeyValues == String.Empty)
            {
                return;
            }

            var coll = GetAllOtherInheritedExportRules(centralRule);

            if (coll.Count > 0)
            {
                // We first find rule where the master export rule has been changed and we save all of the rule attribute data with with rule
                foreach (ExportRule copiedRule in coll)
                {
                    // Siblings are matched on the central rule's current key. The central rule's
                    // own row is normally in the collection as a separately loaded instance, so it
                    // is changed and saved here too.
                    if (copiedRule.ExportRuleInheritKey == centralRule.ExportRuleInheritKey)
                    {
                        copiedRule.ExportRuleTemplateKeyValues = centralRule.ExportRuleTemplateKeyValues;
                        copiedRule.ExportRuleInheritKey = newInheritKey;
                    }
                }

                // One save writes every changed sibling in the collection.
                coll.Save();
            }

            // The merge selects siblings by the inherit key of the in-memory central rule, which
            // this method does not change. Siblings moved to a different newInheritKey are found
            // only if the caller has also set the central rule's key to it.
            UpdateMergeDataInAllInheritedExportRules(centralRule);
        }

        /// <summary>
        /// Copies with the parent check turned on.
        /// </summary>
        public static void CopyExportDataAcross(ExportRule exportRule, long copyRuleDataFromParentLink)
        {
            CopyExportDataAcross(exportRule, copyRuleDataFromParentLink, true);
        }

        /// <summary>
        /// Fills exportRule from the rule with id copyRuleDataFromParentLink and saves it. If that
        /// id loads nothing, the method does nothing at all.
        /// </summary>
        public static void CopyExportDataAcross(ExportRule exportRule,
            long copyRuleDataFromParentLink, bool checkAllParentRulesExist)
        {
            var ruleToCopyFrom = new ExportRule();

            if (ruleToCopyFrom.LoadByPrimaryKey(copyRuleDataFromParentLink))
            {
                // The client name comes from the source rule's client, not from the target's.
                string clientName = new ClientHelper().GetClientName(ruleToCopyFrom.IdClient.GetValueOrDefault(0));

                string exportRuleName = ruleToCopyFrom.ExportRuleName;

                // Case-insensitive containment test. For client Alpha, a source name "Alpha
                // orders" is kept as it is, while a source name "Orders" becomes "Alpha - Orders".
                if (!exportRuleName.ToLower().Contains(clientName.ToLower()))
                {
                    exportRuleName = string.Format("{0} - {1}", clientName, exportRuleName);
                }
                
                exportRule.ExportRuleName = exportRuleName;
                
                // These fields overwrite whatever exportRule held. Its client, status, master id
                // and inherit key stay as the caller set them.
                exportRule.ExportFtpSettingsDto = ruleToCopyFrom.ExportFtpSettingsDto;
                exportRule.ExportEmailSettingsDto = ruleToCopyFrom.ExportEmailSettingsDto;
                exportRule.ExportTemplateCsv = ruleToCopyFrom.ExportTemplateCsv;
                exportRule.ExportTemplateXml = ruleToCopyFrom.ExportTemplateXml;
                exportRule.ExportFileTypeDto = ruleToCopyFrom.ExportFileTypeDto;
                exportRule.ExportRuleLogic = ruleToCopyFrom.ExportRuleLogic;
                exportRule.ExportWebserviceSettingsDto = ruleToCopyFrom.ExportWebserviceSettingsDto;
                exportRule.ExportAdditionalSettings1 = ruleToCopyFrom.ExportAdditionalSettings1;
                exportRule.ExportAdditionalSettings2 = ruleToCopyFrom.ExportAdditionalSettings2;
                exportRule.ExportRuleTemplateForAgentNotes = ruleToCopyFrom.ExportRuleTemplateForAgentNotes;
                exportRule.ExportFramework = ruleToCopyFrom.ExportFramework;

                // The rule is saved before the parent check and the merge because both read rules
                // from the database and query by this rule's client, master id and inherit key,
                // which the caller must already have set.
                exportRule.Save();

                // CheckAllParentExportRulesExist passes false when it calls back here, which stops
                // the two methods from recursing into each other.
                if (checkAllParentRulesExist)
                {
                    CheckAllParentExportRulesExist(exportRule);
                }

                // The merge can then overwrite the plainly copied texts of this rule and its
                // siblings with their templates' texts merged with each copy's key values.
                UpdateMergeDataInAllInheritedExportRules(exportRule);
            }
        }

        /// <summary>
        /// Makes sure the central rule's client has a copy of every template that shares the
        /// inherit key of the central rule's template. It creates paused copies where they are
        /// missing and reactivates some cancelled ones.
        /// </summary>
        public static void CheckAllParentExportRulesExist(ExportRule centralRule)
        {
            var ruleMasterInheritKeyId =
                centralRule.ExportRuleMasterIdExportRule.GetValueOrDefault(0);

            var q0 = new ExportRuleQuery();

            q0.Where(q0.IdExportRule == ruleMasterInheritKeyId,
                q0.ExportRuleIsTemplateForAgent == true);

            // Returns at once unless the master is flagged as a template for agents. Unlike
            // GetAllOtherInheritedExportRules, the master's status is not checked here.
            if (q0.GetRecordCount() <= 0) return;

            var q1 = new ExportRuleQuery("q1");
            q1.Where(q1.IdExportRule == ruleMasterInheritKeyId);
            q1.Select(q1.IdClient);

            // q1 is a subquery that yields the master's client, so q2 loads every non-cancelled
            // agent template of that client, not only the master.
            var q2 = new ExportRuleQuery("q2");
            q2.Where(q2.IdClient.In(q1),
                q2.ExportRuleStatus.NotEqual(ExportRuleStatus.Cancel.ToString()),
                q2.ExportRuleIsTemplateForAgent.Equal(true));

            var coll = new ExportRuleCollection();
            coll.Load(q2);

            var inheritKey = string.Empty;

            // The key is taken from the master itself. A cancelled master is not in coll, so the
            // key then stays empty.
            foreach (ExportRule rule in coll)
            {
                if (rule.IdExportRule == ruleMasterInheritKeyId)
                {
                    inheritKey = rule.ExportRuleInheritKey;

                    break;
                }
            }

            foreach (ExportRule rule in coll)
            {
                if (rule.ExportRuleInheritKey == inheritKey)
                {
                    var existingRule = new ExportRuleQuery();

                    // A copy counts as existing when the central client has a rule pointing at
                    // this template with the same inherit key as the central rule; an empty
                    // central key matches stored null or empty keys.
                    existingRule.Where(existingRule.IdClient == centralRule.IdClient.GetValueOrDefault(0),
                        existingRule.ExportRuleMasterIdExportRule == rule.IdExportRule);

                    if (centralRule.ExportRuleInheritKey == string.Empty)
                    {
                        existingRule.Where(existingRule.Or(existingRule.ExportRuleInheritKey.IsNull(),
                            existingRule.ExportRuleInheritKey == ""));
                    }
                    else
                    {
                        existingRule.Where(existingRule.ExportRuleInheritKey == centralRule.ExportRuleInheritKey);
                    }

                    // When no such copy exists, one is created as Paused, seeded with the
                    // template's type, framework, name and templates, and stamped with the system
                    // user and the UTC time.
                    if (existingRule.GetRecordCount() <= 0)
                    {
                        var didCopyRuleNeedParent = new ExportRule();

                        didCopyRuleNeedParent.IdClient = centralRule.IdClient;

                        didCopyRuleNeedParent.ExportRuleStatus = ExportRuleStatus.Paused.ToString();
                        didCopyRuleNeedParent.ExportRuleType = rule.ExportRuleType;
                        didCopyRuleNeedParent.ExportRuleLogic = string.Empty;
                        didCopyRuleNeedParent.ExportRuleCreatedDate = DateTime.UtcNow;
                        didCopyRuleNeedParent.ExportRuleCreatedIdUser = Consts.SystemIdUser;
                        didCopyRuleNeedParent.ExportFramework = rule.ExportFramework;
                        didCopyRuleNeedParent.ExportRuleName = rule.ExportRuleName;
                        didCopyRuleNeedParent.ExportTemplateCsv = rule.ExportTemplateCsv;
                        didCopyRuleNeedParent.ExportTemplateXml = rule.ExportTemplateXml;
                        didCopyRuleNeedParent.ExportRuleMasterIdExportRule = rule.IdExportRule;

                        // The new row is saved first; CopyExportDataAcross then overwrites its
                        // seeded name and settings from the template and saves it again.
                        didCopyRuleNeedParent.Save();

                        // Passing false stops the copy step from running this check again for the
                        // rule just created.
                        CopyExportDataAcross(didCopyRuleNeedParent, rule.IdExportRule,
                            checkAllParentRulesExist: false);
                    }
                    else
                    {
                        // Only the first matching copy is examined. If it is cancelled, it is
                        // reset to Paused, except when it points at the central rule's own master.
                        var existingRules = new ExportRuleCollection();

                        existingRules.Load(existingRule);

                        if (existingRules.Count > 0)
                        {
                            if (existingRules[0].ExportRuleStatus == ExportRuleStatus.Cancel.ToString())
                            {
                                if (existingRules[0].ExportRuleMasterIdExportRule.GetValueOrDefault(0) !=
                                    ruleMasterInheritKeyId)
                                {
                                    existingRules[0].ExportRuleStatus = ExportRuleStatus.Paused.ToString();

                                    existingRules[0].Save();
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Rebuilds the merged fields of each sibling copy from its template, using the copy's own
        /// key-value dictionary, or a fallback taken from the first sibling when the copy's own
        /// data cannot be deserialized.
        /// </summary>
        public static void UpdateMergeDataInAllInheritedExportRules(ExportRule centralRule)
        {
            var coll = GetAllOtherInheritedExportRules(centralRule);

            if (coll.Count <= 0) return;

            Dictionary<string, string> dictionary = null;

            // Only the first sibling in the group is consulted for the fallback. If its data
            // deserializes to null, the loop stops and the fallback stays null.
            foreach (ExportRule copiedRule in coll)
            {
                if (copiedRule.ExportRuleInheritKey == centralRule.ExportRuleInheritKey)
                {
                    var mergedData = copiedRule.ExportRuleTemplateKeyValues.Deserialize<Dictionary<string, string>>();

                    if (mergedData == null)
                    {
                        break;
                    }

                    dictionary = mergedData;
                    break;
                }
            }

            foreach (ExportRule copiedRule in coll)
            {
                if (copiedRule.ExportRuleInheritKey == centralRule.ExportRuleInheritKey)
                {
                    var masterCentralRule = new ExportRule();

                    // Copies whose template id does not load are skipped entirely.
                    if (masterCentralRule.LoadByPrimaryKey(copiedRule.ExportRuleMasterIdExportRule.GetValueOrDefault(0)))
                    {
                        var updateData = copiedRule.ExportRuleTemplateKeyValues.Deserialize<Dictionary<string, string>>();

                        // A copy without usable key values gets the fallback, or an empty
                        // dictionary, written back and saved, so later runs find valid serialized
                        // data.
                        if (updateData == null)
                        {
                            updateData = dictionary;
                            
                            if (updateData == null)
                            {
                                updateData = new Dictionary<string, string>();
                            }

                            copiedRule.ExportRuleTemplateKeyValues = updateData.Serialize();

                            copiedRule.Save();
                        }

                        // An empty dictionary means nothing is merged for this copy, as happens
                        // when neither the copy nor the fallback had data.
                        if (updateData.Count > 0)
                        {
                            // Merging goes ahead only when every value is non-empty. For example,
                            // {Depot: North, Code: empty} sets the flag, and the copy keeps its
                            // current texts.
                            var nullValues = false;

                            foreach (string key in updateData.Keys)
                            {
                                if (updateData[key] == String.Empty)
                                {
                                    nullValues = true;
                                }
                            }

                            if (!nullValues)
                            {
                                // Name and logic are replaced only when both the template and the
                                // copy still contain the merge marker. The XML, email, FTP,
                                // web-service and SMS texts below are always regenerated from the
                                // template.
                                if (masterCentralRule.ExportRuleName.Contains(Consts.DortaNixEDIMergeAttribute)
                                    && copiedRule.ExportRuleName.Contains(Consts.DortaNixEDIMergeAttribute))
                                {
                                    copiedRule.ExportRuleName =
                                        Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                            masterCentralRule.ExportRuleName);
                                }

                                if (masterCentralRule.ExportRuleLogic.Contains(Consts.DortaNixEDIMergeAttribute)
                                    && copiedRule.ExportRuleLogic.Contains(Consts.DortaNixEDIMergeAttribute))
                                {
                                    copiedRule.ExportRuleLogic =
                                        Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                            masterCentralRule.ExportRuleLogic);
                                }

                                copiedRule.ExportTemplateXml =
                                    Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                        masterCentralRule.ExportTemplateXml);

                                copiedRule.ExportEmailSettingsDto =
                                    Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                        masterCentralRule.ExportEmailSettingsDto);

                                copiedRule.ExportFtpSettingsDto =
                                    Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                        masterCentralRule.ExportFtpSettingsDto);

                                copiedRule.ExportWebserviceSettingsDto =
                                    Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                        masterCentralRule.ExportWebserviceSettingsDto);

                                copiedRule.ExportSmsSettingsDto =
                                    Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                        masterCentralRule.ExportSmsSettingsDto);

                                // The file type is regenerated whenever the template contains the
                                // marker, whatever the copy holds.
                                if (masterCentralRule.ExportFileTypeDto.Contains(Consts.DortaNixEDIMergeAttribute))
                                {
                                    copiedRule.ExportFileTypeDto =
                                        Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                            masterCentralRule.ExportFileTypeDto);
                                }

                                // Each copy is saved on its own as soon as its fields are merged.
                                copiedRule.Save();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the sibling group of a copied rule, or only the rule itself when it is not
        /// linked to a live agent template.
        /// </summary>
        private static ExportRuleCollection GetAllOtherInheritedExportRules(ExportRule centralRule)
        {
            var ruleMasterInheritKeyId =
                centralRule.ExportRuleMasterIdExportRule.GetValueOrDefault(0);

            var q1 = new ExportRuleQuery();
            var q3 = new ExportRuleQuery("q3");

            q1.Where(q1.IdExportRule == ruleMasterInheritKeyId,
                q1.ExportRuleIsTemplateForAgent == true,
                q1.ExportRuleStatus.NotEqual(ExportRuleStatus.Cancel.ToString()));

            // The master must exist, be flagged as an agent template and not be cancelled;
            // otherwise the else branch selects the central rule by its own id.
            if (q1.GetRecordCount() > 0)
            {
                var q1a = new ExportRuleQuery("q1");
                q1a.Where(q1a.IdExportRule == ruleMasterInheritKeyId);
                q1a.Select(q1a.IdClient);

                var q1b = new ExportRuleQuery("q2");
                q1b.Where(q1b.IdClient.In(q1a), q1b.ExportRuleStatus.NotEqual(ExportRuleStatus.Cancel.ToString()));
                q1b.Select(q1b.IdExportRule);

                // Siblings are the non-cancelled rules of the central rule's client whose master
                // is any non-cancelled rule of the master's client. For example, a central rule of
                // client 7 copied from template 100 of client 3 returns client 7's live rules that
                // point at any live client 3 rule.
                q3.Where(q3.IdClient.Equal(centralRule.IdClient.GetValueOrDefault(0)),
                    q3.ExportRuleMasterIdExportRule.In(q1b),
                    q3.ExportRuleStatus.NotEqual(ExportRuleStatus.Cancel.ToString()));

                // An empty inherit key matches stored null or empty keys, while a non-empty one
                // must match exactly. The central rule itself passes these filters unless it is
                // cancelled, so it is normally part of the result.
                if (centralRule.ExportRuleInheritKey == string.Empty)
                {
                    q3.Where(q3.Or(
                        q3.ExportRuleInheritKey.IsNull(),
                        q3.ExportRuleInheritKey == ""));
                }
                else
                {
                    q3.Where(q3.ExportRuleInheritKey == centralRule.ExportRuleInheritKey);
                }
            }
            else
            {
                q3.Where(q3.IdExportRule == centralRule.IdExportRule);
            }

            // The rows are loaded into a new collection, so callers receive fresh entity instances
            // rather than the rule they passed in.
            var coll = new ExportRuleCollection();
            coll.Load(q3);

            return coll;
        }

        /// <summary>
        /// As on the export side, the result of LoadByPrimaryKey is not checked.
        /// </summary>
        public static List<string> GetListOfAttributesFromImportRule(long parentIdImportRule)
        {
            ImportRule centralRule = new ImportRule();
            centralRule.LoadByPrimaryKey(parentIdImportRule);

            return GetListOfAttributesFromImportRule(centralRule);
        }

        /// <summary>
        /// Import counterpart of the export attribute list: each matching template adds three texts
        /// (name, FTP settings and web-service settings) instead of eight.
        /// </summary>
        public static List<string> GetListOfAttributesFromImportRule(ImportRule centralRule)
        {
            // First we get all the other copied rules
            ImportRuleCollection coll = GetAllOtherInheritedImportRules(centralRule);

            List<long> listOfParentImportIds = new List<long>();
            foreach (ImportRule rule in coll)
            {
                if (rule.ImportRuleMasterIdImportRule.GetValueOrDefault(0) > 0)
                {
                    listOfParentImportIds.Add(rule.ImportRuleMasterIdImportRule.GetValueOrDefault(0));
                }
            }

            var listOfAttributes = new List<string>();

            if (listOfParentImportIds.Count <= 0) return listOfAttributes;

            var q1 = new ImportRuleQuery();
            q1.Where(q1.IdImportRule.In(listOfParentImportIds.ToArray()));

            var coll1 = new ImportRuleCollection();
            coll1.Load(q1);

            // Same fallback as the export side: with no master among the loaded rules, only
            // templates whose key is the empty string match.
            var inheritKey = string.Empty;

            foreach (ImportRule rule in coll1)
            {
                if (rule.IdImportRule == centralRule.ImportRuleMasterIdImportRule.GetValueOrDefault(0))
                {
                    inheritKey = rule.ImportRuleInheritKey;
                }
            }

            foreach (ImportRule rule in coll1)
            {
                if (rule.ImportRuleInheritKey == inheritKey)
                {
                    listOfAttributes.Add(rule.ImportRuleName);
                    listOfAttributes.Add(rule.ImportRemoteFtpSettings);
                    listOfAttributes.Add(rule.ImportWebserviceSettingsDto);
                }
            }

            return Consts.DortaNixEDIMergeAttribute.ListTvMergeFields(listOfAttributes);
        }

        /// <summary>
        /// Works like the export version, but it also stops when the central key values deserialize
        /// to null, to an empty dictionary, or to a dictionary whose values are all empty.
        /// </summary>
        public static void UpdateAttributesInAllInheritedImportRules(ImportRule centralRule, string newInheritKey)
        {
            if (centralRule.ImportRuleMasterIdImportRule.GetValueOrDefault(0) <= 0 ||
                centralRule.ExportRuleTemplateKeyValues == String.Empty)
            {
                return;
            }

            var mergedData = centralRule.ExportRuleTemplateKeyValues.Deserialize<Dictionary<string, string>>();

            if (mergedData == null || mergedData.Count <= 0)
            {
                return;
            }

            // The flag is set when at least one value is non-empty, so {A: empty, B: x} goes ahead
            // and {A: empty} returns. The merge later needs every value to be non-empty, so partly
            // filled data is stored on the siblings but not merged.
            var nullTest = false;

            foreach (string key in mergedData.Keys)
            {
                if (mergedData[key] != String.Empty)
                {
                    nullTest = true;
                }
            }

            if (!nullTest)
            {
                return;
            }

            var coll = GetAllOtherInheritedImportRules(centralRule);

            if (coll.Count > 0)
            {
                // We first find rule where the master import rule has been changed and we save all of the rule attribute data with with rule
                foreach (ImportRule copiedRule in coll)
                {
                    if (copiedRule.ImportRuleInheritKey == centralRule.ImportRuleInheritKey)
                    {
                        // Import rules keep their key values in the column named
                        // ExportRuleTemplateKeyValues as well.
                        copiedRule.ExportRuleTemplateKeyValues = centralRule.ExportRuleTemplateKeyValues;
                        copiedRule.ImportRuleInheritKey = newInheritKey;
                    }
                }

                coll.Save();
            }

            // As on the export side, the merge selects siblings by the central rule's in-memory
            // inherit key, not by newInheritKey.
            UpdateMergeDataInAllInheritedImportRules(centralRule);
        }

        public static void CopyImportDataAcross(ImportRule importRule, long copyRuleDataFromParentLink)
        {
            CopyImportDataAcross(importRule, copyRuleDataFromParentLink, true);
        }

        /// <summary>
        /// Fills importRule from the source import rule, enables the source's XML mapping for
        /// importRule's client, saves, and then runs the parent check and the merge. Nothing
        /// happens if the source id does not load.
        /// </summary>
        public static void CopyImportDataAcross(ImportRule importRule,
            long copyRuleDataFromParentLink,
            bool checkAllParentRulesExist)
        {
            var ruleToCopyFrom = new ImportRule();

            if (ruleToCopyFrom.LoadByPrimaryKey(copyRuleDataFromParentLink))
            {
                string clientName = new ClientHelper().GetClientName(ruleToCopyFrom.IdClient.GetValueOrDefault(0));

                string importRuleName = ruleToCopyFrom.ImportRuleName;

                // Same name rule as for exports: the source client's name is prefixed unless the
                // name already contains it, ignoring case.
                if (!importRuleName.ToLower().Contains(clientName.ToLower()))
                {
                    importRuleName = string.Format("{0} - {1}", clientName, importRuleName);
                }

                importRule.ImportRuleName = importRuleName;
                
                importRule.ImportRemoteFtpSettings = ruleToCopyFrom.ImportRemoteFtpSettings;
                importRule.ImportFileDataType = ruleToCopyFrom.ImportFileDataType;
                importRule.ImportTemplateCsv = ruleToCopyFrom.ImportTemplateCsv;
                importRule.ImportTemplateIdXmlImportMappingRule = importRule.ImportTemplateIdXmlImportMappingRule;
                importRule.ImportCsvAdditionalSettings = ruleToCopyFrom.ImportCsvAdditionalSettings;

                importRule.ImportWebserviceSettingsDto = ruleToCopyFrom.ImportWebserviceSettingsDto;
                
                importRule.ImportAdditionalSettings1 = ruleToCopyFrom.ImportAdditionalSettings1;
                importRule.ImportAdditionalSettings2 = ruleToCopyFrom.ImportAdditionalSettings2;

                importRule.ImportRuleTemplateForCustomerNotes = ruleToCopyFrom.ImportRuleTemplateForCustomerNotes;
                importRule.ImportFramework = ruleToCopyFrom.ImportFramework;
                

                // Only when the source has an XML mapping rule: the target takes that id, and all
                // of the client's enabled-for rows for it are switched on, or one is created if
                // none exist. importRule.IdClient must already be set, because 0 is used
                // otherwise.
                if (ruleToCopyFrom.ImportTemplateIdXmlImportMappingRule.GetValueOrDefault(0) > 0)
                {
                    importRule.ImportTemplateIdXmlImportMappingRule = ruleToCopyFrom.ImportTemplateIdXmlImportMappingRule;

                    var q0 = new XmlImportEnabledForQuery();
                    q0.Where(q0.IdClient == importRule.IdClient.GetValueOrDefault(0),
                        q0.IdXmlImportMappingRule ==
                        importRule.ImportTemplateIdXmlImportMappingRule.GetValueOrDefault(0));

                    var coll = new XmlImportEnabledForCollection();
                    coll.Load(q0);

                    if (coll.Count > 0)
                    {
                        foreach (XmlImportEnabledFor xmlImport in coll)
                        {
                            xmlImport.XmlImportEnabled = true;
                        }

                        coll.Save();
                    }
                    else
                    {
                        var newEntry = new XmlImportEnabledFor();
                        newEntry.IdClient = importRule.IdClient.GetValueOrDefault(0);
                        newEntry.IdXmlImportMappingRule =
                            importRule.ImportTemplateIdXmlImportMappingRule.GetValueOrDefault(0);
                        newEntry.XmlImportEnabled = true;
                        newEntry.XmlImportCreatedDate = DateTime.UtcNow;
                        newEntry.Save();
                    }
                }

                // The mapping rows are saved before the rule itself.
                importRule.Save();

                if (checkAllParentRulesExist)
                {
                    CheckAllParentImportRulesExist(importRule);
                }

                UpdateMergeDataInAllInheritedImportRules(importRule);
            }
        }

        /// <summary>
        /// Import version of the parent check. It also records which templates are in the group,
        /// and afterwards cancels sibling copies that point at any other template.
        /// </summary>
        public static void CheckAllParentImportRulesExist(ImportRule centralRule)
        {
            var ruleMasterInheritKeyId =
                centralRule.ImportRuleMasterIdImportRule.GetValueOrDefault(0);

            var q0 = new ImportRuleQuery();

            q0.Where(q0.IdImportRule == ruleMasterInheritKeyId,
                q0.ImportRuleIsTemplateForCustomer == true);

            // Returns unless the master is flagged as a customer template; its status is not
            // checked here.
            if (q0.GetRecordCount() <= 0) return;

            var q1 = new ImportRuleQuery("q1");
            q1.Where(q1.IdImportRule == ruleMasterInheritKeyId);
            q1.Select(q1.IdClient);

            var q2 = new ImportRuleQuery("q2");
            q2.Where(q2.IdClient.In(q1),
                q2.ImportRuleStatus.NotEqual(ImportRuleStatus.Cancel.ToString()),
                q2.ImportRuleIsTemplateForCustomer.Equal(true));

            var coll = new ImportRuleCollection();
            coll.Load(q2);

            var inheritKey = string.Empty;

            // The key comes from the master, which is missing from coll when cancelled, and the
            // key then stays empty.
            foreach (ImportRule rule in coll)
            {
                if (rule.IdImportRule == ruleMasterInheritKeyId)
                {
                    inheritKey = rule.ImportRuleInheritKey;

                    break;
                }
            }

            // Ids of every template that shares the master's inherit key, used at the end to
            // decide which copies to cancel.
            var listOfParentRules = new List<long>();

            foreach (ImportRule rule in coll)
            {
                if (rule.ImportRuleInheritKey == inheritKey)
                {
                    listOfParentRules.Add(rule.IdImportRule);

                    var existingRule = new ImportRuleQuery();

                    existingRule.Where(existingRule.IdClient == centralRule.IdClient.GetValueOrDefault(0),
                        existingRule.ImportRuleMasterIdImportRule == rule.IdImportRule);

                    if (centralRule.ImportRuleInheritKey == string.Empty)
                    {
                        existingRule.Where(existingRule.Or(existingRule.ImportRuleInheritKey.IsNull(),
                            existingRule.ImportRuleInheritKey == ""));
                    }
                    else
                    {
                        existingRule.Where(existingRule.ImportRuleInheritKey == centralRule.ImportRuleInheritKey);
                    }

                    // When no copy exists, a paused one is created with only type, framework, name
                    // and the master link; CopyImportDataAcross then fills in the rest.
                    if (existingRule.GetRecordCount() <= 0)
                    {
                        var didCopyRuleNeedParent = new ImportRule();

                        didCopyRuleNeedParent.IdClient = centralRule.IdClient;

                        didCopyRuleNeedParent.ImportRuleStatus = ImportRuleStatus.Paused.ToString();
                        didCopyRuleNeedParent.ImportRuleType = rule.ImportRuleType;
                        didCopyRuleNeedParent.ImportRuleCreatedDate = DateTime.UtcNow;
                        didCopyRuleNeedParent.ImportRuleCreatedIdUser = Consts.SystemIdUser;
                        didCopyRuleNeedParent.ImportFramework = rule.ImportFramework;
                        didCopyRuleNeedParent.ImportRuleName = rule.ImportRuleName;
                        didCopyRuleNeedParent.ImportRuleMasterIdImportRule = rule.IdImportRule;

                        didCopyRuleNeedParent.Save();

                        // Passing false stops the copy step from running this check again.
                        CopyImportDataAcross(didCopyRuleNeedParent, rule.IdImportRule, checkAllParentRulesExist: false);
                    }
                    else
                    {
                        // Only the first matching copy is examined; a cancelled one is reset to
                        // Paused unless it points at the central rule's own master.
                        var existingRules = new ImportRuleCollection();

                        existingRules.Load(existingRule);

                        if (existingRules.Count > 0)
                        {
                            if (existingRules[0].ImportRuleStatus == ImportRuleStatus.Cancel.ToString())
                            {
                                if (existingRules[0].ImportRuleMasterIdImportRule.GetValueOrDefault(0) !=
                                    ruleMasterInheritKeyId)
                                {
                                    existingRules[0].ImportRuleStatus = ImportRuleStatus.Paused.ToString();

                                    existingRules[0].Save();
                                }
                            }
                        }
                    }

                }
            }

            // Copies in the central rule's group whose template is not among the collected ids are
            // set to Cancel and saved one by one. For example, with templates 10 and 11 collected,
            // a copy pointing at 12 is cancelled.
            var coll1 = GetAllOtherInheritedImportRules(centralRule);

            foreach (ImportRule rule in coll1)
            {
                if (rule.ImportRuleInheritKey == centralRule.ImportRuleInheritKey)
                {
                    if (!listOfParentRules.Contains(
                        rule.ImportRuleMasterIdImportRule.GetValueOrDefault(0)))
                    {
                        rule.ImportRuleStatus = ImportRuleStatus.Cancel.ToString();
                        rule.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the export merge, applied to the name, FTP and web-service texts, with the
        /// same fallback and the same all-values-non-empty rule.
        /// </summary>
        public static void UpdateMergeDataInAllInheritedImportRules(ImportRule centralRule)
        {
            var coll = GetAllOtherInheritedImportRules(centralRule);

            if (coll.Count <= 0) return;

            Dictionary<string, string> dictionary = null;

            foreach (ImportRule copiedRule in coll)
            {
                if (copiedRule.ImportRuleInheritKey == centralRule.ImportRuleInheritKey)
                {
                    var mergedData = copiedRule.ExportRuleTemplateKeyValues.Deserialize<Dictionary<string, string>>();

                    if (mergedData == null)
                    {
                        break;
                    }

                    dictionary = mergedData;
                    break;
                }
            }

            foreach (ImportRule copiedRule in coll)
            {
                if (copiedRule.ImportRuleInheritKey == centralRule.ImportRuleInheritKey)
                {
                    var masterCentralRule = new ImportRule();

                    if (masterCentralRule.LoadByPrimaryKey(copiedRule.ImportRuleMasterIdImportRule.GetValueOrDefault(0)))
                    {
                        var updateData = copiedRule.ExportRuleTemplateKeyValues.Deserialize<Dictionary<string, string>>();

                        if (updateData == null)
                        {
                            updateData = dictionary;

                            if (updateData == null)
                            {
                                updateData = new Dictionary<string, string>();
                            }

                            copiedRule.ExportRuleTemplateKeyValues = updateData.Serialize();

                            copiedRule.Save();
                        }

                        if (updateData.Count > 0)
                        {
                            var nullValues = false;

                            foreach (string key in updateData.Keys)
                            {
                                if (updateData[key] == String.Empty)
                                {
                                    nullValues = true;
                                }
                            }

                            if (!nullValues)
                            {
                                // Unlike the export side, only the template's name is checked for
                                // the marker before the copy's name is replaced.
                                if (masterCentralRule.ImportRuleName.Contains(Consts.DortaNixEDIMergeAttribute))
                                {
                                    copiedRule.ImportRuleName =
                                        Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                            masterCentralRule.ImportRuleName);
                                }

                                // The FTP and web-service texts are always regenerated from the
                                // template when merging goes ahead.
                                copiedRule.ImportRemoteFtpSettings =
                                    Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                        masterCentralRule.ImportRemoteFtpSettings);

                                copiedRule.ImportWebserviceSettingsDto =
                                    Consts.DortaNixEDIMergeAttribute.MergeTvFields(updateData,
                                        masterCentralRule.ImportWebserviceSettingsDto);

                                copiedRule.Save();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same selection rules as the export sibling query, except that the master must be flagged
        /// as a customer template.
        /// </summary>
        private static ImportRuleCollection GetAllOtherInheritedImportRules(ImportRule centralRule)
        {
            var ruleMasterInheritKeyId =
                centralRule.ImportRuleMasterIdImportRule.GetValueOrDefault(0);

            var q1 = new ImportRuleQuery();
            var q3 = new ImportRuleQuery("q3");

            q1.Where(q1.IdImportRule == ruleMasterInheritKeyId,
                q1.ImportRuleIsTemplateForCustomer == true,
                q1.ImportRuleStatus.NotEqual(ImportRuleStatus.Cancel.ToString()));

            if (q1.GetRecordCount() > 0)
            {
                var q1a = new ImportRuleQuery("q1");
                q1a.Where(q1a.IdImportRule == ruleMasterInheritKeyId);
                q1a.Select(q1a.IdClient);

                var q1b = new ImportRuleQuery("q2");
                q1b.Where(q1b.IdClient.In(q1a), q1b.ImportRuleStatus.NotEqual(ImportRuleStatus.Cancel.ToString()));
                q1b.Select(q1b.IdImportRule);

                q3.Where(q3.IdClient.Equal(centralRule.IdClient.GetValueOrDefault(0)),
                    q3.ImportRuleMasterIdImportRule.In(q1b),
                    q3.ImportRuleStatus.NotEqual(ImportRuleStatus.Cancel.ToString()));

                if (centralRule.ImportRuleInheritKey == string.Empty)
                {
                    q3.Where(q3.Or(
                        q3.ImportRuleInheritKey.IsNull(),
                        q3.ImportRuleInheritKey == ""));
                }
                else
                {
                    q3.Where(q3.ImportRuleInheritKey == centralRule.ImportRuleInheritKey);
                }
            }
            else
            {
                q3.Where(q3.IdImportRule == centralRule.IdImportRule);
            }

            var coll = new ImportRuleCollection();
            coll.Load(q3);

            return coll;
        }

        /// <summary>
        /// Aligns keyValues with the attribute list in place and returns the same dictionary.
        /// Missing attributes are added with empty values, keys not in the list are removed, and
        /// the values of kept keys are left untouched. For attributes [A, B] and {B: x, C: y}, the
        /// result is {B: x, A: empty}.
        /// </summary>
        public static Dictionary<string, string> MergeAttributes(List<string> attributes, Dictionary<string, string> keyValues)
        {
            foreach (var attribute in attributes)
            {
                // The ContainsKey check also keeps a repeated attribute from causing a
                // duplicate-key exception.
                if (!keyValues.ContainsKey(attribute))
                {
                    keyValues.Add(attribute, string.Empty);
                }
            }

            // Removal waits for a second pass because changing a Dictionary while enumerating its
            // Keys throws InvalidOperationException.
            var listOfKeysToRemove = new List<string>();

            foreach (string key in keyValues.Keys)
            {
                if (!attributes.Contains(key))
                {
                    listOfKeysToRemove.Add(key);
                }
            }

            foreach (string key in listOfKeysToRemove)
            {
                keyValues.Remove(key);
            }

            return keyValues;
        }
    }
}
