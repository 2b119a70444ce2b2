/*
 * Manages prepaid customer credit. Each customer has balance rows, either for one zone or for no
 * zone, and the stored amount of each row is recomputed as the sum of its active credit
 * transactions. Top-ups come in through ProcessCreditCardTopup, which reuses or builds a topup
 * invoice, charges the stored card and, on success, posts a CreditValue transaction plus any
 * configured bonus. Price usage comes in through AddCustomerCreditTransaction(idPrice), which
 * chooses a zone or no-zone balance and keeps one negative PriceUsed transaction per price. The
 * writing methods call ReCheckCustomerCreditBalance after saving, so the balance column follows
 * the ledger. Top-up options and the prepaid flag are read through CacheGlobal.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using Enumerator = DortaNix.Common.Enumerator;
using DortaNix.Common;
using EntitySpaces.DynamicQuery;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// All members are static, and the only state they share is the CacheGlobal entries for top-up
    /// lists and prepaid flags. Callers must create no instance to use it.
    /// </summary>
    public class CustomerCreditBalanceHelper
    {
        /// <summary>
        /// Reads the client's WidgetTopupLimited_Customer setting as a list of top-up options and
        /// returns a dictionary that maps each option's CreditValue to its Title.
        /// ProcessCreditCardTopup uses this map to name the topup row and the price line after the
        /// chosen option.
        /// </summary>
        public static Dictionary<object, string> GetTopupLimitList(long idClient)
        {
            Dictionary<object, string> ans = new Dictionary<object, string>();
            // The cache key is the client id alone, so each client has exactly one cached list.
            string key = String.Format("{0}", idClient.ToString());
            object data = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetTopupLimitList, key);
            // The type check means a cached item of any other type is ignored, and the list is
            // then rebuilt from settings.
            if (data != null && data is Dictionary<object, string>)
            {
                ans = (Dictionary<object, string>)data;
                return ans.CloneDictionary();
            }

            List<Common.Dto.MerchantTopupLimitDto> topupLimits = ClientSettingsHelper.GetStringOrDefault(idClient, Enumerator.ClientSettingsNames.WidgetTopupLimited_Customer, String.Empty).Deserialize<List<Common.Dto.MerchantTopupLimitDto>>();
            // When the setting deserialises to null, an empty list is used, so the result is an
            // empty dictionary rather than an exception.
            if (topupLimits == null)
            {
                topupLimits = new List<Common.Dto.MerchantTopupLimitDto>();
            }

            foreach (Common.Dto.MerchantTopupLimitDto topupLimit in topupLimits)
            {
                // When two options share a credit value, the first one keeps its title and the
                // later ones are dropped.
                if (!ans.ContainsKey(topupLimit.CreditValue))
                {
                    ans.Add(topupLimit.CreditValue, topupLimit.Title);
                }
            }

            // The dictionary is cached even when it is empty, with a lifetime of 120, so a client
            // without the setting does not re-read settings on every call until the entry expires.
            CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetTopupLimitList, ans, 120, key);
            return ans.CloneDictionary();
        }

        /// <summary>
        /// Starts from totalBalance and subtracts the bonus credits found among the customer's
        /// newest active top-up and bonus transactions. It caps the result at totalBalance,
        /// subtracts a fixed deduction for two clients and floors the result at zero. Example:
        /// totalBalance 150, with newest-first rows bonus 10, value 100, bonus 20, value 100:
        /// leftOver goes 140, then 120, the second value pushes the sum to 200 which exceeds 120,
        /// and the result is 120.
        /// </summary>
        public static decimal GetPrepaidPayoutValue(long idclient, long idCustomerCreditBalance, decimal totalBalance)
        {
            decimal ans = 0;

            //Prepaid merchant payout as initial balance.
            if (idclient == Consts.AllaRoIdClient || idclient == Consts.CreamyIdClient)
            {
                // For the two client ids named in Consts, 33 is taken off the final figure. For
                // every other client the deduction is 0.
                ans = 33;
            }

            BusinessObjects.CustomerCreditTransactionQuery q = new BusinessObjects.CustomerCreditTransactionQuery();

            // Only active CreditBonus and CreditValue rows of this balance are read. PriceUsed
            // rows and cancelled rows play no part.
            q.Where(q.IdClient.Equal(idclient) &
                       q.IdCustomerCreditBalance.Equal(idCustomerCreditBalance) &
                       q.CustomerCreditTransactionStatus.Equal(Enumerator.CustomerCreditTransactionStatus.Active.ToInt()) &
                       (q.CustomerCreditTransactionType.Equal(Enumerator.CustomerCreditTransactionType.CreditBonus.ToInt()) |
                        q.CustomerCreditTransactionType.Equal(Enumerator.CustomerCreditTransactionType.CreditValue.ToInt())));

            // Newest transactions come first. Rows with the same created date are ordered by the
            // numeric type value, descending.
            q.OrderBy(q.CustomerCreditTransactionCreatedDate.Descending,
                      q.CustomerCreditTransactionType.Descending);

            // Only the 100 newest matching transactions are loaded, so older bonuses never reduce
            // the result.
            q.es.PageNumber = 1;
            q.es.PageSize = 100;

            BusinessObjects.CustomerCreditTransactionCollection col = new CustomerCreditTransactionCollection();

            col.Load(q);

            decimal leftOver = totalBalance;

            decimal approvedBalanceSum = 0;

            foreach (BusinessObjects.CustomerCreditTransaction trans in col)
            {
                // Each bonus lowers leftOver by its grand total. Top-up values are only summed,
                // and the sum decides when to stop.
                if (trans.CustomerCreditTransactionType == Enumerator.CustomerCreditTransactionType.CreditBonus.ToInt())
                {
                    leftOver -= trans.CustomerCreditTransactionGrandTotal;
                }
                else if (trans.CustomerCreditTransactionType == Enumerator.CustomerCreditTransactionType.CreditValue.ToInt())
                {
                    approvedBalanceSum += trans.CustomerCreditTransactionGrandTotal;

                    // The loop stops once the summed top-ups exceed what is left, so bonuses older
                    // than that point are not subtracted. Example: with leftOver 120 and sum 200
                    // the loop breaks, and an older bonus of 5 stays counted in the result.
                    if (approvedBalanceSum > leftOver)
                    {
                        break;
                    }
                }
            }

            // leftOver can only rise above totalBalance when a bonus total is negative, and this
            // cap holds the result to the balance passed in.
            if (leftOver > totalBalance)
            {
                leftOver = totalBalance;
            }

            leftOver = leftOver - ans;

            // If the bonuses plus the fixed deduction exceed the balance, the result is 0 and
            // never negative.
            if (leftOver <= 0)
            {
                leftOver = 0;
            }

            return leftOver;
        }

        /// <summary>
        /// Maps a zone to the zone that shares its master zone and whose title equals the service
        /// level, for example a sibling zone titled with the consignment's service type. A null or
        /// empty service level, or no such zone, returns idZoneCurrent unchanged.
        /// </summary>
        public static long CheckForOverrideIdZone(long idZoneCurrent, string serviceLevel)
        {
            if (serviceLevel == null || serviceLevel == string.Empty)
            {
                return idZoneCurrent;
            }
      
            // This query is used as a subquery for the master id of the current zone. The aliases
            // "q" and "q2" keep the two uses of the zone table apart within one statement.
            var qIdZoneMaster = new ZoneQuery("q");
            qIdZoneMaster.Select(qIdZoneMaster.IdZoneMaster);
            qIdZoneMaster.Where(qIdZoneMaster.IdZone == idZoneCurrent);

            var qZoneName = new ZoneQuery("q2");
            // The current zone itself can match if its own title equals the service level, since
            // it shares its own master.
            qZoneName.Where(qZoneName.IdZoneMaster.In(qIdZoneMaster), qZoneName.ZoneTitle == serviceLevel);

            var colFirstOrDefault = new ZoneCollection();
            colFirstOrDefault.Load(qZoneName);

            // When several zones match, the first loaded row wins, and no ordering is set.
            if (colFirstOrDefault.Count > 0)
            {
                return colFirstOrDefault[0].IdZone;
            }

            return idZoneCurrent;
        }

        /// <summary>
        /// Same check as the five-argument overload, with fallback to a no-zone balance enabled.
        /// </summary>
        public static bool PrePaidCustomerAllowPrice(long idClient, long customerAgentIdClient, long idZoneTo, decimal price)
        {
            return PrePaidCustomerAllowPrice(idClient, customerAgentIdClient, idZoneTo, price, true);
        }

        /// <summary>
        /// Returns true when a prepaid customer has an active balance that covers the full price.
        /// The zone balance is tried first, then optionally a no-zone balance. Customers who are
        /// not prepaid always get false.
        /// </summary>
        public static bool PrePaidCustomerAllowPrice(long idClient, long customerAgentIdClient, long idZoneTo, decimal price, bool allowFallbackToNoZone)
        {
            if (!IsPrePaidCustomer(idClient: idClient, customerAgentIdClient: customerAgentIdClient))
            {
                return false;
            }

            BusinessObjects.CustomerCreditBalanceQuery q = new CustomerCreditBalanceQuery();

            // A positive idZoneTo asks for a balance of exactly that zone. Zero or less asks for a
            // balance whose zone is null or 0.
            if (idZoneTo > 0)
            {
                q.Where(q.IdClient == idClient,
                    q.CustomerIdClient == customerAgentIdClient,
                    q.CustomerCreditBalanceStatus.Equal(Enumerator.CustomerCreditBalanceStatus.Active.ToInt()),
                    q.IdZone.Equal(idZoneTo),
                    q.CustomerCreditBalance >= price);
            }
            else
            {
                q.Where(q.IdClient == idClient,
                    q.CustomerIdClient == customerAgentIdClient,
                    q.CustomerCreditBalanceStatus.Equal(Enumerator.CustomerCreditBalanceStatus.Active.ToInt()),
                    q.IdZone.IsNull() | q.IdZone.Equal(0),
                    q.CustomerCreditBalance >= price);
            }

            // Example: price 50, zone-7 balance 30, no-zone balance 80. The zone query finds
            // nothing, so the result is true when allowFallbackToNoZone is set and false when it
            // is not. AddCustomerCreditTransaction(idPrice) passes false, which makes this a test
            // of the zone balance alone.
            if (q.GetRecordCount() > 0)
            {
                return true;
            }
            else if (allowFallbackToNoZone)
            {
                q = new CustomerCreditBalanceQuery();

                q.Where(q.IdClient == idClient,
                    q.CustomerIdClient == customerAgentIdClient,
                    q.CustomerCreditBalanceStatus.Equal(Enumerator.CustomerCreditBalanceStatus.Active.ToInt()),
                    q.IdZone.IsNull() | q.IdZone.Equal(0),
                    q.CustomerCreditBalance >= price);

                if (q.GetRecordCount() > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true when a prepaid customer has any active balance below zero, in any zone or
        /// none. Customers who are not prepaid always return false.
        /// </summary>
        public static bool PrePaidCustomerIsOverLimit(long idClient, long customerAgentIdClient)
        {
            if (!IsPrePaidCustomer(idClient: idClient, customerAgentIdClient: customerAgentIdClient))
            {
                return false;
            }

            CustomerCreditBalanceQuery q = new CustomerCreditBalanceQuery();

            q.Where(q.IdClient == idClient,
                q.CustomerIdClient == customerAgentIdClient,
                q.CustomerCreditBalanceStatus.Equal(Enumerator.CustomerCreditBalanceStatus.Active.ToInt()),
                q.CustomerCreditBalance < 0);

            if (q.GetRecordCount() > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the customer agent's Client row and returns its CustomerIsPrePaid flag, with null
        /// treated as false. The answer is cached with a lifetime of 500.
        /// </summary>
        public static bool IsPrePaidCustomer(long idClient, long customerAgentIdClient)
        {
            // The format string uses only argument {1}, so the key is the customer agent id alone,
            // and the cached flag is shared by every idClient.
            string key = String.Format("{1}", idClient.ToString(), customerAgentIdClient.ToString());
            object data = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.IsPrePaidCustomer, key);
            if (data != null && data is bool)
            {
                return (bool)data;
            }

            Client cus = new Client();

            // When the customer agent row does not exist, false is returned without caching, so
            // each such call queries again.
            if (cus.LoadByPrimaryKey(customerAgentIdClient))
            {
                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.IsPrePaidCustomer, cus.CustomerIsPrePaid.GetValueOrDefault(false), 500, key);
                return cus.CustomerIsPrePaid.GetValueOrDefault(false);
            }

            return false;
        }

        /// <summary>
        /// Cancels every active credit transaction that the client has linked to the consignment,
        /// then recomputes each balance those transactions belonged to. The return value is always
        /// true.
        /// </summary>
        public static bool RemovePrepaidLinks(long idClient, long idConsignment, long idPrice)
        {
            CustomerCreditTransactionQuery q = new CustomerCreditTransactionQuery();
            q.Where(q.IdClient == idClient,
                q.IdConsignment == idConsignment,
                q.CustomerCreditTransactionStatus.Equal(Enumerator.CustomerCreditTransactionStatus.Active.ToInt()));

            CustomerCreditTransactionCollection col = new CustomerCreditTransactionCollection();
            col.Load(q);

            List<long> balanceIdsToCheck = new List<long>();

            foreach (CustomerCreditTransaction trans in col)
            {
                trans.CustomerCreditTransactionStatus = Enumerator.CustomerCreditTransactionStatus.Cancelled.ToInt();

                // Each affected balance is recorded once. A transaction without a balance id is
                // recorded as 0.
                if (!balanceIdsToCheck.Contains(trans.IdCustomerCreditBalance.GetValueOrDefault(0)))
                {
                    balanceIdsToCheck.Add(trans.IdCustomerCreditBalance.GetValueOrDefault(0));
                }
            }

            // The cancellations must be saved before the recheck, because
            // ReCheckCustomerCreditBalance sums the active rows in the database and would still
            // count them otherwise.
            col.Save();

            foreach (long idCreditBalance in balanceIdsToCheck)
            {
                ReCheckCustomerCreditBalance(idCreditBalance);
            }

            return true;
        }

        /// <summary>
        /// Posts or updates the credit usage for one price. It returns false when the price, its
        /// consignment, the matching service price or a balance is missing, and returns true
        /// otherwise. Zone choice: service-price zone, then override by service level, then kept
        /// only if that zone's balance alone covers the price, else 0. The transaction is then
        /// moved or created on the chosen balance, and the consignment is labelled with the zone
        /// name.
        /// </summary>
        public static bool AddCustomerCreditTransaction(long idPrice)
        {
            PriceQuery q = new PriceQuery();
            q.ReadWriteDb();
            q.Where(q.IdPrice.Equal(idPrice));
            PriceCollection col = new PriceCollection();
            col.Load(q);

            if (col.Count > 0)
            {
                Price p = col[0];
                long idClient = p.IdClient.GetValueOrDefault(0);

                long idConsignment = p.PriceForeignID.GetValueOrDefault(0);
                // PriceForeignID is taken as the consignment id. A price without one posts
                // nothing.
                if (idConsignment <= 0)
                {
                    return false;
                }

                long idZoneTo = p.PriceRatingToIdZone.GetValueOrDefault(0);
                string serviceLevel = DataAssistance.RateHelper.ObtainServiceLevelFromPrice(p);

                // Only ConsignmentManualCustomer and ConsignmentServiceCustomer prices post
                // credit. Any other price type falls through to return true with nothing written.
                if (p.PriceType == Enumerator.PriceType.ConsignmentManualCustomer.ToInt() || p.PriceType == Enumerator.PriceType.ConsignmentServiceCustomer.ToInt())
                {
                    // A manual price takes its destination zone and service level from the
                    // service-customer price on the same consignment. If there is no such price,
                    // false is returned.
                    if (p.PriceType == Enumerator.PriceType.ConsignmentManualCustomer.ToInt())
                    {
                        q = new PriceQuery();
                        q.Select(q.IdPrice, q.PriceForeignID, q.PriceType, q.PriceRatingToIdZone, q.CustomerAgentIdClient);
                        q.Where(q.IdClient == idClient,
                            q.PriceForeignID == idConsignment,
                            q.PriceType == Enumerator.PriceType.ConsignmentServiceCustomer.ToInt());
                        col = new PriceCollection();
                        col.Load(q);

                        if (col.Count <= 0)
                        {
                            return false;
                        }

                        idZoneTo = col[0].PriceRatingToIdZone.GetValueOrDefault(0);

                        serviceLevel = DataAssistance.RateHelper.ObtainServiceLevelFromPrice(col[0]);
                    }

                    // When the price carries no service level, the consignment's service type is
                    // used instead, so the zone override still has a title to match.
                    if (serviceLevel == String.Empty)
                    {
                        ConsignmentQuery consQ = new ConsignmentQuery();
                        consQ.ReadWriteDb();
                        consQ.Where(consQ.IdConsignment == idConsignment);
                        consQ.Select(consQ.ConsignmentServiceType);
                        ConsignmentCollection consCol = new ConsignmentCollection();
                        consCol.Load(consQ);
                        if (consCol.Count > 0)
                        {
                            serviceLevel = consCol[0].ConsignmentServiceType;
                        }
                    }

                    idZoneTo = CheckForOverrideIdZone(idZoneCurrent: idZoneTo, serviceLevel: serviceLevel);

                    // The zone is kept only when that zone's active balance alone covers the whole
                    // price, because fallback is off here. Example: price 40, zone balance 25:
                    // idZoneTo becomes 0 and the no-zone path is used.
                    if (!PrePaidCustomerAllowPrice(idClient: idClient, customerAgentIdClient: p.CustomerAgentIdClient.GetValueOrDefault(0), idZoneTo: idZoneTo, price: p.PriceGrandTotal, allowFallbackToNoZone: false))
                    {
                        idZoneTo = 0;
                    }

                    // With idZoneTo 0, GetIdCustomerCreditBalance applies no zone filter and
                    // returns the first active balance of any zone. With a kept zone whose balance
                    // is 0 or less it can fall back to a no-zone balance.
                    CustomerCreditBalance cred = GetIdCustomerCreditBalance(idClient: p.IdClient.GetValueOrDefault(0), customerAgentIdClient: p.CustomerAgentIdClient.GetValueOrDefault(0), idZone: idZoneTo, fallBackToNoZone: true);

                    if (cred == null)
                    {
                        return false;
                    }

                    CustomerCreditTransactionQuery tq = new CustomerCreditTransactionQuery();
                    tq.ReadWriteDb();
                    // The query is matched on client, consignment and price, so a repeat call for
                    // the same price finds the row written earlier instead of adding another.
                    tq.Where(tq.IdClient == idClient,
                        tq.IdConsignment == idConsignment,
                        tq.CustomerCreditTransactionStatus.Equal(Enumerator.CustomerCreditTransactionStatus.Active.ToInt()),
                        tq.IdPrice == idPrice);

                    CustomerCreditTransactionCollection col2 = new CustomerCreditTransactionCollection();
                    col2.Load(tq);

                    // Only the first active transaction for this price is kept. Every later one is
                    // cancelled and saved on its own, and their balances are not rechecked here.
                    if (col2.Count > 1)
                    {
                        for (int i = 1; i < col2.Count; i++)
                        {
                            col2[i].CustomerCreditTransactionStatus = Enumerator.CustomerCreditTransactionStatus.Cancelled.ToInt();
                            col2[i].Save();
                        }
                    }

                    if (col2.Count > 0)
                    {
                        long idOriginalBalance = 0;

                        CustomerCreditTransaction tran = col2[0];

                        // When the existing transaction is being moved to a different balance, the
                        // old balance id is kept so that balance can be recomputed after the move.
                        if (tran.IdCustomerCreditBalance.GetValueOrDefault(0) != cred.IdCustomerCreditBalance)
                        {
                            idOriginalBalance = tran.IdCustomerCreditBalance.GetValueOrDefault(0);
                        }

                        tran.IdCustomerCreditBalance = cred.IdCustomerCreditBalance;
                        // The price is stored as a negative amount and overwritten on every call,
                        // so edits to the price flow through. Example: a price of 42.50 is stored
                        // as -42.50.
                        tran.CustomerCreditTransactionGrandTotal = 0 - p.PriceGrandTotal;
                        // A deleted or rejected price cancels its transaction, which removes the
                        // charge from the balance at the recheck.
                        if (p.PriceStatus == Enumerator.PriceStatus.Deleted.ToInt() || p.PriceStatus == Enumerator.PriceStatus.Rejected.ToInt())
                        {
                            tran.CustomerCreditTransactionStatus = Enumerator.CustomerCreditTransactionStatus.Cancelled.ToInt();
                        }
                        tran.Save();

                        if (idOriginalBalance > 0)
                        {
                            ReCheckCustomerCreditBalance(idOriginalBalance);
                        }
                    }
                    else if (p.PriceStatus != Enumerator.PriceStatus.Deleted.ToInt() && p.PriceStatus != Enumerator.PriceStatus.Rejected.ToInt())
                    {
                        // A new PriceUsed transaction is created only for a live price. A deleted
                        // or rejected price with no existing transaction writes nothing.
                        CustomerCreditTransaction tran = new CustomerCreditTransaction();
                        tran.IdClient = idClient;
                        tran.IdCustomerCreditBalance = cred.IdCustomerCreditBalance;
                        tran.CustomerCreditTransactionType = Enumerator.CustomerCreditTransactionType.PriceUsed.ToInt();
                        tran.CustomerCreditTransactionStatus = Enumerator.CustomerCreditTransactionStatus.Active.ToInt();
                        tran.CustomerCreditTransactionGrandTotal = 0 - p.PriceGrandTotal;
                        tran.CustomerCreditTransactionCreatedDate = DateTime.UtcNow;
                        tran.CustomerCreditTransactionCreatedByIdUser = Consts.SystemIdUser;
                        tran.IdPrice = idPrice;
                        if (idConsignment > 0)
                        {
                            tran.IdConsignment = idConsignment;
                        }

                        tran.Save();
                    }

                    // CustomerCreditLastUsed only moves forward. It is not saved here, and it is
                    // persisted by the Save inside ReCheckCustomerCreditBalance(cred) at the end.
                    if (p.PriceCreatedDate > cred.CustomerCreditLastUsed.GetValueOrDefault(DateTime.MinValue))
                    {
                        cred.CustomerCreditLastUsed = p.PriceCreatedDate;
                    }

                    // For the single client id in Consts, an unlocked, non-zero price that needs
                    // no review is locked here. Any exception is logged and not rethrown, so the
                    // credit posting still completes.
                    try
                    {
                        if (!p.PriceIsLocked.GetValueOrDefault(false) && p.PriceGrandTotal != 0)
                        {
                            //For certain clients lock prices on the way in for performance.
                            if (!p.PriceReviewRequired.GetValueOrDefault(false))
                            {
                                if (p.IdClient.GetValueOrDefault(0) == Consts.FennoRiaIdClient)
                                {
                                    p.PriceIsLocked = true;
                                    p.Save();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Log();
                    }

                    Consignment cons = new Consignment();
                    if (cons.LoadByPrimaryKey(idConsignment))
                    {
                        // The label comes from the balance actually charged, not from idZoneTo. A
                        // no-zone balance yields "All Zones".
                        string creditZoneName = GetPrepaidZoneName(idZoneTo: cred.IdZone.GetValueOrDefault(0), idClient: cred.IdClient.GetValueOrDefault(0), customerAgentIdClient: p.CustomerAgentIdClient.GetValueOrDefault(0));
                        // An empty zone name from ZoneHelper is also shown as "All Zones".
                        if (creditZoneName == String.Empty)
                        {
                            creditZoneName = "All Zones";
                        }

                        // The consignment is saved only when its ConsignmentPrePaid label changes.
                        if (cons.ConsignmentPrePaid != creditZoneName)
                        {
                            cons.ConsignmentPrePaid = creditZoneName;
                            cons.Save();
                        }
                    }

                    // Recomputes the balance that was charged. Any old balance a moved transaction
                    // left was recomputed above.
                    ReCheckCustomerCreditBalance(cred);
                    return true;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the zone's name only when the customer holds an active positive balance in that
        /// zone. A zone id of 0 or less, or an empty or overdrawn zone balance, gives "All Zones".
        /// </summary>
        private static string GetPrepaidZoneName(long idZoneTo, long idClient, long customerAgentIdClient)
        {
            CustomerCreditBalanceQuery q = new CustomerCreditBalanceQuery();

            if (idZoneTo > 0)
            {
                q.Where(q.IdClient == idClient,
                    q.CustomerIdClient == customerAgentIdClient,
                    q.CustomerCreditBalanceStatus.Equal(Enumerator.CustomerCreditBalanceStatus.Active.ToInt()),
                    q.IdZone.Equal(idZoneTo),
                    q.CustomerCreditBalance > 0);

                if (q.GetRecordCount() > 0)
                {
                    return ZoneHelper.GetZoneName(idZone: idZoneTo, idClient: idClient);
                }
            }

            return "All Zones";
        }

        /// <summary>
        /// Posts a top-up of amount and looks up a bonus from the client's top-up options by exact
        /// match on CreditValue. Example: with options {100 → bonus 10}, an amount of 100 adds a
        /// bonus of 10, and 99 adds none. If several options match, the last one wins because the
        /// loop does not stop.
        /// </summary>
        public static bool AddCustomerCreditTransaction(long idClient, long idZone, long customerAgentIdClient, long idUser, string note, decimal amount)
        {
            decimal bonusCredit = 0;

            List<Common.Dto.MerchantTopupLimitDto> topupLimits = ClientSettingsHelper.GetStringOrDefault(idClient, Enumerator.ClientSettingsNames.WidgetTopupLimited_Customer, String.Empty).Deserialize<List<Common.Dto.MerchantTopupLimitDto>>();
            if (topupLimits == null)
            {
                topupLimits = new List<Common.Dto.MerchantTopupLimitDto>();
            }

            foreach (Common.Dto.MerchantTopupLimitDto topupLimit in topupLimits)
            {
                if (amount == topupLimit.CreditValue)
                {
                   bonusCredit = topupLimit.BonusValue;
                }
            }

            return AddCustomerCreditTransaction(idClient, idZone, customerAgentIdClient, idUser, note, amount, bonusCredit);
        }

        /// <summary>
        /// Writes the top-up and its bonus to the customer's balance for idZone. It returns false
        /// only when no balance can be found or created.
        /// </summary>
        private static bool AddCustomerCreditTransaction(long idClient, long idZone, long customerAgentIdClient, long idUser, string note, decimal amount, decimal bonusCredit)
        {
            // With fallback off, a positive idZone always yields a balance of that zone, and one
            // is created with that zone when missing. An idZone of 0 matches any active balance of
            // the customer.
            BusinessObjects.CustomerCreditBalance creditBalance = GetIdCustomerCreditBalance(idClient: idClient, customerAgentIdClient: customerAgentIdClient, idZone: idZone, fallBackToNoZone: false);

            if (creditBalance == null)
            {
                return false;
            }

            // The top-up and its bonus share one timestamp, so they sort together in
            // GetPrepaidPayoutValue, where ties are broken by type value.
            DateTime dateNow = DateTime.UtcNow;

            CustomerCreditTransaction trans = new CustomerCreditTransaction();
            trans.IdClient = idClient;
            trans.IdCustomerCreditBalance = creditBalance.IdCustomerCreditBalance;
            trans.CustomerCreditTransactionType = Enumerator.CustomerCreditTransactionType.CreditValue.ToInt();
            trans.CustomerCreditTransactionStatus = Enumerator.CustomerCreditTransactionStatus.Active.ToInt();
            trans.CustomerCreditTransactionGrandTotal = amount;
            trans.CustomerCreditTransactionCreatedDate = dateNow;
            trans.CustomerCreditTransactionCreatedByIdUser = idUser;
            trans.CustomerCreditTransactionNote = note;

            CustomerCreditTransaction bonusTrans = null;

            // A bonus of zero or less adds no transaction.
            if (bonusCredit > 0)
            {
                bonusTrans = new CustomerCreditTransaction();
                bonusTrans.IdClient = idClient;
                bonusTrans.IdCustomerCreditBalance = creditBalance.IdCustomerCreditBalance;
                bonusTrans.CustomerCreditTransactionType = Enumerator.CustomerCreditTransactionType.CreditBonus.ToInt();
                bonusTrans.CustomerCreditTransactionStatus = Enumerator.CustomerCreditTransactionStatus.Active.ToInt();
                bonusTrans.CustomerCreditTransactionGrandTotal = bonusCredit;
                bonusTrans.CustomerCreditTransactionCreatedDate = dateNow;
                bonusTrans.CustomerCreditTransactionCreatedByIdUser = idUser;
                bonusTrans.CustomerCreditTransactionNote = "BONUS " + note;
            }

            // The top-up is saved before the bonus, and the balance is recomputed only after both
            // are stored.
            trans.Save();

            if (bonusTrans != null)
            {
                bonusTrans.Save();
            }

            ReCheckCustomerCreditBalance(creditBalance);

            return true;
        }

        /// <summary>
        /// Loads the balance by id and recomputes it. The result of LoadByPrimaryKey is not checked
        /// before the recompute.
        /// </summary>
        public static void ReCheckCustomerCreditBalance(long idCustomerCreditBalance)
        {
            CustomerCreditBalance cb = new CustomerCreditBalance();
            cb.LoadByPrimaryKey(idCustomerCreditBalance);

            ReCheckCustomerCreditBalance(cb);
        }

        /// <summary>
        /// Sets the stored amount to the sum of the grand totals of all active transactions of this
        /// balance and client, then saves it. Example: +100 top-up, +10 bonus and -35 price usage
        /// give 75. Cancelled rows are excluded, which is how cancellation gives credit back.
        /// </summary>
        public static void ReCheckCustomerCreditBalance(CustomerCreditBalance creditBalance)
        {
            CustomerCreditTransactionQuery q = new CustomerCreditTransactionQuery();
            q.Where(q.IdClient == creditBalance.IdClient.GetValueOrDefault(0),
                q.IdCustomerCreditBalance == creditBalance.IdCustomerCreditBalance,
                q.CustomerCreditTransactionStatus.Equal(Enumerator.CustomerCreditTransactionStatus.Active.ToInt()));
            q.ReadWriteDb();
            // A single aggregate column named "Total" is selected, so the collection holds at most
            // one row and that row carries only this column.
            q.Select(q.CustomerCreditTransactionGrandTotal.Sum().As("Total"));
            CustomerCreditTransactionCollection col = new CustomerCreditTransactionCollection();
            col.Load(q);

            // Any other pending change on the balance object, such as CustomerCreditLastUsed, is
            // saved along with the new amount.
            if (col.Count > 0)
            {
                decimal balance = (decimal)col[0].GetColumn("Total", decimal.Zero);

                creditBalance.CustomerCreditBalance = balance;
                creditBalance.Save();
            }
        }

        /// <summary>
        /// Gets the active credit balance for the customer. If none exists a new one is created.
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="customerAgentIdClient"></param>
        /// <returns></returns>
        public static CustomerCreditBalance GetIdCustomerCreditBalance(long idClient, long customerAgentIdClient, long idZone, bool fallBackToNoZone)
        {
            // Both the fallback and the creation step decide on counts first, and the rows are
            // loaded only at the end.
            CustomerCreditBalanceQuery q = new CustomerCreditBalanceQuery();

            q.Where(q.IdClient == idClient,
                q.CustomerIdClient == customerAgentIdClient,
                q.CustomerCreditBalanceStatus.Equal(Enumerator.CustomerCreditBalanceStatus.Active.ToInt()));

            // With idZone 0 or less no zone filter is added, so a balance of any zone can be
            // returned, not only a no-zone one.
            if (idZone > 0)
            {
                q.Where(q.IdZone.Equal(idZone));
            }

            if (q.GetRecordCount() <= 0)
            {
                // With fallback, a missing zone balance leads to a search for a balance whose zone
                // is null or 0.
                if (fallBackToNoZone)
                {
                    q = new CustomerCreditBalanceQuery();

                    q.Where(q.IdClient == idClient,
                        q.IdZone.IsNull() | q.IdZone.Equal(0),
                        q.CustomerIdClient == customerAgentIdClient,
                        q.CustomerCreditBalanceStatus.Equal(Enumerator.CustomerCreditBalanceStatus.Active.ToInt()));
                }

                if (q.GetRecordCount() <= 0)
                {
                    CustomerCreditBalance credBalance = new CustomerCreditBalance();
                    credBalance.IdClient = idClient;
                    credBalance.CustomerIdClient = customerAgentIdClient;

                    // A new balance gets a zone only when idZone is positive and fallback is off.
                    // Example: idZone 7 with fallback and nothing found creates a no-zone balance,
                    // while the same call without fallback creates a zone-7 balance.
                    if (idZone > 0 && !fallBackToNoZone)
                    {
                        credBalance.IdZone = idZone;
                    }

                    credBalance.CustomerCreditBalance = 0;
                    credBalance.CustomerCreditBalanceStatus = Enumerator.CustomerCreditBalanceStatus.Active.ToInt();
                    credBalance.Save();
                    return credBalance;
                }
            }

            CustomerCreditBalanceCollection col = new CustomerCreditBalanceCollection();
            col.Load(q);

            // When more than one balance matches, the first two are passed to
            // CorrectCustomerCreditBalanceDuplicates, and the first is still returned.
            if (col.Count > 1)
            {
                CorrectCustomerCreditBalanceDuplicates(col[0], col[1]);
            }

            if (col.Count > 0)
            {
                // A balance of zero or less found with fallback leads to one retry without
                // fallback, and the retry cannot recurse again. If the zone row exists the retry
                // returns that same row. If only an empty no-zone row exists, the retry creates a
                // new zone-specific balance.
                if (col[0].CustomerCreditBalance <= 0M && fallBackToNoZone && idZone > 0)
                { 
                    return GetIdCustomerCreditBalance(idClient: idClient, customerAgentIdClient: customerAgentIdClient, idZone: idZone, fallBackToNoZone: false);
                }

                return col[0];
            }

            // null is reached only when the load returns no rows after the count found some.
            return null;
        }

        private static void CorrectCustomerCreditBalanceDuplicates(CustomerCreditBalance toKeep, CustomerCreditBalance toDelete)
        {
        }

        /// <summary>
        /// Charges the customer's card for a prepaid topup and applies the credit to the customer's balance.
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="customerIdClient"></param>
        /// <param name="idClientCard"></param>
        /// <param name="topupAmount"></param>
        /// <param name="createdIdUser"></param>
        /// <returns></returns>
        public static Common.Dto.ProcessCreditCardTopupResultDto ProcessCreditCardTopup(long idClient, long customerIdClient, long idClientCard, decimal topupAmount, long createdIdUser)
        {
            // Runs in this order: validate the amount, reuse or build the invoice, charge the
            // card, then record the outcome and apply the credit. The returned ResultStr,
            // Successful and IdInvoice report how far it got.
            Common.Dto.ProcessCreditCardTopupResultDto ans = new Common.Dto.ProcessCreditCardTopupResultDto();

            // An amount of zero or less returns at once, with nothing written and nothing charged.
            if (topupAmount <= 0)
            {
                ans.ResultStr = "Topup amount required";
                return ans;
            }

            string prepaidPrefix = "PREPAID";
            string prepaidMethodTitle = "Prepaid Credit";

            Dictionary<object, string> topupLimitList = CustomerCreditBalanceHelper.GetTopupLimitList(idClient: idClient);

            // A top-up amount that matches a configured option uses that option's title for the
            // row and the price line. Otherwise "Prepaid Credit" is used.
            if (topupLimitList.ContainsKey(topupAmount))
            {
                prepaidMethodTitle = topupLimitList[topupAmount];                  
            }

            // AUD is used unless the client's setup settings supply a charge currency.
            Enumerator.CurrencyType chargeCurrency = Enumerator.CurrencyType.AUD;

            Common.Dto.ClientSetupSettingsDto currencyDto = ClientHelper.GetClientSetupSettings(idClient, idClient);

            if (currencyDto != null)
            {
                chargeCurrency = currencyDto.CurrencyClientCharges;
            }

            Invoice cci = new Invoice();

            ClientCard card = new ClientCard();
            card.LoadByPrimaryKey(idClientCard);

            // A topup invoice for the same customer and the same grand total, still unpaid
            // (payment status null or Unknown) and created within the last 24 hours UTC, is
            // reused, so a retried top-up does not build a second invoice.
            var qCCi = new InvoiceQuery();
            qCCi.Where(qCCi.IdClient == idClient,
                qCCi.CustomerAgentLimit == (int)Enumerator.CustomerAgentLimit.Customer,
                qCCi.CustomerAgentIdClient == customerIdClient,
                qCCi.InvoiceGrandTotal == topupAmount,
                (qCCi.InvoicePaymentStatus.IsNull() | qCCi.InvoicePaymentStatus == Enumerator.InvoicePaymentStatus.Unknown.ToInt()),
                qCCi.InvoiceCreatedDate > DateTime.UtcNow.AddDays(-1),
                qCCi.InvoiceType == Enumerator.InvoiceType.CustomerPrepaidTopup.ToInt());

            long idInvoice = 0;

            if (qCCi.GetRecordCount() > 0)
            {
                InvoiceCollection col = new InvoiceCollection();
                col.Load(qCCi);
                if (col.Count > 0)
                {
                    cci = col[0];
                    idInvoice = cci.IdInvoice;
                }
            }

            // When no invoice is reused, a one-row prepaid consignment is imported and priced, and
            // the price is then placed on a new topup invoice.
            if (idInvoice <= 0)
            {
                ClientHelper clientHelper = new ClientHelper();
                DortaNix.Common.ImportFramework.Consignments.ConsignmentImportDto consignmentImportDto = new Common.ImportFramework.Consignments.ConsignmentImportDto(clientHelper.GetClientDefaultTimeCultureDto(idClient));
                consignmentImportDto.Date = clientHelper.GetClientDefaultTimeNow(idClient).Date;

                // The consignment number is "PREPAID" followed by the client's next consignment
                // number.
                consignmentImportDto.Number = $"{prepaidPrefix}{clientHelper.NextConsignmentNumber(idClient, customerIdClient, 0)}";

                var customerContact = ClientContactHelper.GetClientContact(idClient, customerIdClient, Enumerator.ClientContactType.AccountsPayable);

                // Without an accounts payable contact the consignment carries no sender or
                // receiver address, and only CustomerName is filled.
                if (customerContact != null)
                {
                    consignmentImportDto.SenderName = clientHelper.GetClientName(customerIdClient);
                    consignmentImportDto.ReceiverName = consignmentImportDto.SenderName;
                    consignmentImportDto.SenderAddress = customerContact.ClientContactAddress1;
                    consignmentImportDto.SenderAddress2 = customerContact.ClientContactAddress2;
                    consignmentImportDto.SenderEmail = customerContact.ClientContactEmail;
                    // The contact name replaces the client name set above, and the receiver later
                    // copies it, so both parties end up with the contact name.
                    consignmentImportDto.SenderName = customerContact.ClientContactName;
                    consignmentImportDto.ConsignmentSenderPhone = customerContact.ClientContactPhone;

                    consignmentImportDto.ReceiverAddress = consignmentImportDto.SenderAddress;
                    consignmentImportDto.ReceiverAddress2 = consignmentImportDto.SenderAddress2;
                    consignmentImportDto.ReceiverEmail = consignmentImportDto.SenderEmail;
                    consignmentImportDto.ReceiverName = consignmentImportDto.SenderName;
                    consignmentImportDto.ConsignmentReceiverPhone = consignmentImportDto.ConsignmentSenderPhone;

                    // The suburb, postcode and state are filled only when the contact's suburb can
                    // be found, and the receiver copies the sender.
                    var suburb = SuburbHelper.GetSuburb(customerContact.ClientContactIdSuburb.GetValueOrDefault(0));

                    if (suburb != null)
                    {
                        consignmentImportDto.SenderSuburb = suburb.Suburb;
                        consignmentImportDto.SenderIdSuburb = suburb.IdSuburb;
                        consignmentImportDto.SenderPostcode = suburb.Postcode;
                        consignmentImportDto.SenderState = suburb.State;

                        consignmentImportDto.ReceiverSuburb = consignmentImportDto.SenderSuburb;
                        consignmentImportDto.ReceiverIdSuburb = consignmentImportDto.SenderIdSuburb;
                        consignmentImportDto.ReceiverPostcode = consignmentImportDto.SenderPostcode;
                        consignmentImportDto.ReceiverState = consignmentImportDto.SenderState;
                    }
                }

                consignmentImportDto.CustomerName = clientHelper.GetClientName(customerIdClient);


                //Add Rows
                var conImport = new Common.ImportFramework.Consignments.ConsignmentRowImportDto();
                // A single row of quantity 1 and weight 1, named after the top-up option, stands
                // for the top-up.
                conImport.Qty = 1;
                conImport.Description = prepaidMethodTitle;
                conImport.Weight = 1;
                consignmentImportDto.Rows.Add(conImport);
                //Add Rows


                //Lookup Checks
                Common.ImportFramework.Consignments.DataLookupConsignmentImport dataCheck = new Common.ImportFramework.Consignments.DataLookupConsignmentImport();

                dataCheck.DataChecksConsignmentManfiest(idClient, consignmentImportDto, 0, null);
                //Lookup Checks


                //Validation
                Common.ImportFramework.Consignments.ValidateConsignmentImport validationCheck = new Common.ImportFramework.Consignments.ValidateConsignmentImport();

                validationCheck.ValidateConsignmentManfiest(idClient, consignmentImportDto);
                //Validation

                ConsignmentHelper ch = new ConsignmentHelper();

                consignmentImportDto.ConsignmentCreatedType = Enumerator.ConsignmentCreatedType.PrepaidTopup;

                // Any result other than "Success" leaves idInvoice at 0, so the method returns the
                // failure message without charging.
                var result = ch.ImportConsignment(idClient, 0, consignmentImportDto, false, 0);

                if (result.ResultDto.Result == "Success")
                {
                    Consignment cons = new Consignment();
                    if (cons.LoadByPrimaryKey(result.IdConsignment))
                    {
                        // The consignment is marked Completed and price checking is turned off
                        // before the price is built by hand below.
                        cons.ConsignmentPriceCheck = false;
                        cons.ConsignmentStatus = Enumerator.ConsignmentStatus.Completed.ToString();
                        cons.Save();

                        Enumerator.PriceType priceType = Enumerator.PriceType.ConsignmentManualCustomer;
                        // An existing system-generated manual customer price, if one exists,
                        // supplies the cubic-conversion flag and the from and to zones for the
                        // rate result.
                        Price p = PriceHelper.GetSystemGeneratedPriceRow(cons.IdConsignment, priceType, 0);

                        //BuildRateServiceResult
                        Common.Dto.RateServiceRequestDto request = new Common.Dto.RateServiceRequestDto(cons, priceType, 0);

                        if (p != null)
                        {
                            request.PriceIgnoreCubicConversion = p.PriceIgnoreCubicConversion.GetValueOrDefault(false);
                        }

                        request.CustomerIdClient = cons.ConsignCustomerIdClient.GetValueOrDefault(0);

                        Common.Dto.RateServiceDetailDto rateServiceDetailDto = new Common.Dto.RateServiceDetailDto(request);

                        // The rate result holds one flat-rate row with quantity 1 at topupAmount,
                        // so the price reflects the top-up amount rather than a rate-card lookup.
                        Common.Dto.RateServiceDetailRowDto rateServiceDetailRow = new Common.Dto.RateServiceDetailRowDto(new Common.Dto.RateServiceRequestRowDto(), Enumerator.RateServicePriceType.FlatRate, prepaidMethodTitle, rateServiceDetailDto);
                        rateServiceDetailRow.AddValue(1M, topupAmount, Enumerator.RateServicePriceType.FlatRate);
                        rateServiceDetailDto.ItemRowList.Add(rateServiceDetailRow);

                        RateCalculatorLogicHelperDto calcHelperDto = new RateCalculatorLogicHelperDto();

                        if (p != null)
                        {
                            calcHelperDto.SenderZone = ZoneHelper.GetZoneName(idZone: p.PriceRatingFromIdZone.GetValueOrDefault(0), idClient: idClient);
                            calcHelperDto.ReceiverZone = ZoneHelper.GetZoneName(idZone: p.PriceRatingToIdZone.GetValueOrDefault(0), idClient: idClient);
                            calcHelperDto.FromIdZoneRating = p.PriceRatingFromIdZone.GetValueOrDefault(0);
                            calcHelperDto.ToIdZoneRating = p.PriceRatingToIdZone.GetValueOrDefault(0);
                        }

                        calcHelperDto.FromIdSuburb = cons.SenderIdSuburb.GetValueOrDefault(0);
                        calcHelperDto.ToIdSuburb = cons.ReceiverIdSuburb.GetValueOrDefault(0);

                        calcHelperDto.LabelRouteZoneFrom = cons.ConsignmentLabelRouteFromZone;
                        calcHelperDto.LabelRouteZoneTo = cons.ConsignmentCustomerPriceToZone;
                        calcHelperDto.ServiceLevel = cons.ConsignmentServiceType;
                        calcHelperDto.TotalQty = cons.ConsignmentTotalQty.GetValueOrDefault(0);
                        calcHelperDto.TotalWeight = cons.ConsignmentTotalWeight.GetValueOrDefault(0);
                        calcHelperDto.TotalCubic = cons.ConsignmentTotalCubic.GetValueOrDefault(0M);
                        calcHelperDto.IsPointToPoint = cons.ConsignmentIsPointToPoint.GetValueOrDefault(false);

                        rateServiceDetailDto.RateCalcHelper = calcHelperDto;
                        rateServiceDetailDto.RateTypeOfRate = Enumerator.RateType.ServiceCustomer;

                        // Service tax is inserted first and then converted to inclusive. The
                        // invoice grand total charged below comes from the resulting price.
                        RateCalculator.InsertServiceTax(rateServiceDetailDto, calcHelperDto);
                        RateCalculator.ConvertTaxToInclusive(rateServiceDetailDto);

                        rateServiceDetailDto.IsDefaultRateLevel = true;
                        rateServiceDetailDto.IsDefaultRateSchedule = true;

                        Common.Dto.RateServiceResultDto resultDto = new Common.Dto.RateServiceResultDto(new Common.Dto.RateServiceRequestDto());
                        resultDto.Results.Add(rateServiceDetailDto);

                        // A positive price id is added to a new CustomerPrepaidTopup invoice, and
                        // that invoice is loaded into cci for the charge.
                        long idPrice = PriceHelper.AddConsignmentPrice(createdIdUser, priceType, cons, resultDto, 0, customerIdClient, true);


                        if (idPrice > 0)
                        {
                            idInvoice = InvoiceHelper.AddPriceToInvoice(idPrice, 0, createdIdUser, cons.ConsignmentDate, Enumerator.InvoiceType.CustomerPrepaidTopup);

                            if (idInvoice > 0)
                            {
                                cci.LoadByPrimaryKey(idInvoice);
                            }
                        }
                    }
                }
            }

            // This message stays as the result whenever no invoice was reused or created.
            ans.ResultStr = "Failed - Please try again.";

            if (idInvoice > 0)
            {
                // The invoice is approved and marked as a prepaid topup before the charge is sent,
                // whether it was reused or new.
                cci.InvoiceStatus = Enumerator.InvoiceStatus.ApprovedPendingExport.ToInt();
                cci.InvoiceMemo = "PREPAID";
                cci.InvoiceType = Enumerator.InvoiceType.CustomerPrepaidTopup.ToInt();
                cci.Save();

                ClientCardTxn cct = new ClientCardTxn();
                cct.ClientCardTxnCreatedDate = DateTime.UtcNow;
                // The card transaction is saved as Pending before the charge, so a record exists
                // even if the charge call does not return.
                cct.ClientCardTxnStatus = Enumerator.ClientCardTxnStatus.Pending.ToInt();
                cct.ClientCardTxnAmount = cci.InvoiceGrandTotal;
                cct.ClientCardTxnCurrency = (int)chargeCurrency;
                cct.IdInvoice = idInvoice;
                cct.IdClient = idClient;
                cct.ClientCardTxnIdUser = createdIdUser;
                cct.IdClientCard = idClientCard;
                cct.Save();

                Common.Dto.MerchantTransactionDto transaction = new Common.Dto.MerchantTransactionDto();

                transaction.IdClientCard = card.IdClientCard;

                //If not Braintree Merchant
                if (card.ClientCardMerchantApiLimited.GetValueOrDefault(0) != Enumerator.MerchantApi.Braintree.ToInt())
                {
                    transaction.CardNumber = HelperMethods.DecryptCreditCard(card.ClientCardNumber);
                    transaction.CardName = card.ClientCardName;
                    transaction.CardType = card.ClientCardType.ToEnum<Enumerator.CreditCardType>();
                    transaction.ExireDate = card.ClientExpireDate;
                }

                transaction.TransactionType = Enumerator.MerchantTransactionType.Payment;
                // The amount is sent in cents. Example: an invoice total of 49.95 becomes 4995.
                transaction.ValueInCents = cci.InvoiceGrandTotal * 100;
                transaction.Currency = chargeCurrency;
                transaction.OrderNumber = cci.InvoiceNumber;

                // The charge is sent outside the transaction scope below. The scope covers only
                // the saves that record the outcome.
                var result = Common.Comminucations.CreditCardProxy.SendPaymentRequest(idClient, transaction);

                ans.IdInvoice = idInvoice;

                if (result.Result)
                {
                    cct.ClientCardTxnStatus = Enumerator.ClientCardTxnStatus.Success.ToInt();

                    ans.ResultStr = "Payment Successfull";
                    ans.Successful = true;
                }
                else
                {
                    cct.ClientCardTxnStatus = Enumerator.ClientCardTxnStatus.Failed.ToInt();
                    cct.ClientCardTxnResultNote = result.ErrorNote;

                    ans.ResultStr = "Credit card payment failed with following message:<br/>" + result.ErrorNote;
                }

                // The gateway transaction id and settlement batch are stored whether the charge
                // succeeded or failed.
                cct.ClientCardTxnResultTxnId = result.ServerTxnID;
                cct.ClientCardTxnSettlementBatch = result.SettlementBatchId;

                // The card transaction update, the invoice payment and the credit posting are
                // saved inside one EntitySpaces transaction scope, which is committed by Complete.
                using (var scope = new EntitySpaces.Interfaces.esTransactionScope())
                {
                    cct.Save();

                    cci = new BusinessObjects.Invoice();

                    // The invoice is reloaded fresh, and it is marked paid and credited only when
                    // the charge succeeded.
                    if (cct.ClientCardTxnStatus == Enumerator.ClientCardTxnStatus.Success.ToInt() && cci.LoadByPrimaryKey(idInvoice))
                    {
                        cci.InvoicePaymentAmount = cci.InvoiceGrandTotal;
                        cci.InvoicePaymentStatus = Enumerator.InvoicePaymentStatus.PaidPendingExportCheck.ToInt();
                        cci.Save();

                        // The credit amount is the invoice grand total, so a bonus applies only
                        // when that total equals a configured CreditValue. If posting fails, only
                        // the message changes, and the scope still completes with the payment
                        // recorded.
                        if (!CustomerCreditBalanceHelper.AddCustomerCreditTransaction(idClient: idClient,
                            idZone: 0,
                            customerAgentIdClient: customerIdClient,
                            idUser: createdIdUser,
                            note: "Prepaid Topup, Inv: " + cci.InvoiceNumber,
                            amount: cci.InvoiceGrandTotal))
                        {
                            ans.ResultStr = "Failed to apply prepaid credit, please contact our accounts department.";
                        }
                    }

                    scope.Complete();
                }
            }

            return ans;
        }
    }
}
