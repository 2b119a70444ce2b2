/*
 * Builds default settings for a client and its customers from the setup settings that
 * GetClientSetupSettings(idClient, owner) returns, where the second id picks whose settings are
 * read. Several methods first check CacheGlobal under a key built from the ids and, on a miss,
 * compute the value and add it with a lifetime. PopulateDefaultCustomerDetails is the main path:
 * it starts from the client's own settings, then, if the customer name resolves, layers the
 * customer's settings over them. It also fills addresses from contacts, sets hold flags and builds
 * a service-level select element. Customer id lists come from accepted CustomerClientMap rows used
 * as a subquery inside a Client query.
 */
using System;
using System.Collections.Generic;
using DataAccess;
using System.Linq;
using Newtonsoft.Json;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools.Maps;
using BusinessObjects;
#pragma warning disable CS0105
#pragma warning disable CS0105


namespace DortaNix.Common.DataAssistance
{
    public partial class ClientHelper
    {
        /// <summary>
        /// Returns the client's fortnightly finance week end, rolled forward to today or later and
        /// saved back to the client when it had passed. A cached value returns at once, so the
        /// roll-forward runs at most once per cache lifetime.
        /// </summary>
        public static DateTime ClientFinanceFornightlyWeekEnd(long idClient)
        {
            // The plain client id is the cache key here, and the same key is used to evict the
            // related entries below.
            string key = idClient.ToString();
            object cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientFinanceFornightlyWeekEnd, key);
            // A missing entry, or one that is not a DateTime, falls through to a fresh
            // computation.
            if (cacheItem != null && cacheItem is DateTime)
            {
                return (DateTime)cacheItem;
            }

