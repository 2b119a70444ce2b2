/*
 * Resolves a scanned barcode to one of a client's consignments from the last 12 months and returns
 * the match as a BarcodeLogicResult, writing scan codes back onto consignment items along the way.
 * MapScanToExistingIdConsignment first matches the scan against item scan codes, including
 * leading-zero variants. That step collects the matched consignment ids and keeps one item per
 * consignment in shared collections. It then loads consignments by those ids, or by the candidate
 * numbers and sender references that GetPossibleConsignmentNumbers derives from the scan, and
 * ranks each one: an item code match is priority 1, a consignment number match priority 2 and a
 * sender reference match priority 3. When a priority 2 or 3 match wins, UpdateAlternateScanValue
 * stores generated scan codes on that consignment's active items.
 */
using BusinessObjects;
using CsvHelper;
using CsvHelper.Configuration;
using DataAccess;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Web;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree.BarcodeParseLogic;

namespace DortaNix.Common.DataAssistance
{
    public partial class ScanEventHelper
    {

        /// <summary>
        /// Returns an empty BarcodeLogicResult when nothing matches and also when any exception is
        /// thrown, because the outer catch logs and then falls through to the final return. An
        /// error and a miss therefore give the same result.
        /// </summary>
        public BarcodeLogicResult MapScanToExistingIdConsignment(long idClient, string scanValue, bool scannedValueIsQrCode, bool includeCancelledConsignments)
        {
            try
            {
                // The 12 month window limits only the consignment query by ConsignmentDate; the
                // item scan code search before it has no date limit.
                var monthsToCheckBack = 12;

                // Settings of the scanning client itself. They are used only as the fallback for
                // the sender reference search flag when a consignment's customer has no setting of
                // its own.
                var clientSettings = ClientHelper.GetClientSetupSettings(idClient, idClient);
                var scannedValue = string.Empty;

                // Keyed by IdConsignment. It holds the first item loaded for each consignment,
                // which is the one with the highest IdConsignmentItem because items load in
                // descending order.
                var idConsignmentItemToAddScanTo = new Dictionary<long, ConsignmentItem>();
                // Seeded with 0 so the IdConsignment IN list in the consignment query is never
                // empty; real ids are added only when they are above 0.
                var idConsignmentList = new List<long>() { 0 };
                // The alias q5 must stay in step with the alias used in the raw exists clause
                // below.
                var cnQry = new ConsignmentItemQuery("q5");

                var archiveDate = DateTime.UtcNow.AddMonths((-1 * monthsToCheckBack));


                //attempt ssccExtrack
                try
                {
                    // Exceptions from the SSCC extraction are swallowed, so a scan that cannot be
                    // parsed keeps its raw value. A non-empty result replaces scanValue for every
                    // later step, including GetPossibleConsignmentNumbers and the codes written
                    // back to items.
                    scannedValue = scanValue.Gs1SsccExtrack();

                    if (scannedValue != null && scannedValue != string.Empty)
                    {
                        scanValue = scannedValue;
                    }
                }
                catch { }

                // These two flags record which leading zero variant was searched, so that matching
                // items can be rewritten to the scanned form once they are loaded.
                var onlyDropZeroOnMatch = false;
                var onlyAddZeroOnMatch = false;

                //dont just drop leading zeros because it might be a gs1 standard sscc barcode
                if (scanValue.StartsWith("0"))
                {
                    // Two leading zeros: three variants are tried on both the scan code and the
                    // alternate code. For example, "00123" gives "00123", "123" (all zeros
                    // trimmed) and "123" (first two characters dropped), while "000123" gives
                    // "000123", "123" and "0123".
                    if (scanValue.StartsWith("00"))
                    {
                        //check scan code, alt scan code with no leading zero
                        //add leading zeros to scancode if match is found
                        cnQry.Where
                        (
                            cnQry.Or
                            (
                                cnQry.ConsignmentScanCode.Equal(scanValue),
                                cnQry.ConsignmentScanCode.Equal(scanValue.TrimStart('0')),
                                cnQry.ConsignmentScanCode.Equal(scanValue.Substring(2)),
                                cnQry.ConsignmentAlternateScanCode.Equal(scanValue),
                                cnQry.ConsignmentAlternateScanCode.Equal(scanValue.TrimStart('0')),
                                cnQry.ConsignmentAlternateScanCode.Equal(scanValue.Substring(2))
                            ),
                            cnQry.Or
                            (
                                cnQry.ConsignmentItemStatus.Equal(ConsignmentItemStatus.Active.ToInt()),
                                cnQry.ConsignmentItemStatus.IsNull()
                            )
                        );

                        onlyDropZeroOnMatch = true;
                    }
                    else
                    {
                        // A single leading zero: the scan is tried as is and with all leading
                        // zeros trimmed, so "0123" is searched as "0123" and "123".
                        cnQry.Where
                        (
                            cnQry.Or
                            (
                                cnQry.ConsignmentScanCode.Equal(scanValue),
                                cnQry.ConsignmentScanCode.Equal(scanValue.TrimStart('0')),
                                cnQry.ConsignmentAlternateScanCode.Equal(scanValue),
                                cnQry.ConsignmentAlternateScanCode.Equal(scanValue.TrimStart('0'))
                            ),
                            cnQry.Or
                            (
                                cnQry.ConsignmentItemStatus.Equal(ConsignmentItemStatus.Active.ToInt()),
                                cnQry.ConsignmentItemStatus.IsNull()
                            )
                        );

                        onlyAddZeroOnMatch = true;
                    }
                }
                else if( scannedValue != string.Empty)
                {
                    // Reached when the scan has no leading zero and the extraction set
                    // scannedValue. Both the current scan value and the extracted value are tried
                    // on each code column.
                    cnQry.Where
                    (
                        cnQry.Or
                        (
                            cnQry.ConsignmentScanCode.Equal(scanValue),
                            cnQry.ConsignmentAlternateScanCode.Equal(scanValue),

                            cnQry.ConsignmentScanCode.Equal(scannedValue),
                            cnQry.ConsignmentAlternateScanCode.Equal(scannedValue)
                        ),
                        cnQry.Or
                        (
                            cnQry.ConsignmentItemStatus.Equal(ConsignmentItemStatus.Active.ToInt()),
                            cnQry.ConsignmentItemStatus.IsNull()
                        )
                    );

                }
                else
                {
                    // A plain scan with no leading zero needs an exact match on either code
                    // column. Every branch accepts only items whose status is Active or null.
                    cnQry.Where
                    (
                        cnQry.Or
                        (
                            cnQry.ConsignmentScanCode.Equal(scanValue),
                            cnQry.ConsignmentAlternateScanCode.Equal(scanValue)
                        ),
                        cnQry.Or
                        (
                            cnQry.ConsignmentItemStatus.Equal(ConsignmentItemStatus.Active.ToInt()),
                            cnQry.ConsignmentItemStatus.IsNull()
                        )
                    );
                }

                // Restricts items to consignments owned by idClient through a raw correlated
                // subquery on alias q5. idClient is a long, so only a number is interpolated into
                // the text.
                cnQry.Where
                (
                    $"<exists(Select IdConsignment From Consignment as q512 where q512.IdConsignment = q5.IdConsignment and q512.IdClient = {idClient})>"
                );

                // The no-lock option is switched off for this query, as it is for the consignment
                // query later.
                cnQry.es.WithNoLock = false;

                // The count runs first so that the paged load and the item loop are skipped when
                // no item matches.
                if (cnQry.GetRecordCount() > 0)
                {
                    // Only the first page of 100 items is examined, newest IdConsignmentItem
                    // first; older matches beyond that page play no part.
                    cnQry.es.PageNumber = 1;
                    cnQry.es.PageSize = 100;

                    cnQry.OrderBy(cnQry.IdConsignmentItem.Descending);

                    var cnCol = new ConsignmentItemCollection();
                    cnCol.Load(cnQry);

                    foreach (var cn in cnCol)
                    {
                        // Items without a consignment, or with IdConsignment 0, are skipped.
                        if (cn.IdConsignment.GetValueOrDefault() > 0)
                        {
                            var qry = new ConsignmentQuery();
                            // Each item's consignment is checked again for ownership by idClient
                            // with its own count query, which costs one round trip per item.
                            qry.Where
                            (
                                qry.IdConsignment.Equal(cn.IdConsignment.Value),
                                qry.IdClient.Equal(idClient)
                            );

                            if (qry.GetRecordCount() > 0)
                            {
                                // Each consignment is added once. Because of the descending order,
                                // the dictionary keeps that consignment's newest matching item.
                                if (!idConsignmentList.Contains(cn.IdConsignment.Value))
                                {
                                    idConsignmentList.Add(cn.IdConsignment.Value);

                                    if (!idConsignmentItemToAddScanTo.ContainsKey(cn.IdConsignment.Value))
                                    {
                                        idConsignmentItemToAddScanTo.Add(cn.IdConsignment.Value, cn);
                                    }
                                }

                                // The zero rewrite runs for every matching item in the page, not
                                // only for the item kept in the dictionary.
                                if (onlyAddZeroOnMatch)
                                {
                                    // Example: scan "0123" matches stored code "123". The
                                    // alternate code becomes "123" if it was empty, and the scan
                                    // code becomes "0123", so the next identical scan matches
                                    // exactly. An item already stored as "0123" is left unchanged.
                                    if (cn.ConsignmentScanCode == scanValue.TrimStart('0'))
                                    {
                                        // The old code is copied only into an empty alternate
                                        // code. An existing alternate value is kept and the
                                        // unpadded scan code is overwritten.
                                        if (cn.ConsignmentAlternateScanCode == string.Empty)
                                        {
                                            cn.ConsignmentAlternateScanCode = cn.ConsignmentScanCode;
                                        }

                                        cn.ConsignmentScanCode = $"0{cn.ConsignmentScanCode}";
                                        cn.Save();
                                    }
                                }
                                else if (onlyDropZeroOnMatch && cn.ConsignmentScanCode == scanValue.TrimStart('0'))
                                {
                                    if (cn.ConsignmentAlternateScanCode == string.Empty)
                                    {
                                        cn.ConsignmentAlternateScanCode = cn.ConsignmentScanCode;
                                    }

                                    // Example: scan "00123" matches stored code "123". The stored
                                    // code becomes "00123", and the alternate code becomes "123"
                                    // if it was empty.
                                    cn.ConsignmentScanCode = $"00{cn.ConsignmentScanCode}";
                                    cn.Save();
                                }
                            }
                        }
                    }
                }

                //sender reference can have substr 5 chars not long enouigh to change invoice
                //pickup number might not be as long as 5 either
                //sender reference will use customer setting on first lookup

                var possibleCons = GetPossibleConsignmentNumbers(idClient, scanValue);

                // Candidates derived from the scan are matched against ConsignmentNumber and
                // SenderReference. lookupMapping is searched below with lowercased keys, and each
                // key gives the BarcodeLogicResult rules that carry receiver postcode, customer
                // name and sender name limits.
                var consignmentNumbersToCheck = possibleCons.consignmentNumberList;
                var lookupMapping = possibleCons.lookupMapping;

                if (consignmentNumbersToCheck.Count <= 0 && idConsignmentList.Count <= 0)
                {
                    return new BarcodeLogicResult();
                }
                else
                {
                    if (consignmentNumbersToCheck.Count <= 0)
                    {
                        //add a dummy so query wont break
                        consignmentNumbersToCheck.Add("*******");
                    }

                    // One query collects both kinds of candidate for idClient within 12 months:
                    // consignments reached through items (by id) and consignments whose number or
                    // sender reference equals a candidate.
                    var qry = new ConsignmentQuery();

                    // When includeCancelledConsignments is false, Cancelled and CancelledWithdrawn
                    // consignments are excluded in SQL. Otherwise they load and are filtered in
                    // memory below.
                    if (includeCancelledConsignments)
                    {
                        qry.Where
                        (
                            qry.IdClient.Equal(idClient),
                            qry.Or
                            (
                                qry.IdConsignment.In(idConsignmentList.ToArray()),
                                qry.ConsignmentNumber.In(consignmentNumbersToCheck.ToArray()),
                                qry.SenderReference.In(consignmentNumbersToCheck.ToArray())
                            ),
                            qry.ConsignmentDate.GreaterThan(DateTime.UtcNow.AddMonths((-1 * monthsToCheckBack)))
                        );
                    }
                    else
                    {
                        qry.Where
                        (
                            qry.IdClient.Equal(idClient),
                            qry.Or
                            (
                                qry.IdConsignment.In(idConsignmentList.ToArray()),
                                qry.ConsignmentNumber.In(consignmentNumbersToCheck.ToArray()),
                                qry.SenderReference.In(consignmentNumbersToCheck.ToArray())
                            ),
                            qry.ConsignmentStatus.NotIn(ConsignmentStatus.Cancelled.ToString(), ConsignmentStatus.CancelledWithdrawn.ToString()),
                            qry.ConsignmentDate.GreaterThan(DateTime.UtcNow.AddMonths((-1 * monthsToCheckBack)))
                        );
                    }

                    // Newest consignment date first, then newest creation time, so the first match
                    // stored at each priority comes from the most recent consignment.
                    qry.OrderBy(qry.ConsignmentDate.Descending, qry.ConsignmentCreatedDate.Descending);

                    var col = new ConsignmentCollection();
                    qry.es.WithNoLock = false;

                    // Both lists are non-empty by this point because of the 0 seed and the dummy
                    // value, so the load runs whenever this branch is reached.
                    if (consignmentNumbersToCheck.Count > 0
                        && idConsignmentList.Count > 0)
                    {
                        col.Load(qry);
                    }

                    //create priority order scoring so we can select best match
                    //if two matches same priority and not repeat conNumber then
                    //select the most recent

                    var priority1Found = new Dictionary<int, BarcodeLogicResult>();
                    // A per-call cache of customer settings keyed by ConsignCustomerIdClient. Each
                    // customer's settings are fetched once for this scan, except that a null
                    // result is not cached and is fetched again.
                    var idClientSetupSetttingsMapping = new Dictionary<long, ClientSetupSettingsDto>();

                    // Counted in a first pass so that cancelled consignments are ranked only when
                    // every loaded consignment is cancelled.
                    int nonCancelledCount = 0;
                    foreach (var con in col)
                    {
                        if (con.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString()
                             && con.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString())
                        {
                            nonCancelledCount++;
                        }
                    }

                    foreach (var con in col)
                    {
                        if (con.ConsignmentStatus == ConsignmentStatus.Cancelled.ToString()
                            || con.ConsignmentStatus == ConsignmentStatus.CancelledWithdrawn.ToString())
                        {
                            if (nonCancelledCount > 0)
                            {
                                // A cancelled consignment is skipped whenever a live one was
                                // loaded. If all loaded consignments are cancelled, they are
                                // ranked like any other.
                                continue;
                            }
                            else
                            {
                                //tolerance cancelled is as good as it gets
                            }
                        }

                        var checkSenderRef = true;
                        if (con.ConsignCustomerIdClient > 0
                            && !idClientSetupSetttingsMapping.ContainsKey(con.ConsignCustomerIdClient.Value))
                        {
                            //load settings into cache mapping
                            var settingsCache = ClientHelper.GetClientSetupSettings(idClient, con.ConsignCustomerIdClient.Value);

                            if (settingsCache != null)
                            {
                                idClientSetupSetttingsMapping.Add(con.ConsignCustomerIdClient.Value, settingsCache);
                            }
                        }

                        if(con.ConsignCustomerIdClient > 0
                            && idClientSetupSetttingsMapping.ContainsKey(con.ConsignCustomerIdClient.Value))
                        {
                            // The customer's setting wins, then the scanning client's setting,
                            // then true. Consignments with no customer id, or whose settings fetch
                            // returned null, keep the default of true.
                            checkSenderRef = idClientSetupSetttingsMapping[con.ConsignCustomerIdClient.Value].SearchSenderReferenceForBarcode ?? (clientSettings.SearchSenderReferenceForBarcode ?? true);
                        }

                        //find sentence structure match
                        var conNumberCompare = con.ConsignmentNumber;
                        var customerCompare = con.CustomerName.Trim();
                        var senderNameCompare = con.SenderName.Trim();
                        var receiverPostcodeCompare = string.Empty;
                        // The sender reference is lowercased here. The consignment number keeps
                        // its original case and is lowered at each lookup.
                        var senderRefCompare = con.SenderReference.Trim().ToLower();

                        // Example: a sender reference of "AB12" is only 4 characters long, so it
                        // is blanked and cannot produce a priority 3 match.
                        if (senderRefCompare.Length < 5 || !checkSenderRef)
                        {
                            senderRefCompare = string.Empty;
                        }

                        // The postcode stays empty when no suburb is found, so a rule that
                        // requires a postcode will not match this consignment.
                        var receiverSub = SuburbHelper.GetSuburb(con.ReceiverIdSuburb.GetValueOrDefault());

                        if (receiverSub != null)
                        {
                            receiverPostcodeCompare = receiverSub.Postcode;
                        }

                        // Priority 1 means the consignment was reached through an item scan code.
                        // Only the first such consignment in date order is stored; later ones are
                        // ignored.
                        if( idConsignmentList.Contains(con.IdConsignment))
                        {
                            var matchedIdConsignmentQry = new BarcodeLogicResult();
                            matchedIdConsignmentQry.ConsignmentDate = con.ConsignmentDate;
                            matchedIdConsignmentQry.IdConsignment = con.IdConsignment;
                            matchedIdConsignmentQry.ConsignmentNumber = con.ConsignmentNumber;
                            
                            try
                            {
                                // If the status cannot be parsed, ConStatus is left as it was.
                                matchedIdConsignmentQry.ConStatus = con.ConsignmentStatus.ToEnum<ConsignmentStatus>();
                            }
                            catch { }

                            // Every real id added to idConsignmentList was given a dictionary
                            // entry at the same time, so this fills the item id and the index from
                            // the item kept there.
                            if (idConsignmentItemToAddScanTo.ContainsKey(matchedIdConsignmentQry.IdConsignment))
                            {
                                matchedIdConsignmentQry.IdConsignmentItem = idConsignmentItemToAddScanTo[matchedIdConsignmentQry.IdConsignment].IdConsignmentItem;
                                matchedIdConsignmentQry.Index = GetIndexFromIdConsignmentItem(matchedIdConsignmentQry.IdConsignment, idConsignmentItemToAddScanTo[matchedIdConsignmentQry.IdConsignment].IdConsignmentItem);
                            }

                            if (!priority1Found.ContainsKey(1))
                            {
                                priority1Found.Add(1, matchedIdConsignmentQry);
                            }
                        }
                        else if (lookupMapping.ContainsKey(conNumberCompare.ToLower())
                            || (senderRefCompare != string.Empty && lookupMapping.ContainsKey(senderRefCompare.ToLower())))
                        {
                            // When both the consignment number and the sender reference are keys,
                            // the rules under the consignment number are used.
                            var conNumberToLookUpContained = lookupMapping.ContainsKey(conNumberCompare.ToLower()) ? conNumberCompare.ToLower() : senderRefCompare.ToLower();

                            foreach (var coDto in lookupMapping[conNumberToLookUpContained])
                            {
                                // The rule is cloned so that the shared entry in lookupMapping is
                                // not changed by this consignment's date, status and ids.
                                var compareDto = coDto.Clone();

                                compareDto.ConsignmentDate = con.ConsignmentDate;

                                try
                                {
                                    compareDto.ConStatus = con.ConsignmentStatus.ToEnum<ConsignmentStatus>();
                                }
                                catch { }

                                // Each limit applies only when it is non-empty and is compared
                                // without regard to case; a rule that fails any limit is dropped
                                // for this consignment. Example: a rule with postcode "4000"
                                // matches only consignments whose receiver suburb has postcode
                                // "4000".
                                if (compareDto.ReceiverPostcode != string.Empty
                                    && compareDto.ReceiverPostcode.ToLower() != receiverPostcodeCompare.ToLower())
                                {
                                    continue;
                                }

                                if (compareDto.LimitCustomerName != string.Empty
                                    && customerCompare.ToLower() != compareDto.LimitCustomerName.ToLower())
                                {
                                    continue;
                                }

                                if (compareDto.LimitSenderName != string.Empty
                                    && senderNameCompare.ToLower() != compareDto.LimitSenderName.ToLower())
                                {
                                    continue;
                                }

                                compareDto.IdConsignment = con.IdConsignment;

                                if (idConsignmentItemToAddScanTo.ContainsKey(compareDto.IdConsignment))
                                {
                                    compareDto.Index = GetIndexFromIdConsignmentItem(compareDto.IdConsignment, idConsignmentItemToAddScanTo[compareDto.IdConsignment].IdConsignmentItem);
                                    compareDto.IdConsignmentItem = idConsignmentItemToAddScanTo[compareDto.IdConsignment].IdConsignmentItem;
                                }

                                // Consignment number matches fill priority 2 and then continue, so
                                // they never also count as sender reference matches.
                                if (lookupMapping.ContainsKey(conNumberCompare.ToLower()))
                                {
                                    //conn number match
                                    if (!priority1Found.ContainsKey(2))
                                    {
                                        priority1Found.Add(2, compareDto);
                                    }
                                    else
                                    {
                                        // The stored entry is changed in place. It takes this
                                        // consignment's date and status even when it is kept, and
                                        // that date is the one the 14 day comparison below uses.
                                        var priority1Store = priority1Found[2];

                                        try
                                        {
                                            priority1Store.ConStatus = con.ConsignmentStatus.ToEnum<ConsignmentStatus>();
                                        }
                                        catch { }

                                        priority1Store.ConsignmentDate = con.ConsignmentDate;

                                        // A new rule replaces the stored one when it adds a limit
                                        // the stored one lacks, checked in the order customer
                                        // name, sender name, receiver postcode. Example: the
                                        // stored rule is limited only by customer name and the new
                                        // rule only by postcode; the first two checks fail and the
                                        // third replaces the stored rule.
                                        if (priority1Store.LimitCustomerName == string.Empty
                                            && compareDto.LimitCustomerName!= string.Empty)
                                        {
                                            priority1Found[2] = compareDto;
                                        }
                                        else if (priority1Store.LimitSenderName == string.Empty
                                             && compareDto.LimitSenderName != string.Empty)
                                        {
                                            priority1Found[2] = compareDto;
                                        }
                                        else if (priority1Store.ReceiverPostcode == string.Empty
                                                && compareDto.ReceiverPostcode != string.Empty)
                                        {
                                            priority1Found[2] = compareDto;
                                        }
                                        else
                                        {
                                            //nothing found keep old one
                                        }
                                    }

                                    continue;
                                }

                                // Sender reference matches fill priority 3, using the same
                                // in-place update and replacement order as priority 2.
                                if (!priority1Found.ContainsKey(3))
                                {
                                    priority1Found.Add(3, compareDto);
                                }
                                else
                                {
                                    var priority1Store = priority1Found[3];
                                    priority1Store.ConsignmentDate = con.ConsignmentDate;

                                    try
                                    {
                                        priority1Store.ConStatus = con.ConsignmentStatus.ToEnum<ConsignmentStatus>();
                                    }
                                    catch { }

                                    if (priority1Store.LimitCustomerName == string.Empty
                                         && compareDto.LimitCustomerName != string.Empty)
                                    {
                                        priority1Found[3] = compareDto;
                                    }
                                    else if (priority1Store.LimitSenderName == string.Empty
                                         && compareDto.LimitSenderName != string.Empty)
                                    {
                                        priority1Found[3] = compareDto;
                                    }
                                    else if (priority1Store.ReceiverPostcode == string.Empty
                                         && compareDto.ReceiverPostcode != string.Empty)
                                    {
                                        priority1Found[3] = compareDto;
                                    }
                                    else
                                    {
                                        //nothing found keep old one
                                    }
                                }
                            }
                        }
                    }

                    // A priority 1 match wins outright and writes no alternate scan codes.
                    if (priority1Found.ContainsKey(1))
                    {
                        return priority1Found[1];
                    }

                    if (priority1Found.ContainsKey(2))//conn number match - thus add scan code
                    {
                        var index2 = priority1Found[2];

                        // Example, counting in days: the priority 2 match is on day 20, so the
                        // limit is day 6. A priority 3 match on day 10 is not earlier than day 6,
                        // so priority 3 is chosen. A priority 3 match on day 1 is earlier, so
                        // priority 2 is returned.
                        if (priority1Found.ContainsKey(3)
                            && !(priority1Found[3].ConsignmentDate < index2.ConsignmentDate.AddDays(-14)))
                        {
                            //stick with priority 3's match unless it is more than two weeks older than conn number match
                        }
                        else
                        {
                            // Generated alternate codes are written only for a consignment that
                            // has no item kept from the scan code search.
                            if (!idConsignmentItemToAddScanTo.ContainsKey(index2.IdConsignment))
                            {
                                UpdateAlternateScanValue(index2.IdConsignment, index2, scanValue);
                            }

                            return index2;
                        }
                    }

                    if (priority1Found.ContainsKey(3))
                    {
                        var index3 = priority1Found[3];

                        if (!idConsignmentItemToAddScanTo.ContainsKey(index3.IdConsignment))
                        {
                            UpdateAlternateScanValue(index3.IdConsignment, index3, scanValue);
                        }

                        return index3;
                    }

                    // Both branches return an empty result, so the QR code flag does not change
                    // the outcome here.
                    if (scannedValueIsQrCode)
                    {
                        return new BarcodeLogicResult();
                    }
                    else
                    {
                        return new BarcodeLogicResult();
                    }
                }
            }
            catch (Exception ex) { ex.Log(); }

            // Reached only after an exception has been logged by the catch above.
            return new BarcodeLogicResult();
        }

