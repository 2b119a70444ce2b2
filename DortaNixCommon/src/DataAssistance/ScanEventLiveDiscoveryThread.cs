/*
 * Processes a batch of scan events in parallel, linking unmapped scans to consignments and running
 * consignment checks on linked ones, then saves the collection once. Run first tries
 * DiscoverScanMapping for created scans, and an unmatched scan may trigger an on-demand import and
 * a second attempt. Linked scans then get weight/cubic/equipment checks when they carry
 * measurements, the first-scan-complete check and result population.
 */
namespace DortaNix.Common.DataAssistance
{
    public class ScanEventLiveDiscoveryThread
    {
        private BusinessObjects.ScanEventCollection coll;

        public ScanEventLiveDiscoveryThread(BusinessObjects.ScanEventCollection coll)
        {
            this.coll = coll;
        }
        
        public void Run()
        {
            string status = DortaNix.Common.Enumerator.ScanEventStatus.Created.ToString();
            // Up to 20 scans are handled at once, so every helper called here runs concurrently on
            // different scans.
            System.Threading.Tasks.Parallel.ForEach<BusinessObjects.ScanEvent>(coll, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 20 }, scan =>
            {
                if (scan.ScanStatus == status && !DiscoverScanMapping(scan))
                {
                    // Mapping is retried only when the import check returns true, and the retry's
                    // result is not used.
                    if (ImportHelper.CheckImportOnDemandWebservices(scan.IdClient.GetValueOrDefault(0), scan.ScanValue))
                    {
                        DiscoverScanMapping(scan);
                    }
                }

                if (scan.IdConsignment.HasValue)
                {
                    if ((scan.ScanEventWeight.HasValue && scan.ScanEventWeight.Value > 0)
                        || scan.ScanEventEquipmentJson != string.Empty
                        || (scan.ScanEventWeightCheckLength.HasValue && scan.ScanEventWeightCheckLength.Value > 0))
                    {
                        ScanEventHelper.CheckForWeightCubicEquipmentChecks(scan);
                    }
                }

                if (scan.IdConsignment.HasValue)
                {
                    ScanEventHelper.CheckForFirstScanComplete(scan);
                    DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicResult result = new DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicResult();
                    result.IdConsignment = scan.IdConsignment.GetValueOrDefault(0);
                    // Only this call is guarded; an exception elsewhere in the body surfaces from
                    // Parallel.ForEach as an AggregateException and coll.Save is not reached.
                    try
                    {
                        ScanEventHelper.PopulateScanResults(scan, result);
                    }
                    catch (System.Exception ex)
                    {
                        ExceptionExtensions.Log(ex);
                    }
                }
            });
            coll.Save();
        }
        
        private bool DiscoverScanMapping(BusinessObjects.ScanEvent scan)
        {
            ScanEventHelper helper = new ScanEventHelper();
            DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicResult result = helper.MapScanToExistingIdConsignment(scan.IdClient.GetValueOrDefault(0), scan.ScanValue);
            if (result.IdConsignment > 0)
            {
                ScanEventHelper.PopulateScanResults(scan, result);
                return true;
            }
            // Reached on every failed match, so a scan retried after an import can pass through
            // this check twice.
            ScanEventHelper.CheckScanForGeneralManifestScan(scan);
            return false;
        }
    }
}
