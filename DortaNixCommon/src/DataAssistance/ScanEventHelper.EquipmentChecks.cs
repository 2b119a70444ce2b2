/*
 * Reconciles the stored equipment records of the scanned consignment with the equipment reported
 * on its scans. A first pass loads the active records newest first and cancels any record with no
 * equipment type, or one that repeats an item and type or a consignment-level type already seen,
 * so only the newest of each is kept. A second pass walks the active rows and items, finds each
 * item's scan record by its scan code, then updates, cancels or creates item-level records and
 * adds the scanned counts to a per-type summary. The consignment-level records are then checked
 * against those totals, and any type left over gets a new record. Each record is saved as soon as
 * it changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using System.Data;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ScanEventHelper
    {
        private partial class CheckForWeightCubicEquipmentChecksThreaded
        {
            private void CheckForEquipmentChecks()
            {
                EquipmentConsignmentQuery equipQ = new EquipmentConsignmentQuery();
                equipQ.ReadWriteDb();
                // Only records in Active or ActivePendingAutoTransactionCheck status for this
                // consignment are loaded; a null consignment id on the scan is matched as 0.
                equipQ.Where(equipQ.EquipmentIdConsignment == this.scan.IdConsignment.GetValueOrDefault(0),
                    equipQ.Or(equipQ.EquipmentConsignmentStatus == Common.Enumerator.EquipmentConsignmentStatus.Active.ToInt(), equipQ.EquipmentConsignmentStatus == Common.Enumerator.EquipmentConsignmentStatus.ActivePendingAutoTransactionCheck.ToInt())
                );
                // The descending date order is what makes the newest record win: the first record
                // met for a key is kept and every later, older one for the same key is cancelled
                // below.
                equipQ.OrderBy(equipQ.EquipmentCreatedDate.Descending);
                EquipmentConsignmentCollection equipColl = new EquipmentConsignmentCollection();
                equipColl.Load(equipQ);

                // Item-level records, keyed by consignment item id and then by equipment type id,
                // each pointing at the one record kept for that pair.
                Dictionary<long,Dictionary<long,EquipmentConsignment>> lookupEquipmentTypes = new Dictionary<long, Dictionary<long, EquipmentConsignment>>();
                // Consignment-level records, those with no item id, keyed by equipment type id.
                Dictionary<long,EquipmentConsignment> lookupConsEquipmentTypes = new Dictionary<long, EquipmentConsignment>();
                // Holds keys such as "42_7" for item 42 with type 7, so a second record for that
                // pair is recognised.
                List<string> equipmentUsedAlready = new List<string>();       // itemid_equiptype

                foreach (var equip in equipColl)
                {
                    // A record with a null or zero type is cancelled, saved and left out of both
                    // lookups, so nothing later touches it.
                    if (equip.IdEquipmentType.GetValueOrDefault(0) == 0)
                    {
                        equip.EquipmentConsignmentStatus = Common.Enumerator.EquipmentConsignmentStatus.CancelledPendingAutoTransactionCheck.ToInt();
                        equip.Save();
                        continue;
                    }
                    
                    // A positive item id makes the record item-level; a null or zero item id makes
                    // it consignment-level.
                    if (equip.EquipmentIdConsignmentItem.GetValueOrDefault(0) > 0)
                    {
                        String key = String.Format("{0}_{1}", equip.EquipmentIdConsignmentItem.GetValueOrDefault(0), equip.IdEquipmentType.GetValueOrDefault(0));

                        if (equipmentUsedAlready.Contains(key))
                        {
                            equip.EquipmentConsignmentStatus = Common.Enumerator.EquipmentConsignmentStatus.CancelledPendingAutoTransactionCheck.ToInt();
                            equip.Save();
                            continue;
                        }
                        
                        if (!lookupEquipmentTypes.ContainsKey(equip.EquipmentIdConsignmentItem.GetValueOrDefault(0)))
                            lookupEquipmentTypes.Add(equip.EquipmentIdConsignmentItem.GetValueOrDefault(0), new Dictionary<long, EquipmentConsignment>());

                        Dictionary<long, EquipmentConsignment> lookup = lookupEquipmentTypes[equip.EquipmentIdConsignmentItem.GetValueOrDefault(0)];

                        if (!lookup.ContainsKey(equip.IdEquipmentType.GetValueOrDefault(0)))
                            lookup.Add(equip.IdEquipmentType.GetValueOrDefault(0), equip);
                        else
                        {
                            equip.EquipmentConsignmentStatus = Common.Enumerator.EquipmentConsignmentStatus.CancelledPendingAutoTransactionCheck.ToInt();
                            equip.Save();
                        }
                        equipmentUsedAlready.Add(key);
                    }
                    else
                    {
                        // For consignment-level records, only the first, and newest, record per
                        // type is kept; any later one is cancelled.
                        if (lookupConsEquipmentTypes.ContainsKey(equip.IdEquipmentType.GetValueOrDefault(0)))
                        {
                            equip.EquipmentConsignmentStatus = Common.Enumerator.EquipmentConsignmentStatus.CancelledPendingAutoTransactionCheck.ToInt();
                            equip.Save();
                        }
                        else
                            lookupConsEquipmentTypes.Add(equip.IdEquipmentType.GetValueOrDefault(0), equip);
                    }
                }
                // Totals the scanned equipment count per type across every active item; after this
                // loop it is used to set or create the consignment-level records.
                Dictionary<long, int> summary = new Dictionary<long, int>();

                foreach (var row in this.con.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    // A null status counts as Active; a row that is not active is skipped together
                    // with all of its items.
                    if (row.ConsignmentRowSummaryStatus.GetValueOrDefault(Common.Enumerator.ConsignmentItemStatus.Active.ToInt()) != Common.Enumerator.ConsignmentItemStatus.Active.ToInt())
                        continue;

                    foreach (var item in row.ConsignmentItemCollectionByIdConsignmentRowSummary)
                    {
                        if (item.ConsignmentItemStatus.GetValueOrDefault(Common.Enumerator.ConsignmentItemStatus.Active.ToInt()) != Common.Enumerator.ConsignmentItemStatus.Active.ToInt())
                            continue;

                        List<ScanEquipmentDto> equipList = new List<ScanEquipmentDto>();
                        CheckForEquipmentChecksDto scanrecord = null;

                        // The primary scan code is tried first, then the alternate one, both
                        // upper-cased. If neither is found, equipList stays empty and scanrecord
                        // stays null, so every item-level record of this item is cancelled below.
                        if (this.lookupEquipment.ContainsKey(item.ConsignmentScanCode.ToUpper()))
                        {
                            scanrecord = this.lookupEquipment[item.ConsignmentScanCode.ToUpper()];
                            equipList = scanrecord.equipList;
                        }
                        else if (item.ConsignmentAlternateScanCode != null && this.lookupEquipment.ContainsKey(item.ConsignmentAlternateScanCode.ToUpper()))
                        {
                            scanrecord = this.lookupEquipment[item.ConsignmentAlternateScanCode.ToUpper()];
                            equipList = scanrecord.equipList;
                        }

                        Dictionary<long, ScanEquipmentDto> lookupScanEquipmentUsed = new Dictionary<long, ScanEquipmentDto>();

                        foreach (var scanEquip in equipList)
                        {
                            // Every entry adds to the summary, even when a type repeats, but only
                            // the first entry per type is kept for the item. Example: entries of
                            // type 7 with counts 2 and 3 put 5 in the summary, while the item
                            // record uses 2.
                            if (!summary.ContainsKey(scanEquip.idEquipmentType))
                                summary.Add(scanEquip.idEquipmentType, 0);

                            if (!lookupScanEquipmentUsed.ContainsKey(scanEquip.idEquipmentType))
                                lookupScanEquipmentUsed.Add(scanEquip.idEquipmentType, scanEquip);
                            
                            summary[scanEquip.idEquipmentType] += scanEquip.equipmentCount;
                        }


                        // Each stored type for this item is cancelled if the scan no longer lists
                        // it; otherwise its scan entry is taken out of lookupScanEquipmentUsed so
                        // the create loop below does not add it again.
                        if (lookupEquipmentTypes.ContainsKey(item.IdConsignmentItem))
                        {
                            Dictionary<long, EquipmentConsignment> equipmentLookup = lookupEquipmentTypes[item.IdConsignmentItem];

                            foreach (var key in equipmentLookup.Keys)
                            {
                                EquipmentConsignment equipRecord = equipmentLookup[key];
                                if (!lookupScanEquipmentUsed.ContainsKey(key))
                                {
                                    //Set to cancelled
                                    equipRecord.EquipmentConsignmentStatus =
                                        Common.Enumerator.EquipmentConsignmentStatus.CancelledPendingAutoTransactionCheck
                                            .ToInt();
                                    equipRecord.Save();
                                    continue;
                                }
                           
                                ScanEquipmentDto newScanEquipmentDto = lookupScanEquipmentUsed[key];
                                lookupScanEquipmentUsed.Remove(key);

                                // A record is only changed and saved when its count or references
                                // differ from the scan entry; it is then marked with the Modified
                                // export check type.
                                if (equipRecord.EquipmentConsignmentCount !=
                                    newScanEquipmentDto.equipmentCount ||
                                    equipRecord.EquipmentConsignmentReferences != newScanEquipmentDto.equipmentRefNumber)
                                {
                                    equipRecord.EquipmentConsignmentCount = newScanEquipmentDto.equipmentCount;

                                    // The modifying user is only set when the scan event carries a
                                    // positive user id.
                                    if (scanrecord != null && scanrecord.scanEvent.IdUser.GetValueOrDefault(0) > 0)
                                        equipRecord.EquipmentModifiedByIdUser = scanrecord.scanEvent.IdUser.GetValueOrDefault(0);

                                    equipRecord.EquipmentConsignmentExportCheckType = Common.Enumerator
                                        .EquipmentConsignmentCheckType.Modified.ToInt();

                                    // An empty reference from the scan leaves the stored
                                    // references as they are.
                                    if (newScanEquipmentDto.equipmentRefNumber != String.Empty)
                                        equipRecord.EquipmentConsignmentReferences =
                                            newScanEquipmentDto.equipmentRefNumber;

                                    equipRecord.Save();
                                }
                            }
                        }

                        // The entries still left are types scanned for this item with no stored
                        // record, so each becomes a new Active item-level record marked Created.
                        foreach (var key in lookupScanEquipmentUsed.Keys)
                        {
                            ScanEquipmentDto newScanEquipmentDto = lookupScanEquipmentUsed[key];
                            EquipmentConsignment equipRecord = new EquipmentConsignment();

                            equipRecord.IdEquipmentType = key;
                            equipRecord.EquipmentConsignmentStatus = Common.Enumerator.EquipmentConsignmentStatus.Active
                                .ToInt();

                            equipRecord.EquipmentConsignmentExportCheckType = Common.Enumerator
                                        .EquipmentConsignmentCheckType.Created.ToInt();

                            equipRecord.EquipmentCreatedDate = DateTime.UtcNow;

                            // When a scan record exists, its scan date replaces the UtcNow default
                            // as the created date.
                            if (scanrecord != null)
                            {
                                if (scanrecord.scanEvent.IdUser.GetValueOrDefault(0) > 0)
                                    equipRecord.EquipmentModifiedByIdUser = scanrecord.scanEvent.IdUser.GetValueOrDefault(0);
                                
                                equipRecord.EquipmentCreatedDate = scanrecord.scanEvent.ScanDate;
                            }

                            equipRecord.EquipmentIdConsignment = this.scan.IdConsignment.GetValueOrDefault(0);
                            equipRecord.EquipmentIdConsignmentItem = item.IdConsignmentItem;
                            equipRecord.EquipmentConsignmentCount = newScanEquipmentDto.equipmentCount;
                            equipRecord.EquipmentConsignmentReferences = newScanEquipmentDto.equipmentRefNumber;

                            equipRecord.IdClient = this.scan.IdClient;
                            equipRecord.Save();
                        }
                    }
                }

                // Taken before the next loop, because that loop removes matched keys from summary.
                bool anyTypeScanned = summary.Count > 0;

                foreach (var key in lookupConsEquipmentTypes.Keys)
                {
                    EquipmentConsignment equipRecord = lookupConsEquipmentTypes[key];
                    
                    // A record set by a user is only raised, never lowered, while any other record
                    // follows the scanned total. Example: user-set count 5 stays 5 for a sum of 3
                    // and becomes 7 for a sum of 7; a count of 4 not set by a user becomes 3 for a
                    // sum of 3.
                    if (summary.ContainsKey(key))
                    {
                        int sum = summary[key];
                        summary.Remove(key);

                        if (equipRecord.EquipmentConsignmentCount == sum ||
                            equipRecord.EquipmentConsignmentSetDirectViaUser.GetValueOrDefault(false))
                        {
                            if (equipRecord.EquipmentConsignmentCount >= sum || !equipRecord.EquipmentConsignmentSetDirectViaUser.GetValueOrDefault(false))
                            {
                                continue;
                            }
                        }

                        equipRecord.EquipmentConsignmentCount = sum;

                        // The modifying user comes from the first entry of coll, when coll has
                        // any.
                        if (coll != null && coll.Count > 0)
                            equipRecord.EquipmentModifiedByIdUser = coll[0].IdUser.GetValueOrDefault(0);

                        equipRecord.EquipmentConsignmentExportCheckType = Common.Enumerator.EquipmentConsignmentCheckType
                            .Modified.ToInt();
                        equipRecord.Save();
                        continue;
                    }
                    
                    // A consignment-level record whose type was never scanned is cancelled
                    // whenever any type was scanned. If nothing was scanned at all, unmatched
                    // records stay active.
                    if(anyTypeScanned)
                    {
                        equipRecord.EquipmentConsignmentStatus = Common.Enumerator.EquipmentConsignmentStatus.CancelledPendingAutoTransactionCheck
                            .ToInt();
                        equipRecord.Save();
                        continue;
                    }
                }


                // Types that were scanned but matched no consignment-level record get a new
                // consignment-level record with no item id, holding the summed count.
                foreach (var key in summary.Keys)
                {
                    int sum = summary[key];
                    
                    EquipmentConsignment equipRecord = new EquipmentConsignment();

                    equipRecord.IdEquipmentType = key;
                    // New records made from scans are marked as not set by a user, so the
                    // raise-only rule above does not protect them later.
                    equipRecord.EquipmentConsignmentSetDirectViaUser = false;

                    equipRecord.IdClient = this.coll[0].IdClient;
                    equipRecord.EquipmentConsignmentStatus = Common.Enumerator.EquipmentConsignmentStatus.Active
                        .ToInt();

                    equipRecord.EquipmentConsignmentExportCheckType = Common.Enumerator
                            .EquipmentConsignmentCheckType.Created.ToInt();

                    equipRecord.EquipmentCreatedDate = DateTime.UtcNow;

                    // The first entry of coll supplies the user and replaces the UtcNow created
                    // date with its scan date.
                    if (coll != null && coll.Count > 0)
                    {
                        if (coll[0].IdUser.GetValueOrDefault(0) > 0)
                            equipRecord.EquipmentModifiedByIdUser = coll[0].IdUser.GetValueOrDefault(0);
                        equipRecord.EquipmentCreatedDate = coll[0].ScanDate;
                    }

                    equipRecord.EquipmentIdConsignment = this.scan.IdConsignment.GetValueOrDefault(0);
                    equipRecord.EquipmentConsignmentCount = sum;
                    equipRecord.Save();
                }
            }
        }
    }
}
