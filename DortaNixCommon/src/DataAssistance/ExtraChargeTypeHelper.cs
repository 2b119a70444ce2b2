/*
 * Gives each client's extra charge types (additional services) to several callers and applies the
 * rule-based auto-add logic to consignments. The list and lookup methods query enabled types for
 * one client and store their results in CacheGlobal.Instance, under a CacheKeys entry and a string
 * key built from their arguments; a cache hit returns the stored instance itself.
 * AddAutoExtraCharges drives the rule path: it adds the dangerous goods link, cancels duplicate
 * system charges, builds one fact dictionary with PopulateDataFilter, matches each type's logic
 * with LogicTree, and then calls AddAutoAddExtraChargeToConsignment or cancels the stale charge.
 * Rules that depend on other services get one more pass, because facts are gathered before any add
 * in a pass. GetIdExtraChargeByName and GetExtraChargeRateHelper feed AllowAddExtraCharge,
 * GetMaxExtraChargeForConsignment and approval checks.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using System.Web.Security;
using System.Data;

using Newtonsoft.Json;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Extra charge type helper functions
    /// </summary>
    public class ExtraChargeTypeHelper
    {
        /// <summary>
        /// Builds the id-to-name list of extra charge types offered for a customer and service
        /// level, cached for 120 under the key "idClient_customerIdClient_serviceLevel". When the
        /// price module is on and a customer is given, the list is rebuilt from default rates and
        /// then adjusted by the customer's rate schedule lines.
        /// </summary>
        public static Dictionary<Object, String> GetExtraChargesBasedOnRateExists(long idClient, long customerIdClient, string serviceLevel)
        {
            // A null serviceLevel formats as an empty segment, so a null and an empty service
            // level share one cache entry, for example "12_0_".
            string key = string.Format("{0}_{1}_{2}", idClient, customerIdClient, serviceLevel);
            // A value of any other type stored under this key is ignored, and the list is rebuilt
            // and cached again over it.
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetExtraChargesBasedOnRateExists, key);
            if (item != null && item is Dictionary<Object, String>)
            {
                // The cached dictionary is returned as it is, with no copy, so later callers get
                // the same instance.
                return (Dictionary<Object, String>)item;
            }
            // Keys are ids boxed as object. An object-keyed lookup matches only a boxed value of
            // the same numeric type, so every ContainsKey and Remove below must pass the same type
            // as IdExtraChargeTypes.
            Dictionary<Object, String> uiList = new Dictionary<Object, String>();

            // The type query filters on client and enabled flag only. Service level and customer
            // tag exclusions are applied in memory in the loop below.
            BusinessObjects.ExtraChargeTypeQuery qryRc = new BusinessObjects.ExtraChargeTypeQuery();
            qryRc.Where(
                qryRc.IdClient.Equal(idClient)
                , qryRc.ExtraChargeTypeEnabled.Equal(true)
                );
            // Name order here gives the first uiList its order before the final sort. The rate
            // pass and the final sort do not depend on it.
            qryRc.OrderBy(qryRc.ExtraChargeName.Ascending);

            BusinessObjects.ExtraChargeTypeCollection collExtraChargeType = new BusinessObjects.ExtraChargeTypeCollection();
            // The loaded collection is walked twice: once to apply exclusions, and once more to
            // seed the default-rate list when the price module is on.
            collExtraChargeType.Load(qryRc);

            // Empty means no service level was given. Every exclusion test below first checks for
            // String.Empty, so an empty level turns off service-level exclusion.
            string serviceLevelLower = String.Empty;
            // This stays empty when the service level has no parent entry, and an empty parent is
            // never compared against the exclusion list.
            string parentServiceLevel = String.Empty;

            // The parent service level is checked as well, so a type that excludes a parent level
            // also excludes every child level that maps to it.
            Dictionary<string, string> serviceLevelToParent = ConsignmentServiceTypeHelper.GetChildServiceLevelToParentName(idClient);
            // Both the child and the parent names are compared in lower case with whitespace
            // trimmed, because the exclusion list is lower-cased before it is tokenised.
            if (serviceLevel != null && serviceLevelToParent.ContainsKey(serviceLevel))
            {
                // The map is looked up with serviceLevel exactly as passed, before any trim or
                // lower-casing, so a padded or differently cased level finds no parent.
                parentServiceLevel = serviceLevelToParent[serviceLevel].ToLower().Trim();
            }
            if (serviceLevel != null)
            {
                // Trimming and lower-casing make " Express " and "express" compare equal against
                // the lower-cased exclusion tokens.
                serviceLevelLower = serviceLevel.Trim().ToLower();
            }

            string customerGroupDataFilterTags = string.Empty;
            // A customerIdClient of zero or less leaves the tags empty, which turns off the
            // customer tag exclusion below.
            if (customerIdClient > 0)
            {
                // The customer's tag string is lower-cased once here, so that the substring tests
                // below compare like with like against the lower-cased exclusion tags.
                customerGroupDataFilterTags
                    = (new ClientHelper()).GetClientDataFilterTag(customerIdClient)
                    .ToLower()
                    ;
            }

            // listEc holds every enabled type that passed both exclusions. The rate pass uses it
            // to check that a rate line names a known type and to get that type's display name.
            Dictionary<long, ExtraChargeType> listEc = new Dictionary<long, ExtraChargeType>();
            // This holds the ids hidden by service level or customer tag. The rate-based pass
            // below reads it so that no rate can bring an excluded type back.
            List<long> excludeFromInvFltr = new List<long>();
            // The service-level check runs before the customer tag check. A type hit by both is
            // recorded once, by the first check, and the second check is skipped by continue.
            foreach (ExtraChargeType ec in collExtraChargeType)
            {
                // A type excluded by service level skips the add at the end of this loop, so it
                // never appears in listEc or in the first uiList.
                if (serviceLevelLower != string.Empty && ec.ExtraChargeExcludeServiceLevels.Trim() != String.Empty)
                {
                    // List Contains compares whole tokens, so an exclusion token "express" hides
                    // only the level "express" and not "express plus".
                    List<string> excludeServiceLevelList = ec.ExtraChargeExcludeServiceLevels.ToLower().TokeniseCsvString();
                    if (excludeServiceLevelList.Contains(serviceLevelLower)
                        || (parentServiceLevel != string.Empty && excludeServiceLevelList.Contains(parentServiceLevel))
                        )
                    {
                        // The guard keeps each id in the exclusion list at most once, because both
                        // checks can add the same id.
                        if (!excludeFromInvFltr.Contains(ec.IdExtraChargeTypes))
                        {
                            excludeFromInvFltr.Add(ec.IdExtraChargeTypes);
                        }
                        // continue skips the customer tag check and the add at the end of the loop
                        // for this type.
                        continue;
                    }
                }

                // When the customer has no tags or the type lists no excluded tags, the type
                // passes straight to the add below.
                if (customerGroupDataFilterTags != string.Empty && ec.ExtraChargeExcludeCustomerDataFilterTags.Trim() != String.Empty)
                {
                    // The exclusion text is lower-cased before tokenising, so tags match
                    // regardless of how they were typed on the type.
                    List<string> excludeCustomerGroupDataFilterTagsList = ec.ExtraChargeExcludeCustomerDataFilterTags.ToLower().TokeniseCsvString();

                    // A type excluded by customer tag is left out of listEc and uiList, as one
                    // excluded by service level is.
                    foreach (string dftag in excludeCustomerGroupDataFilterTagsList)
                    {
                        string dftagPrepared = dftag;
                        // Each tag is wrapped in dashes before the substring test, so "ab" becomes
                        // "-ab-" and matches only a whole tag inside a customer string such as
                        // "-ab-cd-", not "-abc-".
                        if (!dftagPrepared.StartsWith("-"))
                        {
                            dftagPrepared = "-" + dftag;
                        }
                        if (!dftagPrepared.EndsWith("-"))
                        {
                            dftagPrepared = dftagPrepared + "-";
                        }
                        // The customer string was lower-cased above, and each prepared tag comes
                        // from the lower-cased list, so this ordinal substring test is in effect
                        // case-insensitive.
                        if (customerGroupDataFilterTags.Contains(dftagPrepared))
                        {
                            if (!excludeFromInvFltr.Contains(ec.IdExtraChargeTypes))
                            {
                                excludeFromInvFltr.Add(ec.IdExtraChargeTypes);
                            }
                        }
                    }
                    // The skip decision is taken after all tags are tried, so one matching tag is
                    // enough to leave the type out.
                    if (excludeFromInvFltr.Contains(ec.IdExtraChargeTypes))
                    {
                        continue;
                    }
                }

                // Dictionary.Add throws on a duplicate key, but ids come from distinct rows of one
                // query, so each id is added only once.
                listEc.Add(ec.IdExtraChargeTypes, ec);
                // Names are HTML-escaped for display. The dictionary therefore holds display text,
                // not the raw stored name.
                uiList.Add(ec.IdExtraChargeTypes, ec.ExtraChargeName.EscapeHtmlChar());
            }

            // With the price module on and a known customer, the first uiList is thrown away. Only
            // types with a positive default customer rate or rate percent start the new list.
            if (GeneralHelper.PriceModuleModuleEnabled(idClient) && customerIdClient > 0)
            {
                // Replacing the dictionary drops every type that has no default customer rate.
                // Such types can come back only through an active rate line below.
                uiList = new Dictionary<object, string>();

                foreach (ExtraChargeType ec in collExtraChargeType)
                {
                    // The exclusions from the first pass are reused, so a type hidden by service
                    // level or customer tag is not seeded here even when it has a default rate.
                    if (!excludeFromInvFltr.Contains(ec.IdExtraChargeTypes))
                    {
                        // A null rate or percent counts as 0. For example, a rate of null with a
                        // percent of 5 qualifies, while null and 0 do not.
                        if (ec.ExtraChargeDefaultCustomerRate.GetValueOrDefault(0) > 0 || ec.ExtraChargeDefaultCustomerRatePercent.GetValueOrDefault(0) > 0)
                        {
                            uiList.Add(ec.IdExtraChargeTypes, ec.ExtraChargeName.EscapeHtmlChar());
                        }
                    }
                }

                // This looks up the customer's service-customer rate. A null result means the
                // customer has none, and the client default rate is tried next.
                Rate customerRate = RateHelper.GetRatesByCustomerAgent(
                          idClient, customerIdClient, RateType.ServiceCustomer, true);

                // With no customer-specific service rate, the first active default rate of the
                // client is used. With no default rate either, only the default-rate list remains.
                if (customerRate == null)
                {
                    // Only IdRate is selected, so a rate taken from this query carries just its
                    // id. Only IdRate is read from customerRate below.
                    BusinessObjects.RateQuery activeDefaultRateQry = new BusinessObjects.RateQuery("q6");
                    activeDefaultRateQry.Select(activeDefaultRateQry.IdRate);
                    activeDefaultRateQry.Where(activeDefaultRateQry.IdClient.Equal(idClient)
                    , activeDefaultRateQry.RateStatus.Equal((int)RateStatus.Active)
                    , activeDefaultRateQry.RateIsDefault.Equal(true)
                    );
                    BusinessObjects.RateCollection collDefaultActiveRate = new BusinessObjects.RateCollection();
                    collDefaultActiveRate.Load(activeDefaultRateQry);
                    // There is no OrderBy on this query, so when several active default rates
                    // exist, which one comes first is left to the database.
                    if (collDefaultActiveRate.Count > 0)
                    {
                        customerRate = collDefaultActiveRate[0];
                    }
                }

                if (customerRate != null)
                {
                    // This subquery selects the shadow rate ids referenced by active schedules of
                    // the customer rate, so that schedules of those shadow rates are included as
                    // well.
                    BusinessObjects.RateScheduleQuery shadowMarginRateSchedQry = new BusinessObjects.RateScheduleQuery("q2B");
                    // Only active schedules of the customer rate that point at a shadow rate are
                    // selected. Their shadow ids feed the In test of the next query.
                    shadowMarginRateSchedQry.Where(shadowMarginRateSchedQry.IdRate.Equal(customerRate.IdRate)
                        , shadowMarginRateSchedQry.RateScheduleStatus.Equal((int)RateScheduleStatus.Active)
                        , shadowMarginRateSchedQry.RateScheduleShadowIdRate.IsNotNull()
                        );
                    shadowMarginRateSchedQry.Select(shadowMarginRateSchedQry.RateScheduleShadowIdRate);

                    // The schedule query includes schedules of the customer rate itself and of
                    // every shadow rate found above.
                    BusinessObjects.RateScheduleQuery rateSchedQry = new BusinessObjects.RateScheduleQuery("q2");
                    // Only schedules valid at this moment in UTC are used, with both bounds
                    // exclusive, and only those that are not themselves shadow schedules.
                    rateSchedQry.Where(
                        rateSchedQry.Or(
                            rateSchedQry.IdRate.Equal(customerRate.IdRate)
                            , rateSchedQry.IdRate.In(shadowMarginRateSchedQry)
                            )
                        , rateSchedQry.RateScheduleStartDate.LessThan(DateTime.UtcNow)
                        , rateSchedQry.RateScheduleEndDate.GreaterThan(DateTime.UtcNow)
                        , rateSchedQry.RateScheduleStatus.Equal((int)RateScheduleStatus.Active)
                        , rateSchedQry.RateScheduleShadowIdRate.IsNull()
                        );
                    // Only the schedule id is selected, because this query serves as an In
                    // subquery for the service level query.
                    rateSchedQry.Select(rateSchedQry.IdRateSchedule);

                    // The service level query narrows the chain to active service levels that
                    // belong to the current schedules.
                    BusinessObjects.RateServiceLevelQuery rateSlQry = new BusinessObjects.RateServiceLevelQuery("q3");
                    rateSlQry.Where(rateSlQry.IdRateSchedule.In(rateSchedQry)
                        , rateSlQry.RateServiceLevelStatus.Equal((int)RateServiceLevelStatus.Active)
                        );
                    // The service level id is selected so that this query can act as the In
                    // subquery of the extra charge line query.
                    rateSlQry.Select(rateSlQry.IdRateServiceLevel);

                    // The line query is the last link of the nested chain: active extra charge
                    // lines of those service levels. The whole chain runs as one statement when it
                    // is loaded.
                    BusinessObjects.RateServiceLevelExtraChargesQuery rateScQry = new BusinessObjects.RateServiceLevelExtraChargesQuery("q4");
                    rateScQry.Where(rateScQry.IdRateServiceLevel.In(rateSlQry)
                        , rateScQry.RateServiceLevelExtraChargeStatus.Equal((int)RateServiceLevelExtraChargeStatus.Active)
                        );

                    BusinessObjects.RateServiceLevelExtraChargesCollection coll = new BusinessObjects.RateServiceLevelExtraChargesCollection();
                    // Lines of the customer rate and of its shadow rates all come back in one
                    // collection, with no order set.
                    coll.Load(rateScQry);

                    // Each rate line can both add and remove a type. Lines are applied in load
                    // order, so a later line can undo an earlier one for the same type.
                    foreach (BusinessObjects.RateServiceLevelExtraCharges rateSc in coll)
                    {

                        // A default rate of exactly -1 removes the type from the list. Any other
                        // non-zero value adds it if it is not already present. Zero leaves the
                        // list unchanged.
                        if (rateSc.RateServiceLevelExtraChargeDefaultRate == decimal.MinusOne)
                        {
                            // GetValueOrDefault(0) maps a line with a null type id to 0, which
                            // matches no key, so that line removes nothing.
                            if (uiList.ContainsKey(rateSc.IdExtraChargeTypes.GetValueOrDefault(0)))
                            {
                                // Removing a type here also undoes an add made by an earlier line
                                // or by the default-rate seeding above.
                                uiList.Remove(rateSc.IdExtraChargeTypes.GetValueOrDefault(0));
                            }
                        }
                        else if (rateSc.RateServiceLevelExtraChargeDefaultRate != 0)
                        {
                            // Re-adding needs the type to be enabled for the client (present in
                            // listEc) and not excluded, so a rate line alone cannot offer an
                            // unknown or excluded type.
                            if (!uiList.ContainsKey(rateSc.IdExtraChargeTypes.GetValueOrDefault(0)))
                            {
                                // A positive or negative rate other than -1 counts as an add. For
                                // example, a line with rate 12.50 offers its type as long as the
                                // type passed the exclusions.
                                if (listEc.ContainsKey(rateSc.IdExtraChargeTypes.GetValueOrDefault(0)))
                                {
                                    if (!excludeFromInvFltr.Contains(rateSc.IdExtraChargeTypes.GetValueOrDefault(0)))
                                    {
                                        uiList.Add(rateSc.IdExtraChargeTypes.GetValueOrDefault(0)
                                        , listEc[rateSc.IdExtraChargeTypes.GetValueOrDefault(0)].ExtraChargeName.EscapeHtmlChar()
                                        );
                                    }
                                }
                            }
                        }

                        // The percent-of-rate field follows the same rule as the flat rate: -1
                        // removes, another non-zero value adds, and null counts as 0.
                        if (rateSc.RateServiceLevelExtraChargePercentOfRate.GetValueOrDefault(0) == decimal.MinusOne)
                        {
                            // A percent of -1 removes the type even when the flat rate on the same
                            // line has just added it, because the percent test runs second.
                            if (uiList.ContainsKey(rateSc.IdExtraChargeTypes.GetValueOrDefault(0)))
                            {
                                uiList.Remove(rateSc.IdExtraChargeTypes.GetValueOrDefault(0));
                            }
                        }
                        else if (rateSc.RateServiceLevelExtraChargePercentOfRate.GetValueOrDefault(0) != 0)
                        {
                            // The add is skipped when the type is already present, so the display
                            // name stays the one set first.
                            if (!uiList.ContainsKey(rateSc.IdExtraChargeTypes.GetValueOrDefault(0)))
                            {
                                // The same listEc gate as the flat-rate add applies: the type must
                                // be enabled for the client and not excluded.
                                if (listEc.ContainsKey(rateSc.IdExtraChargeTypes.GetValueOrDefault(0)))
                                {
                                    if (!excludeFromInvFltr.Contains(rateSc.IdExtraChargeTypes.GetValueOrDefault(0)))
                                    {
                                        uiList.Add(rateSc.IdExtraChargeTypes.GetValueOrDefault(0)
                                        , listEc[rateSc.IdExtraChargeTypes.GetValueOrDefault(0)].ExtraChargeName.EscapeHtmlChar()
                                        );
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The list is sorted after all adds and removes, because removals and re-adds do not
            // keep the query's name order.
            uiList = uiList.SortDictionary();

            // The cached dictionary is the same instance that callers receive. Changing it on the
            // caller side would change the cached copy.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetExtraChargesBasedOnRateExists, uiList, 120, key);
            // The same sorted instance has just been cached and is returned here.
            return uiList;
        }

        /// <summary>
        /// Collects the distinct export rule names referenced by any enabled type's auto-add logic,
        /// cached for 500 under the client id.
        /// </summary>
        public static List<string> GetListOfExportRuleNamesThatMayTriggerExtraCharge(long idClient)
        {
            // The key is the client id alone, so each client has one list.
            string key = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetListOfExportRuleNamesThatMayTriggerExtraCharge, key);
            // Only a cached List<string> is accepted; anything else under the key is rebuilt.
            if (item != null && item is List<string>)
            {
                return (List<string>)item;
            }
            // Names are kept in first-seen order across the types, with no sorting.
            List<string> uiList = new List<string>();

            // Only enabled types of the client are read. A rule on a disabled type never
            // contributes a name.
            BusinessObjects.ExtraChargeTypeQuery qryRc = new BusinessObjects.ExtraChargeTypeQuery();
            qryRc.Where(
                qryRc.IdClient.Equal(idClient)
                , qryRc.ExtraChargeTypeEnabled.Equal(true)
                );
            // Only the name and the logic text are loaded, because only the logic is parsed.
            qryRc.Select(qryRc.ExtraChargeName, qryRc.ExtraChargeAutoAddLogic);

            BusinessObjects.ExtraChargeTypeCollection coll = new BusinessObjects.ExtraChargeTypeCollection();
            // The auto-add logic is read through ToLower with no null guard, so each loaded type
            // is expected to have some logic text.
            coll.Load(qryRc);

            foreach (BusinessObjects.ExtraChargeType ec in coll)
            {
                // A cheap lower-case substring check comes first, so the rule tree is parsed only
                // for logic that mentions the export-rule field.
                if (ec.ExtraChargeAutoAddLogic.ToLower().Contains(LogicRuleFields.ExtraChargeTypeRules.ExportRuleName.ToString().ToLower()))
                {
                    // A parse failure in one type's logic is logged and that type is skipped. The
                    // remaining types are still collected and the list is still cached.
                    try
                    {
                        // A fresh parser is created for each type, so no node state is carried
                        // over from one type's logic to the next.
                        LogicTree.LogicTree logicTree = new LogicTree.LogicTree();
                        // GetAllNodes flattens the rule into its field/value nodes, so names are
                        // found at any depth of nesting.
                        List<ExpressionNode> listNodes = logicTree.GetAllNodes(ec.ExtraChargeAutoAddLogic);
                        foreach (ExpressionNode eNode in listNodes)
                        {
                            // The node value is a CSV list, so a single node can contribute
                            // several rule names. Names are compared case-sensitively when
                            // removing duplicates.
                            if (eNode.Name.ToLower() == LogicRuleFields.ExtraChargeTypeRules.ExportRuleName.ToString().ToLower())
                            {
                                // Each CSV token is one rule name. For example, a value "a,b" adds
                                // "a" and "b".
                                foreach (string extRuleName in eNode.Value.TokeniseCsvString())
                                {
                                    if (!uiList.Contains(extRuleName))
                                    {
                                        // Names are kept in the case written in the rule, unlike
                                        // the lower-cased export names built in
                                        // PopulateDataFilter.
                                        uiList.Add(extRuleName);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The logged type contributes nothing, and the loop moves on to the next
                        // type.
                        ex.Log();
                    }
                }
            }

            // An empty list is cached as well, so a client with no export-rule logic is not
            // queried again until the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetListOfExportRuleNamesThatMayTriggerExtraCharge, uiList, 500, key);
            return uiList;
        }

        /// <summary>
        /// Returns the trimmed, lower-cased, distinct names of enabled types flagged to disable
        /// ATL, cached for 500.
        /// </summary>
        public static List<string> GetExtraChargesThatDisableATL(long idClient)
        {
            // The key is the client id alone.
            string key = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetExtraChargesThatDisableATL, key);
            if (item != null && item is List<string>)
            {
                return (List<string>)item;
            }
            // The query filters on client, the enabled flag and the disable-ATL flag, and loads
            // only names.
            BusinessObjects.ExtraChargeTypeQuery qryRc = new BusinessObjects.ExtraChargeTypeQuery();
            qryRc.Where(
                qryRc.IdClient.Equal(idClient)
                , qryRc.ExtraChargeTypeEnabled.Equal(true)
                , qryRc.ExtraChargeDisableAtl.Equal(true)
                );
            qryRc.Select(qryRc.ExtraChargeName);

            BusinessObjects.ExtraChargeTypeCollection coll = new BusinessObjects.ExtraChargeTypeCollection();
            // All matching rows are loaded. Duplicate names are removed below after normalising.
            coll.Load(qryRc);

            List<string> returnValue = new List<string>();
            foreach (BusinessObjects.ExtraChargeType ec in coll)
            {
                // Normalising lets callers compare with a trimmed, lower-cased name. For example,
                // " Tail Lift" and "tail lift" become one entry.
                string name = ec.ExtraChargeName.ToLower().Trim();
                // Two types whose names differ only in case or padding give one entry.
                if (!returnValue.Contains(name))
                {
                    returnValue.Add(name);
                }
            }

            // The list is cached for 500, like the export-rule list, while most lists here use
            // 120.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetExtraChargesThatDisableATL, returnValue, 500, key);
            return returnValue;
        }

        /// <summary>
        /// Lists enabled types shown for futile pickups, with id, title and whether quantity is
        /// required, cached for 120.
        /// </summary>
        public static List<ExtraChargeFutilePickupDto> GetExtraChargeForFutilePickup(long idClient)
        {
            // The key is the client id alone.
            string key = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetExtraChargeForFutilePickup, key);
            if (item != null && item is List<ExtraChargeFutilePickupDto>)
            {
                return (List<ExtraChargeFutilePickupDto>)item;
            }
            // One DTO per matching type, in the order the database returns them, since no OrderBy
            // is set.
            List<ExtraChargeFutilePickupDto> list = new List<ExtraChargeFutilePickupDto>();

            BusinessObjects.ExtraChargeTypeQuery qryRc = new BusinessObjects.ExtraChargeTypeQuery();
            qryRc.Where(
                qryRc.IdClient.Equal(idClient)
                , qryRc.ExtraChargeTypeEnabled.Equal(true)
                , qryRc.ExtraChargeShowFutilePickup.Equal(true)
                );

            // There is no try block, so a load error reaches the caller and nothing is cached.
            BusinessObjects.ExtraChargeTypeCollection coll = new BusinessObjects.ExtraChargeTypeCollection();
            coll.Load(qryRc);

            foreach (BusinessObjects.ExtraChargeType ec in coll)
            {
                ExtraChargeFutilePickupDto item_ = new ExtraChargeFutilePickupDto();
                // The DTO id is the type's primary key, ready for use when the charge is added.
                item_.IdExtraChargeType = ec.IdExtraChargeTypes;
                item_.ExtraChargeTitle = ec.ExtraChargeName;
                // RequiresQty copies the type's units-required flag as it is.
                item_.RequiresQty = ec.ExtraChargeUnitsRequired;
                list.Add(item_);
            }

            // The list is cached even when empty, so a client with no futile-pickup types is not
            // queried again until the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetExtraChargeForFutilePickup, list, 120, key);
            return list;
        }

        /// <summary>
        /// Returns the lower-cased, distinct names of enabled types flagged to auto-add to special
        /// instructions. Unlike the ATL list, these names are not trimmed.
        /// </summary>
        public static List<string> GetExtraChargeToSpecialIns(long idClient)
        {
            // The key is the client id alone.
            string key = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetExtraChargeToSpecialIns, key);
            if (item != null && item is List<string>)
            {
                return (List<string>)item;
            }
            // The query filters on client, the enabled flag and the special-instruction auto-add
            // flag.
            BusinessObjects.ExtraChargeTypeQuery qryRc = new BusinessObjects.ExtraChargeTypeQuery();
            qryRc.Where(
                qryRc.IdClient.Equal(idClient)
                , qryRc.ExtraChargeTypeEnabled.Equal(true)
                , qryRc.ExtraChargeAutoAddSpecialInst.Equal(true)
                );
            // Only the name column is loaded.
            qryRc.Select(qryRc.ExtraChargeName);

            BusinessObjects.ExtraChargeTypeCollection coll = new BusinessObjects.ExtraChargeTypeCollection();
            coll.Load(qryRc);

            List<string> returnValue = new List<string>();
            foreach (BusinessObjects.ExtraChargeType ec in coll)
            {
                // Lower-cased without trimming, so " tail lift" and "tail lift" stay separate
                // entries.
                string name = ec.ExtraChargeName.ToLower();
                if (!returnValue.Contains(name))
                {
                    returnValue.Add(name);
                }
            }
            // The list is cached for 500 even when empty.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetExtraChargeToSpecialIns, returnValue, 500, key);
            return returnValue;
        }

        /// <summary>
        /// Sums the quantities of active (or null-status) consignment rows whose item type is
        /// linked to the named extra charge. An unknown name returns 0, and any error is logged and
        /// returns the sum reached so far.
        /// </summary>
        public static decimal GetMaxExtraChargeForConsignment(long idClient, long idConsignment, string additionalServiceName)
        {
            // The running total is returned at the end. After a caught error it holds whatever was
            // summed before the failure.
            decimal unitTotal = new decimal(0);
            try
            {
                // An empty or unknown name resolves to 0, and the method then returns before
                // touching the consignment.
                long idExtraCharge = GetIdExtraChargeByName(idClient, additionalServiceName);
                if (idExtraCharge <= 0)
                {
                    return decimal.Zero;
                }

                // The helper supplies IdItemTypeRelated, the item types linked to this charge. An
                // unknown id gives an empty DTO and so a total of 0.
                ExtraChargeTypeRateHelperDto ecHelper = GetExtraChargeRateHelper(idExtraCharge);

                BusinessObjects.ConsignmentRowSummaryQuery conQry = new BusinessObjects.ConsignmentRowSummaryQuery();
                // Rows with a null status are counted together with active ones; rows of any other
                // status are skipped.
                conQry.Where(conQry.IdConsignment.Equal(idConsignment)
                , conQry.Or(
                    conQry.ConsignmentRowSummaryStatus.IsNull(),
                    conQry.ConsignmentRowSummaryStatus.Equal((int)ConsignmentItemStatus.Active)
                    )
                );
                BusinessObjects.ConsignmentRowSummaryCollection collConsignmentRow = new BusinessObjects.ConsignmentRowSummaryCollection();
                collConsignmentRow.Load(conQry);

                Dictionary<long, decimal> itemTypeToQuantity = new Dictionary<long, decimal>();
                // Quantities are first summed per item type across all rows, then the linked types
                // are added up below.
                foreach (BusinessObjects.ConsignmentRowSummary conSummary in collConsignmentRow)
                {
                    // Rows are matched to item types by description. Rows whose description
                    // resolves to no item type are not counted.
                    BusinessObjects.ItemType it = ItemTypeHelper.GetItemName(idClient, conSummary.Description);
                    if (it != null && it.IdItemType > 0)
                    {
                        // Starting a new item type at 0 lets the += below work for the first row
                        // of each type.
                        if (!itemTypeToQuantity.ContainsKey(it.IdItemType))
                        {
                            itemTypeToQuantity.Add(it.IdItemType, 0);
                        }

                        // The decimal quantity is preferred. When it is null, the whole-number
                        // quantity is used, so rows of 2.5 and 3 add up to 5.5.
                        itemTypeToQuantity[it.IdItemType] += conSummary.QuantityDecimal.GetValueOrDefault(conSummary.Quantity);
                    }
                }

                // Only linked item types are summed. For example, with types 7 and 9 linked and
                // rows of type 7 adding up to 5.5 and type 8 to 2, the result is 5.5.
                foreach (long idItemType in ecHelper.IdItemTypeRelated)
                {
                    if (itemTypeToQuantity.ContainsKey(idItemType))
                    {
                        unitTotal += itemTypeToQuantity[idItemType];
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so callers always get a number.
                ex.Log();
            }
            return unitTotal;
        }

        /// <summary>
        /// Tells whether the named enabled type is flagged to be left out of all levies, cached for
        /// 120 per client and trimmed name. Any error is logged and returns false without caching.
        /// </summary>
        public static bool ExcludeLeviesFromAdditionalService(long idClient, string extraChargeName)
        {
            try
            {
                // Trimming before the key is built makes " Tail lift" and "Tail lift" share one
                // cache entry and one query.
                extraChargeName = extraChargeName.Trim();
                string key = string.Format("{0}_{1}", idClient, extraChargeName);
                object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.ExcludeLeviesFromAdditionalService, key);
                // A cached false is a real value. Only a missing or non-bool entry causes a query.
                if (item != null && item is bool)
                {
                    return (bool)item;
                }
                bool returnValue = false;

                BusinessObjects.ExtraChargeTypeQuery rcQry = new BusinessObjects.ExtraChargeTypeQuery();
                // The name must equal the trimmed name exactly as the database compares it.
                // Disabled types and types without the flag count as not excluded.
                rcQry.Where(rcQry.IdClient.Equal(idClient)
                    , rcQry.ExtraChargeName.Equal(extraChargeName)
                    , rcQry.ExtraChargeTypeEnabled.Equal(true)
                    , rcQry.ExtraChargeExcludeFromAllLevies.Equal(true)
                    );

                // Any matching row makes the result true.
                returnValue = rcQry.GetRecordCount() > 0;

                // A false result is cached too, so an unknown name is not queried again until the
                // entry expires.
                CacheGlobal.Instance.AddToCache(CacheKeys.ExcludeLeviesFromAdditionalService, returnValue, 120, key);
                return returnValue;
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return false;
        }

        /// <summary>
        /// Returns the name of the type linked to dangerous goods in the client setup, or empty. An
        /// empty result because no link is set is not cached, so the setup is read again on every
        /// call.
        /// </summary>
        public static string GetClientDangerousGoodsExtraChargeLink(long idClient)
        {
            // The key is the client id alone.
            string key = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientDangerousGoodsExtraChargeLink, key);
            // A cached empty string still counts as a hit, because the test is for a non-null
            // string.
            if (item != null && item is string)
            {
                return (string)item;
            }
            ClientSetupSettingsDto csSetUpSetting = ClientHelper.GetClientSetupSettings(idClient, idClient);
            // A missing setup or a link id of 0 or less returns empty at once. Nothing is cached,
            // so the setup is read again next time.
            if (csSetUpSetting == null || csSetUpSetting.DangerousGoodsAdditionalServiceLinkId.GetValueOrDefault(0) <= 0)
            {
                return String.Empty;
            }
            // The name lookup does not filter on the enabled flag, and an id with no row gives an
            // empty string.
            string uiValue = GetExtraChargeNameById(idClient, csSetUpSetting.DangerousGoodsAdditionalServiceLinkId.GetValueOrDefault(0));

            // Unlike the no-link case, an empty name from an unresolved id is cached, and later
            // calls return it from the cache.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientDangerousGoodsExtraChargeLink, uiValue, 120, key);
            return uiValue;
        }

        /// <summary>
        /// Returns false only when the named type is single-use and a charge with that exact title
        /// already exists on the consignment; in that case a system comment is also written. An
        /// unknown consignment returns true.
        /// </summary>
        public static bool AllowAddExtraCharge(string title, long idConsignment, long idUser)
        {
            // Only the client id is selected, because it is needed to resolve the title within the
            // right client.
            BusinessObjects.ConsignmentQuery conQry = new BusinessObjects.ConsignmentQuery();

            conQry.Where(conQry.IdConsignment.Equal(idConsignment));

            conQry.Select(conQry.IdClient);

            BusinessObjects.ConsignmentCollection coll = new BusinessObjects.ConsignmentCollection();
            // The consignment is read to find its client, since the title alone does not say which
            // client's types to search.
            coll.Load(conQry);

            if (coll.Count <= 0)
            {
                //invalid consignment
                return true;
            }

            // An unknown or disabled title resolves to id 0, which gives an empty DTO with
            // SingleUsage false, so the add is allowed.
            ExtraChargeTypeRateHelperDto extraChargeRateHelper = GetExtraChargeRateHelper(GetIdExtraChargeByName(coll[0].IdClient.GetValueOrDefault(0), title));

            if (extraChargeRateHelper != null && extraChargeRateHelper.SingleUsage)
            {
                // This is a plain existence check on the consignment's charges by exact title.
                BusinessObjects.ConsignmentExtraChargeQuery todayConQry = new BusinessObjects.ConsignmentExtraChargeQuery();
                // The existing-charge check does not filter on status, so a cancelled charge with
                // the same title still blocks a new one.
                todayConQry.Where(
                    todayConQry.IdConsignment.Equal(idConsignment)
                    , todayConQry.ConsignmentExtraChargeTitle.Equal(title)
                    );
                // A single existing row, of any status, blocks a single-use type from being added
                // again.
                if (todayConQry.GetRecordCount() > 0)
                {
                    // The comment records the skip on the consignment so the refusal is visible
                    // there.
                    string commentText = String.Format("The additional service, {0}, skipped being added as already exists", title);
                    ConsignmentCommentHelper.AddComment(idConsignment, coll[0].IdClient.GetValueOrDefault(0),
                                        ConsignmentCommentType.System, commentText, idUser, DateTime.UtcNow, 0);
                    // The comment is written before returning false, so each refused call leaves
                    // one more comment.
                    return false;
                }
            }

            // A type that is not single-use, and a single-use type with no existing charge, are
            // both allowed.
            return true;
        }

        /// <summary>
        /// Entry point for the first pass; loopCnt 1 allows one more recursive pass.
        /// </summary>
        public static void AddAutoExtraCharges(BusinessObjects.Consignment con, PriceType priceType, long agentIdClient)
        {
            // Passing 1 marks this as the first pass, so the overload may recurse once with 2.
            AddAutoExtraCharges(con, priceType, agentIdClient, 1);
        }

        /// <summary>
        /// Evaluates every enabled type's auto-add logic against facts gathered from the
        /// consignment. It adds matching charges and cancels system-added charges whose rule no
        /// longer matches, unless they are on a locked invoice.
        /// </summary>
        public static void AddAutoExtraCharges(BusinessObjects.Consignment con, PriceType priceType, long agentIdClient, int loopCnt)
        {
            // The dangerous goods link is added whenever the note is neither empty nor "no",
            // before any rule is evaluated.
            if (con.ConsignmentDangerousGoodsNote != string.Empty && con.ConsignmentDangerousGoodsNote.Trim().ToLower() != "no")
            {
                // The link name is cached per client. An empty result means no link is set or the
                // id does not resolve.
                string dangerousGoodsLink = GetClientDangerousGoodsExtraChargeLink(con.IdClient.GetValueOrDefault(0));
                if (dangerousGoodsLink != string.Empty)
                {
                    // The dangerous goods charge is added with quantity 1, and the agent is passed
                    // on. On a second pass it updates the existing charge rather than adding
                    // another.
                    AddAutoAddExtraChargeToConsignment(con, dangerousGoodsLink, agentIdClient, 1);
                }
            }

            ConsignmentExtraChargeQuery conExtraQry = new ConsignmentExtraChargeQuery();
            // The read-write database is used so that charges added in the step above, or by an
            // earlier pass, are visible here.
            conExtraQry.ReadWriteDb();
            // Only charges made by the system user and not cancelled are loaded, so charges
            // entered by people are never cancelled by this method.
            conExtraQry.Where(conExtraQry.IdConsignment.Equal(con.IdConsignment)
                , conExtraQry.ConsignmentExtraChargeStatus.NotEqual(ConsignmentExtraChargeStatus.Cancelled.ToString())
                , conExtraQry.IdUser.Equal(Common.Consts.SystemIdUser)
                );
            ConsignmentExtraChargeCollection conExtraChargeColl = new ConsignmentExtraChargeCollection();
            // This list backs titleToExtraChargeLookup, which decides below whether a matching
            // rule adds a charge and whether a non-matching rule cancels one.
            conExtraChargeColl.Load(conExtraQry);

            Dictionary<string, ConsignmentExtraCharge> titleToExtraChargeLookup = new Dictionary<string, ConsignmentExtraCharge>();
            // Only one live system charge is kept per title. Later duplicates are cancelled and
            // commented here, so the cancel logic below only ever deals with one record.
            foreach (ConsignmentExtraCharge ec in conExtraChargeColl)
            {
                if (!titleToExtraChargeLookup.ContainsKey(ec.ConsignmentExtraChargeTitle))
                {
                    // The first charge loaded for a title is kept. No OrderBy is set, so which
                    // duplicate survives is left to the database.
                    titleToExtraChargeLookup.Add(ec.ConsignmentExtraChargeTitle, ec);
                }
                else
                {
                    ec.ConsignmentExtraChargeStatus = ConsignmentExtraChargeStatus.Cancelled.ToString();
                    // Each duplicate is saved one at a time, outside any transaction, before the
                    // comment is written.
                    ec.Save();
                    ConsignmentCommentHelper.AddComment(ec.IdConsignment.GetValueOrDefault(0), ec.IdClient.GetValueOrDefault(0),
                        ConsignmentCommentType.System, "Additional Service: " + ec.ConsignmentExtraChargeTitle + " duplicate removed", Consts.SystemIdUser, DateTime.UtcNow, 0);
                }
            }


            ExtraChargeTypeQuery qryRc = new ExtraChargeTypeQuery();
            // Only enabled types with non-empty auto-add logic are evaluated. Types without logic
            // are neither added nor cancelled here.
            qryRc.Where(
                qryRc.IdClient.Equal(con.IdClient.GetValueOrDefault(0))
                , qryRc.ExtraChargeTypeEnabled.Equal(true)
                , qryRc.ExtraChargeAutoAddLogic.IsNotNull()
                , qryRc.ExtraChargeAutoAddLogic.NotEqual(String.Empty)
                );

            // Read-write database access here matches the charge query above, so both see the same
            // current data.
            qryRc.ReadWriteDb();
            ExtraChargeTypeCollection collExtraChargeType = new ExtraChargeTypeCollection();
            collExtraChargeType.Load(qryRc);

            // With no auto-add logic configured, nothing is cancelled either, including charges
            // left from rules that were cleared since.
            if (collExtraChargeType.Count <= 0)
            {
                return;
            }

            // Only the expensive lookups named in some rule are requested. A field whose rule is
            // missing from this list stays empty in the data.
            List<LogicRuleFields.ExtraChargeTypeRules> listOfComplexLooksupRequired = new List<LogicRuleFields.ExtraChargeTypeRules>();

            // This first loop only detects which expensive facts the rules need. It uses the same
            // customer-only skip as the evaluation loop.
            foreach (BusinessObjects.ExtraChargeType ec in collExtraChargeType)
            {
                // Customer-only types are skipped for non-customer price types in both passes, so
                // they are never added or cancelled on the agent side.
                if (ec.ExtraChargeAutoAddToCustomerOnly.GetValueOrDefault(false) && priceType != PriceType.ConsignmentServiceCustomer)
                    continue;

                // Detection is a case-insensitive substring test on the whole rule text, so a
                // field name inside a quoted value also triggers its lookup.
                string autoAddLogicLower = ec.ExtraChargeAutoAddLogic.ToLower();

                if (autoAddLogicLower.Contains(LogicRuleFields.ExtraChargeTypeRules.PreviousScanAny.ToString().ToLower()))
                {
                    // The same field may be added once per type that uses it. PopulateDataFilter
                    // only tests membership, so repeats do no harm.
                    listOfComplexLooksupRequired.Add(LogicRuleFields.ExtraChargeTypeRules.PreviousScanAny);
                }
                if (autoAddLogicLower.Contains(LogicRuleFields.ExtraChargeTypeRules.PreviousScanScanTagAny.ToString().ToLower()))
                {
                    listOfComplexLooksupRequired.Add(LogicRuleFields.ExtraChargeTypeRules.PreviousScanScanTagAny);
                }
                if (autoAddLogicLower.Contains(LogicRuleFields.ExtraChargeTypeRules.PreviousStatusAny.ToString().ToLower()))
                {
                    listOfComplexLooksupRequired.Add(LogicRuleFields.ExtraChargeTypeRules.PreviousStatusAny);
                }
                if (autoAddLogicLower.Contains(LogicRuleFields.ExtraChargeTypeRules.TicketCategoryExists.ToString().ToLower()))
                {
                    listOfComplexLooksupRequired.Add(LogicRuleFields.ExtraChargeTypeRules.TicketCategoryExists);
                }
                if (autoAddLogicLower.Contains(LogicRuleFields.ExtraChargeTypeRules.ExportRuleName.ToString().ToLower()))
                {
                    listOfComplexLooksupRequired.Add(LogicRuleFields.ExtraChargeTypeRules.ExportRuleName);
                }
            }

            // Facts are gathered once, before any charge is added in this pass. The linked-service
            // fact therefore reflects charges that existed before this pass.
            Dictionary<string, object> data = PopulateDataFilter(con, listOfComplexLooksupRequired, priceType);

            // One parser instance is reused for every IsMatch call in this pass.
            LogicTree.LogicTree logicTree = new LogicTree.LogicTree();

            // loopRequiredAgain and autoAddedExtraCharge must both be true, on the first pass, for
            // the second pass to run.
            bool loopRequiredAgain = false;
            bool autoAddedExtraCharge = false;

            foreach (BusinessObjects.ExtraChargeType ec in collExtraChargeType)
            {
                if (ec.ExtraChargeAutoAddToCustomerOnly.GetValueOrDefault(false) && priceType != PriceType.ConsignmentServiceCustomer)
                    continue;

                // autoAddLogic is a local copy. The name and suburb clauses below rewrite only
                // this copy, never the stored rule.
                string autoAddLogic = ec.ExtraChargeAutoAddLogic;

                // Rules that depend on other additional services need a second pass, because the
                // charges added in this pass change the linked-service data.
                if (autoAddLogic.Contains(LogicRuleFields.ExtraChargeTypeRules.AdditionalServiceAlsoExists.ToString()))
                {
                    loopRequiredAgain = true;
                }

                //(a) hack for sender suburb and sender name
                if (autoAddLogic.Contains(LogicRuleFields.ExtraChargeTypeRules.SenderNameSenderSuburb.ToString()))
                {
                    // The suburb name is lower-cased once for the pair comparisons below.
                    string senderSuburbName = SuburbHelper.GetSuburbNameOnly(con.SenderIdSuburb.GetValueOrDefault(0)).ToLower();

                    // The clause is located by a case-sensitive search for the field name.
                    int idx = autoAddLogic.IndexOf(LogicRuleFields.ExtraChargeTypeRules.SenderNameSenderSuburb.ToString());
                    // The clause is taken to end at the first "]'" after the field name. The
                    // substring keeps those two characters so that Replace removes the whole
                    // clause.
                    int endofsubstr = autoAddLogic.IndexOf("]'", idx + 1);

                    // When no "]'" follows the field name, endofsubstr is -1, and the clause is
                    // left as it is for the parser.
                    if (endofsubstr > idx)
                    {
                        string substr = autoAddLogic.Substring(idx, (endofsubstr - idx) + 2);
                        // The default replacement compares the field with the fixed text 'NEVER A
                        // MATCH'. It is used only when no name and suburb pair matches.
                        string replaceString = LogicRuleFields.ExtraChargeTypeRules.SenderNameSenderSuburb.ToString() + " = 'NEVER A MATCH'";

                        // Newlines are removed so that a clause written over several lines can
                        // still be tokenised as one value list.
                        string beforeTrim = substr.Trim().Replace("\n", "");
                        idx = beforeTrim.IndexOf('[');
                        // A '[' at position 0 or none at all skips pair matching, which leaves the
                        // fixed replacement in place.
                        if (idx > 0)
                        {
                            // The token text skips the '[' and drops the last two characters "]'".
                            // For example "X = '[a|b]'" yields "a|b".
                            foreach (string token in beforeTrim.Substring(idx + 1, beforeTrim.Length - idx - 3).TokeniseCsvString())
                            {
                                // Each token must split on '|' into exactly two parts, a name and
                                // a suburb. Any other token is ignored.
                                string[] twotoken = token.Trim().Split('|');
                                if (twotoken.Length == 2)
                                {
                                    // The sender name and the suburb are compared in lower case
                                    // on both sides.
                                    if (con.SenderName.ToLower().Contains(twotoken[0].ToLower()) && senderSuburbName.Contains(twotoken[1].ToLower()))
                                    {
                                        // A matching pair removes the clause entirely, so the rest
                                        // of the rule decides the match.
                                        replaceString = String.Empty;
                                        break;
                                    }
                                }
                            }
                        }
                        // Replace removes every occurrence of the exact clause text, not only the
                        // first.
                        autoAddLogic = autoAddLogic.Replace(substr, replaceString);
                    }
                }
                //(b) hack for receiver suburb and receiver name
                if (autoAddLogic.Contains(LogicRuleFields.ExtraChargeTypeRules.ReceiverNameReceiverSuburb.ToString()))
                {
                    // The receiver side mirrors the sender side, using the receiver name and the
                    // receiver suburb.
                    string receiverSuburbName = SuburbHelper.GetSuburbNameOnly(con.ReceiverIdSuburb.GetValueOrDefault(0)).ToLower();

                    int idx = autoAddLogic.IndexOf(LogicRuleFields.ExtraChargeTypeRules.ReceiverNameReceiverSuburb.ToString());
                    // The clause end is found the same way as for the sender clause.
                    int endofsubstr = autoAddLogic.IndexOf("]'", idx + 1);

                    if (endofsubstr > idx)
                    {
                        string substr = autoAddLogic.Substring(idx, (endofsubstr - idx) + 2);
                        // With no matching pair, the receiver clause is rewritten to the same
                        // fixed comparison.
                        string replaceString = LogicRuleFields.ExtraChargeTypeRules.ReceiverNameReceiverSuburb.ToString() + " = 'NEVER A MATCH'";

                        string beforeTrim = substr.Trim().Replace("\n", "");
                        idx = beforeTrim.IndexOf('[');
                        if (idx > 0)
                        {
                            // The same slice is taken as for the sender: the text between '[' and
                            // the closing "]'".
                            foreach (string token in beforeTrim.Substring(idx + 1, beforeTrim.Length - idx - 3).TokeniseCsvString())
                            {
                                string[] twotoken = token.Trim().Split('|');
                                if (twotoken.Length == 2)
                                {
                                    // Both sides are lower-cased before the containment tests, as
                                    // on the sender side.
                                    if (con.ReceiverName.ToLower().Contains(twotoken[0].ToLower()) && receiverSuburbName.Contains(twotoken[1].ToLower()))
                                    {
                                        replaceString = String.Empty;
                                        break;
                                    }
                                }
                            }
                        }
                        // The receiver clause is replaced in the same working copy, after any
                        // sender rewrite.
                        autoAddLogic = autoAddLogic.Replace(substr, replaceString);
                    }
                }

                // performAddExtraCharge marks that this type has been handled. When it is still
                // false at the end, a live system charge with this title is cancelled.
                bool performAddExtraCharge = false;
                // autoAddedExtraCharge is set for any match, even when nothing new is saved. It is
                // one of the conditions for the second pass.
                if (logicTree.IsMatch(data, autoAddLogic))
                {
                    autoAddedExtraCharge = true;

                    // Time-on-site rules charge the minutes above the free minutes taken from the
                    // rule's threshold node. If both fields appear, the pickup node read last and
                    // the pickup minutes win.
                    if ((autoAddLogic.ToLower().Contains(LogicRuleFields.ExtraChargeTypeRules.ConsignmentTotalMinutesOnSite.ToString().ToLower())
                        && con.ConsignmentTotalPodMinutesOnSite.GetValueOrDefault(0) > 0)
                        || (autoAddLogic.ToLower().Contains(LogicRuleFields.ExtraChargeTypeRules.ConsignmentTotalMinutesOnSitePickup.ToString().ToLower())
                        && con.ConsignmentTotalPodMinutesOnSitePickup.GetValueOrDefault(0) > 0))
                    {
                        // FreeMinutes stays 0 when the rule has no readable threshold, so every
                        // minute on site is charged.
                        decimal FreeMinutes = 0;
                        try
                        {
                            // A second parser is used to read node values from the rewritten rule.
                            foreach (ExpressionNode eNode in (new LogicTree.LogicTree()).GetAllNodes(autoAddLogic))
                            {
                                if (eNode.Name.ToLower() == LogicRuleFields.ExtraChargeTypeRules.ConsignmentTotalMinutesOnSite.ToString().ToLower())
                                {
                                    // ToDecimal(0) turns an unreadable value into 0 free minutes.
                                    FreeMinutes = eNode.Value.ToDecimal(0);
                                }

                                if (eNode.Name.ToLower() == LogicRuleFields.ExtraChargeTypeRules.ConsignmentTotalMinutesOnSitePickup.ToString().ToLower())
                                {
                                    FreeMinutes = eNode.Value.ToDecimal(0);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ex.Log();
                        }

                        // Minutes to charge start as total minutes minus free minutes. For
                        // example, 95 on site with 30 free gives 65.
                        decimal minutesToCharge = con.ConsignmentTotalPodMinutesOnSite.GetValueOrDefault(0) - FreeMinutes;
                        // When the rule names the pickup field, pickup minutes replace the
                        // delivery figure, again less the free minutes.
                        if (autoAddLogic.ToLower().Contains(LogicRuleFields.ExtraChargeTypeRules.ConsignmentTotalMinutesOnSitePickup.ToString().ToLower()))
                        {
                            minutesToCharge = con.ConsignmentTotalPodMinutesOnSitePickup.GetValueOrDefault(0) - FreeMinutes;
                        }

                        // The unit size is inferred from digits in the charge name, tested in
                        // order 60, 30, 15, 10, 5. For example 95 minutes in a "30" name gives
                        // 95/30 = 3.1667, rounded up to 3.17 units.
                        if (ec.ExtraChargeName.Contains("60"))
                        {
                            // For example, 65 minutes in a name containing "60" gives 65/60 =
                            // 1.0833, rounded up to 1.09 units.
                            minutesToCharge = ((minutesToCharge / 60).RoundDecimal(2, RoundingOptions.AlwaysRoundUp));
                        }
                        else if (ec.ExtraChargeName.Contains("30"))
                        {
                            minutesToCharge = ((minutesToCharge / 30).RoundDecimal(2, RoundingOptions.AlwaysRoundUp));
                        }
                        else if (ec.ExtraChargeName.Contains("15"))
                        {
                            // Because "15" is tested before "5", a name with "15" divides by 15. A
                            // name with "45" matches none of the earlier tests and divides by 5.
                            minutesToCharge = ((minutesToCharge / 15).RoundDecimal(2, RoundingOptions.AlwaysRoundUp));
                        }
                        else if (ec.ExtraChargeName.Contains("10"))
                        {
                            minutesToCharge = ((minutesToCharge /10).RoundDecimal(2, RoundingOptions.AlwaysRoundUp));
                        }
                        else if (ec.ExtraChargeName.Contains("5"))
                        {
                            // Only the 5-minute case rounds up without the 2-place argument, which
                            // leaves its precision to that overload.
                            minutesToCharge = ((minutesToCharge /5).RoundDecimal(RoundingOptions.AlwaysRoundUp));
                        }

                        // When the name holds none of the tested digits, the quantity stays in raw
                        // minutes, for example 65.
                        AddAutoAddExtraChargeToConsignment(con, ec.ExtraChargeName, agentIdClient, minutesToCharge);
                        // Marking the type as handled stops the plain add below and the cancel
                        // step.
                        performAddExtraCharge = true;
                    }
                    else if ((ec.ExtraChargeTypeAka.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType1Count.ToString())
                            && autoAddLogic.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType1Count.ToString()))
                        || (ec.ExtraChargeTypeAka.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType2Count.ToString())
                            && autoAddLogic.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType2Count.ToString()))
                        || (ec.ExtraChargeTypeAka.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType3Count.ToString())
                            && autoAddLogic.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType3Count.ToString()))
                        || (ec.ExtraChargeTypeAka.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType4Count.ToString())
                            && autoAddLogic.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType4Count.ToString()))
                        || (ec.ExtraChargeTypeAka.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType5Count.ToString())
                            && autoAddLogic.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType5Count.ToString()))
                        )
                    {

                        try
                        {
                            // The first equipment type that is both mapped and named in the aka
                            // wins. An unmapped type leaves the id at 0, and nothing is added.
                            Dictionary<string, long> listOfEquipmentTypeEdi = EquipmentTypeHelper.GetEquipmentTypeNameEdiExportLookup(con.IdClient.GetValueOrDefault(0));
                            long idEquipmentType = 0;

                            if (listOfEquipmentTypeEdi.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.EquipmentType1Count.ToString())
                                && ec.ExtraChargeTypeAka.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType1Count.ToString()))
                            {
                                idEquipmentType = listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType1Count.ToString()];
                            }
                            else if (listOfEquipmentTypeEdi.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.EquipmentType2Count.ToString())
                                && ec.ExtraChargeTypeAka.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType2Count.ToString()))
                            {
                                idEquipmentType = listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType2Count.ToString()];
                            }
                            else if (listOfEquipmentTypeEdi.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.EquipmentType3Count.ToString())
                                && ec.ExtraChargeTypeAka.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType3Count.ToString()))
                            {
                                idEquipmentType = listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType3Count.ToString()];
                            }
                            else if (listOfEquipmentTypeEdi.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.EquipmentType4Count.ToString())
                                && ec.ExtraChargeTypeAka.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType4Count.ToString()))
                            {
                                idEquipmentType = listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType4Count.ToString()];
                            }
                            else if (listOfEquipmentTypeEdi.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.EquipmentType5Count.ToString())
                                && ec.ExtraChargeTypeAka.Contains(LogicRuleFields.ExtraChargeTypeRules.EquipmentType5Count.ToString()))
                            {
                                idEquipmentType = listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType5Count.ToString()];
                            }

                            // An id of 0 means no mapped equipment type applies, and the type
                            // falls through to the cancel step with no add.
                            if (idEquipmentType > 0)
                            {
                                EquipmentConsignmentQuery equipQry = new EquipmentConsignmentQuery();

                                // Only active or pending-check equipment rows on the consignment
                                // itself, not on an item, are considered.
                                equipQry.Where(
                                    equipQry.EquipmentIdConsignment.Equal(con.IdConsignment)
                                    , equipQry.Or(equipQry.EquipmentConsignmentStatus.Equal((int)EquipmentConsignmentStatus.Active)
                                    , equipQry.EquipmentConsignmentStatus.Equal((int)EquipmentConsignmentStatus.ActivePendingAutoTransactionCheck)
                                    )
                                    ,
                                    equipQry.EquipmentIdConsignmentItem.IsNull()
                                    ,
                                    equipQry.IdEquipmentType.Equal(idEquipmentType)
                                    );
                                // When there are several matching equipment rows, the newest by id
                                // supplies the count.
                                equipQry.OrderBy(equipQry.IdEquipmentConsignment.Descending);

                                EquipmentConsignmentCollection collEquipCon = new EquipmentConsignmentCollection();
                                collEquipCon.Load(equipQry);

                                // A count of 0 or less adds nothing, which leaves
                                // performAddExtraCharge false, so an existing system charge is
                                // cancelled.
                                if (collEquipCon.Count > 0 && collEquipCon[0].EquipmentConsignmentCount > 0)
                                {
                                    // The equipment count becomes the charge quantity. For
                                    // example, 4 units of the equipment give a quantity of 4.
                                    AddAutoAddExtraChargeToConsignment(con, ec.ExtraChargeName, agentIdClient, collEquipCon[0].EquipmentConsignmentCount);
                                    performAddExtraCharge = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // After an error the type counts as not handled, so the cancel step
                            // can still run for it.
                            ex.Log();
                        }
                    }
                    else
                    {
                        // A mergeable type is added once for each linked parent service named in
                        // its logic, with that parent recorded as the merge name.
                        if (ec.ExtraChargeAllowMergeWithParent.GetValueOrDefault(false))
                        {
                            // The rule must name the linked-service field for the merge path to
                            // apply.
                            if (autoAddLogic.ToLower().Contains(LogicRuleFields.ExtraChargeTypeRules.AdditionalServiceAlsoExists.ToString().ToLower()))
                            {
                                // The fact key is the lower-cased field name, which matches how
                                // PopulateDataFilter stores it.
                                if (data.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.AdditionalServiceAlsoExists.ToString().ToLower()))
                                {
                                    // Removing the "[[" and "]]" wrapper turns a multi-value fact
                                    // into plain CSV. For example, "[[a,b]]" becomes "a,b".
                                    string linkedTo = data[LogicRuleFields.ExtraChargeTypeRules.AdditionalServiceAlsoExists.ToString().ToLower()].ToString().Replace("[[", "").Replace("]]", "");
                                    if (linkedTo != string.Empty)
                                    {
                                        // Each token is the title of a live charge already on the
                                        // consignment.
                                        List<string> childAddExtraChargeList = linkedTo.TokeniseCsvString();
                                        if (childAddExtraChargeList.Count > 0)
                                        {
                                            foreach (string parentEc in childAddExtraChargeList)
                                            {
                                                // The parent title is found by a case-sensitive
                                                // substring test on the rule text.
                                                if (autoAddLogic.Contains(parentEc))
                                                {
                                                    // The check is by title only, so once any system
                                                    // charge with this title exists, no further
                                                    // merge-named copy is added in this pass.
                                                    if (!titleToExtraChargeLookup.ContainsKey(ec.ExtraChargeName))
                                                    {
                                                        // The parent title is passed as the merge name, so
                                                        // the add-or-update lookup also matches on it.
                                                        AddAutoAddExtraChargeToConsignment(con, ec.ExtraChargeName, agentIdClient, 1, parentEc);
                                                    }
                                                }
                                                // This is set for every linked service even when
                                                // none is named in the logic. That stops the plain
                                                // add below and also keeps an existing charge from
                                                // being cancelled.
                                                performAddExtraCharge = true;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        // A charge already recorded by the system under this title is left alone
                        // rather than added again.
                        if (!performAddExtraCharge && !titleToExtraChargeLookup.ContainsKey(ec.ExtraChargeName))
                        {
                            // Quantity 1 is used for the plain add.
                            AddAutoAddExtraChargeToConsignment(con, ec.ExtraChargeName, agentIdClient, 1);
                        }

                        // This is set whether or not a charge was added, so a matching rule never
                        // cancels its own charge.
                        performAddExtraCharge = true;
                    }
                }

                // Reached when the rule did not match, or when a special case added nothing, such
                // as a zero equipment count. The system charge for that title is then cancelled.
                if (!performAddExtraCharge && titleToExtraChargeLookup.ContainsKey(ec.ExtraChargeName))
                {
                    bool cannotCancel = false;
                    // This is the single live system charge for the title kept by the duplicate
                    // cleanup above.
                    ConsignmentExtraCharge extraCharge = titleToExtraChargeLookup[ec.ExtraChargeName];
                    // The non-short-circuit & evaluates the locked-invoice lookup even when the
                    // price detail id is 0.
                    if (extraCharge.AgentIdPriceDetail.GetValueOrDefault(0) > 0
                        & PriceHelper.IsPriceDetailOnLockedInvoice(extraCharge.AgentIdPriceDetail.GetValueOrDefault(0)))
                    {
                        cannotCancel = true;
                    }
                    else if (extraCharge.CustomerIdPriceDetail.GetValueOrDefault(0) > 0
                        & PriceHelper.IsPriceDetailOnLockedInvoice(extraCharge.CustomerIdPriceDetail.GetValueOrDefault(0)))
                    {
                        cannotCancel = true;
                    }

                    // A charge that appears on a locked invoice, on the agent or the customer
                    // side, is left live even though its rule no longer matches.
                    if (!cannotCancel)
                    {
                        extraCharge.ConsignmentExtraChargeStatus = ConsignmentExtraChargeStatus.Cancelled.ToString();
                        // The charge is saved as cancelled before the comment is written, outside
                        // any transaction.
                        extraCharge.Save();
                        ConsignmentCommentHelper.AddComment(extraCharge.IdConsignment.GetValueOrDefault(0), extraCharge.IdClient.GetValueOrDefault(0),
                            ConsignmentCommentType.System, "Additional Service: " + ec.ExtraChargeName + " removed as no longer required", Consts.SystemIdUser, DateTime.UtcNow, 0);
                    }
                }
            }

            //calling it more than once can cause issues
            if (autoAddedExtraCharge && loopRequiredAgain && loopCnt == 1)
            {
                // The second pass rebuilds the facts, so charges added in the first pass now count
                // as linked services.
                AddAutoExtraCharges(con, priceType, agentIdClient, 2);
            }
        }

        /// <summary>
        /// Adds a charge with no merge name.
        /// </summary>
        public static void AddAutoAddExtraChargeToConsignment(BusinessObjects.Consignment con, string ruleTitle, long forceAgentIdClientAlso, decimal qtyDec)
        {
            // The empty merge name means only title and consignment are matched when looking for
            // an existing charge.
            AddAutoAddExtraChargeToConsignment(con, ruleTitle, forceAgentIdClientAlso, qtyDec, string.Empty);
        }
        /// <summary>
        /// Adds a charge with the given title and quantity if none exists for this consignment and
        /// title (and merge name, when one is given). An existing one is updated instead, including
        /// cancelled ones.
        /// </summary>
        public static void AddAutoAddExtraChargeToConsignment(BusinessObjects.Consignment con, string ruleTitle, long forceAgentIdClientAlso, decimal qtyDec, string addedDueToService)
        {
            BusinessObjects.ConsignmentExtraChargeQuery qryCon = new BusinessObjects.ConsignmentExtraChargeQuery();
            qryCon.ReadWriteDb();
            // Existing charges of any status, including cancelled ones, count as a match, which is
            // how a cancelled charge can be revived below.
            qryCon.Where(qryCon.IdConsignment.Equal(con.IdConsignment), qryCon.ConsignmentExtraChargeTitle.Equal(ruleTitle));

            if (addedDueToService != null && addedDueToService != string.Empty)
            {
                // A second Where on the same query narrows the match to the given merge name.
                qryCon.Where(qryCon.ConsignmentExtraChargeMergeName.Equal(addedDueToService));
            }

            // No existing row for this title (and merge name) means a new charge is created.
            if (qryCon.GetRecordCount() <= 0)
            {
                BusinessObjects.ConsignmentExtraCharge ec = new BusinessObjects.ConsignmentExtraCharge();
                // Times are stored in UTC, like the other timestamps written here.
                ec.ConsignmentExtraChargeCreatedTime = DateTime.UtcNow;
                ec.ConsignmentExtraChargeDriverNotes = String.Empty;
                ec.IdConsignment = con.IdConsignment;
                // Marking the charge as made by the system user lets AddAutoExtraCharges find it
                // later for duplicate cleanup and cancelling.
                ec.IdUser = Consts.SystemIdUser;
                // A new charge is created pending export check with value 0; pricing is left to
                // later steps.
                ec.ConsignmentExtraChargeStatus = ConsignmentExtraChargeStatus.PendingExportCheck.ToString();
                ec.ConsignmentExtraChargeTitle = ruleTitle;
                ec.ConsignmentExtraChargeValue = 0;
                // The quantity is stored as given, for example 3.17 time units or an equipment
                // count of 4.
                decimal qty = qtyDec;
                ec.ConsignmentExtraChargeUnits = qty;
                ec.ConsignmentExtraChargeCreatedBy = Common.Consts.SystemUserName;
                // A null pickup flag on the consignment counts as false.
                ec.ConsignmentExtraPickupRelated = con.IsPickupRequest.GetValueOrDefault(false);
                ec.IdClient = con.IdClient;
                // Approval is looked up by name, so an unknown or disabled name makes approval
                // required.
                ec.ConsignmentExtraChargeApprovalRequired = ExtraChargeRequiresApproval(con.IdClient.GetValueOrDefault(0), ruleTitle);
                // An empty merge name is stored as an empty string rather than null.
                ec.ConsignmentExtraChargeMergeName = addedDueToService;

                // An agent is set only when a positive id is given. Otherwise the field is not
                // assigned here.
                if (forceAgentIdClientAlso > 0)
                {
                    ec.ConsignmentExtraChargeAgentIdClient = forceAgentIdClientAlso;
                }

                // The price-check flag follows whether the price module is on for the client at
                // creation time.
                ec.ConsignmentExtraChargePriceCheck = GeneralHelper.PriceModuleModuleEnabled(con.IdClient.GetValueOrDefault(0));

                // The charge, its comment and the approval alert are saved together, so a failure
                // rolls back all three.
                using (esTransactionScope scope = new esTransactionScope())
                {
                    ec.Save();
                    // The consignment number comes first in the text. For example, "C100
                    // Additional Service Tail lift auto added due to its assigned data filter (or
                    // import data)".
                    string commentText = string.Format(
                        "{1} Additional Service {0} auto added due to its assigned data filter (or import data)", ruleTitle, con.ConsignmentNumber);
                    ConsignmentCommentHelper.AddComment(con.IdConsignment, con.IdClient.GetValueOrDefault(0),
                        ConsignmentCommentType.System, commentText, Consts.SystemIdUser, DateTime.UtcNow, 0);

                    // The approval alert is raised only with the price module on, after Save,
                    // using the new charge's id.
                    if (GeneralHelper.PriceModuleModuleEnabled(con.IdClient.GetValueOrDefault(0)))
                    {
                        AlertHelper.InsertAlert(con.IdClient.GetValueOrDefault(0), AlertType.AdditionalServiceReqApproval,
                           ec.IdConsignmentExtraCharge, 0, commentText);
                    }

                    // Completing the scope commits the three writes. Leaving the block without
                    // reaching this line rolls them back.
                    scope.Complete();
                }
            }
            else
            {
                // When an agent is forced, an existing charge is updated only if it has no agent
                // yet. Its status is not touched, so a cancelled charge stays cancelled.
                if (forceAgentIdClientAlso > 0)
                {
                    BusinessObjects.ConsignmentExtraChargeCollection collConExtra = new BusinessObjects.ConsignmentExtraChargeCollection();
                    // With several matching rows, only the first loaded is updated, since no
                    // OrderBy is set.
                    collConExtra.Load(qryCon);
                    if (collConExtra.Count > 0 &&
                        collConExtra[0].ConsignmentExtraChargeAgentIdClient.GetValueOrDefault(0) == 0)
                    {
                        // With an agent forced, the merge name and the units are overwritten even
                        // when qtyDec is 1.
                        collConExtra[0].ConsignmentExtraChargeMergeName = addedDueToService;
                        collConExtra[0].ConsignmentExtraChargeAgentIdClient = forceAgentIdClientAlso;
                        collConExtra[0].ConsignmentExtraChargeUnits = qtyDec;
                        collConExtra[0].Save();
                    }
                }
                else
                {
                    BusinessObjects.ConsignmentExtraChargeCollection collConExtra = new BusinessObjects.ConsignmentExtraChargeCollection();
                    collConExtra.Load(qryCon);
                    if (collConExtra.Count > 0)
                    {
                        // The merge name is always overwritten, so a plain re-add clears an
                        // earlier merge name to empty.
                        collConExtra[0].ConsignmentExtraChargeMergeName = addedDueToService;
                        // A quantity of 1 counts as the default and does not overwrite a stored
                        // quantity, so a qty of 3.17 set earlier is kept on a plain re-add.
                        if (qtyDec != 1)
                        {
                            collConExtra[0].ConsignmentExtraChargeUnits = qtyDec;
                        }

                        // A cancelled charge is brought back to pending export check, and its
                        // approval need is worked out again.
                        if (collConExtra[0].ConsignmentExtraChargeStatus == ConsignmentExtraChargeStatus.Cancelled.ToString())
                        {
                            collConExtra[0].ConsignmentExtraChargeStatus = ConsignmentExtraChargeStatus.PendingExportCheck.ToString();
                            // Approval is worked out again, because the type's approval flag may
                            // have changed since the charge was cancelled.
                            collConExtra[0].ConsignmentExtraChargeApprovalRequired = ExtraChargeRequiresApproval(con.IdClient.GetValueOrDefault(0), ruleTitle);
                        }
                        // The update is saved on its own, without the comment or the alert written
                        // for a new charge.
                        collConExtra[0].Save();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the lower-case-keyed fact dictionary used in rule matching. Fields listed in
        /// listOfComplexLooksupRequired are filled only when requested. Several fields hold
        /// multiple values wrapped as "[[a,b]]".
        /// </summary>
        public static Dictionary<string, object> PopulateDataFilter(BusinessObjects.Consignment con
            , List<LogicRuleFields.ExtraChargeTypeRules> listOfComplexLooksupRequired
            , PriceType priceType
            )
        {
            // Customer name and consignment number are lower-cased when stored in the fact
            // dictionary below.
            string customerIdent = con.CustomerName;
            string conNo = con.ConsignmentNumber;

            // The import rule id defaults to 0 when null, and the helper resolves that id to a
            // name.
            string importRuleName = ImportRuleHelper.GetImportNameFromImportRule(con.IdClient.GetValueOrDefault(0), con.ConsignmentIdImportRule.GetValueOrDefault(0));
            string customerNameClient = new ClientHelper().GetClientName(con.ConsignCustomerIdClient.GetValueOrDefault(0));
            // The customer tag string is looked up with the consignment's customer id, 0 when
            // null.
            string customerDataFilterTags = new ClientHelper().GetClientDataFilterTag(con.ConsignCustomerIdClient.GetValueOrDefault(0));

            // The greatest dimensions start at 0, so a consignment with no counted rows reports 0.
            decimal greatestLengthOrWidth = 0;
            decimal greatestHeight = 0;

            decimal greatestWeightOrCubicWeight250 = 0;
            decimal greatestWeightOrCubicWeight333 = 0;

            // Facts whose lookup was not requested stay empty strings, and a rule on them then
            // sees an empty value.
            string ticketCategoryExists = string.Empty;
            string linkedExtraCharge = string.Empty;
            string previousStatusAny = string.Empty;
            string previousScanAny = string.Empty;
            string previousScanScanTagAny = string.Empty;
            string exportRuleNameAny = string.Empty;

            // Vehicle facts stay empty when no POD with a vehicle is found or the lookup fails.
            string vehicleType = string.Empty;
            string vehicleName = String.Empty;
            string vehicleRego = String.Empty;
            string vehicleMake = String.Empty;
            string vehicleModel = String.Empty;
            string vehicleAssetNumber = String.Empty;

            // These default to true, so the facts say "yes" when there is no customer or when the
            // lookup fails.
            bool senderSuburbIsWarehouse = true;
            bool receiverSuburbIsWarehouse = true;
            // The depot and subdocket flags default to false, unlike the warehouse flags.
            bool subdocketRelated = false;
            bool senderIsDepot = false;
            bool receiverIsDepot = false;

            // Customer price types read the charge dimensions and weight of each row and fall back
            // to the physical values.
            bool isCustomerPriceType = priceType.ToString().Contains("Customer");

            // Names of export rules that completed without a cancel reason on any of the
            // consignment's PODs, scans, status updates, images or the consignment itself,
            // lower-cased and without duplicates.
            if (listOfComplexLooksupRequired.Contains(LogicRuleFields.ExtraChargeTypeRules.ExportRuleName))
            {
                List<string> listOfRules = new List<string>();

                // The POD ids of the consignment serve as a subquery for the completed POD
                // exports.
                ConsignmentPodQuery conPodQry = new ConsignmentPodQuery("q1");
                conPodQry.Select(conPodQry.IdConsignmentPod);
                conPodQry.Where(conPodQry.IdConsignment.Equal(con.IdConsignment));

                ExportPodQuery expPodQry = new ExportPodQuery("qPod");
                // An export counts only when it is completed and its cancel reason is null or
                // empty.
                expPodQry.Where(expPodQry.IdConsignmentPod.In(conPodQry), expPodQry.ExportPodCompleted.Equal(true),
                    expPodQry.Or(expPodQry.ExportPodCancelledReason.IsNull(), expPodQry.ExportPodCancelledReason.Equal("")));
                expPodQry.Select(expPodQry.IdExportRule);

                // The export rule names are loaded from the ids of those exports.
                ExportRuleQuery expRuleQry = new ExportRuleQuery("q2");
                expRuleQry.Select(expRuleQry.ExportRuleName);
                expRuleQry.Where(expRuleQry.IdExportRule.In(expPodQry));

                ExportRuleCollection collExportRule = new ExportRuleCollection();
                collExportRule.Load(expRuleQry);

                foreach (ExportRule export in collExportRule)
                {
                    // Names are lower-cased before the duplicate check, so one rule that exported
                    // both a POD and a scan is listed once.
                    if (!listOfRules.Contains(export.ExportRuleName.ToLower()))
                    {
                        listOfRules.Add(export.ExportRuleName.ToLower());
                    }
                }

                // The scan step mirrors the POD step, for exports of the consignment's scan
                // events.
                ScanEventQuery scanEventQry = new ScanEventQuery("q2");
                scanEventQry.Select(scanEventQry.IdScanEvent);
                scanEventQry.Where(scanEventQry.IdConsignment.Equal(con.IdConsignment));

                ExportScanQuery expScanQry = new ExportScanQuery("qScan");
                expScanQry.Where(expScanQry.IdScanEvent.In(scanEventQry), expScanQry.ExportScanCompleted.Equal(true),
                    expScanQry.Or(expScanQry.ExportScanCancelledReason.IsNull(), expScanQry.ExportScanCancelledReason.Equal("")));
                expScanQry.Select(expScanQry.IdExportRule);

                expRuleQry = new ExportRuleQuery("q2");
                expRuleQry.Select(expRuleQry.ExportRuleName);
                expRuleQry.Where(expRuleQry.IdExportRule.In(expScanQry));

                collExportRule = new ExportRuleCollection();
                collExportRule.Load(expRuleQry);

                foreach (ExportRule export in collExportRule)
                {
                    if (!listOfRules.Contains(export.ExportRuleName.ToLower()))
                    {
                        listOfRules.Add(export.ExportRuleName.ToLower());
                    }
                }

                // The status step mirrors it, for status update exports.
                ConsignmentStatusChangeQuery statusChangeQry = new ConsignmentStatusChangeQuery("q6");
                statusChangeQry.Select(statusChangeQry.IdConsignmentStatusChange);
                statusChangeQry.Where(statusChangeQry.IdConsignment.Equal(con.IdConsignment));

                ExportConsignmentStatusUpdateQuery expStatusUpdQry = new ExportConsignmentStatusUpdateQuery("qStatus");
                expStatusUpdQry.Where(expStatusUpdQry.IdConsignmentStatusChange.In(statusChangeQry), expStatusUpdQry.ExportConsignmentStatusUpdateComplete.Equal(true),
                    expStatusUpdQry.Or(expStatusUpdQry.ExportConsignmentStatusUpdateCancelledReason.IsNull(), expStatusUpdQry.ExportConsignmentStatusUpdateCancelledReason.Equal("")));
                expStatusUpdQry.Select(expStatusUpdQry.IdExportRule);

                expRuleQry = new ExportRuleQuery("q2");
                expRuleQry.Select(expRuleQry.ExportRuleName);
                expRuleQry.Where(expRuleQry.IdExportRule.In(expStatusUpdQry));

                collExportRule = new ExportRuleCollection();
                collExportRule.Load(expRuleQry);

                foreach (ExportRule export in collExportRule)
                {
                    if (!listOfRules.Contains(export.ExportRuleName.ToLower()))
                    {
                        listOfRules.Add(export.ExportRuleName.ToLower());
                    }
                }

                // The image step mirrors it, for image exports.
                ConsignmentImageQuery conImgQry = new ConsignmentImageQuery();
                conImgQry.Select(conImgQry.IdConsignmentImage);
                conImgQry.Where(conImgQry.IdConsignment.Equal(con.IdConsignment));

                ExportImageQuery expImgQry = new ExportImageQuery("qImage");
                expImgQry.Where(expImgQry.IdConsignmentImage.In(conImgQry), expImgQry.ExportImageCompleted.Equal(true),
                    expImgQry.Or(expImgQry.ExportImageCancelledReason.IsNull(), expImgQry.ExportImageCancelledReason.Equal("")));
                expImgQry.Select(expImgQry.IdExportRule);

                expRuleQry = new ExportRuleQuery("q2");
                expRuleQry.Select(expRuleQry.ExportRuleName);
                expRuleQry.Where(expRuleQry.IdExportRule.In(expImgQry));

                collExportRule = new ExportRuleCollection();
                collExportRule.Load(expRuleQry);

                foreach (ExportRule export in collExportRule)
                {
                    if (!listOfRules.Contains(export.ExportRuleName.ToLower()))
                    {
                        listOfRules.Add(export.ExportRuleName.ToLower());
                    }
                }

                // The consignment's own exports are matched directly by consignment id, with no
                // subquery.
                ExportConsignmentQuery expConQry = new ExportConsignmentQuery("qConsignment");
                expConQry.Where(expConQry.IdConsignment.Equal(con.IdConsignment)
                    , expConQry.ExportConsignmentComplete.Equal(true),
                    expConQry.Or(expConQry.ExportConsignmentCancelledReason.IsNull(), expConQry.ExportConsignmentCancelledReason.Equal(""))
                    );
                expConQry.Select(expConQry.IdExportRule);

                expRuleQry = new ExportRuleQuery("q2");
                expRuleQry.Select(expRuleQry.ExportRuleName);
                expRuleQry.Where(expRuleQry.IdExportRule.In(expConQry));

                collExportRule = new ExportRuleCollection();
                collExportRule.Load(expRuleQry);
                foreach (ExportRule export in collExportRule)
                {
                    if (!listOfRules.Contains(export.ExportRuleName.ToLower()))
                    {
                        listOfRules.Add(export.ExportRuleName.ToLower());
                    }
                }

                // One value is stored bare and several as "[[a,b]]". The same convention is used
                // for every multi-value fact below.
                if (listOfRules.Count == 1)
                {
                    exportRuleNameAny = listOfRules[0];
                }
                else if (listOfRules.Count > 1)
                {
                    foreach (string rName in listOfRules)
                    {
                        // Names are joined with commas. For example, "a" and "b" give "a,b", which
                        // is then wrapped as "[[a,b]]".
                        exportRuleNameAny = exportRuleNameAny + (exportRuleNameAny == string.Empty ? "" : ",") + rName;
                    }

                    exportRuleNameAny = string.Format("[[{0}]]", exportRuleNameAny);
                }
            }
            if (listOfComplexLooksupRequired.Contains(LogicRuleFields.ExtraChargeTypeRules.PreviousStatusAny))
            {
                ConsignmentStatusChangeQuery conStatusChangeQry = new ConsignmentStatusChangeQuery();
                // Every status change of the consignment is read, with no status or date filter,
                // so any status ever reached counts.
                conStatusChangeQry.Where(conStatusChangeQry.IdConsignment.Equal(con.IdConsignment));
                ConsignmentStatusChangeCollection conStatusChangeColl = new ConsignmentStatusChangeCollection();
                conStatusChangeColl.Load(conStatusChangeQry);

                List<string> listOfValidStatus = new List<string>();
                List<int> listOfValidStatusInt = new List<int>();

                foreach (ConsignmentStatusChange chg in conStatusChangeColl)
                {
                    // Duplicates are removed on the raw status number before converting it to the
                    // enum name.
                    if (!listOfValidStatusInt.Contains(chg.ConsignmentCurrentStatus))
                    {
                        // The stored current status of each change is turned into its enum name
                        // for the fact.
                        ConsignmentStatus oldStatus = chg.ConsignmentCurrentStatus.ToEnum<ConsignmentStatus>();
                        listOfValidStatus.Add(oldStatus.ToString());
                        listOfValidStatusInt.Add(chg.ConsignmentCurrentStatus);
                    }
                }

                // One distinct status is stored bare, and several are wrapped.
                if (listOfValidStatus.Count == 1)
                {
                    previousStatusAny = listOfValidStatus[0];
                }
                else if (listOfValidStatus.Count > 1)
                {
                    foreach (string stat in listOfValidStatus)
                    {
                        previousStatusAny = previousStatusAny + (previousStatusAny == string.Empty ? "" : ",") + stat;
                    }

                    previousStatusAny = string.Format("[[{0}]]", previousStatusAny);
                }
            }

            if (listOfComplexLooksupRequired.Contains(LogicRuleFields.ExtraChargeTypeRules.PreviousScanScanTagAny)
                || listOfComplexLooksupRequired.Contains(LogicRuleFields.ExtraChargeTypeRules.PreviousScanAny)
                )
            {
                ScanEventQuery scanQry = new ScanEventQuery();
                // Every scan event of the consignment is read. This one lookup fills both scan
                // facts, whichever was requested.
                scanQry.Where(scanQry.IdConsignment.Equal(con.IdConsignment));

                ScanEventCollection scanColl = new ScanEventCollection();
                scanColl.Load(scanQry);

                List<string> listOfValidScanType = new List<string>();
                List<String> listOfValidScanTag = new List<string>();

                foreach (ScanEvent scan in scanColl)
                {
                    // Scan types are kept distinct and in first-seen order.
                    if (!listOfValidScanType.Contains(scan.ScanType))
                    {
                        listOfValidScanType.Add(scan.ScanType);
                    }
                    // Scan tags are stored as "type-tag", for example "Pickup-late", and only when
                    // a tag is present.
                    if (scan.ScanEventTag != String.Empty)
                    {
                        string checkValue = scan.ScanType + "-" + scan.ScanEventTag;
                        if (!listOfValidScanTag.Contains(checkValue))
                        {
                            listOfValidScanTag.Add(checkValue);
                        }
                    }
                }

                // Scan types follow the bare-or-wrapped rule. No scans leave the value empty.
                if (listOfValidScanType.Count == 1)
                {
                    previousScanAny = listOfValidScanType[0];
                }
                else if (listOfValidScanType.Count > 1)
                {
                    foreach (string scanType in listOfValidScanType)
                    {
                        previousScanAny = previousScanAny + (previousScanAny == string.Empty ? "" : ",") + scanType;
                    }
                    previousScanAny = string.Format("[[{0}]]", previousScanAny);
                }

                // Scan tags follow the same rule, for example "[[Pickup-late,Delivery-late]]".
                if (listOfValidScanTag.Count == 1)
                {
                    previousScanScanTagAny = listOfValidScanTag[0];
                }
                else if (listOfValidScanTag.Count > 1)
                {
                    foreach (string scanTag in listOfValidScanTag)
                    {
                        previousScanScanTagAny = previousScanScanTagAny + (previousScanScanTagAny == string.Empty ? "" : ",") + scanTag;
                    }
                    previousScanScanTagAny = string.Format("[[{0}]]", previousScanScanTagAny);
                }
            }

            if (listOfComplexLooksupRequired.Contains(LogicRuleFields.ExtraChargeTypeRules.TicketCategoryExists))
            {
                CustomerServiceTicketQuery custTicketQry = new CustomerServiceTicketQuery("q5");
                CustomerServiceTicketCategoryQuery custTicketCategQry = new CustomerServiceTicketCategoryQuery("q6");

                // Tickets for this consignment that are not deleted are matched through the
                // consignment table and the foreign key.
                custTicketQry.Where(custTicketQry.IdClient.Equal(con.IdClient.GetValueOrDefault(0)),
                    custTicketQry.CustomerServiceTicketTable.Equal((int)CustomerServiceTicketTable.Consignment),
                    custTicketQry.CustomerServiceTicketFK.Equal(con.IdConsignment),
                    custTicketQry.CustomerServiceTicketStatus.NotEqual(
                        (int)CustomerServiceTicketStatus.Deleted)
                    );
                // Distinct category ids feed the category title lookup.
                custTicketQry.Select(custTicketQry.IdCustomerServiceTicketCategory.Distinct());

                custTicketCategQry.Where(
                    custTicketCategQry.IdClient.Equal(con.IdClient.GetValueOrDefault(0)),
                    custTicketCategQry.IdCustomerServiceTicketCategory.In(custTicketQry)
                    );
                // Only titles are loaded, and they are joined into the fact below.
                custTicketCategQry.Select(custTicketCategQry.CustomerServiceTicketCategoryTitle);

                CustomerServiceTicketCategoryCollection custTicketCategCollSubQry = new CustomerServiceTicketCategoryCollection();
                custTicketCategCollSubQry.Load(custTicketCategQry);

                foreach (CustomerServiceTicketCategory custTicketCateg in custTicketCategCollSubQry)
                {
                    // Titles are joined with commas in the order loaded.
                    ticketCategoryExists = ticketCategoryExists
                        + (ticketCategoryExists == string.Empty ? "" : ",")
                        + custTicketCateg.CustomerServiceTicketCategoryTitle
                        ;
                }
                // Ticket category titles are already distinct from the query. They are wrapped
                // only when there is more than one.
                if (custTicketCategCollSubQry.Count > 1)
                {
                    ticketCategoryExists = string.Format("[[{0}]]", ticketCategoryExists);
                }
            }

            // This is read from the read-write database so that charges added earlier in the same
            // pass count as linked services.
            ConsignmentExtraChargeQuery conExtraQry = new ConsignmentExtraChargeQuery();
            conExtraQry.Where(conExtraQry.IdClient.Equal(con.IdClient.GetValueOrDefault(0)),
                conExtraQry.IdConsignment.Equal(con.IdConsignment),
                conExtraQry.ConsignmentExtraChargeStatus.NotEqual(ConsignmentExtraChargeStatus.Cancelled.ToString())
                );
            conExtraQry.ReadWriteDb();
            // Distinct titles are selected, so one title on several charges appears once.
            conExtraQry.Select(conExtraQry.ConsignmentExtraChargeTitle.Distinct());
            ConsignmentExtraChargeCollection collExtraCharge = new ConsignmentExtraChargeCollection();
            collExtraCharge.Load(conExtraQry);
            foreach (ConsignmentExtraCharge chgItm in collExtraCharge)
            {
                // Titles are kept in their stored case, unlike many of the lower-cased facts.
                linkedExtraCharge = linkedExtraCharge + (linkedExtraCharge == string.Empty ? "" : ",") + chgItm.ConsignmentExtraChargeTitle;
            }
            // A single title is stored bare. For example, two charges give "[[a,b]]".
            if (collExtraCharge.Count > 1)
            {
                linkedExtraCharge = string.Format("[[{0}]]", linkedExtraCharge);
            }

            string dangerousGoodsClass = string.Empty;

            List<string> listOfUoMClass = new List<string>();
            // The consignment-level dangerous goods record is listed first, before the classes
            // found on rows.
            if (con.ConsignmentIdDangerousGoods > 0)
            {
                DangerousGoods dgUoM = DangerousGoodsHelper.GetDangerousGoods(con.ConsignmentIdDangerousGoods.GetValueOrDefault(0));
                if (dgUoM != null)
                {
                    if (!listOfUoMClass.Contains(dgUoM.DangerousGoodsClassDivision))
                    {
                        // Classes are kept distinct.
                        listOfUoMClass.Add(dgUoM.DangerousGoodsClassDivision);
                    }
                }
            }

            string freightItemName = string.Empty;
            List<string> listOfItemTypes = new List<string>();

            Dictionary<string, string> descriptionToItemTypeNameLookup = new Dictionary<string, string>();
            decimal totalKgWt = 0;
            decimal totalCubic333 = 0;
            decimal totalCubic250 = 0;
            // Rows come from the consignment's related row collection rather than a new query.
            foreach (ConsignmentRowSummary row in con.ConsignmentRowSummaryCollectionByIdConsignment)
            {
                // Rows with a null status count as not deleted.
                if (row.ConsignmentRowSummaryStatus.GetValueOrDefault(0) != (int)ConsignmentItemStatus.Deleted)
                {
                    if (row.ConsignmentRowIdDangerousGoods > 0)
                    {
                        DangerousGoods dgUoM = DangerousGoodsHelper.GetDangerousGoods(row.ConsignmentRowIdDangerousGoods.GetValueOrDefault(0));
                        if (dgUoM != null)
                        {
                            if (!listOfUoMClass.Contains(dgUoM.DangerousGoodsClassDivision))
                            {
                                listOfUoMClass.Add(dgUoM.DangerousGoodsClassDivision);
                            }
                        }
                    }
                    // A description whose item type name is already listed is not recorded, so it
                    // is looked up again on later rows. This does not add the name twice.
                    if (!descriptionToItemTypeNameLookup.ContainsKey(row.Description))
                    {
                        // The lookup is by row description within the client. A null result adds
                        // no item name.
                        ItemType itemType = ItemTypeHelper.GetItemName(con.IdClient.GetValueOrDefault(0), row.Description);
                        if (itemType != null && !listOfItemTypes.Contains(itemType.ItemTypeName))
                        {
                            // Item names are joined with commas in first-seen order.
                            freightItemName = freightItemName + (freightItemName == string.Empty ? "" : ",") + itemType.ItemTypeName;
                            descriptionToItemTypeNameLookup.Add(row.Description, itemType.ItemTypeName);
                        }
                    }

                    // Customer price types use the charge dimension and fall back to the physical
                    // one. Other price types use the physical dimension, with null counting as 0.
                    decimal consignmentLength = !isCustomerPriceType ? row.Length.GetValueOrDefault(0) : row.ConsignmentRowChargeLength.GetValueOrDefault(row.Length.GetValueOrDefault(0));
                    decimal consignmentWidth = !isCustomerPriceType ? row.Width.GetValueOrDefault(0) : row.ConsignmentRowChargeWidth.GetValueOrDefault(row.Width.GetValueOrDefault(0));
                    decimal consignmentHeight = !isCustomerPriceType ? row.Height.GetValueOrDefault(0) : row.ConsignmentRowChargeHeight.GetValueOrDefault(row.Height.GetValueOrDefault(0));

                    // Length and width share one maximum. For example, rows of 120 by 80 and 100
                    // by 130 give 130.
                    if (consignmentLength > greatestLengthOrWidth)
                    {
                        greatestLengthOrWidth = consignmentLength;
                    }

                    if (consignmentWidth > greatestLengthOrWidth)
                    {
                        greatestLengthOrWidth = consignmentWidth;
                    }

                    if (consignmentHeight > greatestHeight)
                    {
                        greatestHeight = consignmentHeight;
                    }

                    // cubic333 is the row's cubic volume (qty times H times L times W). It is
                    // multiplied by 250 and by 333 to get cubic weight. For example 0.5 gives 125
                    // and 166.5.
                    decimal cubic333 = row.CubicQty.GetValueOrDefault(0) * consignmentHeight * consignmentLength * consignmentWidth;
                    // Customer price types prefer the charge weight and fall back to the physical
                    // weight.
                    decimal weight = (decimal)(!isCustomerPriceType ? row.Weight : (row.ConsignmentRowChargeWeight.GetValueOrDefault(row.Weight)));

                    decimal minWeight = weight;
                    decimal maxWeight = weight;

                    // Totals include every non-deleted row, even rows with a quantity of 0.
                    totalKgWt += weight;

                    // For example, a cubic of 0.5 gives 125 at 250 and 166.5 at 333.
                    decimal fullCubic250 = (cubic333 * 250);
                    decimal fullCubic333 = (cubic333 * 333);

                    totalCubic250 += fullCubic250;
                    totalCubic333 += fullCubic333;

                    // Per-unit weight is the row weight divided by quantity, raised to the
                    // per-unit cubic weight when that is larger. A quantity of 0 skips the
                    // greatest-per-unit figures.
                    if (row.Quantity != 0)
                    {
                        // For example, weight 100 over quantity 4 gives 25 per unit.
                        minWeight = minWeight / row.Quantity;
                        maxWeight = maxWeight / row.Quantity;

                        fullCubic250 = fullCubic250 / row.Quantity;
                        fullCubic333 = fullCubic333 / row.Quantity;

                        // With 125/4 = 31.25 cubic per unit, the 250 figure rises from 25 to
                        // 31.25. The 333 figure becomes 166.5/4 = 41.625.
                        if (minWeight < fullCubic250)
                        {
                            minWeight = fullCubic250;
                        }
                        if (maxWeight < fullCubic333)
                        {
                            maxWeight = fullCubic333;
                        }

                        // The greatest values are kept across rows, so the heaviest single unit on
                        // the consignment decides.
                        if (minWeight > greatestWeightOrCubicWeight250)
                        {
                            greatestWeightOrCubicWeight250 = minWeight;
                        }
                        if (maxWeight > greatestWeightOrCubicWeight333)
                        {
                            greatestWeightOrCubicWeight333 = maxWeight;
                        }
                    }
                }
            }
            // Wrapping is decided by the presence of a comma, so two or more item names are
            // wrapped and one is stored bare.
            if (freightItemName.Contains(","))
            {
                freightItemName = string.Format("[[{0}]]", freightItemName);
            }

            foreach (string uom in listOfUoMClass)
            {
                // Dangerous goods classes are joined with commas, consignment class first, then
                // row classes.
                dangerousGoodsClass = dangerousGoodsClass + (dangerousGoodsClass == string.Empty ? "" : ",") + uom;
            }
            if (dangerousGoodsClass.Contains(","))
            {
                dangerousGoodsClass = string.Format("[[{0}]]", dangerousGoodsClass);
            }

            string customerCostCentreZoneTo = string.Empty;
            string customerCostCentreZoneFrom = string.Empty;
            // The headport zone names are looked up only for positive zone ids, and are otherwise
            // empty.
            if (con.HeadportFromIdZone.GetValueOrDefault(0) > 0)
            {
                customerCostCentreZoneFrom = ZoneHelper.GetZoneName(con.HeadportFromIdZone.GetValueOrDefault(0), con.IdClient.GetValueOrDefault(0));
            }
            if (con.HeadportToIdZone.GetValueOrDefault(0) > 0)
            {
                customerCostCentreZoneTo = ZoneHelper.GetZoneName(con.HeadportToIdZone.GetValueOrDefault(0), con.IdClient.GetValueOrDefault(0));
            }

            // "System" stays the value when the creator is the system user and no created type
            // overrides it.
            string createdEntity = "System";
            // A null creator counts as the system user. A non-system creator is described by login
            // type, and a known created type below overrides that.
            if (con.ConsignmentCreatedIdUser.GetValueOrDefault(Consts.SystemIdUser) != Consts.SystemIdUser)
            {
                UserHelper _ = new UserHelper();
                // A non-system creator is described by the user's login type name.
                createdEntity = UserHelper.GetUserLoginType(con.IdClient.GetValueOrDefault(0),
                     con.ConsignmentCreatedIdUser.GetValueOrDefault(0)).ToString();
            }

            ConsignmentCreatedType createdType = ConsignmentCreatedType.Unknown;
            if (con.ConsignmentCreatedType.HasValue)
            {
                // The stored created type is turned into the enum. Types not listed in the switch
                // keep the login-type value.
                createdType = (con.ConsignmentCreatedType.Value).ToEnum<ConsignmentCreatedType>();

                switch (createdType)
                {
                    case ConsignmentCreatedType.DortanixAgent:
                    case ConsignmentCreatedType.AgentEntry:
                        createdEntity = LoginEntityType.Agent.ToString();
                        break;
                    case ConsignmentCreatedType.DortanixCustomer:
                    case ConsignmentCreatedType.CustomerEntry:
                        createdEntity = LoginEntityType.Customer.ToString();
                        break;
                    case ConsignmentCreatedType.API:
                    case ConsignmentCreatedType.Import:
                    case ConsignmentCreatedType.ManualImport:
                    case ConsignmentCreatedType.ManifestLink:
                        createdEntity = "System";
                        break;
                    case ConsignmentCreatedType.MobileSubDocket:
                        createdEntity = "Subdocket";
                        break;
                    default:
                        break;
                }
            }

            // Dangerous goods are flagged when the note is neither empty nor "no", or when a
            // dangerous goods record is linked.
            string hasDirectLink = (con.ConsignmentDangerousGoodsNote != string.Empty && con.ConsignmentDangerousGoodsNote.Trim().ToLower() != "no"
                || con.ConsignmentIdDangerousGoods.GetValueOrDefault(0) > 0) ? "yes" : "no";

            bool bookingRequired = false;

            // A booking check failure is logged, and the fact then says "no".
            try
            {
                bookingRequired = ConsignmentHelper.BookingRequired(con);
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            try
            {
                ConsignmentSubLookupQuery qry = new ConsignmentSubLookupQuery();
                qry.Where(qry.IdConsignment.Equal(con.IdConsignment));
                // Any sub-lookup row for the consignment makes the subdocket fact "yes".
                subdocketRelated = qry.GetRecordCount() > 0;
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            try
            {
                ConsignmentPodQuery vehPodQry = new ConsignmentPodQuery("q");
                // Only non-deleted PODs with a positive vehicle id are considered.
                vehPodQry.Where(vehPodQry.IdConsignment.Equal(con.IdConsignment),
                    vehPodQry.ConsignmentPodStatus.NotEqual(ConsignmentPodStatus.Deleted.ToString()),
                    vehPodQry.IdVehicle.GreaterThan(0)
                    );
                // Only the latest non-deleted POD with a vehicle supplies the vehicle facts.
                vehPodQry.OrderBy(vehPodQry.ConsignmentPodDate.Descending);
                vehPodQry.Select(vehPodQry.IdVehicle);
                // Page 1 with size 1 keeps only the newest POD by date.
                vehPodQry.es.PageNumber = 1;
                vehPodQry.es.PageSize = 1;
                ConsignmentPodCollection vehCon = new ConsignmentPodCollection();
                vehCon.Load(vehPodQry);
                if (vehCon.Count > 0)
                {
                    Vehicle veh = new Vehicle();
                    // A vehicle id that does not load leaves the vehicle facts empty.
                    if (veh.LoadByPrimaryKey(vehCon[0].IdVehicle.GetValueOrDefault(0)))
                    {
                        vehicleType = veh.VehicleTypeTag;
                        vehicleName = veh.VehicleName;
                        vehicleRego = veh.VehicleRego;
                        vehicleMake = veh.VehicleMake;
                        vehicleModel = veh.VehicleModel;
                        vehicleAssetNumber = veh.VehicleAssestNumber;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            // A null location type counts as Unknown before conversion.
            LocationType customerLocationTypeSender = con.ConsignmentSenderLocationType.GetValueOrDefault((int)LocationType.Unknown)
                     .ToEnum<LocationType>();
            LocationType customerLocationTypeReceiver = con.ConsignmentReceiverLocationType.GetValueOrDefault((int)LocationType.Unknown)
                     .ToEnum<LocationType>();

            // A suburb that is not found yields empty suburb, state and postcode facts below.
            BusinessObjects.Suburbs suburbSender = SuburbHelper.GetSuburb(con.SenderIdSuburb.GetValueOrDefault(0));
            BusinessObjects.Suburbs suburbReceiver = SuburbHelper.GetSuburb(con.ReceiverIdSuburb.GetValueOrDefault(0));

            try
            {
                // The warehouse checks run only with both client and customer ids. Otherwise both
                // flags stay true.
                if (con.IdClient.GetValueOrDefault(0) > 0 && con.ConsignCustomerIdClient.GetValueOrDefault(0) > 0)
                {
                    senderSuburbIsWarehouse = ClientContactHelper.IsAnyWarehouseSuburb(
                        con.IdClient.GetValueOrDefault(0),
                        con.ConsignCustomerIdClient.GetValueOrDefault(0),
                        con.SenderIdSuburb.GetValueOrDefault(0)
                        );

                    receiverSuburbIsWarehouse = ClientContactHelper.IsAnyWarehouseSuburb(
                        con.IdClient.GetValueOrDefault(0),
                        con.ConsignCustomerIdClient.GetValueOrDefault(0),
                        con.ReceiverIdSuburb.GetValueOrDefault(0)
                        );
                }

            }
            catch (Exception ex)
            {
                ex.Log();
            }


            try
            {
                // The silent depot list is loaded once for both sides.
                List<long> silentDepotList = ZoneHelper.GetSilentDepotIdAddressPointList(con.IdClient.GetValueOrDefault(0));
                if (con.SenderIdAddressPoint.GetValueOrDefault(0) > 0)
                {
                    // A sender with no address point stays false.
                    senderIsDepot = silentDepotList.Contains(con.SenderIdAddressPoint.GetValueOrDefault(0));
                }

                if (con.ReceiverIdAddressPoint.GetValueOrDefault(0) > 0)
                {
                    receiverIsDepot = silentDepotList.Contains(con.ReceiverIdAddressPoint.GetValueOrDefault(0));
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            // Equipment counts default to the text "0", so a rule on an unused count compares
            // against zero.
            string equip1Count = "0";
            string equip2Count = "0";
            string equip3Count = "0";
            string equip4Count = "0";
            string equip5Count = "0";

            try
            {
                // The lookup maps field names such as EquipmentType1Count to equipment type ids.
                // An empty map leaves every count at "0".
                Dictionary<string, long> listOfEquipmentTypeEdi = EquipmentTypeHelper.GetEquipmentTypeNameEdiExportLookup(con.IdClient.GetValueOrDefault(0));
                if (listOfEquipmentTypeEdi.Count > 0)
                {
                    EquipmentConsignmentQuery equipConQry = new EquipmentConsignmentQuery();

                    equipConQry.Where(
                        equipConQry.EquipmentIdConsignment.Equal(con.IdConsignment)
                        , equipConQry.Or(equipConQry.EquipmentConsignmentStatus.Equal((int)EquipmentConsignmentStatus.Active)
                        , equipConQry.EquipmentConsignmentStatus.Equal((int)EquipmentConsignmentStatus.ActivePendingAutoTransactionCheck))
                        ,
                        equipConQry.EquipmentIdConsignmentItem.IsNull()
                        );

                    EquipmentConsignmentCollection collEquipCon = new EquipmentConsignmentCollection();
                    collEquipCon.Load(equipConQry);

                    Dictionary<long, EquipmentConsignment> idEquipTypeLookup = new Dictionary<long, EquipmentConsignment>();
                    foreach (EquipmentConsignment equipCon in collEquipCon)
                    {
                        // The first row per equipment type is kept. No OrderBy is set here, unlike
                        // the per-charge lookup in AddAutoExtraCharges, which takes the highest
                        // id.
                        if (!idEquipTypeLookup.ContainsKey(equipCon.IdEquipmentType.GetValueOrDefault(0)))
                        {
                            idEquipTypeLookup.Add(equipCon.IdEquipmentType.GetValueOrDefault(0), equipCon);
                        }
                    }

                    if (listOfEquipmentTypeEdi.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.EquipmentType1Count.ToString())
                        && idEquipTypeLookup.ContainsKey(listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType1Count.ToString()]))
                    {
                        // The count is stored as text.
                        equip1Count = idEquipTypeLookup[listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType1Count.ToString()]].EquipmentConsignmentCount.ToString();
                    }
                    if (listOfEquipmentTypeEdi.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.EquipmentType2Count.ToString())
                        && idEquipTypeLookup.ContainsKey(listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType2Count.ToString()]))
                    {
                        equip2Count = idEquipTypeLookup[listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType2Count.ToString()]].EquipmentConsignmentCount.ToString();
                    }
                    if (listOfEquipmentTypeEdi.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.EquipmentType3Count.ToString())
                        && idEquipTypeLookup.ContainsKey(listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType3Count.ToString()]))
                    {
                        equip3Count = idEquipTypeLookup[listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType3Count.ToString()]].EquipmentConsignmentCount.ToString();
                    }
                    if (listOfEquipmentTypeEdi.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.EquipmentType4Count.ToString())
                        && idEquipTypeLookup.ContainsKey(listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType4Count.ToString()]))
                    {
                        equip4Count = idEquipTypeLookup[listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType4Count.ToString()]].EquipmentConsignmentCount.ToString();
                    }
                    if (listOfEquipmentTypeEdi.ContainsKey(LogicRuleFields.ExtraChargeTypeRules.EquipmentType5Count.ToString())
                        && idEquipTypeLookup.ContainsKey(listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType5Count.ToString()]))
                    {
                        equip5Count = idEquipTypeLookup[listOfEquipmentTypeEdi[LogicRuleFields.ExtraChargeTypeRules.EquipmentType5Count.ToString()]].EquipmentConsignmentCount.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            ClientHelper client = new ClientHelper();
            // The client time zone is used for the day-of-week facts below.
            TimeZoneInfo timeZoneClientInfo = client.GetClientTimeZone(con.IdClient.GetValueOrDefault(0));

            // The consignment date day is taken as stored. The other days are converted from UTC
            // to the client's time zone first.
            string conDateDayOfWeek = con.ConsignmentDate.DayOfWeek.ToString();
            string delBookingDayOfWeek = string.Empty;
            if (con.ConsignmentDeliveryFirstCompleteDate.HasValue)
            {
                // The first completed delivery day is shifted from UTC into the client's zone. A
                // missing date leaves the fact empty.
                delBookingDayOfWeek = con.ConsignmentDeliveryFirstCompleteDate.Value.ConvertTimeFromUtc(timeZoneClientInfo).DayOfWeek.ToString();

            }

            string bookingPickDayOfWeek = string.Empty;
            string bookingDropDayOfWeek = string.Empty;

            if (con.ConsignmentBookingDateTime.HasValue)
            {
                // The booking date time gives the delivery booking day.
                bookingDropDayOfWeek = con.ConsignmentBookingDateTime.Value.ConvertTimeFromUtc(timeZoneClientInfo).DayOfWeek.ToString();
            }

            if (con.ConsignmentPickupBookingTime.HasValue)
            {
                // The pickup booking time gives the pickup booking day.
                bookingPickDayOfWeek = con.ConsignmentPickupBookingTime.Value.ConvertTimeFromUtc(timeZoneClientInfo).DayOfWeek.ToString();
            }

            // Total weight is the starting point, and both flags start as "yes".
            decimal totalWeightOrCubic250 = totalKgWt;
            bool totalWeightGreaterTotalCubicWeight250 = true;
            decimal totalWeightOrCubic333 = totalKgWt;
            bool totalWeightGreaterTotalCubicWeight333 = true;

            // Cubic weight is compared only when the consignment total cubic is positive.
            // Otherwise the total weight stands and the flags stay "yes".
            if (con.ConsignmentTotalCubic.GetValueOrDefault(0) > 0)
            {
                decimal cubic333 = totalCubic333;
                decimal cubic250 = totalCubic250;

                // For example, a total weight of 100 against a cubic total of 125 gives 125, and
                // the flag becomes "no".
                if (cubic250 > totalWeightOrCubic250)
                {
                    totalWeightGreaterTotalCubicWeight250 = false;
                    totalWeightOrCubic250 = cubic250;
                }
                if (cubic333 > totalWeightOrCubic333)
                {
                    totalWeightGreaterTotalCubicWeight333 = false;
                    totalWeightOrCubic333 = cubic333;
                }
            }
            decimal totalAverageWeightOrCubic250 = totalWeightOrCubic250;
            decimal totalAverageWeightOrCubic333 = totalWeightOrCubic333;
            bool totalAverageWeightGreaterTotalCubicWeight250 = totalWeightGreaterTotalCubicWeight250;
            bool totalAverageWeightGreaterTotalCubicWeight333 = totalWeightGreaterTotalCubicWeight333;

            // A null total quantity counts as 1, so the averages equal the totals. Here the flags
            // compare against the consignment's total cubic, not the sum of the rows.
            if (con.ConsignmentTotalQty.GetValueOrDefault(1) != 0)
            {
                // For example, 125 over a quantity of 5 gives 25.
                totalAverageWeightOrCubic250 = totalAverageWeightOrCubic250 / con.ConsignmentTotalQty.GetValueOrDefault(1);
                totalAverageWeightOrCubic333 = totalAverageWeightOrCubic333 / con.ConsignmentTotalQty.GetValueOrDefault(1);
                decimal fullCubic250 = con.ConsignmentTotalCubic.GetValueOrDefault(0) * 250;
                // For example, a total cubic of 0.6 gives 150/5 = 30, which is above 25, so the
                // average flag becomes "no".
                if ((fullCubic250 / con.ConsignmentTotalQty.GetValueOrDefault(1)) > totalAverageWeightOrCubic250)
                {
                    totalAverageWeightGreaterTotalCubicWeight250 = false;
                }
                decimal fullCubic333 = con.ConsignmentTotalCubic.GetValueOrDefault(0) * 333;
                if ((fullCubic333 / con.ConsignmentTotalQty.GetValueOrDefault(1)) > totalAverageWeightOrCubic333)
                {
                    totalAverageWeightGreaterTotalCubicWeight333 = false;
                }
            }

            string redeliveryTypeUser = "0";

            // A positive redelivery source is stored as its enum name. Otherwise the fact is the
            // text "0".
            if (con.ConsignmentRedeliveryDateSetVia.GetValueOrDefault(0) > 0)
            {
                redeliveryTypeUser = con.ConsignmentRedeliveryDateSetVia.GetValueOrDefault(0).ToEnum<RedeliveryDateSetVia>().ToString();
            }

            // Most keys are lower-cased enum names, but several use the enum name as written. A
            // reader must use the same form as the one added, for example the lower-cased key for
            // AdditionalServiceAlsoExists.
            Dictionary<String, object> rcList = new Dictionary<String, object>();
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.CustomerIdentifier.ToString().ToLower(), customerIdent.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ConsignmentNumber.ToString().ToLower(), conNo.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.CustomerNameClient.ToString().ToLower(), customerNameClient.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ImportRuleName.ToString().ToLower(), importRuleName.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SenderName.ToString().ToLower(), con.SenderName.ToLower());
            // The suburb name is lower-cased, or empty when no suburb was found.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SenderSuburb.ToString().ToLower(), (suburbSender == null) ? "" :
                suburbSender.Suburb.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ReceiverName.ToString().ToLower(), con.ReceiverName.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ReceiverSuburb.ToString().ToLower(), (suburbReceiver == null) ? "" : 
                suburbReceiver.Suburb.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.PickupSpecialInstructions.ToString().ToLower(), con.PickupSpecialInstructions.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.DeliverySpecialInstructions.ToString().ToLower(), con.SpecialInstructions.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.PreviousStatusAny.ToString().ToLower(), previousStatusAny);
            // States are stored in their original case, unlike suburbs and postcodes.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ReceiverState.ToString(), (suburbReceiver == null) ? "" : suburbReceiver.State);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SenderState.ToString(), (suburbSender == null) ? "" : suburbSender.State);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SenderHeadport.ToString(), customerCostCentreZoneFrom.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ReceiverHeadport.ToString(), customerCostCentreZoneTo.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ContainsDangerousGoods.ToString(), hasDirectLink.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.CustomerDataFilterTag.ToString(), customerDataFilterTags.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.FreightItemName.ToString(), freightItemName.ToLower());
            // The service level is lower-cased.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ServiceLevel.ToString(), con.ConsignmentServiceType.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ReceiverReference.ToString(), con.ReceiverReference.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SenderReference.ToString(), con.SenderReference.ToLower());
            // The booking fact is stored as "yes" or "no".
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.BookingCurrentlyRequired.ToString().ToLower(), bookingRequired ? "yes" : "no");


            // Totals are stored as the consignment's own nullable numbers, not as text.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.TotalCubic.ToString(), con.ConsignmentTotalCubic);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.TotalQty.ToString(), con.ConsignmentTotalQty);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.TotalWeight.ToString(), con.ConsignmentTotalWeight);
            // With no quantity the average is 0. Otherwise it is weight divided by quantity, for
            // example 100 over 4 gives 25.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.AverageWeight.ToString(), con.ConsignmentTotalQty.GetValueOrDefault(0) <= 0 ? (int?)0 : con.ConsignmentTotalWeight / con.ConsignmentTotalQty);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.CreatedByEntity.ToString(), createdEntity);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.GreatestLengthOrWidth.ToString(), greatestLengthOrWidth);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.GreatestHeight.ToString(), greatestHeight);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.TicketCategoryExists.ToString().ToLower(), ticketCategoryExists);
            // This holds the titles of live charges, including those added earlier in the same
            // pass.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.AdditionalServiceAlsoExists.ToString().ToLower(), linkedExtraCharge);

            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.VehicleType.ToString().ToLower(), vehicleType);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.VehicleName.ToString().ToLower(), vehicleName);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.VehicleRego.ToString().ToLower(), vehicleRego);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.VehicleMake.ToString().ToLower(), vehicleMake);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.VehicleModel.ToString().ToLower(), vehicleModel);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.VehicleAssestNumber.ToString().ToLower(), vehicleAssetNumber);

            // Other references are stored as they are, without lower-casing.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ConsignmentReferenceOther.ToString().ToLower(), con.ConsignmentOtherReferences);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ConsignmentReferenceOther2.ToString().ToLower(), con.ConsignmentOtherReferences2);

            // Minutes on site are stored as numbers, null counting as 0.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ConsignmentTotalMinutesOnSite.ToString().ToLower(), con.ConsignmentTotalPodMinutesOnSite.GetValueOrDefault(0));
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ConsignmentTotalMinutesOnSitePickup.ToString().ToLower(), con.ConsignmentTotalPodMinutesOnSitePickup.GetValueOrDefault(0));
            // Location types are stored as enum names.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ConsignmentSenderLocationType.ToString().ToLower(), customerLocationTypeSender.ToString());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ConsignmentReceiverLocationType.ToString().ToLower(), customerLocationTypeReceiver.ToString());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SenderSuburbIsWarehouse.ToString().ToLower(), senderSuburbIsWarehouse ? "yes" : "no");
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ReceiverSuburbIsWarehouse.ToString().ToLower(), receiverSuburbIsWarehouse ? "yes" : "no");
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.DangerousGoodsNotes.ToString().ToLower(), con.ConsignmentDangerousGoodsNote);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SubdocketRelated.ToString().ToLower(), subdocketRelated ? "yes" : "no");
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SenderIsDepot.ToString().ToLower(), senderIsDepot ? "yes" : "no");
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ReceiverIsDepot.ToString().ToLower(), receiverIsDepot ? "yes" : "no");
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.PreviousScanAny.ToString().ToLower(), previousScanAny);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.PreviousScanScanTagAny.ToString().ToLower(), previousScanScanTagAny);

            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SenderContactNumber.ToString().ToLower(), con.ConsignmentSenderPhone);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ReceiverContactNumber.ToString().ToLower(), con.ConsignmentReceiverPhone);
            // A non-empty original receiver address marks the delivery as redirected.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.RedirectedDelivery.ToString().ToLower(), con.ConsignmentOriginalReceiverAddress != string.Empty ? "yes" : "no");
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.RedirectedPickup.ToString().ToLower(), con.ConsignmentOriginalSenderAddress != string.Empty ? "yes" : "no");
            // The created type is stored as its enum name, "Unknown" when null.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ConsignmentCreatedType.ToString().ToLower(), createdType.ToString());

            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ReceiverPostcode.ToString(), (suburbReceiver == null) ? "" : suburbReceiver.Postcode.ToLower());
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SenderPostcode.ToString(), (suburbSender == null) ? "" : suburbSender.Postcode.ToLower());

            // The consignment date day is stored as an English day name.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ConsignmentDateDay.ToString(), conDateDayOfWeek);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.FirstDeliveryDateDay.ToString(), delBookingDayOfWeek);

            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.DangerousGoodsClass.ToString(), dangerousGoodsClass);


            // Equipment counts are stored as text, unlike the other numeric facts.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.EquipmentType1Count.ToString(), equip1Count);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.EquipmentType2Count.ToString(), equip2Count);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.EquipmentType3Count.ToString(), equip3Count);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.EquipmentType4Count.ToString(), equip4Count);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.EquipmentType5Count.ToString(), equip5Count);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.PickupBookingDay.ToString(), bookingPickDayOfWeek);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.DeliveryBookingDay.ToString(), bookingDropDayOfWeek);

            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.LabelRouteFromZone.ToString(), con.ConsignmentLabelRouteFromZone);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.LabelRouteZoneTo.ToString(), con.ConsignmentLabelRouteZone);

            // The larger of total weight and total cubic weight is stored, together with the
            // matching flag.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.TotalWeightOrCubicWeight250.ToString(), totalWeightOrCubic250);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.TotalWeightGreaterTotalCubicWeight250.ToString(), totalWeightGreaterTotalCubicWeight250 ? "yes" : "no");
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.TotalWeightOrCubicWeight333.ToString(), totalWeightOrCubic333);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.TotalWeightGreaterTotalCubicWeight333.ToString(), totalWeightGreaterTotalCubicWeight333 ? "yes" : "no");
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.RedeliveryRequestedType.ToString(), redeliveryTypeUser);
            // The export rule fact is empty unless requested.
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.ExportRuleName.ToString(), exportRuleNameAny);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.AverageWeightOrCubicWeight250.ToString(), totalAverageWeightOrCubic250);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.AverageWeightGreaterTotalCubicWeight250.ToString(), totalAverageWeightGreaterTotalCubicWeight250 ? "yes" : "no");
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.AverageWeightOrCubicWeight333.ToString(), totalAverageWeightOrCubic333);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.AverageWeightGreaterTotalCubicWeight333.ToString(), totalAverageWeightGreaterTotalCubicWeight333 ? "yes" : "no");
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.GreatestWeightOrCubicWeight250.ToString(), greatestWeightOrCubicWeight250);
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.GreatestWeightOrCubicWeight333.ToString(), greatestWeightOrCubicWeight333);
            // A null signature flag counts as "no".
            rcList.Add(LogicRuleFields.ExtraChargeTypeRules.SignatureRequired.ToString(), con.ConsignmentSignatureRequired .GetValueOrDefault(false)? "yes" : "no");
            return rcList;
        }

        

        /// <summary>
        /// Returns the id and CRC of enabled mobile-usable types (usage null or Mobile), ordered by
        /// id. An unknown guid or any error returns an empty collection.
        /// </summary>
        public ExtraChargeTypeCollection GetCurrentExtraChargeTypeDataCrc(string dortaNixUniquGuid)
        {
            // The collection is returned even after an error, holding whatever had loaded.
            ExtraChargeTypeCollection coll = new ExtraChargeTypeCollection();
            try
            {
                // The client is resolved from the unique guid before querying.
                long idClient = (new ClientHelper()).GetIdClientFromUniqueGuid(dortaNixUniquGuid);
                ExtraChargeTypeQuery ecQry = new ExtraChargeTypeQuery();
                ecQry.Where(ecQry.IdClient.Equal(idClient), ecQry.ExtraChargeTypeEnabled.Equal(true),
                    ecQry.Or(ecQry.ExtraChargeUsageType.IsNull(), ecQry.ExtraChargeUsageType.Equal((int)ExtraChargeUsageType.Mobile)));
                // Only the id and the CRC are loaded.
                ecQry.Select(ecQry.IdExtraChargeTypes, ecQry.ExtraChargeCrc);

                // Ordering by id gives a stable order between calls.
                ecQry.OrderBy(ecQry.IdExtraChargeTypes.Ascending);
                coll.Load(ecQry);
            }
            catch (Exception)
            {
            }
            return coll;
        }

        #region Extra Charges



        /// <summary>
        /// Enabled mobile-usable types, with id and name, cached for 120. On error the empty
        /// collection is returned and is not cached.
        /// </summary>
        public ExtraChargeTypeCollection GetCurrentExtraChargeTypeListForMobile(long idClient)
        {
            // The key is the client id alone.
            string key = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentExtraChargeTypeList, key);
            if (item != null && item is ExtraChargeTypeCollection)
            {
                return (ExtraChargeTypeCollection)item;
            }
            ExtraChargeTypeCollection coll = new ExtraChargeTypeCollection();
            try
            {
                ExtraChargeTypeQuery ecQry = new ExtraChargeTypeQuery();
                ecQry.Where(ecQry.IdClient.Equal(idClient)
                    , ecQry.ExtraChargeTypeEnabled.Equal(true)
                    , ecQry.Or(ecQry.ExtraChargeUsageType.IsNull(), ecQry.ExtraChargeUsageType.Equal((int)ExtraChargeUsageType.Mobile))
                );
                // Only the id and the name are loaded.
                ecQry.Select(ecQry.IdExtraChargeTypes, ecQry.ExtraChargeName);

                ecQry.OrderBy(ecQry.ExtraChargeName.Ascending);
                coll.Load(ecQry);

                // Caching happens inside the try, so a failed load is not cached.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentExtraChargeTypeList, coll, 120, key);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return coll;
        }


        /// <summary>
        /// Tells whether any customer-visible enabled type has a service-level exclusion for the
        /// list type. Widget uses its own exclusion column. Other list types have no extra filter.
        /// </summary>
        public static bool ExtraChargesContainServiceLevelLimits(long idClient, GetCurrentExtraChargeTypeListForConEntryType listType)
        {
            // The key includes the list type as a number, so each list type has its own entry.
            string key = string.Format("{0}_{1}", idClient, (int)listType);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.ExtraChargesContainServiceLevelLimits, key);
            if (item != null && item is bool)
            {
                return (bool)item;
            }
            ExtraChargeTypeQuery ecQry = new ExtraChargeTypeQuery();

            // The query runs against the client's assigned database group.
            ecQry.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));

            ecQry.Where(ecQry.IdClient.Equal(idClient), ecQry.ExtraChargeTypeEnabled.Equal(true)
                , ecQry.ExtraChargeDefaultShowCustomer.Equal(true)
                );

            if (listType == DortaNix.Common.Enumerator.GetCurrentExtraChargeTypeListForConEntryType.Widget)
            {
                // Widget lists look at the widget exclusion column.
                ecQry.Where(ecQry.ExtraChargeExcludeServiceLevelsWidget.IsNotNull(), ecQry.ExtraChargeExcludeServiceLevelsWidget.NotEqual(""));
            }
            else if (listType == DortaNix.Common.Enumerator.GetCurrentExtraChargeTypeListForConEntryType.PortalConsignmentCreateCustomer
                || listType == DortaNix.Common.Enumerator.GetCurrentExtraChargeTypeListForConEntryType.PortalConsignmentCreateStaff)
            {
                // Portal lists look at the general exclusion column.
                ecQry.Where(ecQry.ExtraChargeExcludeServiceLevels.IsNotNull(), ecQry.ExtraChargeExcludeServiceLevels.NotEqual(""));
            }

            // Any match makes the result true.
            bool containsLevelLimits = ecQry.GetRecordCount() > 0;

            CacheGlobal.Instance.AddToCache(CacheKeys.ExtraChargesContainServiceLevelLimits, containsLevelLimits, 120, key);
            return (containsLevelLimits);
        }

        /// <summary>
        /// Tells whether any customer-visible enabled type excludes customer tags. listType is only
        /// part of the cache key.
        /// </summary>
        public static bool ExtraChargesContainCustomerTagLimits(long idClient, GetCurrentExtraChargeTypeListForConEntryType listType)
        {
            // The key includes the list type even though the query does not use it.
            string key = string.Format("{0}_{1}", idClient, (int)listType);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.ExtraChargesContainCustomerTagLimits, key);
            if (item != null && item is bool)
            {
                return (bool)item;
            }

            ExtraChargeTypeQuery ecQry = new ExtraChargeTypeQuery();

            // The query runs against the client's assigned database group.
            ecQry.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));

            ecQry.Where(ecQry.IdClient.Equal(idClient), ecQry.ExtraChargeTypeEnabled.Equal(true)
                , ecQry.ExtraChargeDefaultShowCustomer.Equal(true)
                );

            // Only types with a non-empty customer tag exclusion count.
            ecQry.Where(ecQry.ExtraChargeExcludeCustomerDataFilterTags.IsNotNull(), ecQry.ExtraChargeExcludeCustomerDataFilterTags.NotEqual(""));

            // Any match makes the result true.
            bool containsLevelLimits = ecQry.GetRecordCount() > 0;

            CacheGlobal.Instance.AddToCache(CacheKeys.ExtraChargesContainCustomerTagLimits, containsLevelLimits, 120, key);
            return (containsLevelLimits);
        }

        /// <summary>
        /// Types offered on consignment entry for the list type, with service-level and
        /// customer-tag exclusions removed, sorted by natural name order and cached for 120.
        /// </summary>
        public List<ExtraChargeType> GetCurrentExtraChargeTypeListForConEntry(long idClient, GetCurrentExtraChargeTypeListForConEntryType listType, long customerIdClient, string serviceLevel)
        {
            // A null service level formats as an empty segment in the key.
            string key = string.Format("{0}_{1}_{2}_{3}", idClient, (int)listType, customerIdClient, serviceLevel);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentExtraChargeTypeListForConEntry, key);
            if (item != null && item is List<ExtraChargeType>)
            {
                return (List<ExtraChargeType>)item;
            }
            List<ExtraChargeType> retColl = new List<ExtraChargeType>();
            ExtraChargeTypeCollection coll = new ExtraChargeTypeCollection();
            try
            {
                string customerGroupDataFilterTags = string.Empty;
                // A customer id of 0 or less leaves the tags empty and turns off tag exclusion.
                if (customerIdClient > 0)
                {
                    customerGroupDataFilterTags
                        = (new ClientHelper()).GetClientDataFilterTag(customerIdClient)
                        .ToLower()
                        ;
                }

                ExtraChargeTypeQuery ecQry = new ExtraChargeTypeQuery();

                // The query runs against the client's assigned database group.
                ecQry.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));

                ecQry.Where(ecQry.IdClient.Equal(idClient), ecQry.ExtraChargeTypeEnabled.Equal(true)
                    , ecQry.ExtraChargeDefaultShowCustomer.Equal(true)
                    );

                if (listType == DortaNix.Common.Enumerator.GetCurrentExtraChargeTypeListForConEntryType.Widget)
                {
                    // Widget lists hide types hidden on the widget or hidden from all customers.
                    // Null counts as not hidden.
                    ecQry.Where(
                        ecQry.Or(ecQry.ExtraChargeHideWidget.IsNull(), ecQry.ExtraChargeHideWidget.Equal(false))
                        , ecQry.Or(ecQry.ExtraChargeHideFromAllCustomer.IsNull(), ecQry.ExtraChargeHideFromAllCustomer.Equal(false))
                        );
                }
                else if (listType == DortaNix.Common.Enumerator.GetCurrentExtraChargeTypeListForConEntryType.PortalConsignmentCreateCustomer
                    || listType == DortaNix.Common.Enumerator.GetCurrentExtraChargeTypeListForConEntryType.PortalConsignmentCreateStaff)
                {
                    // Portal lists hide types hidden on the portal. Null counts as not hidden.
                    ecQry.Where(
                        ecQry.Or(ecQry.ExtraChargeHidePortal.IsNull(), ecQry.ExtraChargeHidePortal.Equal(false))
                        );

                    if (listType == DortaNix.Common.Enumerator.GetCurrentExtraChargeTypeListForConEntryType.PortalConsignmentCreateCustomer)
                    {
                        // Only the customer portal list also drops types hidden from all
                        // customers, so staff still see them.
                        ecQry.Where(
                        ecQry.Or(ecQry.ExtraChargeHideFromAllCustomer.IsNull(), ecQry.ExtraChargeHideFromAllCustomer.Equal(false))
                        );
                    }
                }

                // Only five columns are loaded, so the cached types carry only these fields.
                ecQry.Select(ecQry.IdExtraChargeTypes, ecQry.ExtraChargeName, ecQry.ExtraChargeExcludeServiceLevels,
                    ecQry.ExtraChargeExcludeCustomerDataFilterTags, ecQry.ExtraChargePublicHelpText);

                ecQry.OrderBy(ecQry.ExtraChargeName.Ascending);

                coll.Load(ecQry);

                // serviceLevel must not be null here. A null throws inside the try and returns an
                // empty list that is not cached.
                string serviceLevelLower = serviceLevel.Trim().ToLower();

                foreach (ExtraChargeType ec in coll)
                {
                    // Only the service level itself is compared here. Parent levels are not
                    // checked, unlike the rate-based list.
                    if (ec.ExtraChargeExcludeServiceLevels != string.Empty && serviceLevelLower != string.Empty
                        && ec.ExtraChargeExcludeServiceLevels.ToLower().TokeniseCsvString().Contains(serviceLevelLower))
                    {
                        continue;
                    }
                    if (ec.ExtraChargeExcludeCustomerDataFilterTags != string.Empty && customerGroupDataFilterTags != string.Empty)
                    {
                        bool contains = false;
                        // Every tag is tested even after a match, with the same outcome.
                        foreach (string tag in ec.ExtraChargeExcludeCustomerDataFilterTags.ToLower().TokeniseCsvString())
                        {
                            // Unlike the rate-based list, tags are matched as plain substrings
                            // with no dashes, so "ab" also matches a customer tag "abc".
                            if (customerGroupDataFilterTags.IndexOf(tag) >= 0)
                            {
                                contains = true;
                            }
                        }
                        if (contains)
                        {
                            continue;
                        }
                    }

                    // The type is kept when neither exclusion applies.
                    retColl.Add(ec);
                }

                retColl.Sort((x, y) => x.ExtraChargeName.CompareNumAsAlpha(y.ExtraChargeName));
                // Caching happens inside the try, so a failed build is not cached.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentExtraChargeTypeListForConEntry, retColl, 120, key);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return retColl;
        }

        /// <summary>
        /// Types shown in the price tool: flagged to show, or unflagged and shown to customers by
        /// default.
        /// </summary>
        public ExtraChargeTypeCollection GetCurrentExtraChargeTypeListForPriceTool(long idClient)
        {
            // The key is the client id alone.
            string key = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentExtraChargeTypeListForPriceTool, key);
            if (item != null && item is ExtraChargeTypeCollection)
            {
                return (ExtraChargeTypeCollection)item;
            }
            ExtraChargeTypeCollection coll = new ExtraChargeTypeCollection();
            try
            {
                ExtraChargeTypeQuery ecQry = new ExtraChargeTypeQuery();
                // The query runs against the client's assigned database group.
                ecQry.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
                // An explicit false on the price-check flag hides a type even when it is shown to
                // customers.
                ecQry.Where(ecQry.IdClient.Equal(idClient)
                    , ecQry.ExtraChargeTypeEnabled.Equal(true)
                    , ecQry.Or(ecQry.ExtraChargeShowPriceCheck.Equal(true), ecQry.And(ecQry.ExtraChargeShowPriceCheck.IsNull(), ecQry.ExtraChargeDefaultShowCustomer.Equal(true)))
                    );
                // Only the id and the name are loaded.
                ecQry.Select(ecQry.IdExtraChargeTypes, ecQry.ExtraChargeName);

                ecQry.OrderBy(ecQry.ExtraChargeName.Ascending);

                coll.Load(ecQry);

                // Caching happens inside the try, so a failed load is not cached.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentExtraChargeTypeListForPriceTool, coll, 120, key);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return coll;
        }

        /// <summary>
        /// Builds an id-to-name dictionary. As a side effect it trims and saves any stored name
        /// with extra whitespace, ignoring save errors, while still returning the untrimmed cached
        /// name.
        /// </summary>
        public Dictionary<object, String> GetCurrentExtraChargeTypeListAllDict(long idClient)
        {
            // The cached collection is read, and trimming below does not change the cached
            // objects.
            ExtraChargeTypeCollection coll = GetCurrentExtraChargeTypeListAll(idClient);
            Dictionary<object, String> retColl = new Dictionary<object, string>();
            foreach (ExtraChargeType ec in coll)
            {

                // Only names that differ from their trimmed form are rewritten.
                if (ec.ExtraChargeName != ec.ExtraChargeName.Trim())
                {
                    try
                    {
                        ExtraChargeType update = new ExtraChargeType();
                        // A fresh copy is loaded so that the full row, not the cached partial one,
                        // is saved.
                        update.LoadByPrimaryKey(ec.IdExtraChargeTypes);
                        update.ExtraChargeName = ec.ExtraChargeName.Trim();
                        update.Save();
                    }
                    catch
                    {

                    }
                }

                // The returned name keeps its whitespace until the cache entry expires.
                retColl.Add(ec.IdExtraChargeTypes, ec.ExtraChargeName);
            }
            return retColl;
        }

        /// <summary>
        /// Enabled types of the client with id and name, sorted by name and cached for 120. A
        /// failed load returns an empty collection that is not cached.
        /// </summary>
        public ExtraChargeTypeCollection GetCurrentExtraChargeTypeListAll(long idClient)
        {
            string key = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentExtraChargeTypeListAll, key);
            if (item != null && item is ExtraChargeTypeCollection)
            {
                return (ExtraChargeTypeCollection)item;
            }
            ExtraChargeTypeCollection coll = new ExtraChargeTypeCollection();
            try
            {
                ExtraChargeTypeQuery ecQry = new ExtraChargeTypeQuery();
                ecQry.Where(ecQry.IdClient.Equal(idClient)
                    , ecQry.ExtraChargeTypeEnabled.Equal(true)
                );
                ecQry.Select(ecQry.IdExtraChargeTypes, ecQry.ExtraChargeName);

                ecQry.OrderBy(ecQry.ExtraChargeName.Ascending);
                coll.Load(ecQry);

                CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentExtraChargeTypeListAll, coll, 120, key);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return coll;
        }


        /// <summary>
        /// An empty id list returns an empty collection without querying. Errors also give an empty
        /// result.
        /// </summary>
        public ExtraChargeTypeCollection GetFullExtraChargeTypeList(List<long> idExtraChargeTypeList)
        {
            ExtraChargeTypeCollection coll = new ExtraChargeTypeCollection();
            // An empty id list returns before any query is built, since In needs at least one
            // value.
            if (idExtraChargeTypeList.Count <= 0)
            {
                return coll;
            }
            try
            {
                ExtraChargeTypeQuery ecQry = new ExtraChargeTypeQuery();
                // The ids are passed as an array to the In clause.
                ecQry.Where(ecQry.IdExtraChargeTypes.In(idExtraChargeTypeList.ToArray()));
                coll.Load(ecQry);
            }
            catch (Exception)
            {
            }
            return coll;
        }

        /// <summary>
        /// Returns a type's name by id within the client, with no enabled filter, or empty when no
        /// row matches.
        /// </summary>
        public static string GetExtraChargeNameById(long idClient, long idExtraCharge)
        {
            ExtraChargeTypeQuery ecQry = new ExtraChargeTypeQuery();
            ecQry.Where(ecQry.IdClient.Equal(idClient), ecQry.IdExtraChargeTypes.Equal(idExtraCharge));

            ecQry.Select(ecQry.ExtraChargeName);

            ExtraChargeTypeCollection coll = new ExtraChargeTypeCollection();
            coll.Load(ecQry);

            if (coll.Count > 0)
            {
                return coll[0].ExtraChargeName;
            }

            return String.Empty;
        }

        /// <summary>
        /// Resolves the name through GetIdExtraChargeByName, which matches only enabled types, then
        /// applies the id-based approval check.
        /// </summary>
        public static bool ExtraChargeRequiresApproval(long idClient, string name)
        {
            long idExtraChargeType = GetIdExtraChargeByName(idClient, name);
            return ExtraChargeRequiresApproval(idClient, idExtraChargeType);
        }

        /// <summary>
        /// Approval is required by default: for a missing type, for a type of another client, and
        /// for a null flag.
        /// </summary>
        public static bool ExtraChargeRequiresApproval(long idClient, long idExtraChargeType)
        {
            BusinessObjects.ExtraChargeType ec = new BusinessObjects.ExtraChargeType();

            // LoadByPrimaryKey returns false for an id with no row, which leads to the default of
            // true.
            if (ec.LoadByPrimaryKey(idExtraChargeType))
            {
                // A type belonging to another client also falls through to the default of true.
                if (ec.IdClient.GetValueOrDefault(0) == idClient)
                {
                    return ec.ExtraChargeRequiresApproval.GetValueOrDefault(true);
                }
            }

            return true;
        }

        /// <summary>
        /// Matches the exact name or a "|name|" entry in the aka, among enabled types. The cache
        /// key is case and space sensitive, and a miss caches 0.
        /// </summary>
        public static long GetIdExtraChargeByName(long idClient, string name)
        {
            // A null or blank name returns 0 without a query or a cache entry.
            if (name == null || name.Trim() == string.Empty)
            {
                return 0;
            }
            // The raw name is part of the key, so "Tail lift" and "tail lift" are separate
            // entries.
            string key = string.Format("{0}_{1}", idClient, name);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdExtraChargeByName, key);
            if (item != null && item is long)
            {
                return (long)item;
            }
            ExtraChargeTypeQuery fullQry = new ExtraChargeTypeQuery();

            // A name that contains SQL LIKE wildcards such as % or _ widens the aka match.
            fullQry.Where(fullQry.IdClient.Equal(idClient),
                fullQry.Or(fullQry.ExtraChargeName.Equal(name)
                , fullQry.ExtraChargeTypeAka.Like("%|" + name + "|%")),
                fullQry.ExtraChargeTypeEnabled.Equal(true)
                );
            // Only the id is selected.
            fullQry.Select(fullQry.IdExtraChargeTypes);

            ExtraChargeTypeCollection fullColl = new ExtraChargeTypeCollection();
            fullColl.Load(fullQry);

            long idReturn = 0;
            if (fullColl.Count > 0)
            {
                // When both a name match and an aka match exist, the first row loaded wins, since
                // no OrderBy is set.
                idReturn = fullColl[0].IdExtraChargeTypes;
            }

            // Caching 0 for a miss avoids querying again for an unknown name until the entry
            // expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetIdExtraChargeByName, idReturn, 120, key);
            return idReturn;
        }

        /// <summary>
        /// Builds the rate details and active linked item types of a type, cached for 120. An
        /// unknown id returns an empty DTO that is not cached.
        /// </summary>
        public static ExtraChargeTypeRateHelperDto GetExtraChargeRateHelper(long idExtraChargeType)
        {
            // A zero or negative id returns an empty DTO without a query.
            if (idExtraChargeType <= 0)
            {
                return new ExtraChargeTypeRateHelperDto();
            }

            // The key is the type id alone, because ids are unique across clients.
            string key = string.Format("{0}", idExtraChargeType);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetExtraChargeRateHelper, key);
            if (item != null && item is ExtraChargeTypeRateHelperDto)
            {
                return (ExtraChargeTypeRateHelperDto)item;
            }

            BusinessObjects.ExtraChargeType ec = new BusinessObjects.ExtraChargeType();
            if (ec.LoadByPrimaryKey(idExtraChargeType))
            {
                ExtraChargeTypeRateHelperDto returnExtraChargeHelper = new ExtraChargeTypeRateHelperDto();
                returnExtraChargeHelper.IdExtraChargeType = idExtraChargeType;
                // Null rates, percents and minimum charges become 0, and null flags become false.
                returnExtraChargeHelper.UnitsRequired = ec.ExtraChargeUnitsRequired;
                returnExtraChargeHelper.Title = ec.ExtraChargeName;
                returnExtraChargeHelper.SingleUsage = ec.ExtraChargeSingleUsage.GetValueOrDefault(false);

                returnExtraChargeHelper.DefaultCustomerRate = ec.ExtraChargeDefaultCustomerRate.GetValueOrDefault(0);
                returnExtraChargeHelper.DefaultCustomerRatePercent = ec.ExtraChargeDefaultCustomerRatePercent.GetValueOrDefault(0);

                returnExtraChargeHelper.DefaultAgentRate = ec.ExtraChargeDefaultAgentRate.GetValueOrDefault(0);
                returnExtraChargeHelper.DefaultAgentRatePercent = ec.ExtraChargeDefaultAgentRatePercent.GetValueOrDefault(0);

                returnExtraChargeHelper.FlatRate = ec.ExtraChargeTypeIsFlatRate.GetValueOrDefault(false);

                returnExtraChargeHelper.ForceIdRate = ec.ExtraChargeForceIdRate.GetValueOrDefault(0);

                returnExtraChargeHelper.DefaultCustomerMinCharge = ec.ExtraChargeDefaultCustomerMinCharge.GetValueOrDefault(0);
                returnExtraChargeHelper.DefaultAgentMinCharge = ec.ExtraChargeDefaultAgentMinCharge.GetValueOrDefault(0);

                returnExtraChargeHelper.IgnoreMargin = ec.ExtraChargeExcludeShadowMargin.GetValueOrDefault(false);

                BusinessObjects.ExtraChargeItemTypeListQuery iLQry = new ExtraChargeItemTypeListQuery();
                // Only active links with a non-null item type are read.
                iLQry.Where(iLQry.IdExtraChargeType.Equal(idExtraChargeType)
                    , iLQry.ExtraChargeItemTypeStatus.Equal((int)ExtraChargeItemTypeStatus.Active)
                    , iLQry.IdItemType.IsNotNull()
                    );
                BusinessObjects.ExtraChargeItemTypeListCollection coll = new ExtraChargeItemTypeListCollection();
                coll.Load(iLQry);

                foreach (BusinessObjects.ExtraChargeItemTypeList iList in coll)
                {
                    // Each linked item type id is added in load order.
                    returnExtraChargeHelper.IdItemTypeRelated.Add(iList.IdItemType.GetValueOrDefault(0));
                }

                // The DTO is cached and shared, so callers see the same instance.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetExtraChargeRateHelper, returnExtraChargeHelper, 120, key);
                return returnExtraChargeHelper;
            }
            // A missing type returns an empty DTO with SingleUsage false and no linked item types.
            return new ExtraChargeTypeRateHelperDto();
        }
        #endregion
    }
}
