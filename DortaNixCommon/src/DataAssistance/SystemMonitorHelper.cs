/*
 * Builds status lists for a client's monitoring screens as SystemMonitorDto objects, each holding
 * rows of SystemMonitorRowDto. The email and print-server methods return empty lists.
 * GetExportRuleGroups returns each distinct type among the client's enabled export rules.
 * GetExportSystemMonitor loads enabled rules of one type and groups them into one monitor per
 * type. Each rule gets a row whose alert level comes from its pending export attempts and, unless
 * a high-level view is asked for, a text with the last completed export and today's count measured
 * from the client's midnight in UTC.
 */
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Holds only static methods with no fields, so each call builds its own queries and
    /// collections and calls share no state.
    /// </summary>
    public class SystemMonitorHelper
    {



        /// <summary>
        /// Returns a new empty list for any idClient and highlevelOnly value, so callers always
        /// receive zero email monitors.
        /// </summary>
        public static List<SystemMonitorDto> GetEmailSystemMonitor(long idClient, bool highlevelOnly)
        {




            List<SystemMonitorDto> lResults = new List<SystemMonitorDto>();


            return lResults;
        }






        /// <summary>
        /// Like the email method, returns a new empty list whatever the arguments are, so no
        /// print-server monitors are produced.
        /// </summary>
        public static List<SystemMonitorDto> GetPrintServersSystemMonitor(long idClient, bool highlevelOnly)
        {




            List<SystemMonitorDto> lResults = new List<SystemMonitorDto>();

          
            return lResults;
        }



        /// <summary>
        /// Returns the distinct export rule types of the client's enabled rules, each type once, or
        /// an empty list when the client has no enabled rules.
        /// </summary>
        public static List<string> GetExportRuleGroups(long idClient)
        {


            ExportRuleQuery lExportRuleQuery = new ExportRuleQuery();
            // Status is compared as text, so the column must hold the enum member name produced by
            // ExportRuleStatus.Enabled.ToString().
            lExportRuleQuery.Where(
                lExportRuleQuery.IdClient.Equal(idClient),
                lExportRuleQuery.ExportRuleStatus.Equal(ExportRuleStatus.Enabled.ToString())
            );
         
            // Because types are collected in first-seen order, this sort is what makes the
            // returned list come out sorted by type: rules of types Pod, Manifest, Pod load as
            // Manifest, Pod, Pod and give the keys Manifest, Pod.
            lExportRuleQuery.OrderBy(
                lExportRuleQuery.ExportRuleType.Ascending
            );

            ExportRuleCollection lExportRules = new ExportRuleCollection();
            lExportRules.Load(lExportRuleQuery);

            // The dictionary acts as the seen-set for types, and lKeys keeps their order of first
            // appearance, which a Dictionary does not promise for its own keys.
            Dictionary<string, List<ExportRule>> lRuleList = new Dictionary<string, List<ExportRule>>();
            List<string> lKeys = new List<string>();
            foreach (ExportRule lExportRule in lExportRules)
            {

                // A type already seen only has its rule appended below, so duplicates never reach
                // lKeys.
                if (!lRuleList.ContainsKey(lExportRule.ExportRuleType))
                {
                    lRuleList.Add(lExportRule.ExportRuleType, new List<ExportRule>());
                    lKeys.Add(lExportRule.ExportRuleType);
                }


                lRuleList[lExportRule.ExportRuleType].Add(lExportRule);

            }

            // Only the type names are returned; the per-type rule lists built in the dictionary
            // stay local to this method.
            return lKeys;
        }

        /// <summary>
        /// Get a list of notifcations the particating export systems
        /// </summary>
        public static List<SystemMonitorDto> GetExportSystemMonitor(long idClient, bool highlevelOnly, string ruleTypes)
        {
            // Filled with one monitor per rule type found; it stays empty when no enabled rule of
            // the requested type exists for the client.
            List<SystemMonitorDto> lResults = new List<SystemMonitorDto>();






            // The loaded set is all enabled rules of this client whose type equals ruleTypes
            // exactly as a single value, so the grouping below normally yields one monitor titled
            // with that type.
            ExportRuleQuery lExportRuleQuery = new ExportRuleQuery();
            lExportRuleQuery.Where(
                lExportRuleQuery.IdClient.Equal(idClient),
                lExportRuleQuery.ExportRuleStatus.Equal(ExportRuleStatus.Enabled.ToString()),
                lExportRuleQuery.ExportRuleType.Equal(ruleTypes)
            );
            // Sorting by type fixes the order in which rules are seen and so the order of rows
            // within each monitor.
            lExportRuleQuery.OrderBy(
                lExportRuleQuery.ExportRuleType.Ascending
            );

            ExportRuleCollection lExportRules = new ExportRuleCollection();
            lExportRules.Load(lExportRuleQuery);

            // Groups the loaded rules by their type string; each rule lands in exactly one list,
            // keeping its loaded order.
            Dictionary<string, List<ExportRule>> lRuleList = new Dictionary<string, List<ExportRule>>();
            foreach (ExportRule lExportRule in lExportRules)
            {

                if (!lRuleList.ContainsKey(lExportRule.ExportRuleType))
                {
                    lRuleList.Add(lExportRule.ExportRuleType, new List<ExportRule>());
                }


                lRuleList[lExportRule.ExportRuleType].Add(lExportRule);

            }

            //Get midnight for the client
            DateTime lUtcMidnight = new ClientHelper().GetMidnightUtcForClient(idClient);

            // lUtcMidnight is computed once before this loop and shared by every rule's today
            // count, so all rows use the same cut-off.
            foreach (string lKey in lRuleList.Keys)
            {

                SystemMonitorDto lMonitor = new SystemMonitorDto();
                // The monitor is titled with the raw type string used as the grouping key.
                lMonitor.Title = lKey;

                foreach (ExportRule lExportRule in lRuleList[lKey])
                {


                    // One row per rule; the row keeps the rule's id so a caller can relate it back
                    // to the rule.
                    SystemMonitorRowDto lRow = new SystemMonitorRowDto();

                    lRow.Title = lExportRule.ExportRuleName;
                    lRow.IdExportRule = lExportRule.IdExportRule;


                    // Every row starts at success, and only pending attempts found below can raise
                    // its level.
                    lRow.AlertType = AlertHtmlTypes.success;

                    // Counts only attempts whose progress state is neither Success nor Failed; the
                    // enum values are compared through ToInt, so the column holds their integer
                    // form.
                    ExportAttemptsQuery lExportAttemptsQuery = new ExportAttemptsQuery();
                    lExportAttemptsQuery.Where(
                        lExportAttemptsQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                        lExportAttemptsQuery.ExportAttemptProgressState.NotEqual(((ExportAttemptProgress.Success).ToInt())),
                        lExportAttemptsQuery.ExportAttemptProgressState.NotEqual(((ExportAttemptProgress.Failed).ToInt()))
                    );
                    // Selecting the count aliased as "Count" next to the state, grouped by state,
                    // gives one result row per distinct pending state with the number of attempts
                    // in it.
                    lExportAttemptsQuery.Select(
                        lExportAttemptsQuery.ExportAttemptProgressState.Count().As("Count"),
                        lExportAttemptsQuery.ExportAttemptProgressState
                    );
                    lExportAttemptsQuery.GroupBy(lExportAttemptsQuery.ExportAttemptProgressState);
                    lExportAttemptsQuery.OrderBy(
                        lExportAttemptsQuery.ExportAttemptProgressState.Ascending
                    );

                    // An empty collection here, meaning no pending attempts, leaves the row at
                    // success.
                    ExportAttemptsCollection lAttempts = new ExportAttemptsCollection();
                    lAttempts.Load(lExportAttemptsQuery);

                    foreach (ExportAttempts lAttempt in lAttempts)
                    {

                        // Converts the stored integer state back to ExportAttemptProgress so it
                        // can be compared with Unknown below.
                        ExportAttemptProgress lAttemptState = lAttempt.ExportAttemptProgressState.ToEnum<ExportAttemptProgress>();

                        // GetColumn reads the aliased "Count" column from the grouped select,
                        // falling back to 0 when it is absent.
                        int lCount = (int)lAttempt.GetColumn("Count", 0);

                        // States at or below Unknown raise the row to warning and states above
                        // Unknown raise it to danger. Each check assigns only when the current
                        // level compares below its target, so a level that is already higher is
                        // kept whatever order the states arrive in.
                        if ((lAttemptState <= ExportAttemptProgress.Unknown) && (lRow.AlertType < AlertHtmlTypes.warning)) lRow.AlertType = AlertHtmlTypes.warning;
                        if ((lAttemptState > ExportAttemptProgress.Unknown) && (lRow.AlertType < AlertHtmlTypes.danger)) lRow.AlertType = AlertHtmlTypes.danger;
                    }


                    // The detail text costs up to two more queries per rule, so high-level callers
                    // skip it and get rows with only title, id and alert level.
                    if (!highlevelOnly)
                    {

                        
                        // DateTime.MinValue marks that no completed export was found; it also
                        // stays in place, with lCountToday at 0, for any rule type the switch does
                        // not list.
                        DateTime lLastCompleted = DateTime.MinValue;
                        int lCountToday = 0;

                        // The rule type string is parsed to ExportRuleType; every listed case runs
                        // the same two queries against its own export table, and a type not listed
                        // runs none and leaves the text empty.
                        switch (lExportRule.ExportRuleType.ToEnum<ExportRuleType>())
                        {

                            case ExportRuleType.ConsignmentStatusUpdates:


                                // Finds the completed status update with the highest id for this
                                // rule; descending id order with page 1 of size 1 returns at most
                                // that one record.
                                ExportConsignmentStatusUpdateQuery lStatusUpdate = new ExportConsignmentStatusUpdateQuery();
                                lStatusUpdate.Where(
                                    lStatusUpdate.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lStatusUpdate.ExportConsignmentStatusUpdateComplete.Equal(true)
                                );
                                lStatusUpdate.OrderBy(lStatusUpdate.IdExportConsignmentStatusUpdates.Descending);
                                lStatusUpdate.es.PageNumber = 1;
                                lStatusUpdate.es.PageSize = 1;

                                ExportConsignmentStatusUpdateCollection lStatusUpdates = new ExportConsignmentStatusUpdateCollection();
                                lStatusUpdates.Load(lStatusUpdate);

                                // With no completed record lLastCompleted stays at MinValue and no
                                // text is shown.
                                if (lStatusUpdates.Count > 0)
                                {
                                    // A completed record whose success date is null gives
                                    // default(DateTime), which equals DateTime.MinValue, so the
                                    // text stays empty even though a completed record exists.
                                    lLastCompleted = lStatusUpdates[0].ExportConsignmentStatusUpdateSuccessDate.GetValueOrDefault();
                                }


                                //Get the count for today
                                lStatusUpdate = new ExportConsignmentStatusUpdateQuery();
                                // A fresh query is built so the paging and ordering of the first
                                // query do not apply; it matches completed records whose success
                                // date is strictly after the client's UTC midnight.
                                lStatusUpdate.Where(
                                    lStatusUpdate.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lStatusUpdate.ExportConsignmentStatusUpdateComplete.Equal(true),
                                    lStatusUpdate.ExportConsignmentStatusUpdateSuccessDate.GreaterThan(lUtcMidnight)

                                );


                                // GetRecordCount returns how many rows match the filter, giving
                                // the number of completed status updates today.
                                lCountToday = lStatusUpdate.GetRecordCount();


                                break;

                            

                            // Extra charge exports use the same newest-completed and
                            // count-since-midnight queries, against the extra charge export table
                            // and its success date.
                            case ExportRuleType.ExtraCharges:


                                ExportExtraChargeQuery lExportExtraChargeQuery = new ExportExtraChargeQuery();
                                lExportExtraChargeQuery.Where(
                                    lExportExtraChargeQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportExtraChargeQuery.ExportExtraChargeComplete.Equal(true)
                                );
                                // As above, newest means highest id, not latest success date; the
                                // two can differ if records complete out of id order.
                                lExportExtraChargeQuery.OrderBy(lExportExtraChargeQuery.IdExportExtraCharge.Descending);
                                lExportExtraChargeQuery.es.PageNumber = 1;
                                lExportExtraChargeQuery.es.PageSize = 1;

                                ExportExtraChargeCollection lExportExtraCharges = new ExportExtraChargeCollection();
                                lExportExtraCharges.Load(lExportExtraChargeQuery);

                                if (lExportExtraCharges.Count > 0)
                                {
                                    lLastCompleted = lExportExtraCharges[0].ExportExtraChargeSuccessDate.GetValueOrDefault();
                                }
                                    

                                //Get the count for today
                                lExportExtraChargeQuery = new ExportExtraChargeQuery();
                                lExportExtraChargeQuery.Where(
                                    lExportExtraChargeQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportExtraChargeQuery.ExportExtraChargeComplete.Equal(true),
                                    lExportExtraChargeQuery.ExportExtraChargeSuccessDate.GreaterThan(lUtcMidnight)

                                );


                                // Counts extra charge exports completed after lUtcMidnight.
                                lCountToday = lExportExtraChargeQuery.GetRecordCount();



                            break;



                            // Manifest exports follow the same two-query pattern, keyed on the
                            // manifest completed flag and manifest success date.
                            case ExportRuleType.Manifest:



                                ExportManifestQuery lExportManifestQuery = new ExportManifestQuery();
                                lExportManifestQuery.Where(
                                    lExportManifestQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportManifestQuery.ExportManifestCompleted.Equal(true)
                                );
                                lExportManifestQuery.OrderBy(lExportManifestQuery.IdExportManifest.Descending);
                                lExportManifestQuery.es.PageNumber = 1;
                                lExportManifestQuery.es.PageSize = 1;

                                ExportManifestCollection lExportManifest = new ExportManifestCollection();
                                lExportManifest.Load(lExportManifestQuery);

                                if (lExportManifest.Count > 0)
                                {
                                    lLastCompleted = lExportManifest[0].ExportManifestSuccessDate.GetValueOrDefault();
                                }


                                //Get the count for today
                                lExportManifestQuery = new ExportManifestQuery();
                                lExportManifestQuery.Where(
                                    lExportManifestQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportManifestQuery.ExportManifestCompleted.Equal(true),
                                    lExportManifestQuery.ExportManifestSuccessDate.GreaterThan(lUtcMidnight)

                                );


                                // Counts manifests completed after the client's midnight.
                                lCountToday = lExportManifestQuery.GetRecordCount();

                                break;

                            // Proof-of-delivery exports follow the same pattern against the Pod
                            // export table.
                            case ExportRuleType.Pod:



                                ExportPodQuery lExportPodQuery = new ExportPodQuery();
                                lExportPodQuery.Where(
                                    lExportPodQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportPodQuery.ExportPodCompleted.Equal(true)
                                );
                                lExportPodQuery.OrderBy(lExportPodQuery.IdExportPod.Descending);
                                lExportPodQuery.es.PageNumber = 1;
                                lExportPodQuery.es.PageSize = 1;

                                ExportPodCollection lPods = new ExportPodCollection();
                                lPods.Load(lExportPodQuery);

                                if (lPods.Count > 0)
                                {
                                    lLastCompleted = lPods[0].ExportPodSuccessDate.GetValueOrDefault();
                                }


                                //Get the count for today
                                lExportPodQuery = new ExportPodQuery();
                                lExportPodQuery.Where(
                                    lExportPodQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportPodQuery.ExportPodCompleted.Equal(true),
                                    lExportPodQuery.ExportPodSuccessDate.GreaterThan(lUtcMidnight)

                                );


                                // Counts Pod exports completed after the client's midnight.
                                lCountToday = lExportPodQuery.GetRecordCount();

                                break;

                            


                            // Runsheet exports follow the same pattern against the runsheet export
                            // table.
                            case ExportRuleType.Runsheet:



                                ExportRunsheetQuery lExportRunsheetQuery = new ExportRunsheetQuery();
                                lExportRunsheetQuery.Where(
                                    lExportRunsheetQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportRunsheetQuery.ExportRunsheetCompleted.Equal(true)
                                );
                                lExportRunsheetQuery.OrderBy(lExportRunsheetQuery.IdExportRunsheet.Descending);
                                lExportRunsheetQuery.es.PageNumber = 1;
                                lExportRunsheetQuery.es.PageSize = 1;

                                ExportRunsheetCollection lRuns = new ExportRunsheetCollection();
                                lRuns.Load(lExportRunsheetQuery);

                                if (lRuns.Count > 0)
                                {
                                    lLastCompleted = lRuns[0].ExportRunsheetSuccessDate.GetValueOrDefault();
                                }


                                //Get the count for today
                                lExportRunsheetQuery = new ExportRunsheetQuery();
                                lExportRunsheetQuery.Where(
                                    lExportRunsheetQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportRunsheetQuery.ExportRunsheetCompleted.Equal(true),
                                    lExportRunsheetQuery.ExportRunsheetSuccessDate.GreaterThan(lUtcMidnight)

                                );


                                // Counts runsheet exports completed after the client's midnight.
                                lCountToday = lExportRunsheetQuery.GetRecordCount();

                            break;

                            // Scan data exports follow the same pattern against the scan export
                            // table.
                            case ExportRuleType.ScanData:



                                ExportScanQuery lExportScanQuery = new ExportScanQuery();
                                lExportScanQuery.Where(
                                    lExportScanQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportScanQuery.ExportScanCompleted.Equal(true)
                                );
                                lExportScanQuery.OrderBy(lExportScanQuery.IdExportScan.Descending);
                                lExportScanQuery.es.PageNumber = 1;
                                lExportScanQuery.es.PageSize = 1;

                                ExportScanCollection lScans = new ExportScanCollection();
                                lScans.Load(lExportScanQuery);

                                if (lScans.Count > 0)
                                {
                                    lLastCompleted = lScans[0].ExportScanSuccessDate.GetValueOrDefault();
                                }


                                //Get the count for today
                                lExportScanQuery = new ExportScanQuery();
                                lExportScanQuery.Where(
                                    lExportScanQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportScanQuery.ExportScanCompleted.Equal(true),
                                    lExportScanQuery.ExportScanSuccessDate.GreaterThan(lUtcMidnight)

                                );


                                // Counts scan exports completed after the client's midnight.
                                lCountToday = lExportScanQuery.GetRecordCount();

                            break;

                            // Exports for the UnknownScans type follow the same pattern, keyed on
                            // the unknown-scan complete flag and success date.
                            case ExportRuleType.UnknownScans:




                                ExportUnknownScansQuery lUnknownScansQuery = new ExportUnknownScansQuery();
                                lUnknownScansQuery.Where(
                                    lUnknownScansQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lUnknownScansQuery.ExportUnknownScanComplete.Equal(true)
                                );
                                lUnknownScansQuery.OrderBy(lUnknownScansQuery.IdExportUnknownScans.Descending);
                                lUnknownScansQuery.es.PageNumber = 1;
                                lUnknownScansQuery.es.PageSize = 1;

                                ExportUnknownScansCollection lUnknownScans = new ExportUnknownScansCollection();
                                lUnknownScans.Load(lUnknownScansQuery);

                                if (lUnknownScans.Count > 0)
                                {
                                    lLastCompleted = lUnknownScans[0].ExportUnknownScanSuccessDate.GetValueOrDefault();
                                }


                                //Get the count for today
                                lUnknownScansQuery = new ExportUnknownScansQuery();
                                lUnknownScansQuery.Where(
                                    lUnknownScansQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lUnknownScansQuery.ExportUnknownScanComplete.Equal(true),
                                    lUnknownScansQuery.ExportUnknownScanSuccessDate.GreaterThan(lUtcMidnight)

                                );


                                // Counts unknown-scan exports completed after the client's
                                // midnight.
                                lCountToday = lUnknownScansQuery.GetRecordCount();

                                break;


                            // Invoice exports follow the same pattern against the invoice export
                            // table.
                            case ExportRuleType.Invoice:


                                ExportInvoiceQuery lExportInvoiceQuery = new ExportInvoiceQuery();
                                lExportInvoiceQuery.Where(
                                    lExportInvoiceQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportInvoiceQuery.ExportInvoiceCompleted.Equal(true)
                                );
                                lExportInvoiceQuery.OrderBy(lExportInvoiceQuery.IdExportInvoice.Descending);
                                lExportInvoiceQuery.es.PageNumber = 1;
                                lExportInvoiceQuery.es.PageSize = 1;

                                ExportInvoiceCollection lInvoices = new ExportInvoiceCollection();
                                lInvoices.Load(lExportInvoiceQuery);

                                if (lInvoices.Count > 0)
                                {
                                    lLastCompleted = lInvoices[0].ExportInvoiceSuccessDate.GetValueOrDefault();
                                }


                                //Get the count for today
                                lExportInvoiceQuery = new ExportInvoiceQuery();
                                lExportInvoiceQuery.Where(
                                    lExportInvoiceQuery.IdExportRule.Equal(lExportRule.IdExportRule),
                                    lExportInvoiceQuery.ExportInvoiceCompleted.Equal(true),
                                    lExportInvoiceQuery.ExportInvoiceSuccessDate.GreaterThan(lUtcMidnight)

                                );


                                // Counts invoice exports completed after the client's midnight.
                                lCountToday = lExportInvoiceQuery.GetRecordCount();

                            break;




                        }


                        string lInfo = string.Empty;
                        // With a last completion found and 3 records after midnight, the text
                        // reads "last export", the timestamp, then "(3 today)"; a last export from
                        // before midnight shows "(0 today)".
                        if (lLastCompleted != DateTime.MinValue) lInfo = string.Format("last export {0} ({1} today)", lLastCompleted.GenerateTimeStamp(), lCountToday);

                        // Rows with no completed export get an empty string rather than null.
                        lRow.ExtraInfo = lInfo;

                    }

                    // The row is added whether or not detail text was built, so every loaded rule
                    // appears in its monitor.
                    lMonitor.DisplayList.Add(lRow);

                }

                // Each monitor is added once, after all of its rule rows are built.
                lResults.Add(lMonitor);
            }


            // The list holds one monitor per type key, in the dictionary's enumeration order.
            return lResults;
        }
    }




}