        /// <summary>
        /// Writes alternate scan codes onto a consignment's active items. GenerateScansValues
        /// produces the codes from the matched rule, the active item count and the scan value, and
        /// they are assigned in item id order.
        /// </summary>
        private void UpdateAlternateScanValue(long idConsignment, BarcodeLogicResult rule, string scanValue)
        {
            var ciQ = new ConsignmentItemQuery();
            // ReadWriteDb is applied to the query before loading the items that are saved
            // afterwards.
            ciQ.ReadWriteDb();
            ciQ.Where
            (
                ciQ.IdConsignment.Equal(idConsignment),
                ciQ.ConsignmentItemStatus.Equal(ConsignmentItemStatus.Active.ToInt())
            );
            // Ascending ids make the first generated value land on the oldest active item.
            ciQ.OrderBy(ciQ.IdConsignmentItem.Ascending);

            var ciC = new ConsignmentItemCollection();
            ciC.Load(ciQ);

            var consignmentItemCount = ciC.Count;

            var scanValueArray = GenerateScansValues(rule, consignmentItemCount, scanValue);

            var index = 0;

            // Values beyond the item count are ignored. If fewer values are generated than there
            // are items, the remaining items keep their codes. Example: with 3 items and 2 values,
            // the first two items are updated and the third is unchanged.
            foreach (var p in scanValueArray)
            {
                if (index < ciC.Count)
                {
                    ciC[index].ConsignmentAlternateScanCode = p;
                    index++;
                }
            }

            // The save is skipped when no values were generated, so nothing is written in that
            // case.
            if (scanValueArray.Count > 0)
            {
                ciC.Save();
            }
        }
    }
}
