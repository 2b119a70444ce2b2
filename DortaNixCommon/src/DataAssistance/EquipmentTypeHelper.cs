/*
 * Builds equipment-type lookups and mobile-facing equipment views for a client from the database,
 * keeping several results in CacheGlobal under per-client or per-type keys. The name lookup maps
 * each active type's name and aliases to its id, and the id and EDI lookups are built on top of
 * it. The popup method walks the cached active types in id order and tests each type's
 * force-count-if-zero logic string through LogicTree against fields taken from a consignment. The
 * balance method turns recent equipment transactions at an address point into per-type ledger
 * rows. The consignment method groups equipment-consignment rows and saves duplicates as
 * cancelled, so it writes to the database as well as reading.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Enumerator;
using static DortaNix.Common.Enumerator.LogicRuleFields;
using DortaNix.Common.LogicTree;
using LogicRuleFields = DortaNix.Common.Enumerator.LogicRuleFields;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Holds only static helpers and keeps no instance state; every shared value lives in
    /// CacheGlobal.
    /// </summary>
    public class EquipmentTypeHelper
    {
        /// <summary>
        /// Resolves through the cached name-and-alias lookup, so an alias finds the same id as the
        /// main name. The dictionary uses the default comparer, so matching is exact and
        /// case-sensitive. A name that is not found returns 0, and equipmentName must not be null
        /// because ContainsKey throws on a null key.
        /// </summary>
        public static long GetIdEquipmentType(long idClient, string equipmentName)
        {
            var dictEquipmentTypeNameLookup = GetEquipmentTypeNameLookup(idClient);

            if (dictEquipmentTypeNameLookup.ContainsKey(equipmentName))
                return dictEquipmentTypeNameLookup[equipmentName];
            return 0;
        }

        /// <summary>
        /// Copies at most five entries out of the full lookup: only those whose key equals the
        /// string form of ExtraChargeTypeRules.EquipmentType1Count through EquipmentType5Count. For
        /// example, if a client has an active type named with the string form of
        /// EquipmentType2Count, only that pair comes back. The result is a new dictionary, so
        /// changing it leaves the cached lookup untouched.
        /// </summary>
        public static Dictionary<string, long> GetEquipmentTypeNameEdiExportLookup(long idClient)
        {
            var dictEquipmentTypeNameLookup = GetEquipmentTypeNameLookup(idClient);

            var ediEquipmentTypeNameLookup = new Dictionary<string, long>();

            if (dictEquipmentTypeNameLookup.ContainsKey(ExtraChargeTypeRules.EquipmentType1Count.ToString()))
                ediEquipmentTypeNameLookup.Add(ExtraChargeTypeRules.EquipmentType1Count.ToString(), dictEquipmentTypeNameLookup[ExtraChargeTypeRules.EquipmentType1Count.ToString()]);
            if (dictEquipmentTypeNameLookup.ContainsKey(ExtraChargeTypeRules.EquipmentType2Count.ToString()))
                ediEquipmentTypeNameLookup.Add(ExtraChargeTypeRules.EquipmentType2Count.ToString(), dictEquipmentTypeNameLookup[ExtraChargeTypeRules.EquipmentType2Count.ToString()]);
            if (dictEquipmentTypeNameLookup.ContainsKey(ExtraChargeTypeRules.EquipmentType3Count.ToString()))
                ediEquipmentTypeNameLookup.Add(ExtraChargeTypeRules.EquipmentType3Count.ToString(), dictEquipmentTypeNameLookup[ExtraChargeTypeRules.EquipmentType3Count.ToString()]);
            if (dictEquipmentTypeNameLookup.ContainsKey(ExtraChargeTypeRules.EquipmentType4Count.ToString()))
                ediEquipmentTypeNameLookup.Add(ExtraChargeTypeRules.EquipmentType4Count.ToString(), dictEquipmentTypeNameLookup[ExtraChargeTypeRules.EquipmentType4Count.ToString()]);
            if (dictEquipmentTypeNameLookup.ContainsKey(ExtraChargeTypeRules.EquipmentType5Count.ToString()))
                ediEquipmentTypeNameLookup.Add(ExtraChargeTypeRules.EquipmentType5Count.ToString(), dictEquipmentTypeNameLookup[ExtraChargeTypeRules.EquipmentType5Count.ToString()]);

            return ediEquipmentTypeNameLookup;
        }

        /// <summary>
        /// Returns the cached dictionary when one is stored under this client id. Otherwise it
        /// builds the lookup from the client's active equipment types and caches it with a lifetime
        /// of 500.
        /// </summary>
        public static Dictionary<string, long> GetEquipmentTypeNameLookup(long idClient)
        {
            var paramater = idClient.ToString();

            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetEquipmentTypeNameLookup, paramater);

            // The type check means that an item of any other type stored under the same key is
            // ignored and the lookup is rebuilt.
            if (cachedItem != null && cachedItem is Dictionary<string, long>)
                return (Dictionary<string, long>) cachedItem;

            var dictEquipmentTypeNameLookup = new Dictionary<string, long>();

            var qryEquipmentType = new EquipmentTypeQuery();

            qryEquipmentType.Where(qryEquipmentType.IdClient.Equal(idClient),
                qryEquipmentType.EquipmentTypeStatus.Equal(DortaNix.Common.Enumerator.EquipmentTypeStatus.Active.ToInt()));

            var colEquipmentType = new EquipmentTypeCollection();

            colEquipmentType.Load(qryEquipmentType);

            // The query has no ordering, so when two types share a name or alias, the row loaded
            // first keeps the key.
            foreach (var equipmentType in colEquipmentType)
            {

                // A key that is already present is never overwritten. This includes a name that an
                // earlier type's alias has already claimed.
                if (!dictEquipmentTypeNameLookup.ContainsKey(equipmentType.EquipmentName))
                    dictEquipmentTypeNameLookup.Add(equipmentType.EquipmentName, equipmentType.IdEquipmentType);

                // The stored alias text is converted and then split as CSV. An empty result adds
                // no aliases.
                var akaString = equipmentType.EquipmentNameAka.ConvertFromDatabaseAkaString();

                if (akaString != string.Empty)
                {
                    var aliases = akaString.TokeniseCsvString();

                    foreach (var alias in aliases)
                    {
                        if (!dictEquipmentTypeNameLookup.ContainsKey(alias))
                            dictEquipmentTypeNameLookup.Add(alias, equipmentType.IdEquipmentType);
                    }
                }
            }

            // The dictionary is cached even when it is empty, so a client with no active types is
            // not queried again until the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetEquipmentTypeNameLookup, dictEquipmentTypeNameLookup, 500, paramater);

            return dictEquipmentTypeNameLookup;
        }

        /// <summary>
        /// Returns 0 in four cases: there are no active types, no type has a logic string, no rule
        /// matches, or any exception is thrown (it is logged). A rule that mentions FreightItem
        /// adds the Quantity of each active consignment row whose item type makes the rule match.
        /// Any other rule sets the result to -1 when it matches, but only while the total is still
        /// 0 and the per-item feature is off. With the per-item feature on, a positive total is
        /// reduced to 1.
        /// </summary>
        public static int GetEquipmentPopupRequiredOnMobileIfZero(Consignment con, long idUser)
        {
            var idClient = con.IdClient ?? 0;

            try
            {
                var isDriverLoadEquipmentPerItem = GeneralHelper.GetEnableDriverLoadEquipmentPerItemFeature(idClient, idUser);

                // The collection comes back ordered by IdEquipmentType, and that order decides
                // which rule claims a row first.
                var colEquipmentCrc = EquipmentTypeHelper.GetCurrentEquipmentTypeDataCrc(idClient);

                if (colEquipmentCrc.Count <= 0)
                    return 0;

                var hasFreightItem = false;

                var hasLogicString = false;

                // The first pass checks whether any rule exists at all, and whether any rule
                // mentions FreightItem (case-insensitive substring). Only then is the per-row item
                // list built.
                foreach (var equipmentType in colEquipmentCrc)
                {
                    if (equipmentType.EquipmentForceCountIfZeroLogic.Trim() != string.Empty)
                    {
                        hasLogicString = true;

                        var logicString = equipmentType.EquipmentForceCountIfZeroLogic.ToLower();

                        if (logicString.Contains(LogicRuleFields.EquipmentForceCountIfZeroLogic.FreightItem.ToString().ToLower()))
                            hasFreightItem = true;
                    }
                }

                if (!hasLogicString)
                    return 0;

                var freightLine = string.Empty;

                // For rule evaluation, freightLine holds the distinct item-type names found on the
                // active rows. One name is used as is, several are joined inside double brackets,
                // and no names leave it empty.
                if (hasFreightItem)
                {
                    var items = new List<string>();

                    foreach (var conSummary in con.ConsignmentRowSummaryCollectionByIdConsignment)
                    {
                        // A row whose status is null counts as active because the default passed
                        // to GetValueOrDefault is the active value.
                        if (conSummary.ConsignmentRowSummaryStatus.GetValueOrDefault(ConsignmentItemStatus.Active.ToInt()) == ConsignmentItemStatus.Active.ToInt())
                        {
                            var itemTypeName = ItemTypeHelper.GetItemName(con.IdClient ?? 0, conSummary.Description);

                            if (itemTypeName != null && !items.Contains(itemTypeName.ItemTypeName))
                                items.Add(itemTypeName.ItemTypeName);
                        }
                    }

                    // Example: rows resolving to pallet, carton and pallet give the items pallet
                    // and carton, so freightLine becomes "[[pallet,carton]]". Rows resolving only
                    // to pallet give "pallet".
                    if (items.Count == 1)
                        freightLine = items[0];
                    else if (items.Count > 1)
                    {
                        foreach (var item in items)
                        {
                            // Puts a comma before every item except the first.
                            freightLine += freightLine == string.Empty ? "" : ",";
                            freightLine += item;
                        }

                        freightLine = string.Format("[[{0}]]", freightLine);
                    }
                }

                var customerName = con.CustomerName;

                var consignmentNumber = con.ConsignmentNumber;

                var idImportRuleClient = con.IdClient ?? 0;
                var importRuleId = con.ConsignmentIdImportRule ?? 0;

                var importRuleFullName = ImportRuleHelper.GetImportNameFromImportRule(idImportRuleClient, importRuleId);

                var clientHelper = new ClientHelper();

                // The client name used here is looked up from ConsignCustomerIdClient, with 0 when
                // that id is null.
                var consignCustomerIdClient = clientHelper.GetClientName(con.ConsignCustomerIdClient ?? 0);

                // All keys and values are lowercased, matching the lowercased FreightItem key that
                // each rule adds later. If any of these strings is null, ToLower throws and the
                // catch makes the method return 0.
                var dictLogicFields = new Dictionary<string, object>
                {
                    {LogicRuleFields.EquipmentForceCountIfZeroLogic.CustomerIdentifier.ToString().ToLower(), customerName.ToLower()},
                    {LogicRuleFields.EquipmentForceCountIfZeroLogic.ConsignmentNumber.ToString().ToLower(), consignmentNumber.ToLower()},
                    {LogicRuleFields.EquipmentForceCountIfZeroLogic.CustomerNameClient.ToString().ToLower(), consignCustomerIdClient.ToLower()},
                    {LogicRuleFields.EquipmentForceCountIfZeroLogic.ImportRuleName.ToString().ToLower(), importRuleFullName.ToLower()},
                    {LogicRuleFields.EquipmentForceCountIfZeroLogic.SenderName.ToString().ToLower(), con.SenderName.ToLower()},
                    {LogicRuleFields.EquipmentForceCountIfZeroLogic.SenderSuburb.ToString().ToLower(), SuburbHelper.GetSuburbNameOnly(con.SenderIdSuburb ?? 0).ToLower()},
                    {LogicRuleFields.EquipmentForceCountIfZeroLogic.ReceiverName.ToString().ToLower(), con.ReceiverName.ToLower()},
                    {LogicRuleFields.EquipmentForceCountIfZeroLogic.ReceiverSuburb.ToString().ToLower(), SuburbHelper.GetSuburbNameOnly(con.ReceiverIdSuburb ?? 0).ToLower()},
                    {LogicRuleFields.EquipmentForceCountIfZeroLogic.PickupSpecialInstructions.ToString().ToLower(), con.PickupSpecialInstructions.ToLower()},
                    {LogicRuleFields.EquipmentForceCountIfZeroLogic.DeliverySpecialInstructions.ToString().ToLower(), con.SpecialInstructions.ToLower()}
                };

                var logicTree = new LogicTree.LogicTree();

                var totalCount = 0;

                // Records the rows already counted, so a row adds its quantity only once, for the
                // first freight rule in type order that matches it.
                var idConRowList = new List<long>();

                foreach (var equipmentType in colEquipmentCrc)
                {
                    var logicString = equipmentType.EquipmentForceCountIfZeroLogic.Trim();

                    if (logicString == string.Empty)
                        continue;

                    // Freight rules are tested once per active, not yet counted row, with
                    // FreightItem set to that row's own item-type name. Rows whose description
                    // resolves to no item type are skipped.
                    if (logicString.ToLower().Contains(LogicRuleFields.EquipmentForceCountIfZeroLogic.FreightItem.ToString().ToLower()))
                    {
                        foreach (var conSummary in con.ConsignmentRowSummaryCollectionByIdConsignment)
                        {
                            if (conSummary.ConsignmentRowSummaryStatus.GetValueOrDefault(ConsignmentItemStatus.Active.ToInt()) != ConsignmentItemStatus.Active.ToInt())
                                continue;

                            if (idConRowList.Contains(conSummary.IdConsignmentRowSummary))
                                continue;

                            var itemTypeName = ItemTypeHelper.GetItemName(con.IdClient ?? 0, conSummary.Description);

                            if (itemTypeName == null)
                                continue;

                            // Remove before Add replaces the FreightItem value. Add alone would
                            // throw once the key exists, and Remove does nothing when it is
                            // absent.
                            dictLogicFields.Remove(LogicRuleFields.EquipmentForceCountIfZeroLogic.FreightItem.ToString().ToLower());
                            dictLogicFields.Add(LogicRuleFields.EquipmentForceCountIfZeroLogic.FreightItem.ToString().ToLower(), itemTypeName.ItemTypeName.ToLower());

                            if (!logicTree.IsMatch(dictLogicFields, logicString))
                                continue;

                            idConRowList.Add(conSummary.IdConsignmentRowSummary);

                            // Example: a rule matching pallet, on rows pallet with quantity 3 and
                            // carton with quantity 2, adds 3. A second rule matching carton then
                            // adds 2, giving 5.
                            totalCount += conSummary.Quantity;
                        }
                    }
                    else if (totalCount == 0 && !isDriverLoadEquipmentPerItem)
                    {
                        // Non-freight rules see the combined freightLine. Once the total is
                        // nonzero, or when the per-item feature is on, they are skipped entirely.
                        dictLogicFields.Remove(LogicRuleFields.EquipmentForceCountIfZeroLogic.FreightItem.ToString().ToLower());
                        dictLogicFields.Add(LogicRuleFields.EquipmentForceCountIfZeroLogic.FreightItem.ToString().ToLower(), freightLine.ToLower());

                        if (!logicTree.IsMatch(dictLogicFields, logicString))
                            continue;

                        // -1 is the result for a match on a rule with no freight item. A later
                        // freight rule still adds quantities on top of this value.
                        totalCount = -1;
                    }
                }

                // With the per-item feature on, only non-freight rules are skipped, so any
                // positive freight total is reported as 1.
                if (isDriverLoadEquipmentPerItem && totalCount > 0)
                {
                    return 1;
                }

                return totalCount;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, and the method falls through to return 0.
                ex.Log();
            }

            return 0;
        }

        /// <summary>
        ///     Get Equipment transaction to reverse history
        /// </summary>
        public static List<AddressPointEquipmentBalanceDto> GetAddressPointEquipmentMobileBalance(long idClient,
            long idAddressPoint)
        {
            // Builds one balance entry per equipment type from the address point's transactions of
            // the last three months. Each entry holds at most the last ten transactions, headed by
            // a derived opening balance. Types whose name lookup does not return the same id are
            // left out.
            var dtoList = new List<AddressPointEquipmentBalanceDto>();

            var qryEquipTrans = new EquipmentTransactionQuery();

            // The cut-off is relative to UtcNow, and ascending order by creation date keeps each
            // per-type list chronological.
            qryEquipTrans.Where(qryEquipTrans.IdClient.Equal(idClient),
                qryEquipTrans.EquipmentTransactionIdAddressPoint.Equal(idAddressPoint),
                qryEquipTrans.EquipmentTransactionCreatedDate.GreaterThan(DateTime.UtcNow.AddMonths(-3)));

            qryEquipTrans.OrderBy(qryEquipTrans.EquipmentTransactionCreatedDate.Ascending);

            var equipmentTransactionCol = new EquipmentTransactionCollection();

            equipmentTransactionCol.Load(qryEquipTrans);

            var dictTypeList = new Dictionary<long, List<EquipmentTransaction>>();

            foreach (var equipmentTransaction in equipmentTransactionCol)
            {
                // Transactions with no equipment type are grouped under key 0.
                if (!dictTypeList.ContainsKey(equipmentTransaction.IdEquipmentType.GetValueOrDefault(0)))
                    dictTypeList.Add(equipmentTransaction.IdEquipmentType.GetValueOrDefault(0),
                        new List<EquipmentTransaction>());

                dictTypeList[equipmentTransaction.IdEquipmentType.GetValueOrDefault(0)].Add(equipmentTransaction);
            }

            // Only the newest limitCount transactions of each type become rows.
            var limitCount = 10;

            foreach (var idEquipmentType in dictTypeList.Keys)
            {
                var equipmentNameDto = GetEquipmentTypeName(idEquipmentType);

                if (equipmentNameDto.IdEquipmentType == idEquipmentType)
                {
                    var dto = new AddressPointEquipmentBalanceDto();
                    dto.idAddressPoint = idAddressPoint;
                    dto.equipmentName = equipmentNameDto.EquipmentName;
                    dto.equipmentShortName = equipmentNameDto.EquipmentShortName;
                    dto.idEquipmentType = idEquipmentType;

                    var transactionList = dictTypeList[idEquipmentType];

                    // Example: 14 transactions give firstIndex 4, so indices 4 to 13 are shown.
                    // With 6 transactions firstIndex is negative and is clamped to 0.
                    var firstIndex = transactionList.Count - limitCount;

                    if (firstIndex < 0)
                        firstIndex = 0;

                    var sortCount = 0;

                    while (firstIndex < transactionList.Count)
                    {
                        var trans = transactionList[firstIndex];

                        // The opening row is added before the first shown transaction, and again
                        // after any reset below. It is derived by undoing that transaction: with a
                        // closing balance of 12 after receiving 5, the opening balance is 7. After
                        // handing out 5, it is 17.
                        if (dto.transactionList.Count == 0)
                        {
                            var row = new AddressPointEquipmentRowDto();

                            var balance = trans.EquipmentTransactionClosingBalance;

                            if (trans.EquipmentTransactionAssignmentType ==
                                EquipmentTransactionAssignmentType.ReceivedFromEntity.ToInt())
                            {
                                balance = balance - trans.EquipmentTransactionCount;
                            }
                            else
                            {
                                balance = balance + trans.EquipmentTransactionCount;
                            }

                            row.dateTitle = "Opening Balance";
                            row.closingBalance = balance.ToString();
                            row.sort = sortCount++;

                            dto.transactionList.Add(row);
                        }

                        var newRow = new AddressPointEquipmentRowDto();

                        // The date title is set only when a time zone id is stored. The date is
                        // converted from UTC to that zone, and the receiver name is cut to four
                        // characters plus "..", so a name of "Warehouse" shows as "Ware..".
                        if (trans.EquipmentTransactionCreatedDateIdTimeZone.GetValueOrDefault(0) > 0)
                        {
                            var timeZoneId = TimeZoneHelper.GetTimeZoneId(trans.EquipmentTransactionCreatedDateIdTimeZone.GetValueOrDefault(0));

                            var userTimeCulture = new TimeCultureDto();

                            userTimeCulture.UserTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);

                            var dayDate = trans.EquipmentTransactionCreatedDate.ConvertTimeFromUtc(userTimeCulture.UserTimeZone).Date.ToString_SimpleDate(userTimeCulture);

                            var arrivalName = trans.EquipmentTransactionReceiverName;

                            if (arrivalName.Length > 4)
                                arrivalName = arrivalName.Substring(0, 4) + "..";

                            // The date comes first and the shortened name second, despite the
                            // order of the format arguments.
                            newRow.dateTitle = string.Format("{1}-{0}", arrivalName, dayDate);
                        }

                        // Received counts show a leading "+", and other counts are negated, so a
                        // count of 5 handed out shows as "-5".
                        if (trans.EquipmentTransactionAssignmentType ==
                            EquipmentTransactionAssignmentType.ReceivedFromEntity.ToInt())
                        {
                            newRow.transactionCount = "+" + trans.EquipmentTransactionCount.ToString();
                        }
                        else
                        {
                            newRow.transactionCount = (0 - trans.EquipmentTransactionCount).ToString();
                        }

                        // Only positive balances get a "+" prefix; zero and negative values print
                        // as they are.
                        newRow.closingBalance = (trans.EquipmentTransactionClosingBalance > 0 ? "+" : "") +
                                                trans.EquipmentTransactionClosingBalance;
                        newRow.sort = sortCount++;

                        dto.transactionList.Add(newRow);
                        firstIndex++;

                        // A zero closing balance clears the rows gathered so far. The next
                        // transaction then starts again with its own opening row, while sort
                        // values keep counting up and are not reset.
                        if (trans.EquipmentTransactionClosingBalance == 0)
                            dto.transactionList = new List<AddressPointEquipmentRowDto>();
                    }

                    // An entry is added even when its row list was just cleared by a final zero
                    // balance.
                    dtoList.Add(dto);
                }
            }

            return dtoList;
        }

        /// <summary>
        /// Returns the client's active equipment types ordered by id, cached for 500 under the
        /// client id. The cache is filled only after a successful load. If loading throws, the
        /// error is logged and an empty, uncached collection is returned, so the next call queries
        /// again.
        /// </summary>
        public static EquipmentTypeCollection GetCurrentEquipmentTypeDataCrc(long idClient)
        {
            var parameter = idClient.ToString();

            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentEquipmentTypeDataCrc, parameter);

            if (cachedItem != null && cachedItem is EquipmentTypeCollection)
                return (EquipmentTypeCollection) cachedItem;

            var col = new EquipmentTypeCollection();

            try
            {
                var qry = new EquipmentTypeQuery();

                qry.Where(qry.IdClient.Equal(idClient),
                    qry.EquipmentTypeStatus.Equal(EquipmentTypeStatus.Active.ToInt()));

                qry.OrderBy(qry.IdEquipmentType.Ascending);

                col.Load(qry);

                CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentEquipmentTypeDataCrc, col, 500, parameter);
            }
            catch (Exception ex)
            {
                ex.Log();
            }


            return col;
        }

        /// <summary>
        /// Keys are boxed long ids. A caller must look up with a long value, because a boxed int
        /// never equals a boxed long.
        /// </summary>
        public static Dictionary<object, string> GetCurrentEquipmentTypeListLookup(long idClient)
        {
            var lookup = new Dictionary<object, string>();

            var col = GetCurrentEquipmentTypeDataCrc(idClient);

            foreach (var equipt in col)
            {
                lookup.Add(equipt.IdEquipmentType, equipt.EquipmentName);
            }

            return lookup;
        }

        /// <summary>
        /// An empty list returns an empty collection without running the query. There is no client
        /// or status filter, so inactive types are returned too, and the result is not cached.
        /// </summary>
        public static EquipmentTypeCollection GetFullEquipmentTypeList(List<long> list)
        {
            if (list.Count <= 0)
                return new EquipmentTypeCollection();

            var qryEquipment = new EquipmentTypeQuery("q1");

            qryEquipment.Where(qryEquipment.IdEquipmentType.In(list.ToArray()));

            var colEquipment = new EquipmentTypeCollection();

            colEquipment.Load(qryEquipment);

            return colEquipment;
        }

        /// <summary>
        /// Loads the consignment's equipment rows with status Active or
        /// ActivePendingAutoTransactionCheck, newest id first. The newest row for each consignment,
        /// item and type combination is kept, and older duplicates are saved as Cancelled. Rows
        /// with a positive item id go into IdConsignmentItemLookup, one row per item. Other rows go
        /// into the Consignment list, one row per type.
        /// </summary>
        public static EquipmentConsignmentLookupDto GetEquipmentConsignmentDto(long idConsignment)
        {
            var dto = new EquipmentConsignmentLookupDto();

            var idTransactionList = new List<string>();

            var qry = new EquipmentConsignmentQuery("q1");

            qry.Where(qry.EquipmentIdConsignment.Equal(idConsignment),
                qry.Or(qry.EquipmentConsignmentStatus.Equal(EquipmentConsignmentStatus.Active.ToInt()),
                    qry.EquipmentConsignmentStatus.Equal(EquipmentConsignmentStatus.ActivePendingAutoTransactionCheck
                        .ToInt())));

            qry.OrderBy(qry.IdEquipmentConsignment.Descending);

            var col = new EquipmentConsignmentCollection();

            col.Load(qry);

            var idTypeList = new List<long>();

            foreach (var equipmentConsignment in col)
            {
                // Example key: consignment 1001, no item and type 7 give "1001_0_7". Null parts
                // become 0.
                var itemIdType = string.Format("{0}_{1}_{2}",
                    equipmentConsignment.EquipmentIdConsignment.GetValueOrDefault(0),
                    equipmentConsignment.EquipmentIdConsignmentItem.GetValueOrDefault(0),
                    equipmentConsignment.IdEquipmentType.GetValueOrDefault(0));

                if (idTransactionList.Contains(itemIdType))
                {
                    // Because rows come newest first, this cancels an older duplicate, and the
                    // change is saved straight away.
                    equipmentConsignment.EquipmentConsignmentStatus = EquipmentConsignmentStatus.Cancelled.ToInt();
                    equipmentConsignment.Save();
                    continue;
                }

                idTransactionList.Add(itemIdType);

                if (equipmentConsignment.EquipmentIdConsignmentItem.HasValue)
                {
                    if (equipmentConsignment.EquipmentIdConsignmentItem.Value > 0)
                    {
                        // A second row for the same item but with a different type is skipped
                        // without being cancelled.
                        if (dto.IdConsignmentItemLookup.ContainsKey(equipmentConsignment.EquipmentIdConsignmentItem
                                .GetValueOrDefault(0)))
                            continue;

                        dto.IdConsignmentItemLookup.Add(
                            equipmentConsignment.EquipmentIdConsignmentItem.GetValueOrDefault(0),
                            new List<EquipmentConsignment>());
                        dto.IdConsignmentItemLookup[
                            equipmentConsignment.EquipmentIdConsignmentItem.GetValueOrDefault(0)].Add(equipmentConsignment);

                        continue;
                    }
                }

                // Among rows with no item or item 0, only the newest of each type is kept, and
                // older ones are cancelled and saved.
                if (idTypeList.Contains(equipmentConsignment.IdEquipmentType.GetValueOrDefault(0)))
                {
                    equipmentConsignment.EquipmentConsignmentStatus = EquipmentConsignmentStatus.Cancelled.ToInt();
                    equipmentConsignment.Save();
                    continue;
                }
                dto.Consignment.Add(equipmentConsignment);

                idTypeList.Add(equipmentConsignment.IdEquipmentType.GetValueOrDefault(0));
            }

            return dto;
        }

        /// <summary>
        /// Looks up a single type by id with no status filter and caches the result for 3600. A
        /// missing id returns a new, empty dto that is not cached, so repeated misses query again.
        /// </summary>
        public static EquipmentNameDto GetEquipmentTypeName(long idEquipmentType)
        {
            var paramater = string.Format("{0}", idEquipmentType.ToString());

            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetEquipmentTypeName, paramater);

            if (cachedItem != null && cachedItem is EquipmentNameDto)
                return (EquipmentNameDto) cachedItem;

            var qry = new EquipmentTypeQuery();

            qry.Where(qry.IdEquipmentType.Equal(idEquipmentType));

            var col = new EquipmentTypeCollection();

            col.Load(qry);

            if (col.Count > 0)
            {
                var s = new EquipmentNameDto();
                s.IdEquipmentType = col[0].IdEquipmentType;
                s.EquipmentName = col[0].EquipmentName;
                s.EquipmentShortName = col[0].EquipmentNameShort;
                // The cached dto carries the name, short name and reference-number flag of the
                // first loaded row.
                s.EquipmentReqReference = col[0].EquipmentRequiresRefNumber;

                CacheGlobal.Instance.AddToCache(CacheKeys.GetEquipmentTypeName, s, 3600, paramater);

                return s;
            }

            return new EquipmentNameDto();
        }
    }
}
