/*
 * Issues per-client sequential identifiers: SSCC-style numbers with a GTIN check digit,
 * consignment numbers, runsheet numbers, equipment transaction numbers and manifest numbers. Each
 * counter lives in client settings. It is read, stored back incremented, and the value read is
 * formatted with a prefix and zero padding. Consignment and manifest numbers are drawn repeatedly
 * until no record of the client created in the last six months already uses the candidate. The
 * remaining methods read customer and agent link mappings, caching the results in CacheGlobal, and
 * create customer links and load client lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using BusinessObjects;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance
{
    public partial class ClientHelper
    {
        /// <summary>
        /// Returns the pre-increment counter for key, formatted to 19 characters plus a GTIN check
        /// digit. For example, prefix "123456" and counter 42 pad to "1234560000000042" (16), then
        /// become "0" + that (17), then "00" + that (19), then gain the check digit. A number that
        /// comes out longer than 17 characters before these steps resets the counter to 1 and
        /// yields an empty string.
        /// </summary>
        private string NextSsccNumber(long idClient, string key, string prefix)
        {
            string next = string.Empty;

            // The read and the write of the counter happen inside the lock, so threads sharing
            // lockNextSscc cannot read the same value.
            lock (lockNextSscc)
            {

                // A missing setting starts the sequence at 0, so the first number issued uses 0
                // and stores 1.
                long sscc = ClientSettingsHelper.GetLongOrDefault(idClient, key, 0);
                long nextSscc = sscc + 1;

                ClientSettingsHelper.SetLong(idClient, key, nextSscc);

                next = sscc.ToString();
            }
            // A prefix such as "[GROUP1]0931" keeps only the text after the first "]", here
            // "0931". A "]" at index 0 leaves the prefix unchanged.
            if (prefix.Contains("GROUP") && prefix.Contains("]"))
            {
                int index = prefix.IndexOf("]");
                if (index > 0)
                {
                    prefix = prefix.Substring(index + 1);
                }
            }
            string number = prefix + next;

            // Pads the counter so prefix plus counter is exactly 16 characters. A prefix of 16 or
            // more characters gets no padding, which keeps the PadLeft width positive.
            if (16 > number.Length)
            {
                number = prefix + next.PadLeft(16 - prefix.Length, '0');
            }

            // The counter was already advanced under the lock; this resets it to 1 outside the
            // lock, and the caller receives an empty string.
            if (number.Length > 17)
            {
                ClientSettingsHelper.SetLong(idClient, key, 1);//Restart No
                return string.Empty;
            }


            // A 16-character number gets one "0" here and two more at the 17-character check
            // below, so it ends with three leading zeros.
            if (number.Length == 16)
            {
                number = "0" + number;
            }
            else if (number.Length == 17)
            {
                // A 17-character number moves the counter's first digit in front of the prefix.
                // For example, prefix "12345" and counter "123456789012" give "1" + "12345" +
                // "23456789012".
                number = next.Substring(0, 1) + prefix + next.Substring(1);
            }

            if (number.Length == 17)
            {
                number = "00" + number;
            }

            // The check digit is computed over the 19 characters, making the result 20 characters
            // long.
            number = number + HelperMethods.GetGTINCheckDigit(number);
            return number;

        }

        public string NextConsignmentNumber(long idClient)
        {
            return NextConsignmentNumber(idClient, 0, 0);
        }

        public string NextConsignmentNumber(long idClient, long customerIdClient, long agentIdClient)
        {
            return NextConsignmentNumber(idClient, customerIdClient, agentIdClient, string.Empty);
        }

        /// <summary>
        /// Settles on a counter key, prefix, minimum length and check-digit flag, trying in turn
        /// the forced prefix, the agent's setup, the customer's setup and the client's own setup.
        /// The customer and own steps run only while no prefix has been found and no existing agent
        /// counter has been chosen. Values from a later step overwrite minLength and
        /// addGS1CheckDigit from an earlier one.
        /// </summary>
        public string NextConsignmentNumber(long idClient, long customerIdClient, long agentIdClient, string forcePrefix)
        {
            string key = ClientSettingsNames.NextConsignmentNumber.ToString();
            string prefix = forcePrefix;

            bool ignorePrefix = false;

            bool addGS1CheckDigit = false;
            bool useNonPrefixedSequence = false;

            int minLength = 0;

            // A forced prefix gets its own counter, keyed as NextConsignmentNumber_<prefix>,
            // shared by every caller that forces the same prefix.
            if (prefix != string.Empty)
            {
                key = ClientSettingsNames.NextConsignmentNumber.ToString() + "_" + prefix;
            }

            // An agent with its own prefix uses a key ending in that prefix. Otherwise the key
            // ends in the agent id, while prefix keeps any forced value.
            if (agentIdClient > 0)
            {
                string agentPrefix = "";
                ClientSetupSettingsDto result = GetClientSetupSettings(idClient, agentIdClient);
                if (result != null)
                {
                    agentPrefix = result.ConsignmentPrefix.Trim();
                    minLength = result.MinimumConsignmentNoteLength;
                    addGS1CheckDigit = result.ConsignmentNumberGs1CheckDigit;
                    if (result.ConsignmentNumberGs1CheckDigit)
                    {
                        useNonPrefixedSequence = true;
                    }
                }
                if (agentPrefix != string.Empty)
                {
                    prefix = agentPrefix;
                }

                if (agentPrefix == string.Empty)
                {
                    key = ClientSettingsNames.NextConsignmentNumber.ToString() + "_" + agentIdClient.ToString();
                }
                else
                {
                    key = ClientSettingsNames.NextConsignmentNumber.ToString() + "_" + prefix;
                }
                ignorePrefix = result != null && result.ConsignmentPrefixIsIgnore;

                //Check Next Number setting exists
                if (ClientSettingsHelper.GetIntOrDefault(idClient, key, 0) > 0)
                {
                    // The flag is recomputed from whether a positive counter exists under the
                    // chosen key, which discards the earlier GS1 setting. For example, agent 55
                    // with no prefix and NextConsignmentNumber_55 = 1200 keeps that key and skips
                    // the customer and own-client steps.
                    useNonPrefixedSequence = true;
                }
                else
                {
                    useNonPrefixedSequence = false;
                }
            }

            // This step is skipped when a prefix is already known, even if the agent's counter
            // does not exist yet.
            if (useNonPrefixedSequence == false && prefix == string.Empty && customerIdClient != 0)
            {
                // A negative customer id aborts with an empty string before any counter is
                // touched.
                if (customerIdClient < 0)
                {
                    return string.Empty;
                }

                string consignmentPrefix = "";
                ClientSetupSettingsDto result = GetClientSetupSettings(idClient, customerIdClient);
                if (result != null)
                {
                    consignmentPrefix = result.ConsignmentPrefix.Trim();
                    minLength = result.MinimumConsignmentNoteLength;
                    addGS1CheckDigit = result.ConsignmentNumberGs1CheckDigit;
                    if (result.ConsignmentNumberGs1CheckDigit)
                    {
                        useNonPrefixedSequence = true;
                    }
                }
                if (consignmentPrefix != string.Empty)
                {
                    prefix = consignmentPrefix;
                }

                if (consignmentPrefix == string.Empty)
                {
                    key = ClientSettingsNames.NextConsignmentNumber.ToString() + "_" + customerIdClient.ToString();
                }
                else
                {
                    key = ClientSettingsNames.NextConsignmentNumber.ToString() + "_" + prefix;
                }
                ignorePrefix = result != null && result.ConsignmentPrefixIsIgnore;

                //Check Next Number setting exists
                if (ClientSettingsHelper.GetIntOrDefault(idClient, key, 0) > 0)
                {
                    useNonPrefixedSequence = true;
                }
                else
                {
                    useNonPrefixedSequence = false;
                }
            }

            // Falls back to the client's own setup. A missing setup leaves the key and prefix from
            // earlier steps, and leaves minLength and the check-digit flag as already set.
            if (!useNonPrefixedSequence && prefix == string.Empty)
            {
                ClientSetupSettingsDto result = GetClientSetupSettings(idClient, idClient);
                string consignmentPrefix = "";
                if (result != null)
                {
                    consignmentPrefix = result.ConsignmentPrefix.Trim();
                    minLength = result.MinimumConsignmentNoteLength;
                    addGS1CheckDigit = result.ConsignmentNumberGs1CheckDigit;
                }
                if (consignmentPrefix != string.Empty)
                {
                    prefix = consignmentPrefix;
                }

                if (consignmentPrefix == string.Empty)
                {
                    key = ClientSettingsNames.NextConsignmentNumber.ToString() + "_" + idClient.ToString();
                }
                else
                {
                    key = ClientSettingsNames.NextConsignmentNumber.ToString() + "_" + prefix;
                }
                ignorePrefix = result != null && result.ConsignmentPrefixIsIgnore;
            }

            // Clearing the prefix here does not change the key, so a setup with prefix "AB" and
            // ignore set still counts under NextConsignmentNumber_AB but issues bare numbers.
            if (ignorePrefix)
            {
                prefix = string.Empty;  //Not to use prefix
            }

            string next = string.Empty;

            // The existence check treats an empty string as taken, so at least one counter value
            // is always drawn. Each collision consumes another counter value.
            while (NextConsignmentNumberExists(idClient, next))
            {
                next = NextConsignmentNumber(idClient, key, prefix, minLength);
            }

            // The check digit is added after the uniqueness loop, so uniqueness was checked on the
            // number without it.
            if (addGS1CheckDigit)
            {
                next = next + HelperMethods.GetGTINCheckDigit(next);
            }
            return next.ToUpper();
        }

        /// <summary>
        /// Returns true for the empty string so the caller's loop starts. Otherwise it counts
        /// consignments of this client with exactly this number.
        /// </summary>
        private bool NextConsignmentNumberExists(long idClient, string number)
        {
            if (number == string.Empty)
            {
                return true;
            }

            ConsignmentQuery q = new ConsignmentQuery();

            q.ForceDataBaseGroup(EnumExtensions.ToInt(GetClientAssignedDatabaseGroup(idClient)));
            q.ReadWriteDb();

            // Only consignments created within the last six months (UTC) count, so a number used
            // earlier can be issued again.
            q.Where(q.IdClient.Equal(idClient), q.ConsignmentNumber.Equal(number), q.ConsignmentCreatedDate.GreaterThan(System.DateTime.UtcNow.AddMonths(-6)));


            return q.GetRecordCount() > 0;
        }

        /// <summary>
        /// Returns the stored counter, prefixed and left-padded with zeros to minConLength, and
        /// stores counter + 1. For example, prefix "AB", counter 10450 and minimum 8 give "AB" +
        /// "010450".
        /// </summary>
        private string NextConsignmentNumber(long idClient, string key, string prefix, int minConLength)
        {
            string next = string.Empty;

            // The lock name combines client id and key, so different sequences do not block each
            // other.
            using (GlobalAccessLock l = new GlobalAccessLock(idClient.ToString() + "ConNum" + key))
            {
                // A missing setting, or one stored as zero or negative, starts the sequence at a
                // random number between 10400 and 200500.
                int no = ClientSettingsHelper.GetIntOrDefault(idClient, key, HelperMethods.GenerateRandomNumber(10400, 200500));
                if (no <= 0)
                {
                    no = HelperMethods.GenerateRandomNumber(10400, 200500);
                }
                ClientSettingsHelper.SetInt(idClient, key, no + 1);

                next = no.ToString();
            }


            string number = prefix + next;

            // The padding width is always positive here, because minConLength exceeds prefix plus
            // counter. With a minimum of 0, no padding is applied.
            if (minConLength > number.Length)
            {
                number = prefix + next.PadLeft(minConLength - prefix.Length, '0');
            }

            return number;
        }

        /// <summary>
        /// Returns the stored runsheet counter and stores counter + 1. It has no random start;
        /// whatever GetInt yields for a missing setting is used directly.
        /// </summary>
        public string NextRunsheetNumber(long idClient)
        {
            string next = string.Empty;

            lock (lockNextRunsheetNumber)
            {
                int runsheetNumber = ClientSettingsHelper.GetInt(idClient, ClientSettingsNames.NextRunsheetNumber);
                ClientSettingsHelper.SetInt(idClient, ClientSettingsNames.NextRunsheetNumber, runsheetNumber + 1);

                return next + runsheetNumber.ToString();
            }
        }

        /// <summary>
        /// Returns the stored counter and stores counter + 1 under
        /// lockNextEquipmentTransactionNumber.
        /// </summary>
        public static string NextEquipmentTransactionNumber(long idClient)
        {
            string next = string.Empty;

            lock (lockNextEquipmentTransactionNumber)
            {
                int runsheetNumber = ClientSettingsHelper.GetIntOrDefault(idClient, ClientSettingsNames.NextEquipmentTransactionNumber, -1);

                // -1 is the default when the setting is missing. It is also treated as missing if
                // actually stored, and either way it is replaced by a random start between 10400
                // and 20500.
                if (runsheetNumber == -1)
                {
                    runsheetNumber = HelperMethods.GenerateRandomNumber(10400, 20500);
                }

                ClientSettingsHelper.SetInt(idClient, ClientSettingsNames.NextEquipmentTransactionNumber, runsheetNumber + 1);

                return next + runsheetNumber.ToString();
            }
        }

        /// <summary>
        /// Keys the manifest counter by manifest type, and for Agent and Customer types also by the
        /// prefix from GetManifestPrefix. It then draws numbers until one is unused in the last six
        /// months.
        /// </summary>
        public static string NextManifestNumber(long idClient, ManifestType manifestType, long customerIdClient,long agentIdClient)
        {
            string key = ClientSettingsNames.NextConsignmentManifestNumber.ToString() + "_" + manifestType.ToString();

            GetManifestPrefixResultDto prefixResultDto = GetManifestPrefix(idClient, manifestType, customerIdClient, agentIdClient);
            string prefix = prefixResultDto.Prefix;
            int minConLength = prefixResultDto.MinNumberLength;
            // Only a configured Agent or Customer prefix that differs from the "AGXX"/"CMXX"
            // defaults gets a separate counter. For example, Customer with prefix "ACME" uses
            // NextConsignmentManifestNumber_Customer_ACME. All other types share one counter per
            // type.
            if ((manifestType == ManifestType.Agent && prefix != "AGXX") || (manifestType == ManifestType.Customer && prefix != "CMXX"))
            {
                key = key + "_" + prefix;
            }
            string next = string.Empty;

            // As with consignments, the empty start forces at least one draw, and each draw that
            // matches an existing manifest consumes a counter value.
            while (NextManifestNumber(idClient, next))
            {
                next = NextManifestNumber(idClient, key, prefix, minConLength);
            }
            return next.ToUpper();
        }

        /// <summary>
        /// Despite its name, this overload answers whether a manifest number is taken. Empty counts
        /// as taken. Unlike the consignment check, it does not force the client's database group.
        /// </summary>
        private static bool NextManifestNumber(long idClient, string number)
        {
            if (number == string.Empty)
            {
                return true;
            }

            ManifestQuery q = new ManifestQuery();

            q.ReadWriteDb();

            q.Where(q.IdClient.Equal(idClient), q.ManifestNumber.Equal(number), q.ManifestCreatedDate.GreaterThan(System.DateTime.UtcNow.AddMonths(-6)));


            return q.GetRecordCount() > 0;
        }

        /// <summary>
        /// Returns the stored counter, prefixed and zero-padded to minConLength, and stores counter
        /// + 1. A single lock covers every client and manifest key.
        /// </summary>
        private static string NextManifestNumber(long idClient, string key, string prefix, int minConLength)
        {
            string next = string.Empty;

            lock (lockNextManifestNumber)
            {
                // A missing setting starts at a random number between 10400 and 20500. A stored
                // zero or negative value is used as it is.
                int no = ClientSettingsHelper.GetIntOrDefault(idClient, key, HelperMethods.GenerateRandomNumber(10400, 20500));
                ClientSettingsHelper.SetInt(idClient, key, no + 1);

                next = no.ToString();
            }

            string number = prefix + next;

            if (minConLength > number.Length)
            {
                number = prefix + next.PadLeft(minConLength - prefix.Length, '0');
            }

            return number;
        }

        /// <summary>
        /// Each manifest type has a fixed four-letter prefix and no minimum length. Customer and
        /// Agent types take the linked party's trimmed, upper-cased ManifestPrefix and
        /// MinManifestLength when that prefix is non-blank. Types not in the switch get an empty
        /// prefix.
        /// </summary>
        public static GetManifestPrefixResultDto GetManifestPrefix(long idClient, ManifestType manifestType, long customerIdClient,long agentIdClient)
        {
            GetManifestPrefixResultDto result = new GetManifestPrefixResultDto();
            string prefix = string.Empty;
            int minConLength = 0;
            switch (manifestType)
            {
                case ManifestType.General:
                    prefix = "GMXX";
                    break;
                case ManifestType.Linehaul:
                    prefix = "LHXX";
                    break;
                case ManifestType.Customer:
                    prefix = "CMXX";   //Default if not overriden from below
                    if (customerIdClient > 0)
                    {
                        ClientSetupSettingsDto csResult = GetClientSetupSettings(idClient, customerIdClient);
                        if (csResult != null)
                        {
                            if (csResult.ManifestPrefix.Trim() != string.Empty)
                            {
                                prefix = csResult.ManifestPrefix.Trim().ToUpper();
                                minConLength = csResult.MinManifestLength;
                            }
                        }
                    }
                    break;
                case ManifestType.Scan:
                    prefix = "SNXX";
                    break;
                case ManifestType.Agent:
                    prefix = "AGXX"; //Default if not overriden from below
                    if (agentIdClient > 0)
                    {
                        ClientSetupSettingsDto csResult = GetClientSetupSettings(idClient, agentIdClient);
                        if (csResult != null)
                        {
                            if (csResult.ManifestPrefix.Trim() != string.Empty)
                            {
                                prefix = csResult.ManifestPrefix.Trim().ToUpper();
                                minConLength = csResult.MinManifestLength;
                            }
                        }
                    }
                    break;
                case ManifestType.ConsignmentImport:
                    prefix = "CIXX";
                    break;
                case ManifestType.Runsheet:
                    // The "RNXX" prefix applies only to Consts.DxtIdClient. Runsheet manifests of
                    // other clients carry just the padded number.
                    if (idClient == Consts.DxtIdClient)
                    {
                        prefix = "RNXX";
                    }
                    else
                    {
                        prefix = "";
                    }
                    break;
                case ManifestType.FreightReportCustomer:
                    prefix = "FRXX";
                    break;
            }
            result.Prefix =  prefix;
            result.MinNumberLength = minConLength;
            return result;
        }

        /// <summary>
        /// Returns true when the ids are equal or any mapping row exists for the pair, whatever its
        /// status. The answer, false included, is cached for 60 under the key "customer_client".
        /// </summary>
        public bool IsClientLinkedToCustomerIdClient(long idClient, long customerIdClient)
        {
            string cacheKey = string.Format("{0}_{1}", customerIdClient, idClient);
            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientLinkedToCustomerIdClient, cacheKey);
            if (cachedItem != null)
            {
                if (cachedItem is bool)
                {
                    return (bool)cachedItem;
                }
            }

            CustomerClientMapQuery q = new CustomerClientMapQuery();

            q.ReadWriteDb();

            q.Where(q.IdClient.Equal(idClient), q.CustomerIdClient.Equal(customerIdClient));

            bool result = false;

            // When the ids match, the query is built but never executed.
            if (idClient == customerIdClient)
            {
                result = true;
            }
            else if (q.GetRecordCount() > 0)
            {
                result = true;
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.ClientLinkedToCustomerIdClient, result, 60, cacheKey);

            return result;

        }

        /// <summary>
        /// Resolves the client from its unique guid, then loads the id and CRC of every customer
        /// mapped to it with a status other than Cancelled, ordered by id.
        /// </summary>
        public ClientCollection GetCurrentCustomerDataCrc(string dortaNixUniquGuid)
        {
            ClientCollection coll = new ClientCollection();
            // Any exception is swallowed, and the collection is returned as loaded so far, usually
            // empty.
            try
            {

                ClientHelper cHelper = new ClientHelper();
                long idClient = cHelper.GetIdClientFromUniqueGuid(dortaNixUniquGuid);

                CustomerClientMapQuery q2 = new CustomerClientMapQuery("q2");
                q2.Where(q2.IdClient.Equal(idClient), q2.Status.NotEqual(CustomerClientMapStatus.Cancelled.ToInt()));
                q2.Select(q2.CustomerIdClient);

                ClientQuery q = new ClientQuery("q");
                q.Where(q.IdClient.In(q2));
                q.Select(q.IdClient, q.ClientCrc);
                q.OrderBy(q.IdClient.Ascending);

                coll.Load(q);
            }
            catch (Exception)
            {
            }
            return coll;
        }

        /// <summary>
        /// Returns the linked DortaNix client id from an Active agent mapping, or 0 when none
        /// exists. The result, 0 included, is cached for 500 under "owner-agent".
        /// </summary>
        public static long ActiveDortanixAgentLink(long ownerIdClient, long agentIdClient)
        {
            string cacheKey = string.Format("{0}-{1}", ownerIdClient, agentIdClient);
            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.ActiveDortanixAgentLink, cacheKey);
            if (cachedItem != null)
            {
                if (cachedItem is long)
                {
                    return (long)cachedItem;
                }
            }
            long result = 0;

            AgentClientMapCollection coll = new AgentClientMapCollection();
            AgentClientMapQuery q = new AgentClientMapQuery();
            q.Where(q.IdClient.Equal(ownerIdClient), q.AgentIdClient.Equal(agentIdClient), q.Status.Equal(AgentClientMapStatus.Active.ToInt()));

            coll.Load(q);
            // With several active rows, the first one loaded is used; the query has no ordering.
            if (coll.Count > 0)
            {
                result = coll[0].AgentLinkDortanixIdClient.GetValueOrDefault(0);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.ActiveDortanixAgentLink, result, 500, cacheKey);

            return result;
        }

        /// <summary>
        /// Same lookup as for agents, but over Active customer mappings. The query is pinned to the
        /// owner's assigned database group.
        /// </summary>
        public static long ActiveDortanixCustomerLink(long ownerIdClient, long customerIdClient)
        {
            string cacheKey = string.Format("{0}-{1}", ownerIdClient, customerIdClient);
            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.ActiveDortanixCustomerLink, cacheKey);
            if (cachedItem != null)
            {
                if (cachedItem is long)
                {
                    return (long)cachedItem;
                }
            }
            long result = 0;

            CustomerClientMapCollection coll = new CustomerClientMapCollection();
            CustomerClientMapQuery q = new CustomerClientMapQuery();
            q.ForceDataBaseGroup(EnumExtensions.ToInt(GetClientAssignedDatabaseGroup(ownerIdClient)));
            q.Where(q.IdClient.Equal(ownerIdClient), q.CustomerIdClient.Equal(customerIdClient), q.Status.Equal(CustomerClientMapStatus.Active.ToInt()));

            coll.Load(q);
            if (coll.Count > 0)
            {
                result = coll[0].ClientLinkDortanixIdClient.GetValueOrDefault(0);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.ActiveDortanixCustomerLink, result, 500, cacheKey);

            return result;
        }

        /// <summary>
        /// Reverse lookup: from a linked DortaNix client id back to the customer id of an Active
        /// mapping, 0 if none. A result of 0 is cached too.
        /// </summary>
        public static long GetCustomerIdClientFromDortaNixLinks(long idClient, long clientLinkDortanixIdClient)
        {
            string cacheKey = string.Format("{0}-{1}", idClient, clientLinkDortanixIdClient);
            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCustomerIdClientFromDortaNixLinks, cacheKey);
            if (cachedItem != null)
            {
                if (cachedItem is long)
                {
                    return (long)cachedItem;
                }
            }
            long result = 0;

            CustomerClientMapCollection coll = new CustomerClientMapCollection();
            CustomerClientMapQuery q = new CustomerClientMapQuery();
            q.Where(q.IdClient.Equal(idClient), q.ClientLinkDortanixIdClient.Equal(clientLinkDortanixIdClient), q.Status.Equal(CustomerClientMapStatus.Active.ToInt()));

            coll.Load(q);
            if (coll.Count > 0)
            {
                result = coll[0].CustomerIdClient.GetValueOrDefault(0);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerIdClientFromDortaNixLinks, result, 500, cacheKey);

            return result;
        }

        /// <summary>
        /// Loads full client rows for the given ids. Exceptions are swallowed and leave the
        /// collection as loaded.
        /// </summary>
        public ClientCollection GetFullClientList(List<long> idClientList)
        {
            ClientCollection coll = new ClientCollection();
            // An empty list returns at once, because an empty IN clause would never match
            // anything.
            if (idClientList.Count <= 0)
            {
                return coll;
            }

            try
            {
                ClientQuery q = new ClientQuery();

                q.Where(q.IdClient.In(idClientList.ToArray()));

                coll.Load(q);
            }
            catch (Exception)
            {
            }
            return coll;
        }

        /// <summary>
        /// An existing mapping for the pair is reused whatever its status, set to Active when it is
        /// not, and its id is returned. initialStatus applies only to a newly created mapping.
        /// </summary>
        public long CreateClientLink(long idClient, long customerIdClient, CustomerClientMapStatus initialStatus, long idUserCreator, long dortaNixIdClient)
        {
            CustomerClientMapQuery q = new CustomerClientMapQuery();
            q.Where(q.IdClient.Equal(idClient), q.CustomerIdClient.Equal(customerIdClient));
            long idCustomerClientMap = 0;
            // The count is taken first and the rows are loaded only when it is positive. With
            // several mappings for the pair, the first one loaded is reused.
            if (q.GetRecordCount() > 0)
            {
                CustomerClientMapCollection coll = new CustomerClientMapCollection();
                coll.Load(q);
                if (coll.Count > 0)
                {
                    if (coll[0].Status != CustomerClientMapStatus.Active.ToInt())
                    {
                        coll[0].Status = CustomerClientMapStatus.Active.ToInt();
                        coll[0].Save();
                    }
                    idCustomerClientMap = coll[0].IdCustomerClientMap;
                }
            }
            if (idCustomerClientMap > 0)
            {
                return idCustomerClientMap;
            }
            CustomerClientMap clientMap = new CustomerClientMap();

            clientMap.IdClient = idClient;
            clientMap.CustomerIdClient = customerIdClient;
            clientMap.Status = initialStatus.ToInt();
            clientMap.CustomerClientCreatedDate = System.DateTime.UtcNow;
            clientMap.CustomerClientCreatedIdUser = idUserCreator;
            // A non-positive dortaNixIdClient leaves the link column unset on the new mapping.
            if (dortaNixIdClient > 0)
            {
                clientMap.ClientLinkDortanixIdClient = dortaNixIdClient;
            }
            clientMap.Save();

            return clientMap.IdCustomerClientMap;

        }

        /// <summary>
        /// Returns the client's email address, or an empty string when GetClient finds no client.
        /// </summary>
        public static string GetClientDefaultEmail(long idClient)
        {
            Client client = new ClientHelper().GetClient(idClient);
            if (client != null)
            {
                return client.ClientEmailAddress;
            }
            return string.Empty;
        }

        /// <summary>
        /// Resolves a country id from the IP address, then delegates to the overload that takes
        /// both.
        /// </summary>
        public static void SetClientDefaultCountrySettings(Client client, string ipAddress)
        {
            long idCountry = CountryHelper.GetIdCountryFromIp(ipAddress);
            SetClientDefaultCountrySettings(client, idCountry, ipAddress);
        }

    }
}
