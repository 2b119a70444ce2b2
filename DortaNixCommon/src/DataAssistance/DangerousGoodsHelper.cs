/*
 * Looks up dangerous goods records and writes their ids and display text onto quotes and
 * consignments. Single records and a per-client flag are cached through CacheGlobal, while lookups
 * by UN number and id lists query the database. The system client matches rows whose IdClient is
 * null, and any other client matches only its own rows. The two update methods load the owning
 * record, return if it belongs to another client, resolve the id list against that client's rows,
 * then save the first matched id, the joined matched ids and a deduplicated note.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    using BusinessObjects;

    /// <summary>
    /// Static helpers with no fields of their own, so the only state shared between calls is what
    /// they put in CacheGlobal.
    /// </summary>
    public class DangerousGoodsHelper
    {
        #region Dangerous Goods Assist

        /// <summary>
        /// Retrieve The DangerousGoods object
        /// </summary>
        public static DangerousGoods GetDangerousGoods(long idDangerousGoodsList)
        {
            // The key is the id as plain text, so id 42 is cached as "42" under the
            // GetDangerousGoods group.
            var cachedItemKey = String.Format("{0}", idDangerousGoodsList);
            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetDangerousGoods, cachedItemKey);
            // The type test also rejects null, and it guards against another kind of object cached
            // under the same key.
            if (cachedItem != null && cachedItem is DangerousGoods)
            {
                return (DangerousGoods)cachedItem;
            }

            // Only rows that load are cached, for 60 in the units AddToCache uses, so an unknown
            // id queries the database on every call and returns null.
            var dangerousGoods = new DangerousGoods();
            if (dangerousGoods.LoadByPrimaryKey(idDangerousGoodsList))
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetDangerousGoods, dangerousGoods, 60, cachedItemKey);
                return dangerousGoods;
            }

            return null;
        }

        /// <summary>
        /// Normalises the inputs, tries an exact match on all four values and then a match on UN
        /// number alone, and returns the lowest matching id or 0. A null argument throws on Trim.
        /// </summary>
        public static long GetIdDangerousGoods(long idClient, string unNumber, string hazardClass, string packaingGroup, string subRisk)
        {
            unNumber = unNumber.Trim();
            hazardClass = hazardClass.Trim();
            packaingGroup = packaingGroup.Trim();
            subRisk = subRisk.Trim();

            // The prefix test ignores case, so "1203" becomes "UN1203" while "un1203" is kept as
            // it is.
            if (!unNumber.ToLower().StartsWith("un"))
            {
                unNumber = "UN" + unNumber;
            }

            // "0" means no subsidiary risk, so it matches rows that store an empty value.
            if (subRisk == "0")
            {
                subRisk = String.Empty;
            }

            // In the same way, packing group "0" matches rows with an empty packing group.
            if (packaingGroup == "0")
            {
                packaingGroup = String.Empty;
            }

            var dangerousGoodsQuery = new DangerousGoodsQuery();
            // The query runs against the database group assigned to the client.
            dangerousGoodsQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

            if (idClient == Consts.SystemIdClient)
            {
                // Deleted rows are excluded, but rows with any other status can match.
                dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.IsNull(),
                                          dangerousGoodsQuery.DangerousGoodsUnNumber.Equal(unNumber),
                                          dangerousGoodsQuery.DangerousGoodsClassDivision.Equal(hazardClass),
                                          dangerousGoodsQuery.DangerousGoodsPackingGroup.Equal(packaingGroup),
                                          dangerousGoodsQuery.DangerousGoodsSubsidiaryRisk.Equal(subRisk),
                                          dangerousGoodsQuery.DangerousGoodsStatus.NotEqual(DangerousGoodsStatus.Deleted.ToInt())
                                          );
            }
            else
            {
                dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.Equal(idClient),
                                          dangerousGoodsQuery.DangerousGoodsUnNumber.Equal(unNumber),
                                          dangerousGoodsQuery.DangerousGoodsClassDivision.Equal(hazardClass),
                                          dangerousGoodsQuery.DangerousGoodsPackingGroup.Equal(packaingGroup),
                                          dangerousGoodsQuery.DangerousGoodsSubsidiaryRisk.Equal(subRisk),
                                          dangerousGoodsQuery.DangerousGoodsStatus.NotEqual(DangerousGoodsStatus.Deleted.ToInt())
                                          );
            }
            // Ascending order makes element 0 the lowest matching id.
            dangerousGoodsQuery.OrderBy(dangerousGoodsQuery.IdDangerousGoodsList.Ascending);

            var dangerousGoodsCollection = new DangerousGoodsCollection();
            dangerousGoodsCollection.Load(dangerousGoodsQuery);

            if (dangerousGoodsCollection.Count > 0)
            {
                return dangerousGoodsCollection[0].IdDangerousGoodsList;
            }

            else if (unNumber != String.Empty)
            {
                // The fallback ignores class, packing group and subsidiary risk and matches on the
                // normalised UN number only, again skipping deleted rows.
                dangerousGoodsQuery = new DangerousGoodsQuery();
                dangerousGoodsQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

                if (idClient == Consts.SystemIdClient)
                {
                    dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.IsNull(),
                                              dangerousGoodsQuery.DangerousGoodsUnNumber.Equal(unNumber),
                                              dangerousGoodsQuery.DangerousGoodsStatus.NotEqual(DangerousGoodsStatus.Deleted.ToInt())
                                              );
                }
                else
                {
                    dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.Equal(idClient),
                                              dangerousGoodsQuery.DangerousGoodsUnNumber.Equal(unNumber),
                                              dangerousGoodsQuery.DangerousGoodsStatus.NotEqual(DangerousGoodsStatus.Deleted.ToInt())
                                              );
                }

                dangerousGoodsQuery.OrderBy(dangerousGoodsQuery.IdDangerousGoodsList.Ascending);

                dangerousGoodsCollection.Load(dangerousGoodsQuery);
                if (dangerousGoodsCollection.Count > 0)
                {
                    return dangerousGoodsCollection[0].IdDangerousGoodsList;
                }
            }

            // 0 tells the caller that neither query found a row.
            return 0;
        }

        /// <summary>
        /// Reports whether the client has at least one Active row of its own. The system client
        /// always gets true without a query.
        /// </summary>
        public static bool ClientHasDangerousGoodsList(long idClient)
        {
            if (idClient == Consts.SystemIdClient)
            {
                return true;
            }

            var cachedItemKey = String.Format("{0}", idClient);
            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientHasDangerousGoodsList, cachedItemKey);
            if (cachedItem != null && cachedItem is bool)
            {
                return (bool)cachedItem;
            }

            var dangerousGoodsQuery = new DangerousGoodsQuery();

            // Unlike the other lookups, this one counts only Active rows rather than all rows that
            // are not deleted.
            dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.Equal(idClient),
                                      dangerousGoodsQuery.DangerousGoodsStatus.Equal(DangerousGoodsStatus.Active.ToInt())
                                      );

            var result = (dangerousGoodsQuery.GetRecordCount() > 0);
            // Both true and false are cached, for 500, so a client's first row can go unnoticed
            // until the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.ClientHasDangerousGoodsList, result, 500, cachedItemKey);

            return result;
        }

        /// <summary>
        /// Returns the distinct display values of the listed ids that belong to the client, joined
        /// with ", ". If none match, the input string itself is returned.
        /// </summary>
        public static string GetDangerousGoodsDisplayValue(long idClient, string idDangerousGoodsList)
        {
            var displayValue = string.Empty;
            // Null, or text made only of commas and spaces, such as ", ,", gives an empty string
            // without querying.
            if (idDangerousGoodsList == null || idDangerousGoodsList.Replace(",", "").Trim() == String.Empty)
            {
                return displayValue;
            }

            var arrayIdDangerousGoodsList = idDangerousGoodsList.TokenizeToLong();
            if (arrayIdDangerousGoodsList.Count <= 0)
            {
                return displayValue;
            }

            var dangerousGoodsQuery = new DangerousGoodsQuery();
            dangerousGoodsQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

            if (idClient == Consts.SystemIdClient)
            {
                dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.IsNull(), dangerousGoodsQuery.IdDangerousGoodsList.In(arrayIdDangerousGoodsList.ToArray()));
            }

            else
            {
                dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.Equal(idClient), dangerousGoodsQuery.IdDangerousGoodsList.In(arrayIdDangerousGoodsList.ToArray()));
            }

            var dangerousGoodsCollection = new DangerousGoodsCollection();
            dangerousGoodsCollection.Load(dangerousGoodsQuery);

            // The substring test skips a value already contained in the text, so rows showing "A",
            // "A" and "B" give "A, B". It would also skip "A" after "AB".
            foreach (var dangerousGood in dangerousGoodsCollection)
            {
                if (!displayValue.Contains(dangerousGood.DangerousGoodsDisplayValue))
                {
                    displayValue += (displayValue == string.Empty ? "" : ", ") + dangerousGood.DangerousGoodsDisplayValue;
                }
            }

            // With no match, the caller sees the raw id list, for example "5,9".
            if (displayValue == null || displayValue == String.Empty)
            {
                displayValue = idDangerousGoodsList;
            }

            return displayValue;
        }

        /// <summary>
        /// calling this method will update the display value for dangerous goods from the idDangerousGoodsList
        /// NOTE!!! if the idDangerousGoods is not found in the list, it will remove the reference from the quote
        /// </summary>
        public static void UpdateDangerousGoodsIdListInQuote(long idQuote, long idClient, string idDangerousGoodsList)
        {
            // Rewrites the quote's dangerous goods fields from the id list. It keeps only ids that
            // belong to the client's rows.
            var quote = new Quote();
            quote.LoadByPrimaryKey(idQuote);

            // The quote is changed only if its IdClient, read as 0 when null, equals idClient.
            if (quote.IdClient.GetValueOrDefault() != idClient)
            {
                return;
            }

            // An empty list clears both id fields and saves.
            if (idDangerousGoodsList == null || idDangerousGoodsList.Replace(",", "").Trim() == String.Empty)
            {
                if (idDangerousGoodsList == "--")
                {
                    quote.DangerousGoodNote = null;
                }

                quote.IdDangerousGoods = null;
                quote.IdDangerousGoodsMulti = null;

                quote.Save();
                return;
            }

            var arrayIdDangerousGoodsList = idDangerousGoodsList.TokenizeToLong();
            // A list that yields no ids clears both id fields. The exact text "--" also clears the
            // note.
            if (arrayIdDangerousGoodsList.Count <= 0)
            {
                if (idDangerousGoodsList == "--")
                {
                    quote.DangerousGoodNote = null;
                }

                quote.IdDangerousGoods = null;
                quote.IdDangerousGoodsMulti = null;

                quote.Save();
                return;
            }

            var dangerousGoodsQuery = new DangerousGoodsQuery();

            if (idClient == Consts.SystemIdClient)
            {
                dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.IsNull(), dangerousGoodsQuery.IdDangerousGoodsList.In(arrayIdDangerousGoodsList.ToArray()));
            }

            else
            {
                dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.Equal(idClient), dangerousGoodsQuery.IdDangerousGoodsList.In(arrayIdDangerousGoodsList.ToArray()));
            }
            // Only the id and display value are read, because nothing else is used.
            dangerousGoodsQuery.Select(dangerousGoodsQuery.IdDangerousGoodsList,
                                       dangerousGoodsQuery.DangerousGoodsDisplayValue);

            var dangerousGoodsCollection = new DangerousGoodsCollection();
            dangerousGoodsCollection.Load(dangerousGoodsQuery);

            var newIdDangerousGoodsList = string.Empty;

            // The primary id is always reset, and the note only when at least one id matches. If
            // none match, the old note stays, IdDangerousGoods is cleared and
            // IdDangerousGoodsMulti becomes the converted empty string.
            quote.IdDangerousGoods = null;
            if (dangerousGoodsCollection.Count > 0)
            {
                quote.DangerousGoodNote = string.Empty;
            }

            // Rows 12 ("A") and 15 ("B") give IdDangerousGoods 12, a multi list of "12,15" and the
            // note "A, B". Listed ids that are not found drop out of the multi list.
            foreach (var dangerousGood in dangerousGoodsCollection)
            {
                if (!quote.IdDangerousGoods.HasValue)
                {
                    quote.IdDangerousGoods = dangerousGood.IdDangerousGoodsList;
                }

                newIdDangerousGoodsList += (newIdDangerousGoodsList == string.Empty ? "" : ",") + dangerousGood.IdDangerousGoodsList.ToString();

                // The note is non-null here, because it was set to empty before the loop whenever
                // rows exist.
                if (!quote.DangerousGoodNote.Contains(dangerousGood.DangerousGoodsDisplayValue))
                {
                    quote.DangerousGoodNote += (quote.DangerousGoodNote == string.Empty ? "" : ", ") + dangerousGood.DangerousGoodsDisplayValue;
                }
            }

            quote.IdDangerousGoodsMulti = newIdDangerousGoodsList.ConvertToDatabaseAkaString();
            quote.Save();
        }

        /// <summary>
        /// calling this method will update the display value for dangerous goods from the idDangerousGoodsList
        /// NOTE!!! if the idDangerousGoods is not found in the list, it will remove the reference from the consignment
        /// </summary>
        public static void UpdateDangerousGoodsIdList(long idConsignment, long idClient, string idDangerousGoodsList)
        {
            // Does the same as the quote version on the consignment's fields. There is no "--"
            // note handling, and the consignment is also marked for a price check.
            var consignment = new Consignment();
            consignment.LoadByPrimaryKey(idConsignment);

            // The consignment is changed only if its IdClient, read as 0 when null, equals
            // idClient.
            if (consignment.IdClient.GetValueOrDefault() != idClient)
            {
                return;
            }

            // An empty list, or one that yields no ids, clears both id fields and leaves the note
            // unchanged.
            if (idDangerousGoodsList == null || idDangerousGoodsList.Replace(",", "").Trim() == String.Empty)
            {
                consignment.ConsignmentIdDangerousGoods = null;
                consignment.ConsignmentIdDangerousGoodsMulti = null;

                consignment.Save();
                return;
            }

            var arrayIdDangerousGoodsList = idDangerousGoodsList.TokenizeToLong();
            if (arrayIdDangerousGoodsList.Count <= 0)
            {
                consignment.ConsignmentIdDangerousGoods = null;
                consignment.ConsignmentIdDangerousGoodsMulti = null;

                consignment.Save();
                return;
            }

            var dangerousGoodsQuery = new DangerousGoodsQuery();

            if (idClient == Consts.SystemIdClient)
            {
                dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.IsNull(), dangerousGoodsQuery.IdDangerousGoodsList.In(arrayIdDangerousGoodsList.ToArray()));
            }

            else
            {
                dangerousGoodsQuery.Where(dangerousGoodsQuery.IdClient.Equal(idClient), dangerousGoodsQuery.IdDangerousGoodsList.In(arrayIdDangerousGoodsList.ToArray()));
            }
            dangerousGoodsQuery.Select(dangerousGoodsQuery.IdDangerousGoodsList,
                                       dangerousGoodsQuery.DangerousGoodsDisplayValue);

            var dangerousGoodsCollection = new DangerousGoodsCollection();
            dangerousGoodsCollection.Load(dangerousGoodsQuery);

            var newIdDangerousGoodsList = string.Empty;

            // The first id is always reset, and the note is reset only when a row matched. If none
            // matched, the old note stays.
            consignment.ConsignmentIdDangerousGoods = null;
            if (dangerousGoodsCollection.Count > 0)
            {
                consignment.ConsignmentDangerousGoodsNote = string.Empty;
            }

            foreach (var dangerousGood in dangerousGoodsCollection)
            {
                if (!consignment.ConsignmentIdDangerousGoods.HasValue)
                {
                    consignment.ConsignmentIdDangerousGoods = dangerousGood.IdDangerousGoodsList;
                }

                newIdDangerousGoodsList += (newIdDangerousGoodsList == string.Empty ? "" : ",") + dangerousGood.IdDangerousGoodsList.ToString();

                if (!consignment.ConsignmentDangerousGoodsNote.Contains(dangerousGood.DangerousGoodsDisplayValue))
                {
                    consignment.ConsignmentDangerousGoodsNote += (consignment.ConsignmentDangerousGoodsNote == string.Empty ? "" : ", ") + dangerousGood.DangerousGoodsDisplayValue;
                }
            }


            consignment.ConsignmentIdDangerousGoodsMulti = newIdDangerousGoodsList.ConvertToDatabaseAkaString();

            // If the consignment client's price module is on, any saved update with at least one
            // parsed id requests a normal, non-urgent price check.
            if (GeneralHelper.PriceModuleModuleEnabled(consignment.IdClient.GetValueOrDefault()))
            {
                consignment.ConsignmentPriceCheckUrgent = false;
                consignment.ConsignmentPriceCheck = true;
            }

            consignment.Save();
        }

        #endregion
    }
}
