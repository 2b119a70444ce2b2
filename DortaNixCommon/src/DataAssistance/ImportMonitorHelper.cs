/*
 * Creates or revives import monitors for a client's consignment-import customers.
 * ValidateImportMonitor runs the work only for ConsignmentImport. The worker finds the distinct
 * customer ids on this client's recent consignments that have an import rule, leaving out
 * customers that already have a non-deleted customer-limited monitor. For each remaining customer
 * it either sets a deleted monitor back to Paused and saves it at once, or adds a new Active
 * monitor to a batch that is saved at the end. Errors are logged, not thrown, so callers get no
 * signal of failure.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class ImportMonitorHelper
    {
        /// <summary>
        /// Only ConsignmentImport does any work; every other rule type returns without reading or
        /// writing data.
        /// </summary>
        public static void ValidateImportMonitor(long idClient, ImportRuleType importRuleType)
        {
            if (importRuleType == ImportRuleType.ConsignmentImport)
            {
                ValidateImportMonitor_Consignment(idClient);
            }
        }

        private static void ValidateImportMonitor_Consignment(long idClient)
        {
            try
            {
                CustomerAgentLimit customerAgentLimit = CustomerAgentLimit.Customer;
                ImportRuleType importRuleType = ImportRuleType.ConsignmentImport;
                // The cutoff is two days before the date GetLastBusinessDay returns for this
                // client. Only consignments created on or after it are considered.
                DateTime lastBusinessDay = ClientHelper.GetLastBusinessDay(idClient, 0).AddDays(-2);

                BusinessObjects.ConsignmentQuery qc = new BusinessObjects.ConsignmentQuery("q");
                // Subquery of customer ids that already have a non-deleted, customer-limited
                // consignment monitor for this client. It feeds the NOT IN filter below so those
                // customers are skipped, and Select limits it to the one column NOT IN needs.
                BusinessObjects.ImportMonitorQuery qmX = new BusinessObjects.ImportMonitorQuery();
                qmX.Select(qmX.CustomerAgentIdClient);
                qmX.es.WithNoLock = false;
                qmX.Where(qmX.IdClient == idClient,
                    qmX.ImportRuleType == (int)importRuleType,
                    qmX.CustomerAgentLimit == (int)customerAgentLimit,
                    qmX.ImportMonitorStatus != (int)ImportMonitorStatus.Deleted
                    );

                // A consignment qualifies only if it belongs to this client, was created since the
                // cutoff and has an import rule set.
                qc.Where(qc.IdClient == idClient, qc.ConsignmentCreatedDate >= lastBusinessDay, qc.ConsignmentIdImportRule.IsNotNull());
                qc.Where(qc.ConsignCustomerIdClient.NotIn(qmX));

                qc.Select(qc.ConsignCustomerIdClient);
                // Distinct returns each customer id once, even when that customer has many recent
                // consignments.
                qc.es.Distinct = true;
                qc.es.WithNoLock = false;
                BusinessObjects.ConsignmentCollection cCollection = new BusinessObjects.ConsignmentCollection();
                cCollection.Load(qc);

                // Extra guard so one run never queues two new monitors for the same customer id.
                List<long> alreadyAdded = new List<long>();
                BusinessObjects.ImportMonitorCollection iCollection = new BusinessObjects.ImportMonitorCollection();
                foreach (BusinessObjects.Consignment c in cCollection)
                {
                    // Consignments with a null or zero customer id are skipped, because
                    // GetValueOrDefault turns null into 0.
                    if (c.ConsignCustomerIdClient.GetValueOrDefault(0) != 0)
                    {
                        if (!alreadyAdded.Contains(c.ConsignCustomerIdClient.GetValueOrDefault(0)))
                        {
                            // Customers with only deleted monitors pass the NOT IN filter, because
                            // that filter leaves out deleted rows. This query looks for such a
                            // deleted monitor with the same client, rule type, limit and customer.
                            BusinessObjects.ImportMonitorQuery qi = new BusinessObjects.ImportMonitorQuery();
                            qi.Where(qi.IdClient == idClient,
                                qi.ImportRuleType == (int)importRuleType,
                                qi.CustomerAgentLimit == (int)customerAgentLimit,
                                qi.CustomerAgentIdClient == c.ConsignCustomerIdClient.GetValueOrDefault(0),
                                qi.ImportMonitorStatus == (int)ImportMonitorStatus.Deleted
                                );
                            if (qi.GetRecordCount() > 0)
                            {
                                BusinessObjects.ImportMonitorCollection iCollection2 = new BusinessObjects.ImportMonitorCollection();
                                iCollection2.Load(qi);
                                // Only the first loaded deleted monitor is revived, and any other
                                // deleted ones stay deleted. It is saved straight away, and
                                // continue skips creating a new monitor for that customer.
                                if (iCollection2.Count > 0)
                                {
                                    //item exists but is deleted, set to paused
                                    iCollection2[0].ImportMonitorStatus = ImportMonitorStatus.Paused.ToInt();
                                    iCollection2[0].Save();
                                    continue;
                                }
                            }

                            alreadyAdded.Add(c.ConsignCustomerIdClient.GetValueOrDefault(0));
                            // New monitors gather in iCollection and are saved together after the
                            // loop.
                            BusinessObjects.ImportMonitor iNew = iCollection.AddNew();
                            iNew.IdClient = idClient;
                            iNew.ImportMonitorCreatedDate = DateTime.UtcNow;
                            iNew.ImportRuleType = importRuleType.ToInt();
                            iNew.CustomerAgentIdClient = c.ConsignCustomerIdClient.GetValueOrDefault(0);
                            iNew.CustomerAgentLimit = customerAgentLimit.ToInt();
                            iNew.ImportMonitorStatus = ImportMonitorStatus.Active.ToInt();
                            iNew.ImportMonitorCurrentAlertState = ImportMonitorCurrentAlertState.Ok.ToInt();
                            // The title is the customer's client name followed by the rule type's
                            // display name in brackets, e.g. "Name (Consignment display name)".
                            iNew.ImportMonitorTitle = string.Format("{0} ({1})", new ClientHelper().GetClientName(c.ConsignCustomerIdClient.GetValueOrDefault(0)), importRuleType.ToDisplayName());
                        }
                    }
                }

                // Save is skipped when no new monitor was queued.
                if (iCollection.Count > 0)
                {
                    iCollection.Save();
                }
            }
            catch (Exception e)
            { 
                // The exception is swallowed. Monitors already revived stay saved, but any new
                // ones still pending in iCollection are lost.
                e.Log();
            }
        }
    }

}
