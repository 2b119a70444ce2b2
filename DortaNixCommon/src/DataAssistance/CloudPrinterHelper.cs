/*
 * Looks up cloud printer records, caching each lookup in CacheGlobal under a key built from the
 * arguments, and sends PDF print jobs to one of two print proxies. The SendPrintJob overloads all
 * lead to the four-argument version. That version resolves the printer through GetCloudPrinter,
 * rejects non-PDF files, and then either builds a Google job with merged ticket settings or sends
 * the file to the DortaNix proxy, split into nine-page chunks when it is long. The list methods
 * return the active printers of a client, optionally narrowed by customer or agent id lists.
 * GetMobilePrinterListCrc derives a checksum from GetMobilePrinterList's output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Dto;
using BusinessObjects;
using iTextSharp.text.pdf;
using System.IO;
using DortaNix.Common.Comminucations;

namespace DortaNix.Common.DataAssistance
{
    public class CloudPrinterHelper
    {
        public static KeyValueLongDto GetCloudPrinterDortaNixId(string melnoDexPrinterGuid)
        {
            // The string argument itself is the cache key, so a null argument throws here before
            // any lookup.
            string key = melnoDexPrinterGuid.ToString();

            // The type check makes a cache entry of any other type count as a miss, so the
            // database query runs instead.
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdCloudPrinterByRemoteId, key);
            if (item != null && item is KeyValueLongDto)
            {
                return (KeyValueLongDto)item;
            }

            var q = new CloudPrinterQuery();
            var col = new CloudPrinterCollection();

            // Only printers of type DortaNixClient are matched by remote id, so a Google printer
            // with the same remote id is never returned.
            q.Where(q.CloudPrinterRemoteId.Equal(melnoDexPrinterGuid),
                q.CloudPrinterType == CloudPrinterType.DortaNixClient.ToInt());

            col.Load(q);
            if (col.Count > 0)
            {
                // The printer id becomes the string key and the owning client id becomes Value,
                // with 0 when IdClient is null. If several rows match, only the first is used.
                KeyValueLongDto result = new KeyValueLongDto(col[0].IdCloudPrinter.ToString()) { Value = col[0].IdClient.GetValueOrDefault(0) };
                // Only hits are cached, so an unknown remote id queries the database on every
                // call.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdCloudPrinterByRemoteId, result, 5000, key);
                return result;
            }
            else {
                // Not-found is returned as key "0" rather than null, so callers must test the key
                // instead of testing for null.
                return new KeyValueLongDto("0");
            }
        }


        /// <summary>
        /// The shorter overloads default to no optional settings and a print count of 1.
        /// </summary>
        public static bool SendPrintJob(long idCloudPrinter, FileLocationDto file)
        {
            return SendPrintJob(idCloudPrinter, file, null);
        }

        public static bool SendPrintJob(long idCloudPrinter, FileLocationDto file, int printCount)
        {
            return SendPrintJob(idCloudPrinter, file, null, printCount);
        }

        public static bool SendPrintJob(long idCloudPrinter, FileLocationDto file, object optionalPrinterSettings)
        {
            return SendPrintJob(idCloudPrinter, file, optionalPrinterSettings, 1);
        }

        public static bool SendPrintJob(long idCloudPrinter, FileLocationDto file, object optionalPrinterSettings, int printCount)
        {
            // Null here means no row has this id; the method reports it as a plain false, just
            // like an unsent job.
            CloudPrinter printer = GetCloudPrinter(idCloudPrinter);
            
            if (printer == null) return false;
            
            // We will currently support only pdf types
            if (!Path.GetExtension(file.FullPath).Equals(".pdf", StringComparison.InvariantCultureIgnoreCase))
            {
                // Reached for any extension other than .pdf, compared ignoring case, so
                // "REPORT.PDF" passes. Nothing is sent to either proxy.
                return false;
            }

            // GoogleCloudPrint is passed to ToEnum as the fallback value.
            CloudPrinterType type = printer.CloudPrinterType.ToEnum(CloudPrinterType.GoogleCloudPrint);

            switch (type)
            {
                case CloudPrinterType.GoogleCloudPrint:

                    GoogleCloudPrintProxy client = new GoogleCloudPrintProxy();
                    GoogleCloudPrintJobDto job = new GoogleCloudPrintJobDto();

                    job.IdCloudPrinter = printer.IdCloudPrinter;
                    job.IdFileLocation = file.IdFileLocation;
                    job.PrintCount = printCount;

                    // Settings attached to the file's Tag become the job's starting ticket.
                    // Without them the ticket stays null unless optional settings arrive below.
                    if (file.Tag != null && file.Tag is CloudPrintJobBaseSettingsDto)
                    {
                        CloudPrintJobBaseSettingsDto fileLocationPrintSettings = (CloudPrintJobBaseSettingsDto)file.Tag;

                        if (fileLocationPrintSettings.GoogleCloudPrinterBaseSettings != null)
                        {
                            job.PrintJobSettings = fileLocationPrintSettings.GoogleCloudPrinterBaseSettings;
                        }
                    }

                    if (optionalPrinterSettings != null && optionalPrinterSettings is GoogleCloudJobTicket)
                    {
                        GoogleCloudJobTicket optionalPrinterTicket = (GoogleCloudJobTicket)optionalPrinterSettings;

                        // A blank ticket is created first so Merge always has a destination object
                        // to work on.
                        if (job.PrintJobSettings == null) job.PrintJobSettings = new GoogleCloudJobTicket();

                        // The file-tag ticket, or the new blank one, is the destination, and the
                        // caller's ticket is merged in with PreserverDestinationValues set to
                        // true.
                        job.PrintJobSettings.Merge(optionalPrinterTicket, new MergeOptionsDto { PreserverDestinationValues = true });
                    }

                    return client.SendPrintJob(job);

                case CloudPrinterType.DortaNixClient:

                    DortaNixServerPrintProxy dortaNixClient = new DortaNixServerPrintProxy();

                    // The reader is opened only to count pages and is disposed before
                    // ExtractPdfPages opens the file again.
                    iTextSharp.text.pdf.PdfReader pdfReader = new iTextSharp.text.pdf.PdfReader(file.FullPath);
                    int numberOfPages = pdfReader.NumberOfPages;
                    pdfReader.Dispose();

                    int maxPages = 9; // api limit 800k, approx. 100k per page

                    // With 20 pages, the loop takes i = 1, 10 and 19 and sends pages 1-9, 10-18
                    // and 19-20 as three jobs. Exactly 9 pages falls to the single-job branch.
                    if (numberOfPages > maxPages)
                    {
                        var sucess = true;
                        for (int i = 1; i <= numberOfPages; i += maxPages)
                        {
                            int toPage = i + maxPages - 1;

                            // This clamp shortens only the last chunk, so it never asks for pages
                            // past the end.
                            if (toPage > numberOfPages) toPage = numberOfPages;
                            // Each chunk is extracted under a fresh GUID file name. The job points
                            // at the returned location's id, not at the original file.
                            var newFile = HelperMethods.ExtractPdfPages(file.FullPath, $"{Guid.NewGuid()}.pdf", i, toPage);

                            var dortaNixPrintJob = new DortaNixPrintJobDto();
                            dortaNixPrintJob.IdCloudPrinter = printer.IdCloudPrinter;
                            dortaNixPrintJob.IdFileLocation = newFile.IdFileLocation;
                            dortaNixPrintJob.PrintCount = printCount;

                            var isSuccess = dortaNixClient.SendPrintJob(dortaNixPrintJob);
                            // Every chunk is still sent after a failure, and the method returns
                            // false if any chunk failed.
                            if (!isSuccess)
                                sucess = isSuccess;
                        }

                        return sucess;
                    }
                    else
                    {
                        // Files of nine pages or fewer go out unchanged as one job referencing the
                        // original file location.
                        DortaNixPrintJobDto job1 = new DortaNixPrintJobDto();
                        job1.IdCloudPrinter = printer.IdCloudPrinter;
                        job1.IdFileLocation = file.IdFileLocation;
                        job1.PrintCount = printCount;
                        return dortaNixClient.SendPrintJob(job1);
                    }
                default:
                    // Any printer type other than the two handled above is reported as not sent.
                    return false;
            }
        }

        /// <summary>
        /// A printer is cached only after LoadByPrimaryKey succeeds. An unknown id returns null and
        /// is looked up again on every call.
        /// </summary>
        public static CloudPrinter GetCloudPrinter(long idCloudPrinter)
        {
            string key = idCloudPrinter.ToString();

            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCloudPrinterByIdCloudPrinter, key);
            if (item != null && item is CloudPrinter)
            {
                return (CloudPrinter)item;
            }

            CloudPrinter cloudPrinter = new CloudPrinter();
            if (cloudPrinter.LoadByPrimaryKey(idCloudPrinter))
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetCloudPrinterByIdCloudPrinter, cloudPrinter, 5000, key);

                return cloudPrinter;
            }

            return null;
        }

        public static Dictionary<object, string> GetCloudPrinterList(long idClient, bool includeEmptyRow, List<long> limitCustomerIdClient, List<long> limitAgentIdClient)
        {
            var data = GetCloudPrinterList(idClient, limitCustomerIdClient, limitAgentIdClient);

            if (includeEmptyRow)
            {
                // A new dictionary is built instead of inserting into data, because data may be
                // the cached instance shared by other callers. The empty-string key goes in first
                // so it leads the enumeration.
                var result = new Dictionary<object, string>();

                result.Add(string.Empty, string.Empty);
                
                foreach (object k in data.Keys)
                {
                    result.Add(k, data[k]);
                }
                return result;
            }
            else
            {
                return data;
            }
        }

        public static Dictionary<object, string> GetCloudPrinterList(long idClient, List<long>limitCustomerIdClient, List<long> limitAgentIdClient)
        {
            // Both limit lists must be non-null, because Count is read on each. An empty list
            // means no filter and adds nothing to the key. Each non-empty list is appended after
            // "_" through StringArray with "|".
            string key = idClient.ToString();

            if (limitCustomerIdClient.Count > 0) key += "_" + limitCustomerIdClient.StringArray("|");
            if (limitAgentIdClient.Count > 0) key += "_" + limitAgentIdClient.StringArray("|");

            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCloudPrinterListByIdClient, key);
            if (item != null && item is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)item;
            }

            Dictionary<object, string> result = new Dictionary<object, string>();
            CloudPrinterCollection col = new CloudPrinterCollection();
            CloudPrinterQuery query = new CloudPrinterQuery();

            // The base filter keeps the client's printers with Active status. Each non-empty limit
            // list adds an In condition on customer or agent id.
            query.Where(query.IdClient == idClient,
                query.CloudPrinterStatus == CloudPrinterStatus.Active.ToInt());
            
            if (limitCustomerIdClient.Count > 0)
            {
                query.Where(query.CloudPrintCustomerIdClient.In(limitCustomerIdClient.ToArray()));
            }

            if (limitAgentIdClient.Count > 0)
            {
                query.Where(query.CloudPrintAgentIdClient.In(limitAgentIdClient.ToArray()));
            }
            
            query.OrderBy(query.CloudPrinterName.Ascending);

            // When Load returns false, an empty dictionary is returned and nothing is cached.
            if (col.Load(query))
            {
                var clientHelper = new ClientHelper();
                foreach (var item1 in col)
                {
                    string printerDesc = item1.CloudPrinterName;
                    if (item1.CloudPrintCustomerIdClient != null)
                    {
                        // A printer linked to a customer is labelled "name (customer name)", with
                        // the name fetched through ClientHelper for each such row.
                        printerDesc = string.Format("{0} ({1})", printerDesc, clientHelper.GetClientName(item1.CloudPrintCustomerIdClient.GetValueOrDefault(0)));
                    }
                    result.Add(item1.IdCloudPrinter, printerDesc);
                }

                // This list is cached for 120, a shorter duration than the other lookups in this
                // class use.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetCloudPrinterListByIdClient, result, 120, key);
            }

            return result;
        }

        public static List<string> GetMobilePrinterList(long idClient, List<long> limitAgentIdClient)
        {
            string key = idClient.ToString();
            if (limitAgentIdClient.Count > 0) key += "_" + limitAgentIdClient.StringArray("|");

            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetMobilePrinterList, key);
            if (item != null && item is List<string>)
            {
                return (List<string>)item;
            }

            List<string> result = new List<string>();
            CloudPrinterCollection col = new CloudPrinterCollection();
            CloudPrinterQuery query = new CloudPrinterQuery();

            // Mobile printers are only active ones with no customer link, so customer-bound
            // printers never appear here.
            query.Where(query.IdClient == idClient,
                query.CloudPrinterStatus == CloudPrinterStatus.Active.ToInt(),
                query.CloudPrintCustomerIdClient.IsNull());

            if (limitAgentIdClient.Count > 0)
            {
                query.Where(query.CloudPrintAgentIdClient.In(limitAgentIdClient.ToArray()));
            }

            query.OrderBy(query.CloudPrinterName.Ascending);

            if (col.Load(query))
            {
                foreach (var item1 in col)
                {
                    // Each entry is the printer name plus "*", followed by the zone name when a
                    // headport zone is set. For example, a printer "Dock" in zone "North" gives
                    // "Dock*North", and one without a zone gives "Dock*".
                    string printerDesc = item1.CloudPrinterName + "*";
                    if (item1.CloudBasedHeadportIdZone.HasValue)
                    {
                        string zoneName = ZoneHelper.GetZoneName(item1.CloudBasedHeadportIdZone.Value, idClient);
                        printerDesc += zoneName;
                    }
                    result.Add(printerDesc);
                }
            }

            // The list is cached even when empty, unlike GetCloudPrinterList.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetMobilePrinterList, result, 500, key);

            return result;
        }

        public static string GetMobilePrinterListCrc(long idClient, List<long> limitAgentIdClient)
        {
            string key = idClient.ToString();
            if (limitAgentIdClient.Count > 0) key += "_" + limitAgentIdClient.StringArray("|");

            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetMobilePrinterListCrc, key);
            if (item != null && item is string)
            {
                return (string)item;
            }

            string result = string.Empty;
            // The entries are joined in query order with "|", for example "Dock*North|Office*". A
            // change in any name, zone or order therefore changes the checksum.
            foreach (var item1 in GetMobilePrinterList(idClient, limitAgentIdClient))
            {
                result += (result == string.Empty ? "" : "|") + item1;
            }

            string calcCrc = HelperMethods.CalcCrc32(result);
            // The checksum is cached under its own key, so it can outlive or expire apart from the
            // cached list it was computed from.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetMobilePrinterListCrc, calcCrc, 500, key);
            return calcCrc;
        }


    }
}