            // Passing idClient twice reads the client's own settings rather than a customer's.
            ClientSetupSettingsDto clientSetupSettings = GetClientSetupSettings(idClient, idClient);
            // A date of today or later is returned unchanged and nothing is written to the
            // database.
            if (clientSetupSettings.FinanceFornightlyWeekEnd < DateTime.Today)
            {
                // Steps of 14 days keep the date on the same fortnight cycle. Example: a stored
                // date 20 days ago becomes 6 days ago, then 8 days ahead, and the loop stops. A
                // date landing exactly on today also ends the loop.
                while (clientSetupSettings.FinanceFornightlyWeekEnd < DateTime.Today)
                {
                    clientSetupSettings.FinanceFornightlyWeekEnd =
                        clientSetupSettings.FinanceFornightlyWeekEnd.AddDays(14);
                }

                // The client row is loaded and the serialized settings are written back so the
                // rolled date persists for later reads.
                Client client = new Client();
                client.LoadByPrimaryKey(idClient);
                client.ClientSetupSettings = clientSetupSettings.Serialize();
                client.Save();
                // After the save, these cache entries for the same client are evicted so the next
                // GetClientSetupSettings call reloads the saved settings instead of the stale
                // copy.
                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.ClientPriceModuleStartDate,
                    key);
                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientSetupSettings, key);
            }

            // The result is cached for 360 whether or not it was rolled.
            CacheGlobal.Instance.AddToCache(CacheKeys.ClientFinanceFornightlyWeekEnd,
                clientSetupSettings.FinanceFornightlyWeekEnd, 360, key);
            return clientSetupSettings.FinanceFornightlyWeekEnd;
        }

        public static string GetClientCustomerAgentCurrencySymbol(long idClient)
        {
            // The symbol comes from the currency code in the client's own settings, not a
            // customer's.
            return HelperMethods.GetCurrencySymbol(GetClientSetupSettings(idClient, idClient).CurrencyClientCharges);
        }

        /// <summary>
        /// Returns ids of accepted customers of the client whose ad hoc filter tag contains the
        /// given tag as a whole dash-delimited entry.
        /// </summary>
        public static List<long> GetCurrentCustomerListBasedOnDataTag(long idClient, string dataTag)
        {
            // The key holds the tag as passed, before dashes are added, so "abc" and "-abc-" are
            // cached separately even though both run the same query.
            string key = $"{idClient}_{dataTag}";


            object cacheItem =
                CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentCustomerListBasedOnDataTag, key);
            if (cacheItem != null && cacheItem is List<long>)
            {
                return (List<long>)cacheItem;
            }


            // On an exception this stays empty. The failed result is returned without being
            // cached, so the next call queries again.
            List<long> customersSearchedList = new List<long>();

            try
            {
                ClientCollection customerCollect = new ClientCollection();
                // The subquery selects the customer ids mapped to this client with Accepted
                // status, and the outer query restricts clients to those ids.
                CustomerClientMapQuery customerClientMapQuery = new CustomerClientMapQuery("q1");
                customerClientMapQuery.Where(customerClientMapQuery.IdClient == idClient,
                    customerClientMapQuery.Status == (int)CustomerClientMapStatus.Accepted);
                customerClientMapQuery.Select(customerClientMapQuery.CustomerIdClient);

                ClientQuery clientQuery = new ClientQuery("q2");

                // Wrapping the tag in dashes makes the LIKE match whole entries. Example: "abc"
                // becomes "-abc-" and the pattern "%-abc-%" matches "-x-abc-y-" but not "-abcd-".
                // A null tag throws here and ends in the catch below.
                if (!dataTag.StartsWith("-")) dataTag = "-" + dataTag;
                if (!dataTag.EndsWith("-")) dataTag = dataTag + "-";

                clientQuery.Where(clientQuery.IdClient.In(customerClientMapQuery),
                    clientQuery.ClientAdhocDataFilterTag.Like("%" + dataTag + "%"));

                clientQuery.Select(clientQuery.IdClient);

                customerCollect.Load(clientQuery);


                // The Contains check keeps each id once, in the order the rows were loaded.
                foreach (var customer in customerCollect)
                {
                    if (!customersSearchedList.Contains(customer.IdClient))
                    {
                        customersSearchedList.Add(customer.IdClient);
                    }
                }

                // This list is cached for 60, a shorter lifetime than the 360 used by the other
                // cached lookups here.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentCustomerListBasedOnDataTag, customersSearchedList,
                    60, key);
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so callers cannot tell a failure from an
                // empty match.
                ex.Log();
            }

            return customersSearchedList;
        }


        /// <summary>
        /// Returns ids of accepted customers whose name starts with the search text. Unlike the tag
        /// lookup, this one is not cached.
        /// </summary>
        public static List<long> GetCurrentCustomerListBasedOnFilter(long idClient, string search)
        {
            List<long> customersSearchedList = new List<long>();

            try
            {
                ClientCollection customerCollect = new ClientCollection();
                CustomerClientMapQuery customerClientMapQuery = new CustomerClientMapQuery("q1");
                customerClientMapQuery.Where(customerClientMapQuery.IdClient == idClient,
                    customerClientMapQuery.Status == (int)CustomerClientMapStatus.Accepted);
                customerClientMapQuery.Select(customerClientMapQuery.CustomerIdClient);

                ClientQuery clientQuery = new ClientQuery("q2");

                // The search is a prefix match. Example: "Ab" gives "Ab%". In C# a null search
                // concatenates to "%", which matches every non-null name, as an empty search does.
                clientQuery.Where(clientQuery.IdClient.In(customerClientMapQuery),
                    clientQuery.ClientName.Like(search + "%")
                );

                clientQuery.Select(clientQuery.IdClient);

                customerCollect.Load(clientQuery);

                foreach (var customer in customerCollect)
                {
                    // The ids are cast to long, and the Contains check keeps each id once.
                    if (!customersSearchedList.Contains((long)customer.IdClient))
                    {
                        customersSearchedList.Add((long)customer.IdClient);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            return customersSearchedList;
        }

        public static OrderDefaultSettingsDto PopulateDefaultCustomerOrderDetails(long idClient, string customerName,
            List<long> customerIdClientList)
        {
            OrderDefaultSettingsDto result = new OrderDefaultSettingsDto();

            return result;
        }

        /// <summary>
        /// Passes an empty customer list, so any hold condition found later only sets
        /// AccountOnHoldWarn, never AccountOnHold.
        /// </summary>
        public static ConsignmentDefaultSettingsDto PopulateDefaultCustomerDetails(long idClient, string customerName)
        {
            return PopulateDefaultCustomerDetails(idClient, customerName, new List<long>());
        }

        /// <summary>
        /// Builds consignment defaults in layers: client settings first, then, once the name
        /// resolves to a customer, the customer's contacts and settings. The count of
        /// customerIdClientList decides whether hold conditions block (AccountOnHold) or only warn.
        /// </summary>
        public static ConsignmentDefaultSettingsDto PopulateDefaultCustomerDetails(long idClient, string customerName,
            List<long> customerIdClientList)
        {
            ConsignmentDefaultSettingsDto result = new ConsignmentDefaultSettingsDto();

            ClientSetupSettingsDto clientSetupSettings = GetClientSetupSettings(idClient, idClient);
            // This first pass applies the client-level forced values. The second call further down
            // overlays the customer's values where they are set.
            UpdateForcedValues(clientSetupSettings, result);
            // Customer id 0 gives the client-level description list, which is replaced once a
            // customer is found.
            result.DescriptionList = GetClientCutomerDescriptionLookupList(idClient, 0, customerIdClientList);

            result.TermsConditionsAckUrl = clientSetupSettings.TermsConditionsAckUrl;
            result.IndemnityAckUrl = clientSetupSettings.IndemnityAckUrl;
            result.AllowAddSerEditAlways = clientSetupSettings.AllowAddSerEditAlways.GetValueOrDefault(false);

            // A null or empty name returns only the client-level defaults set above.
            if (customerName == null || customerName == string.Empty)
            {
                return result;
            }

            Client customerClient = GetCustomerClientFromName(idClient, customerName);

            // An unknown customer name also returns the client-level defaults.
            if (customerClient == null)
            {
                return result;
            }

            result.DescriptionList = GetClientCutomerDescriptionLookupList(idClient, customerClient.IdClient,
                customerIdClientList);
            // The customer's accounts payable contact supplies the CustomerAddress block.
            ClientContact accountsPaybleClientContact =
                ClientContactHelper.GetClientContact(idClient, customerClient.IdClient,
                    ClientContactType.AccountsPayable);

            if (accountsPaybleClientContact != null)
            {
                result.CustomerAddress.LastContactName = accountsPaybleClientContact.ClientContactName;
                result.CustomerAddress.LastContactPhone = accountsPaybleClientContact.ClientContactPhone;
                result.CustomerAddress.LastContactEmail = accountsPaybleClientContact.ClientContactEmail;
                result.CustomerAddress.Name = customerClient.ClientName;
                // A contact name starting with "COMPANY" holds the company name instead. Example:
                // "COMPANYAcme" gives Name "Acme" and a blank contact name. Replace strips every
                // occurrence of "COMPANY", not only the prefix.
                if (accountsPaybleClientContact.ClientContactName.StartsWith("COMPANY"))
                {
                    result.CustomerAddress.Name =
                        accountsPaybleClientContact.ClientContactName.Replace("COMPANY", "");
                    result.CustomerAddress.LastContactName = "";
                }

                // A null address point id becomes 0.
                result.CustomerAddress.Id = accountsPaybleClientContact.IdAddressPoint ?? 0;
                result.CustomerAddress.Address1 = accountsPaybleClientContact.ClientContactAddress1;
                result.CustomerAddress.Address2 = accountsPaybleClientContact.ClientContactAddress2;

                // Suburb id and display text are set only for a positive suburb id; otherwise they
                // keep their DTO defaults.
                if ((accountsPaybleClientContact.ClientContactIdSuburb ?? 0) > 0)
                {
                    result.CustomerAddress.IdSuburb = accountsPaybleClientContact.ClientContactIdSuburb ?? 0;
                    result.CustomerAddress.SuburbDisplay =
                        SuburbHelper.GetSuburbDisplayName(accountsPaybleClientContact.ClientContactIdSuburb ?? 0);
                }
            }

            // A null customer settings object is replaced by an empty DTO, so the reads below do
            // not throw.
            ClientSetupSettingsDto clientCustomerSetupSettings =
                GetClientSetupSettings(idClient, customerClient.IdClient);
            if (clientCustomerSetupSettings == null)
            {
                clientCustomerSetupSettings = new ClientSetupSettingsDto();
            }

            // ********************
            // THIS OVERRIDES CLIENT T&C's
            // ********************
            if (clientCustomerSetupSettings.TermsConditionsAckUrl != string.Empty)
            {
                // A non-empty customer terms URL replaces the client's. The value "IGNORE" clears
                // it, and the customer indemnity URL is taken only when the terms URL is set and
                // is not "IGNORE".
                result.TermsConditionsAckUrl = clientCustomerSetupSettings.TermsConditionsAckUrl;
                if (clientCustomerSetupSettings.TermsConditionsAckUrl == "IGNORE")
                {
                    result.TermsConditionsAckUrl = string.Empty;
                }
                else if (clientCustomerSetupSettings.IndemnityAckUrl != string.Empty)
                {
                    result.IndemnityAckUrl = clientCustomerSetupSettings.IndemnityAckUrl;
                }
            }

            // The second pass keeps client-level Force* values where the customer's are null. It
            // resets the fixed-time-range, residential, signature and tracking-public flags to the
            // customer's value or false, which is why those flags are recomputed below with a
            // client fallback.
            UpdateForcedValues(clientCustomerSetupSettings, result);
            // Each flag uses customer, then client, then false. Example: customer null and client
            // true gives true; customer false and client true gives false.
            result.TaxiTruckOnCreation = clientCustomerSetupSettings.TaxiTruckOnCreation ??
                                         clientSetupSettings.TaxiTruckOnCreation ?? false;
            result.HideMapInTrackingPublic = clientCustomerSetupSettings.HideMapInTrackingPublic ??
                                             clientSetupSettings.HideMapInTrackingPublic ?? false;
            result.HideFileInTrackingPublic = clientCustomerSetupSettings.HideFileInTrackingPublic ??
                                              clientSetupSettings.HideFileInTrackingPublic ?? false;
            result.ValidateCreationAgainstLabelZone = clientCustomerSetupSettings.ValidateCreationAgainstLabelZone ??
                                                      clientSetupSettings.ValidateCreationAgainstLabelZone ?? false;
            result.ValidateDelBookingTimeTransitTimes = clientCustomerSetupSettings.ValidateDelBookingTimeTransitTimes
                                                            ??
                                                        clientSetupSettings.ValidateDelBookingTimeTransitTimes ?? false;
            result.PickupDeliveryFixedTimeRange = clientCustomerSetupSettings.PickupDeliveryFixedTimeRange ??
                                                  clientSetupSettings.PickupDeliveryFixedTimeRange ?? false;
            result.DefaultRecAsResi = clientCustomerSetupSettings.DefaultRecAsResi ??
                                      clientSetupSettings.DefaultRecAsResi ?? false;
            result.ShowSignReq = clientCustomerSetupSettings.ShowSignReq ??
                                 clientSetupSettings.ShowSignReq ?? false;
            result.DefaultPickupAlways = clientCustomerSetupSettings.DefaultPickupAlways ??
                                         clientSetupSettings.DefaultPickupAlways ?? false;
            result.ConEntryRoundQtyUp = clientCustomerSetupSettings.ConEntryRoundQtyUp ??
                                        clientSetupSettings.ConEntryRoundQtyUp ?? false;
            result.AllowAddSerEditAlways = clientCustomerSetupSettings.AllowAddSerEditAlways ??
                                           clientSetupSettings.AllowAddSerEditAlways ?? false;
            // The setting names a contact type, parsed with ToEnum. The first contact of that type
            // on the customer becomes the default sender, with the same "COMPANY" name rule.
            if (clientCustomerSetupSettings.DefaultConsignmentSenderAddress != string.Empty)
            {
                ClientContactType clientContactTypeSender =
                    clientCustomerSetupSettings.DefaultConsignmentSenderAddress.ToEnum<ClientContactType>();
                ClientContactCollection clientContactSenderList = ClientContactHelper
                    .GetClientContactByType(customerClient.IdClient, clientContactTypeSender);

                if (clientContactSenderList.Count > 0)
                {
                    result.DefaultSenderAddress.LastContactName = clientContactSenderList[0].ClientContactName;
                    result.DefaultSenderAddress.LastContactPhone = clientContactSenderList[0].ClientContactPhone;
                    result.DefaultSenderAddress.LastContactEmail = clientContactSenderList[0].ClientContactEmail;
                    result.DefaultSenderAddress.Name = customerClient.ClientName;
                    // Here the "COMPANY" check runs on the copied contact name, with the same
                    // result as for the customer address.
                    if (result.DefaultSenderAddress.LastContactName.StartsWith("COMPANY"))
                    {
                        result.DefaultSenderAddress.Name =
                            result.DefaultSenderAddress.LastContactName.Replace("COMPANY", "");
                        result.DefaultSenderAddress.LastContactName = "";
                    }

                    // Missing address point and suburb ids are handled as they are for the
                    // customer address.
                    result.DefaultSenderAddress.Id = clientContactSenderList[0].IdAddressPoint ?? 0;
                    result.DefaultSenderAddress.Address1 = clientContactSenderList[0].ClientContactAddress1;
                    result.DefaultSenderAddress.Address2 = clientContactSenderList[0].ClientContactAddress2;
                    if ((clientContactSenderList[0].ClientContactIdSuburb ?? 0) > 0)
                    {
                        result.DefaultSenderAddress.IdSuburb = clientContactSenderList[0].ClientContactIdSuburb ?? 0;
                        result.DefaultSenderAddress.SuburbDisplay =
                            SuburbHelper.GetSuburbDisplayName(clientContactSenderList[0].ClientContactIdSuburb ?? 0);
                    }
                }
            }

            // Mirrors the sender block for the default receiver, using the contact type named by
            // the receiver setting.
            if (clientCustomerSetupSettings.DefaultConsignmentReceiverAddress != string.Empty)
            {
                ClientContactType clientContactTypeReceiver =
                    clientCustomerSetupSettings.DefaultConsignmentReceiverAddress.ToEnum<ClientContactType>();
                ClientContactCollection clientContactReceiverList = ClientContactHelper
                    .GetClientContactByType(customerClient.IdClient, clientContactTypeReceiver);

                if (clientContactReceiverList.Count > 0)
                {
                    result.DefaultReceiverAddress.LastContactName = clientContactReceiverList[0].ClientContactName;
                    result.DefaultReceiverAddress.LastContactPhone = clientContactReceiverList[0].ClientContactPhone;
                    result.DefaultReceiverAddress.LastContactEmail = clientContactReceiverList[0].ClientContactEmail;
                    result.DefaultReceiverAddress.Name = customerClient.ClientName;
                    if (result.DefaultReceiverAddress.LastContactName.StartsWith("COMPANY"))
                    {
                        result.DefaultReceiverAddress.Name =
                            result.DefaultReceiverAddress.LastContactName.Replace("COMPANY", "");
                        result.DefaultReceiverAddress.LastContactName = "";
                    }

                    result.DefaultReceiverAddress.Id = clientContactReceiverList[0].IdAddressPoint ?? 0;
                    result.DefaultReceiverAddress.Address1 = clientContactReceiverList[0].ClientContactAddress1;
                    result.DefaultReceiverAddress.Address2 = clientContactReceiverList[0].ClientContactAddress2;
                    if ((clientContactReceiverList[0].ClientContactIdSuburb ?? 0) > 0)
                    {
                        result.DefaultReceiverAddress.IdSuburb = clientContactReceiverList[0].ClientContactIdSuburb ?? 0;
                        result.DefaultReceiverAddress.SuburbDisplay =
                            SuburbHelper.GetSuburbDisplayName(clientContactReceiverList[0].ClientContactIdSuburb ?? 0);
                    }
                }
            }

            // The ready time is the current UTC hour plus one. Example: 14:37:20 loses 37 minutes
            // to give 14:00:20, then 15:00:20, formatted with the client's default time culture.
            // Seconds are not cleared.
            if (clientCustomerSetupSettings.DefaultPickupIfSenderDetailsAltered)
            {
                result.PickupReadyTimeDefaultIfSenderChange = DateTime.UtcNow
                        .AddMinutes(0 - DateTime.UtcNow.Minute)
                    .AddHours(1).ToString_SimpleDateTime(new ClientHelper().GetClientDefaultTimeCultureDto(idClient),
                    true, true);
            }


            // These print flags come from the customer's settings only, with no client fallback.
            result.DefaultPrintConsignAfterEnter = clientCustomerSetupSettings.DefaultPrintConsignAfterEnter;
            result.DefaultPrintLabelAfterEnter = clientCustomerSetupSettings.DefaultPrintLabelAfterEnter;

            result.CustomerIdClient = customerClient.IdClient;

            // The prepaid flag is set before the hold checks because the over-limit check below
            // depends on it.
            if (CustomerCreditBalanceHelper.IsPrePaidCustomer(idClient, customerClient.IdClient))
            {
                result.PrePaidCustomer = true;
            }

            // An explicit on-hold setting wins. Otherwise a prepaid customer over its limit is
            // treated the same way. The && short-circuit means the over-limit check runs only for
            // prepaid customers.
            if (clientCustomerSetupSettings.CustomerAccountOnHold)
            {
                // A non-empty customer list makes the hold blocking; an empty list only raises a
                // warning.
                if (customerIdClientList.Count > 0)
                {
                    result.AccountOnHold = true;
                }
                else
                {
                    result.AccountOnHoldWarn = true;
                }
            }
            else if (result.PrePaidCustomer &&
                     CustomerCreditBalanceHelper.PrePaidCustomerIsOverLimit(idClient, customerClient.IdClient))
            {
                if (customerIdClientList.Count > 0)
                {
                    result.AccountOnHold = true;
                }
                else
                {
                    result.AccountOnHoldWarn = true;
                }
            }

            // This cached check runs on every path that reaches a resolved customer.
            result.CustomerNotAllowCreation = IsDortaNixCustomerNotAllowingConsignmentCreation(idClient,
                customerClient.IdClient);
            // The default level is later compared with each key's ToString, so it must match the
            // key text exactly.
            string serviceLevel = ConsignmentServiceTypeHelper.GetDefaultConsignmentServiceLevel(idClient,
                customerClient.IdClient);
            Dictionary<object, string> serviceTypeList =
                ConsignmentServiceTypeHelper.GetCurrentServiceTypeListLookup(idClient, customerClient.IdClient, true,
                    false, ServiceLevelType.ParentOnly);

            // The blank first option is marked selected only when there is no default service
            // level.
            result.ServerLevelDropDownHtml =
                $"<select name='ConsignmentServiceType' id='ConsignmentServiceType'><option value=''{(serviceLevel == string.Empty ? " selected=''" : "")}></option>";

            foreach (object sl in serviceTypeList.Keys)
            {
                // Keys and labels go into the HTML encoded, and the option whose key text equals
                // the default level is marked selected.
                result.ServerLevelDropDownHtml +=
                    $"<option value='{System.Net.WebUtility.HtmlEncode(sl.ToString())}'{(sl.ToString() == serviceLevel ? " selected=''" : "")}>{System.Net.WebUtility.HtmlEncode(serviceTypeList[sl])}</option>";
            }

            result.ServerLevelDropDownHtml += "</select>";
            // The raw lookup is returned alongside the HTML so callers can use the keys directly.
            result.ServiceLevelList = serviceTypeList;
            return result;
        }

        /// <summary>
        /// Follows a chain from the customer map link, to the linked DortaNix client, to an agent
        /// map pointing back to this client. The agent's TvAgentNotAllowedCreateJobs setting is the
        /// answer. If any link is missing the result is false, and false is cached for 360 like
        /// true.
        /// </summary>
        private static bool IsDortaNixCustomerNotAllowingConsignmentCreation(long idClient, long customerIdClient)
        {
            bool result = false;

            string key = $"{idClient}_{customerIdClient}";


            object cacheItem =
                CacheGlobal.Instance.GetCachedItem(CacheKeys.IsDortaNixCustomerAllowingConCreation, key);
            if (cacheItem != null && cacheItem is bool)
            {
                return (bool)cacheItem;
            }

            CustomerClientMapQuery cususet = new CustomerClientMapQuery();
            // A match needs a non-cancelled map for this client and customer that carries a linked
            // DortaNix client id.
            cususet.Where(cususet.IdClient == idClient,
                cususet.CustomerIdClient == customerIdClient,
                cususet.Status != (int)CustomerClientMapStatus.Cancelled,
                cususet.ClientLinkDortanixIdClient.IsNotNull());
            // The record count is checked before loading, so no collection is loaded when there
            // are no matches.
            if (cususet.GetRecordCount() > 0)
            {
                CustomerClientMapCollection cusetup = new CustomerClientMapCollection();
                cusetup.Load(cususet);
                if (cusetup.Count > 0)
                {
                    AgentClientMapQuery agentquery = new AgentClientMapQuery();
                    // Only the first matching customer map is used when several exist.
                    agentquery.Where(agentquery.IdClient == cusetup[0].ClientLinkDortanixIdClient,
                        agentquery.AgentLinkDortanixIdClient == idClient,
                        agentquery.Status != (int)AgentClientMapStatus.Cancelled
                    );
                    AgentClientMapCollection agentSetup = new AgentClientMapCollection();
                    agentSetup.Load(agentquery);

                    if (agentSetup.Count > 0)
                    {
                        // The first agent map's agent id is used, with null as 0. The setting is
                        // read from the settings this client holds for that agent.
                        result = GetClientSetupSettings(idClient, agentSetup[0].AgentIdClient ?? 0)
                            .TvAgentNotAllowedCreateJobs;
                    }
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.IsDortaNixCustomerAllowingConCreation, result, 360, key);

            return result;
        }

        /// <summary>
        /// Copies the forced-entry flags from a settings object into the result. Fields written as
        /// value ?? false are reset to false when unset. Fields written as value ?? current result
        /// keep whatever an earlier call set. Calling it first with client settings and then with
        /// customer settings therefore layers customer over client only for the second kind.
        /// </summary>
        private static void UpdateForcedValues(ClientSetupSettingsDto settings, ConsignmentDefaultSettingsDto result)
        {
            result.PickupDeliveryFixedTimeRange = settings.PickupDeliveryFixedTimeRange ?? false;
            result.DefaultRecAsResi = settings.DefaultRecAsResi ?? false;
            result.ShowSignReq = settings.ShowSignReq ?? false;

            result.ForceCubicDimensions = settings.ForceCubicDimensions ?? result.ForceCubicDimensions;
            result.ForceWeight = settings.ForceWeight ?? result.ForceWeight;
            result.ForceSupplierAgent = settings.ForceSupplierAgent ?? result.ForceSupplierAgent;
            result.ForceItemContentDescription = settings.ForceItemContentDescription ?? result.ForceItemContentDescription;
            result.ForceDescriptionFromList = settings.ForceDescriptionFromList ?? result.ForceDescriptionFromList;
            result.ForcePickupTimeForPickupRequests = settings.ForcePickupTimeForPickupRequests ??
                                                      result.ForcePickupTimeForPickupRequests;
            result.ForceDeliveryTimeRequests = settings.ForceDeliveryTimeRequests ?? result.ForceDeliveryTimeRequests;
            result.LimitCustomerToTheirAddressBook =
                settings.LimitCustomerToTheirAddressBook ??
                result.LimitCustomerToTheirAddressBook;
            result.EnableCustomerAuthToLeave = settings.EnableCustomerAuthToLeave
                                               ??
                                               result.EnableCustomerAuthToLeave;
            result.EnableCustomerReDelDate = settings.EnableCustomerReDelDate
                                             ??
                                             result.EnableCustomerReDelDate;
            result.ForcePickupCloseTimePickupRequests = settings.ForcePickupCloseTimePickupRequests ??
                                                        result.ForcePickupCloseTimePickupRequests;
            result.ForceDeliveryCloseTimeRequests = settings.ForceDeliveryCloseTimeRequests ??
                                                    result.ForceDeliveryCloseTimeRequests;

            result.TaxiTruckOnCreation = settings.TaxiTruckOnCreation ?? result.TaxiTruckOnCreation;

            result.HideMapInTrackingPublic = settings.HideMapInTrackingPublic ?? false;
            result.HideFileInTrackingPublic = settings.HideFileInTrackingPublic ?? false;

            result.ForceSenderReference = settings.ForceSenderReference ?? result.ForceSenderReference;
            result.ForceReceiverReference = settings.ForceReceiverReference ?? result.ForceReceiverReference;
            result.ForceEquipIfLinkedFreight = settings.ForceEquipIfLinkedFreight ?? result.ForceEquipIfLinkedFreight;
            result.ForceSenderAddress = settings.ForceSenderAddress ?? result.ForceSenderAddress;
            result.ForceReceiverAddress = settings.ForceReceiverAddress ?? result.ForceReceiverAddress;
            // The short Frc* settings map onto the sender and receiver contact, phone and email
            // force flags in the same keep-if-null way.
            result.ForceSenderContactName = settings.FrcSendCont ?? result.ForceSenderContactName;
            result.ForceSenderPhone = settings.FrcSendPh ?? result.ForceSenderPhone;
            result.ForceSenderEmail = settings.FrcSendEm ?? result.ForceSenderEmail;
            result.ForceReceiverContactName = settings.FrcRecCont ?? result.ForceReceiverContactName;
            result.ForceReceiverPhone = settings.FrcRecPh ?? result.ForceReceiverPhone;
            result.ForceReceiverEmail = settings.FrcRecEm ?? result.ForceReceiverEmail;
        }

        /// <summary>
        /// A customer id of 0 or less uses only the client's setting. Otherwise the order is
        /// customer, then client, then true, so duplicates are allowed when nothing is set
        /// anywhere.
        /// </summary>
        public static bool GetAllowDuplicatePickupsSameDay(long idClient, long customerIdClient)
        {
            ClientSetupSettingsDto clientSetupSettings = GetClientSetupSettings(idClient, idClient);
            if (customerIdClient > 0)
            {
                return GetClientSetupSettings(idClient, customerIdClient).AllowDuplicatePickupsSameDay ??
                       clientSetupSettings.AllowDuplicatePickupsSameDay ?? true;
            }

            return clientSetupSettings.AllowDuplicatePickupsSameDay ?? true;
        }

        /// <summary>
        /// Uses the suburb coordinates of the client's General contact. A missing contact or
        /// suburb, or an empty latitude or longitude, returns a default LocationCoord.
        /// </summary>
        public static LocationCoord GetDefaultClientLocation(long idClient, long idUser)
        {
            LocationCoord result = new LocationCoord();
            ClientContact location = ClientContactHelper.GetClientContact(idClient, idClient,
                ClientContactType.General);

            if (location != null)
            {
                Suburbs suburb = SuburbHelper.GetSuburb(location.ClientContactIdSuburb ?? 0);

                if (suburb != null && suburb.SuburbLat != string.Empty && suburb.SuburbLong != string.Empty)
                {
                    result = new LocationCoord(suburb.SuburbLat, suburb.SuburbLong);
                }
            }

            return result;
        }


        public static string GetMivorixApiInternalImportTag(long idClient)
        {
            // An id of 0 or less gives an empty tag and skips the DortaNix number lookup.
            if (idClient <= 0)
                return "";
            // The tag is "Mivorix_" followed by the client's DortaNix number.
            return $"Mivorix_{new ClientHelper().GetDortaNixNumber(idClient)}";
        }

        /// <summary>
        /// Same rule as the Mivorix tag, with the "Dortanix_" prefix: an id of 0 or less gives an
        /// empty string.
        /// </summary>
        public static string GetDortanixApiInternalImportTag(long idClient)
        {
            if (idClient <= 0)
                return "";
            return $"Dortanix_{new ClientHelper().GetDortaNixNumber(idClient)}";
        }
    }
}
