/*
 * Rewrites a label PDF in place so that each label page is repeated as many times as its item
 * type's label print count asks, capped at four. LookForLabelMultiPrints first checks a
 * short-lived cached per-client flag. It then matches PDF pages one-to-one, in order, with the
 * active consignment items of the given consignments, sorted by consignment and row summary. Each
 * page gets the print count found through its row summary's description. The file is rewritten
 * only when page and item counts agree and at least one page needs more than one copy; any
 * exception is logged and swallowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools;
using iTextSharp.text.pdf;

namespace DortaNix.Common.DataAssistance
{
    public partial class ReportHelper
    {
        /// <summary>
        /// pdfLabelReport must be an existing PDF whose pages follow the same order as the loaded
        /// consignment items, since page N is paired with the Nth item position; the same path is
        /// the output of the final combine step.
        /// </summary>
        public static void LookForLabelMultiPrints(long idClient, List<long> idConsignmentList, string pdfLabelReport)
        {
            try
            {
                var key = idClient.ToString();
                var obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientLookForLabelMultiPrints, key);
                var isMultiPrints = false;
                // Only a cached bool counts as a hit; a missing or non-bool entry falls through to
                // the database query.
                if (obj != null && obj is bool)
                    isMultiPrints = (bool)obj;
                else
                {
                    var queryItemType = new ItemTypeQuery();
                    queryItemType.Where(queryItemType.ItemTypeLimitIdClient.Equal(idClient),
                        queryItemType.ItemTypeStatus.Equal(ItemTypeStatus.Enabled.ToInt()),
                        queryItemType.ItemTypeLabelPrintCount.GreaterThan(1));
                    // True when the client has at least one enabled item type with a print count
                    // above one; this is only a quick gate, and the real per-row counts are
                    // resolved further down.
                    isMultiPrints = queryItemType.GetRecordCount() > 0;
                    // The client-level flag is cached for five seconds, so a change to an item type's
                    // print count may not be seen for up to five seconds.
                    CacheGlobal.Instance.AddToCache(CacheKeys.ClientLookForLabelMultiPrints, isMultiPrints, 5, key);    //Cache for 5 seconds, to reduce the database quering times
                }
                if (!isMultiPrints || idConsignmentList.Count <= 0 || !File.Exists(pdfLabelReport))
                    return;

                int totalPdfPages;
                // The reader is opened only to count pages and is disposed at once, so the file
                // can be read page by page and rewritten below.
                var pdfReader = new PdfReader(pdfLabelReport);
                totalPdfPages = pdfReader.NumberOfPages;
                pdfReader.Dispose();
                if (totalPdfPages <= 0)
                    return;
                //Load Consignment Rows
                var queryCRS = new ConsignmentRowSummaryQuery("q");
                queryCRS.Where(queryCRS.IdConsignment.In(idConsignmentList.ToArray()),
                    queryCRS.Or(queryCRS.ConsignmentRowSummaryStatus.IsNull(), queryCRS.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt())));
                var queryConsignmentItem = new ConsignmentItemQuery("q2");
                queryConsignmentItem.Where(queryConsignmentItem.IdConsignment.In(idConsignmentList.ToArray()),
                    queryConsignmentItem.Or(queryConsignmentItem.ConsignmentItemStatus.IsNull(), queryConsignmentItem.ConsignmentItemStatus.Equal(ConsignmentItemStatus.Active.ToInt())));
                queryCRS.OrderBy(queryCRS.IdConsignment.Ascending, queryCRS.IdConsignmentRowSummary.Ascending);
                queryConsignmentItem.OrderBy(queryConsignmentItem.IdConsignment.Ascending, queryConsignmentItem.IdConsignmentItem.Ascending);
                queryCRS.Select(queryCRS.IdConsignment, queryCRS.IdConsignmentRowSummary, queryCRS.Description, queryCRS.Quantity);
                queryConsignmentItem.Select(queryConsignmentItem.IdConsignment, queryConsignmentItem.IdConsignmentItem, queryConsignmentItem.IdConsignmentRowSummary);
                var collCRS = new ConsignmentRowSummaryCollection();
                var collConsignmentItem = new ConsignmentItemCollection();
                collCRS.Load(queryCRS);
                collConsignmentItem.Load(queryConsignmentItem);
                if (collConsignmentItem.Count != totalPdfPages)
                    return; //This means not all the items are generated or some item is missing (eg. long consignment that never splited)

                var consignmentItemDic = new Dictionary<long, List<ConsignmentItem>>();
                foreach (var item in collConsignmentItem)
                {
                    // Items with no row summary id are grouped under key 0.
                    if (!consignmentItemDic.ContainsKey(item.IdConsignmentRowSummary.GetValueOrDefault()))
                        consignmentItemDic.Add(item.IdConsignmentRowSummary.GetValueOrDefault(), new List<ConsignmentItem>());
                    consignmentItemDic[item.IdConsignmentRowSummary.GetValueOrDefault()].Add(item);
                }
                //Get the print count each consignmentrow summary labels
                var dicItemTypePrintCount = new Dictionary<string, int>();
                var dicConsignmentItemPrintCount = new Dictionary<int, int>();
                var index = 0;
                var isActualMultiPrints = false;
                foreach (var crs in collCRS)
                {
                    // Descriptions are trimmed and lowercased so that "Pallet " and "pallet" share
                    // one dictionary entry and one item type lookup.
                    var itemName = crs.Description.Trim().ToLower();
                    if (!dicItemTypePrintCount.ContainsKey(itemName))
                    {
                        var itemType = ItemTypeHelper.GetItemName(idClient, itemName);
                        if (itemType == null || (itemType.ItemTypeLabelPrintCount ?? 1) <= 1)
                            dicItemTypePrintCount.Add(itemName, 1);
                        else
                        {
                            var printCount = itemType.ItemTypeLabelPrintCount ?? 1;
                            // A print count of 7, for example, is cut to 4; a missing item type,
                            // or a count that is null, 0 or 1, gives 1.
                            if (printCount > 4)
                                printCount = 4;
                            dicItemTypePrintCount.Add(itemName, printCount);
                        }
                    }
                    if (consignmentItemDic.ContainsKey(crs.IdConsignmentRowSummary))
                    {
                        //Fill the print count and position to the dictionary
                        var printCount = dicItemTypePrintCount[itemName];
                        if (printCount > 1)
                            isActualMultiPrints = true;
                        var itemCount = consignmentItemDic[crs.IdConsignmentRowSummary].Count;
                        if (itemCount > 0)
                        {
                            // Positions run 1, 2, 3 and on across all row summaries in load order:
                            // a row summary with 3 items and count 2, followed by one with 1 item
                            // and count 1, gives {1:2, 2:2, 3:2, 4:1}.
                            for (var i = 0; i < itemCount; i++)
                            {
                                index++;
                                dicConsignmentItemPrintCount.Add(index, printCount);
                            }
                        }
                    }
                }
                //Split the pages and duplicate the page and merge again
                if (totalPdfPages != dicConsignmentItemPrintCount.Count || !isActualMultiPrints)
                    return;
                index = 1;
                var fileLocationDtoList = new List<FileLocationDto>();
                foreach (var i in dicConsignmentItemPrintCount.Keys)
                {
                    var printCount = dicConsignmentItemPrintCount[i];
                    // Page number index is copied into its own temporary PDF with a new GUID name.
                    // That one entry is added once per copy, so a page with count 3 appears three
                    // times in a row.
                    var singleLabelPdf = HelperMethods.ExtractPdfPages(pdfLabelReport, Guid.NewGuid() + ".pdf", index, index, true);
                    for (var j = 0; j < printCount; j++)
                    {
                        fileLocationDtoList.Add(singleLabelPdf);
                    }
                    index++;
                }
                // The repeated single-page files are joined back into the original path, replacing
                // the single-copy labels.
                ImageTools.CombineMultiplePDFs(fileLocationDtoList, pdfLabelReport);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers get no signal when the labels
                // were left unexpanded.
                ex.Log();
            }
        }

        private enum PopulateConsignmentDateDataType
        {
            ConsignmentDate = 1,
            CustomerInvoiceDate = 2
        }
    }
}
