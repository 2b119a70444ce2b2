/*
 * Runs the customer service ticket workflow. It creates tickets, skipping repeats, and imports
 * batches of tickets with their notes and files. It assigns tickets to users and customers,
 * changes status with system notes, computes open and on-hold hours, looks up and seeds categories
 * through a shared cache, and hands out per-client ticket numbers. It also builds freight report
 * manifests from open tickets. Methods that change a ticket save it first and then call
 * CheckDailySummary, which starts background threads to refresh the daily summaries of the
 * affected user and customer. The static lock object is the only class-level state; the category
 * lookups also share cache entries through CacheGlobal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// All members are static. Ticket numbering and the category lookups are the parts that share
    /// state between calls, through the lock below and through CacheGlobal.
    /// </summary>
    public class CustomerServiceTicketHelper
    {
        /// <summary>
        /// Guards the read-increment-write of a client's next ticket number so two threads in this
        /// process cannot read the same value. It is an in-memory monitor, so it only orders
        /// callers inside the same process.
        /// </summary>
        private static object lockNextTicketNumber = new object();

        /// <summary>
        /// Builds the report without a date constraint: DateTime.MinValue is passed on and ends up
        /// unchanged in ManifestMustBeDate.
        /// </summary>
        public static long CreateCheckFreightReportManifest(long idClient, long customerIdClient)
        {
            return CreateCheckFreightReportManifest(idClient, customerIdClient, DateTime.MinValue);
        }

        /// <summary>
        /// Builds a freight report manifest for a customer. It first resolves which customer the
        /// report belongs to, then collects every customer linked to that one, gathers their open
        /// tickets flagged for the freight report, and creates the manifest from them. It returns
        /// the new manifest id, or 0 when any step throws.
        /// </summary>
        public static long CreateCheckFreightReportManifest(long idClient, long customerIdClient, DateTime reportDate)
        {
            try
            {
                // Distinct ticket ids that go into the manifest.
                List<long> list = new List<long>();
                Dto.ClientSetupSettingsDto clientSetupSettings = ClientHelper.GetClientSetupSettings(idClient, customerIdClient);
                // A missing settings row is replaced by a fresh DTO so the link check below reads
                // its default value instead of failing on null.
                if (clientSetupSettings == null)
                {
                    clientSetupSettings = new Dto.ClientSetupSettingsDto();
                }

                // Redirects the report to another customer. For example, if customer 40 has this
                // setting pointing to 55, the title, the ticket lookup and the manifest's
                // CustomerIdClient all use 55 from here on.
                if (clientSetupSettings.LinkFreightReportManifestToCustomerIdClient > 0)
                {
                    customerIdClient = clientSetupSettings.LinkFreightReportManifestToCustomerIdClient;
                }

                // The title is built after the redirect, so it carries the resolved customer's
                // name.
                string title = string.Format("Freight Report {0}", new ClientHelper().GetClientName(customerIdClient));
                // Finds the other customers whose own settings redirect to the resolved customer,
                // so that their tickets are folded into the same report.
                ClientQuery clientQuery = new ClientQuery("q");
                clientQuery.Select(clientQuery.IdClient);
                CustomerClientMapQuery customerClientMapQuery = new CustomerClientMapQuery("q1");
                // Only customers with an active mapping to this client are candidates
                // for being folded into the report.
                customerClientMapQuery.Where(customerClientMapQuery.IdClient == idClient, customerClientMapQuery.Status == CustomerClientMapStatus.Active.ToInt());
                customerClientMapQuery.Select(customerClientMapQuery.CustomerIdClient);
                // Matches the setting inside the serialized settings text. Adding "}" or "," after
                // the number makes the number end there, so with customer 12 a stored value of 123
                // does not match. The pattern has no spaces, so it only finds the compact form of
                // the text.
                string value = string.Format("LinkFreightReportManifestToCustomerIdClient\":{0}", customerIdClient);
                clientQuery.Where(clientQuery.IdClient.In(customerClientMapQuery), clientQuery.Or(clientQuery.ClientSetupSettings.Like("%" + value + "}%"), clientQuery.ClientSetupSettings.Like("%" + value + ",%")));
                // Starts with the resolved customer itself, then adds each linked customer once.
                List<long> list2 = new List<long>();
                list2.Add(customerIdClient);
                ClientCollection clientCollection = new ClientCollection();
                clientCollection.Load(clientQuery);
                foreach (Client item in clientCollection)
                {
                    if (!list2.Contains(item.IdClient))
                    {
                        list2.Add(item.IdClient);
                    }
                }

                // Selects this client's tickets that are flagged for the external freight report,
                // belong to any customer in list2, and are in one of eight working statuses.
                // Closed, auto-closed, deleted and pending-auto-close tickets are left out.
                CustomerServiceTicketQuery customerServiceTicketQuery = new CustomerServiceTicketQuery();
                customerServiceTicketQuery.Where(customerServiceTicketQuery.IdClient == idClient, customerServiceTicketQuery.Or(customerServiceTicketQuery.CustomerServiceTicketStatus == CustomerServiceTicketStatus.Active.ToInt(), customerServiceTicketQuery.CustomerServiceTicketStatus == CustomerServiceTicketStatus.OnHold.ToInt(), customerServiceTicketQuery.CustomerServiceTicketStatus == CustomerServiceTicketStatus.EscalatedInternal.ToInt(), customerServiceTicketQuery.CustomerServiceTicketStatus == CustomerServiceTicketStatus.WaitingCustomer.ToInt(), customerServiceTicketQuery.CustomerServiceTicketStatus == CustomerServiceTicketStatus.Waiting3rdParty.ToInt(), customerServiceTicketQuery.CustomerServiceTicketStatus == CustomerServiceTicketStatus.Assigned.ToInt(), customerServiceTicketQuery.CustomerServiceTicketStatus == CustomerServiceTicketStatus.InProgress.ToInt(), customerServiceTicketQuery.CustomerServiceTicketStatus == CustomerServiceTicketStatus.Created.ToInt()), customerServiceTicketQuery.CustomerIdClient.In(list2.ToArray()), customerServiceTicketQuery.CustomerServiceTicketExternalFreightReport == true);
                customerServiceTicketQuery.Select(customerServiceTicketQuery.IdCustomerServiceTicket);
                CustomerServiceTicketCollection customerServiceTicketCollection = new CustomerServiceTicketCollection();
                customerServiceTicketCollection.Load(customerServiceTicketQuery);
                foreach (CustomerServiceTicket item2 in customerServiceTicketCollection)
                {
                    // Keeps each ticket id only once.
                    if (!list.Contains(item2.IdCustomerServiceTicket))
                    {
                        list.Add(item2.IdCustomerServiceTicket);
                    }
                }

                // Only the client, user, tickets, type, title, customer, open status and date
                // carry data. Device, vehicle, agent and manifest ids are 0 and the text fields
                // are empty, because a report has no scans or vehicle.
                ManifestCreateHelper manifestCreateHelper = new ManifestCreateHelper();
                manifestCreateHelper.IdClient = idClient;
                // Needs a current user. If the lookup fails or returns null, the exception lands
                // in the catch below and the method returns 0.
                manifestCreateHelper.IdUser = Dto.UserSecurityDto.GetCurrentUser().IdUser;
                manifestCreateHelper.IdCustomerServiceTicketList = list;
                manifestCreateHelper.ManifestType = ManifestType.FreightReportCustomer;
                manifestCreateHelper.ScanColl = new ScanEventCollection();
                manifestCreateHelper.IdDevice = 0L;
                manifestCreateHelper.Title = title;
                manifestCreateHelper.Headport = string.Empty;
                manifestCreateHelper.IdVehicle = 0L;
                manifestCreateHelper.VehicleTitle = string.Empty;
                manifestCreateHelper.ScantType = string.Empty;
                manifestCreateHelper.OverrideScantType = string.Empty;
                manifestCreateHelper.IdManifest = 0L;
                manifestCreateHelper.ClearConsignmentColl = false;
                manifestCreateHelper.CustomerIdClient = customerIdClient;
                manifestCreateHelper.AgentIdClient = 0L;
                manifestCreateHelper.InitialManifestStatus = ManifestStatus.Open;
                manifestCreateHelper.ManifestMustBeDate = reportDate;
                // Returns only the id of the manifest built by ManifestHelper.
                return ManifestHelper.CreateUpdateManifest(manifestCreateHelper).IdManifest;
            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed, so callers see only the 0 below.
                ex.Log();
            }

            // 0 tells the caller that no manifest was created.
            return 0L;
        }

        /// <summary>
        /// Moves a ticket to another customer. It returns false and changes nothing unless the
        /// ticket's client is linked to the new customer. On success it saves the ticket, then
        /// refreshes the summaries of the new customer, the assigned user and the previous
        /// customer.
        /// </summary>
        public static bool ResetCustomerServiceTicketCustomer(CustomerServiceTicket ticket, long customerIdClient)
        {
            if (!new ClientHelper().IsClientLinkedToCustomerIdClient(ticket.IdClient.GetValueOrDefault(0), customerIdClient))
            {
                return false;
            }

            // Keeps the previous customer before it is overwritten, so that customer's summary can
            // be refreshed as well.
            long num = 0L;
            if (ticket.CustomerIdClient.GetValueOrDefault(0) > 0)
            {
                num = ticket.CustomerIdClient.GetValueOrDefault(0);
            }

            ticket.CustomerIdClient = customerIdClient;
            ticket.Save();
            // Covers the new customer and the current assignee.
            CheckDailySummary(ticket, DateTime.UtcNow);
            if (num > 0)
            {
                // User id 0 means only a customer worker starts, for the previous customer.
                CheckDailySummary(ticket.IdClient.GetValueOrDefault(0), 0L, num, DateTime.UtcNow);
            }

            return true;
        }

        /// <summary>
        /// Assigns a ticket to a user, or unassigns it when idUser is 0 or less. A positive user
        /// must be linked to the ticket's client, or the method returns false. It records the
        /// status change or a system note, then refreshes the summaries of the new and previous
        /// assignee.
        /// </summary>
        public static bool AssignCustomerServiceTicket(CustomerServiceTicket ticket, long idUser)
        {
            if (idUser > 0 && !new UserHelper().IsUserLinkedToIdClient(idUser, ticket.IdClient.GetValueOrDefault(0)))
            {
                return false;
            }

            // The previous assignee, if any, whose summary must also be refreshed at the end.
            long num = 0L;
            if (ticket.CustomerServiceTicketAssignedIdUser.GetValueOrDefault(0) > 0)
            {
                num = ticket.CustomerServiceTicketAssignedIdUser.GetValueOrDefault(0);
            }

            // Only a real change resets the seen flag and the user. Assigning the same user again
            // leaves these fields alone, but the save, status or note and summary steps below
            // still run.
            if (ticket.CustomerServiceTicketAssignedIdUser.GetValueOrDefault(0) != idUser)
            {
                ticket.CustomerServiceTicketAssignedUserSeen = null;
                ticket.CustomerServiceTicketAssignedIdUser = idUser;
                if (idUser <= 0)
                {
                    ticket.CustomerServiceTicketAssignedIdUser = null;
                }

                // Only the first assignment is timed. For example, a ticket created at 09:00 and
                // first assigned at 09:45 gets 45 minutes, and later reassignments keep that
                // value.
                if (!ticket.CustomerServiceTicketAssignedTime.HasValue && idUser > 0)
                {
                    ticket.CustomerServiceTicketAssignedTime = DateTime.UtcNow;
                    ticket.CustomerServiceTicketTimeUntilAssignedMinutes = Convert.ToDecimal(ticket.CustomerServiceTicketAssignedTime.Value.Subtract(ticket.CustomerServiceTicketCreatedDate).TotalMinutes);
                }
            }

            ticket.Save();
            // With advanced tickets the status itself changes. UpdateStatus saves the ticket and
            // calls CheckDailySummary too, so in this branch the summary workers for the current
            // assignee and customer start again below. UpdateStatus ignores Assigned on a closed
            // ticket, so such a ticket gets the new user but stays Closed.
            if (GeneralHelper.AdvancedTickets(ticket.IdClient.GetValueOrDefault(0)))
            {
                if (idUser > 0)
                {
                    UpdateStatus(ticket, CustomerServiceTicketStatus.Assigned.ToInt(), idUser, 0L);
                }
                else
                {
                    // Unassigning moves the ticket back to Created whatever its previous status.
                    // The idUser passed as the note author is 0 or less here.
                    UpdateStatus(ticket, CustomerServiceTicketStatus.Created.ToInt(), idUser, 0L);
                }
            }
            else
            {
                // Without advanced tickets the status stays as it is and only a system note
                // records the allocation or unallocation.
                if (idUser > 0)
                {
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketAllocated.ToDisplayName(), idUser, DateTime.UtcNow, 0L);
                }
                else
                {
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketUnAllocated.ToDisplayName(), idUser, DateTime.UtcNow, 0L);
                }
            }

            // Refreshes the current assignee and customer from the saved ticket.
            CheckDailySummary(ticket, DateTime.UtcNow);
            if (num > 0)
            {
                // Customer id 0, so only a worker for the previous assignee starts.
                CheckDailySummary(ticket.IdClient.GetValueOrDefault(0), num, 0L, DateTime.UtcNow);
            }

            return true;
        }

        /// <summary>
        /// Reads the ids from the ticket. Null ids become 0, and the overload below skips them.
        /// </summary>
        public static void CheckDailySummary(CustomerServiceTicket ticket, DateTime eventDateTime)
        {
            CheckDailySummary(ticket.IdClient.GetValueOrDefault(0), ticket.CustomerServiceTicketAssignedIdUser.GetValueOrDefault(0), ticket.CustomerIdClient.GetValueOrDefault(0), eventDateTime);
        }

        /// <summary>
        /// Starts up to two new threads, one for the user and one for the customer, each running a
        /// CustomerServiceTicketHelperWorker for the same event time. It returns without waiting
        /// for them, so callers cannot see when the refresh finishes. Each call creates its own
        /// threads rather than using the thread pool.
        /// </summary>
        public static void CheckDailySummary(long idClient, long iduser, long customerIdClient, DateTime eventDateTime)
        {
            // Ids of 0 or less start no worker. Passing 0 for the other id tells each worker which
            // kind of summary it handles.
            if (iduser > 0)
            {
                System.Threading.Thread thread = new System.Threading.Thread(new CustomerServiceTicketHelperWorker(idClient, iduser, 0L, eventDateTime).Run);
                thread.Start();
            }

            if (customerIdClient > 0)
            {
                System.Threading.Thread thread2 = new System.Threading.Thread(new CustomerServiceTicketHelperWorker(idClient, 0L, customerIdClient, eventDateTime).Run);
                thread2.Start();
            }
        }

        /// <summary>
        /// Returns a category's title, or an empty string, using a cache keyed by client and
        /// category for 120 units of the cache's time. Category ids of 0 or less return empty
        /// without touching the cache or the database.
        /// </summary>
        public static string GetCustomerServiceTicketCategoryTitle(long idClient, long idCustomerServiceTicketCategory)
        {
            if (idCustomerServiceTicketCategory <= 0)
            {
                return string.Empty;
            }

            // For example, client 7 and category 15 give the key "7_15".
            string key = $"{idClient}_{idCustomerServiceTicketCategory}";
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCustomerServiceTicketCategoryTitle, key);
            if (cachedItem != null && cachedItem is string)
            {
                return (string)cachedItem;
            }

            CustomerServiceTicketCategoryQuery customerServiceTicketCategoryQuery = new CustomerServiceTicketCategoryQuery();
            customerServiceTicketCategoryQuery.Where(customerServiceTicketCategoryQuery.IdClient == idClient, customerServiceTicketCategoryQuery.IdCustomerServiceTicketCategory == idCustomerServiceTicketCategory);
            // The id equality allows at most one distinct id, so the descending order only matters
            // if the same id were loaded more than once.
            customerServiceTicketCategoryQuery.OrderBy(customerServiceTicketCategoryQuery.IdCustomerServiceTicketCategory.Descending);
            CustomerServiceTicketCategoryCollection customerServiceTicketCategoryCollection = new CustomerServiceTicketCategoryCollection();
            customerServiceTicketCategoryCollection.Load(customerServiceTicketCategoryQuery);
            string text = string.Empty;
            if (customerServiceTicketCategoryCollection.Count > 0)
            {
                text = customerServiceTicketCategoryCollection[0].CustomerServiceTicketCategoryTitle;
            }

            // An empty title is cached as well, so a missing category is not queried again until
            // the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerServiceTicketCategoryTitle, text, 120.0, key);
            return text;
        }

        /// <summary>
        /// Finds the category that stands for a given system startup value, among active and
        /// active-private categories, and takes the highest id when there are several. Returns 0
        /// when none match. This lookup is not cached.
        /// </summary>
        public static long GetCustomerServiceTicketCategory(long idClient, CustomerServiceTicketCategorySystemStartup category)
        {
            CustomerServiceTicketCategoryQuery customerServiceTicketCategoryQuery = new CustomerServiceTicketCategoryQuery();
            customerServiceTicketCategoryQuery.Where(customerServiceTicketCategoryQuery.IdClient == idClient, customerServiceTicketCategoryQuery.CustomerServiceTicketCategorySystemStartup == category, customerServiceTicketCategoryQuery.Or(customerServiceTicketCategoryQuery.CustomerServiceTicketCategoryStatus == CustomerServiceTicketCategoryStatus.Active.ToInt(), customerServiceTicketCategoryQuery.CustomerServiceTicketCategoryStatus == CustomerServiceTicketCategoryStatus.ActivePrivate.ToInt()));
            customerServiceTicketCategoryQuery.OrderBy(customerServiceTicketCategoryQuery.IdCustomerServiceTicketCategory.Descending);
            CustomerServiceTicketCategoryCollection customerServiceTicketCategoryCollection = new CustomerServiceTicketCategoryCollection();
            customerServiceTicketCategoryCollection.Load(customerServiceTicketCategoryQuery);
            if (customerServiceTicketCategoryCollection.Count > 0)
            {
                return customerServiceTicketCategoryCollection[0].IdCustomerServiceTicketCategory;
            }

            return 0L;
        }

        /// <summary>
        /// Returns the category choices for a client as id-to-title pairs, with 0 mapped to a blank
        /// entry first. Internal users see active and active-private categories, others only active
        /// ones. For internal users, any system startup category that is missing is created and
        /// saved before the list is built. Results are cached per client and user kind.
        /// </summary>
        public static Dictionary<object, string> GetCustomerServiceTicketCategory(long idClient, long idUser, bool internalUser)
        {
            // For example, client 42 and an internal user give "42true". idUser is not part of the
            // key; it is only used as the creator of seeded categories.
            string key = idClient + (internalUser ? "true" : "false");
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCustomerServiceTicketCategory, key);
            if (cachedItem != null && cachedItem is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)cachedItem;
            }

            CustomerServiceTicketCategoryQuery customerServiceTicketCategoryQuery = new CustomerServiceTicketCategoryQuery();
            if (internalUser)
            {
                customerServiceTicketCategoryQuery.Where(customerServiceTicketCategoryQuery.IdClient == idClient, customerServiceTicketCategoryQuery.Or(customerServiceTicketCategoryQuery.CustomerServiceTicketCategoryStatus == CustomerServiceTicketCategoryStatus.Active.ToInt(), customerServiceTicketCategoryQuery.CustomerServiceTicketCategoryStatus == CustomerServiceTicketCategoryStatus.ActivePrivate.ToInt()));
            }
            else
            {
                customerServiceTicketCategoryQuery.Where(customerServiceTicketCategoryQuery.IdClient == idClient, customerServiceTicketCategoryQuery.CustomerServiceTicketCategoryStatus == CustomerServiceTicketCategoryStatus.Active.ToInt());
            }

            customerServiceTicketCategoryQuery.OrderBy(customerServiceTicketCategoryQuery.CustomerServiceTicketCategoryTitle.Ascending);
            CustomerServiceTicketCategoryCollection customerServiceTicketCategoryCollection = new CustomerServiceTicketCategoryCollection();
            customerServiceTicketCategoryCollection.Load(customerServiceTicketCategoryQuery);
            List<CustomerServiceTicketCategorySystemStartup> list = new List<CustomerServiceTicketCategorySystemStartup>();
            // Maps CustomerServiceTicketCategorySystemStartup values to their titles. Each value
            // already backed by a loaded category is removed below, so only the missing ones
            // remain.
            Dictionary<object, string> dictionary = CustomerServiceTicketCategorySystemStartup.IncorrectAddress.ToKeyValueList<CustomerServiceTicketCategorySystemStartup>();
            foreach (CustomerServiceTicketCategory item3 in customerServiceTicketCategoryCollection)
            {
                int? customerServiceTicketCategorySystemStartup = item3.CustomerServiceTicketCategorySystemStartup;
                // A missing or 0 marker means an ordinary category that stands for no system
                // value.
                if (customerServiceTicketCategorySystemStartup.GetValueOrDefault(0) > 0)
                {
                    customerServiceTicketCategorySystemStartup = item3.CustomerServiceTicketCategorySystemStartup;
                    CustomerServiceTicketCategorySystemStartup key2 = customerServiceTicketCategorySystemStartup.Value.ToEnum<CustomerServiceTicketCategorySystemStartup>();
                    if (dictionary.ContainsKey(key2))
                    {
                        dictionary.Remove(key2);
                    }
                }
            }

            foreach (object key3 in dictionary.Keys)
            {
                list.Add((CustomerServiceTicketCategorySystemStartup)key3);
            }

            // The single "&" evaluates both sides, with the same result as "&&" here. Seeding only
            // runs for internal users.
            if (dictionary.Count > 0 & internalUser)
            {
                foreach (object key4 in dictionary.Keys)
                {
                    string title = dictionary[key4];
                    CustomerServiceTicketCategoryQuery customerServiceTicketCategoryQuery2 = new CustomerServiceTicketCategoryQuery();
                    // The title check has no status filter, so a category with the same title in
                    // any status, deleted ones included, prevents a new one from being created.
                    customerServiceTicketCategoryQuery2.Where(customerServiceTicketCategoryQuery2.IdClient == idClient, customerServiceTicketCategoryQuery2.CustomerServiceTicketCategoryTitle == title);
                    if (customerServiceTicketCategoryQuery2.GetRecordCount() <= 0)
                    {
                        // New rows go into the loaded collection. They are saved in one batch,
                        // come after the title-ordered rows in the result, and therefore appear at
                        // the end unsorted.
                        CustomerServiceTicketCategory customerServiceTicketCategory = customerServiceTicketCategoryCollection.AddNew();
                        customerServiceTicketCategory.IdClient = idClient;
                        customerServiceTicketCategory.CustomerServiceTicketCategoryTitle = title;
                        CustomerServiceTicketCategorySystemStartup customerServiceTicketCategorySystemStartup = (CustomerServiceTicketCategorySystemStartup)key4;
                        customerServiceTicketCategory.CustomerServiceTicketCategorySystemStartup = customerServiceTicketCategorySystemStartup.ToInt();
                        customerServiceTicketCategory.CustomerServiceTicketCategoryStatus = CustomerServiceTicketCategoryStatus.Active.ToInt();
                        customerServiceTicketCategory.CustomerServiceTicketCategoryCreatedIdUser = idUser;
                        customerServiceTicketCategory.CustomerServiceTicketCategoryCreatedDate = DateTime.UtcNow;
                        // Sets the blame from the attribute on the enum member, or OurIssue when
                        // the member has none.
                        customerServiceTicketCategory.CustomerServiceTicketCategoryIssueBlame = GetBlameAttribute(customerServiceTicketCategorySystemStartup).ToInt();
                    }
                }

                // One save for all added rows. It also runs when every missing value was skipped
                // because of its title.
                customerServiceTicketCategoryCollection.Save();
            }

            // The 0 key with a single space gives a blank choice ahead of the real categories.
            Dictionary<object, string> dictionary2 = new Dictionary<object, string>();
            dictionary2.Add(0, " ");
            foreach (CustomerServiceTicketCategory item4 in customerServiceTicketCategoryCollection)
            {
                dictionary2.Add(item4.IdCustomerServiceTicketCategory, item4.CustomerServiceTicketCategoryTitle);
            }

            // Cached for 200 units of the cache's time, so categories added or changed later do
            // not show until the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerServiceTicketCategory, dictionary2, 200.0, key);
            return dictionary2;
        }

        /// <summary>
        /// Reads the CustomerServiceTicketCategoryIssueBlameEnumAttribute on the enum member
        /// through reflection and returns the ColumnSelector of the first one found. Falls back to
        /// OurIssue when the member has no such attribute.
        /// </summary>
        private static CustomerServiceTicketCategoryIssueBlame GetBlameAttribute(CustomerServiceTicketCategorySystemStartup table)
        {
            IEnumerable<Attributes.CustomerServiceTicketCategoryIssueBlameEnumAttribute> enumerable = from Attributes.CustomerServiceTicketCategoryIssueBlameEnumAttribute enumAttribute in table.GetType().GetField(table.ToString()).GetCustomAttributes(typeof(Attributes.CustomerServiceTicketCategoryIssueBlameEnumAttribute), true)
                                                                                                      select enumAttribute;
            if (enumerable == null || enumerable.Count() <= 0)
            {
                return CustomerServiceTicketCategoryIssueBlame.OurIssue;
            }

            return enumerable.FirstOrDefault().ColumnSelector;
        }

        /// <summary>
        /// Uses the client setting named NextTicketNumber, no prefix, and a minimum length of 5.
        /// </summary>
        public static string NextTicketNumber(long idClient)
        {
            string key = ClientSettingsNames.NextTicketNumber.ToString();
            string prefix = string.Empty;
            int minTicketLength = 5;
            return NextTicketNumber(idClient, key, prefix, minTicketLength);
        }

        /// <summary>
        /// Inside the lock it reads the client's counter, stores the counter plus one, and returns
        /// the value it read. A client with no stored counter starts from a random number in the
        /// 10400 to 200500 range. Numbers shorter than minTicketLength are zero-padded after the
        /// prefix. For example, 812 with no prefix gives "00812", and 42 with prefix "T" gives
        /// "T0042".
        /// </summary>
        private static string NextTicketNumber(long idClient, string key, string prefix, int minTicketLength)
        {
            string text = string.Empty;
            string text2;
            lock (lockNextTicketNumber)
            {
                // The random default is only used when the setting is absent. Once SetInt writes
                // value plus one, later calls continue from there.
                int intOrDefault = ClientSettingsHelper.GetIntOrDefault(idClient, key, HelperMethods.GenerateRandomNumber(10400, 200500));
                ClientSettingsHelper.SetInt(idClient, key, intOrDefault + 1);
                text = intOrDefault.ToString();
            }

            // Formatting happens outside the lock because it only uses local values.
            text2 = prefix + text;
            if (minTicketLength > text2.Length)
            {
                text2 = prefix + text.PadLeft(minTicketLength - prefix.Length, '0');
            }

            return text2;
        }

        /// <summary>
        /// Creates an active file link for the ticket, saves it and returns the new link id. It
        /// does not check for duplicates; ImportCustomerServiceTicket does that by checksum before
        /// it calls this.
        /// </summary>
        public static long AddFileToTicket(long idCustomerServiceTicket, long idClient, long idUser, long idFileLocation, string title, string notes)
        {
            CustomerServiceFileLink customerServiceFileLink = new CustomerServiceFileLink();
            customerServiceFileLink.IdCustomerServiceTicket = idCustomerServiceTicket;
            customerServiceFileLink.IdFileLocation = idFileLocation;
            customerServiceFileLink.CustomerServiceFileLinkTitle = title;
            customerServiceFileLink.CustomerServiceFileLinkNotes = notes;
            customerServiceFileLink.CustomerServiceFileLinkCreatedDate = DateTime.UtcNow;
            customerServiceFileLink.CustomerServiceFileLinkCreatedIdUser = idUser;
            customerServiceFileLink.CustomerServiceFileLinkStatus = CustomerServiceFileLinkStatus.Active.ToInt();
            customerServiceFileLink.IdClient = idClient;
            customerServiceFileLink.Save();
            return customerServiceFileLink.IdCustomerServiceFileLink;
        }

        /// <summary>
        /// Returns the one summary row for a client and date, scoped to a customer when
        /// customerIdClient is positive, otherwise to a user. When there are several rows, the
        /// extra ones are marked Delete. When there is none, a zeroed row is created and saved.
        /// Returns null when neither id is positive.
        /// </summary>
        public static CustomerServiceTicketDailySummary GetCustomerServiceTicketDailySummary(long idClient, long idUser, long customerIdClient, DateTime reportDate)
        {
            if (idUser <= 0 && customerIdClient <= 0)
            {
                return null;
            }

            CustomerServiceTicketDailySummaryQuery customerServiceTicketDailySummaryQuery = new CustomerServiceTicketDailySummaryQuery();
            customerServiceTicketDailySummaryQuery.Where(customerServiceTicketDailySummaryQuery.IdClient == idClient, customerServiceTicketDailySummaryQuery.CustomerServiceTicketDailyReportDate == reportDate);
            // The customer id wins. With both ids positive, the row is the customer's and idUser
            // is ignored.
            if (customerIdClient > 0)
            {
                customerServiceTicketDailySummaryQuery.Where(customerServiceTicketDailySummaryQuery.CustomerIdClient == customerIdClient);
            }
            else
            {
                customerServiceTicketDailySummaryQuery.Where(customerServiceTicketDailySummaryQuery.IdUser == idUser);
            }

            // The read runs without the no-lock hint.
            customerServiceTicketDailySummaryQuery.es.WithNoLock = false;
            CustomerServiceTicketDailySummaryCollection customerServiceTicketDailySummaryCollection = new CustomerServiceTicketDailySummaryCollection();
            customerServiceTicketDailySummaryCollection.Load(customerServiceTicketDailySummaryQuery);
            if (customerServiceTicketDailySummaryCollection.Count > 0)
            {
                // The first loaded row is kept and the rest are marked Delete. There is no
                // ordering or status filter, so the kept row is whichever the database returns
                // first, and rows already marked Delete are loaded too.
                CustomerServiceTicketDailySummary customerServiceTicketDailySummary = null;
                foreach (CustomerServiceTicketDailySummary item in customerServiceTicketDailySummaryCollection)
                {
                    if (customerServiceTicketDailySummary == null)
                    {
                        customerServiceTicketDailySummary = item;
                        continue;
                    }

                    item.CustomerServiceTicketDailySummaryStatus = CustomerServiceTicketDailySummaryStatus.Delete.ToInt();
                    item.Save();
                }

                return customerServiceTicketDailySummary;
            }

            // No row yet: creates one for this date with every counter at zero.
            CustomerServiceTicketDailySummary customerServiceTicketDailySummary2 = new CustomerServiceTicketDailySummary();
            customerServiceTicketDailySummary2.IdClient = idClient;
            customerServiceTicketDailySummary2.CustomerServiceTicketDailyCreatedDate = DateTime.UtcNow;
            customerServiceTicketDailySummary2.CustomerServiceTicketDailyReportDate = reportDate;
            if (customerIdClient > 0)
            {
                customerServiceTicketDailySummary2.CustomerIdClient = customerIdClient;
                // The display name comes from the client for a customer row and from the user for
                // a user row.
                customerServiceTicketDailySummary2.UserFullName = new ClientHelper().GetClientName(customerIdClient);
            }
            else
            {
                customerServiceTicketDailySummary2.IdUser = idUser;
                customerServiceTicketDailySummary2.UserFullName = new UserHelper().GetDisplayName(idUser);
            }

            customerServiceTicketDailySummary2.CustomerServiceTicketDailySummaryStatus = CustomerServiceTicketDailySummaryStatus.Active.ToInt();
            customerServiceTicketDailySummary2.CustomerServiceTicketSolvedToday = 0;
            customerServiceTicketDailySummary2.CustomerServiceTicketRaisedToday = 0;
            customerServiceTicketDailySummary2.CustomerServiceTicketOpenNow = 0;
            customerServiceTicketDailySummary2.CustomerServiceTicketOnHoldNow = 0;
            customerServiceTicketDailySummary2.CustomerServiceTicketAvgInitialResponseMin = 0m;
            customerServiceTicketDailySummary2.CustomerServiceTicketAvgOpenTimeHours = 0m;
            customerServiceTicketDailySummary2.CustomerServiceTicketAvgHoldTimeHours = 0m;
            customerServiceTicketDailySummary2.Save();
            return customerServiceTicketDailySummary2;
        }

        /// <summary>
        /// Hours between two UTC times. Returns 0 when end is before start. Spans of one day or
        /// less return plain elapsed hours, for example 09:00 to 15:30 gives 6.5. Longer spans use
        /// a working-day model based on the 08:00 to 17:00 window, with days aligned to utcMidnight.
        /// </summary>
        public static decimal CalculateWorkingHoursDifference(long idClient, DateTime utcMidnight, DateTime startTime, DateTime endTime)
        {
            // An end before the start gives 0 rather than a negative value.
            if (endTime < startTime)
            {
                return decimal.Zero;
            }

            decimal num = default(decimal);
            TimeSpan timeSpan = endTime.Subtract(startTime);
            // Only spans longer than a full day take the working-day path; exactly 24 hours
            // returns 24. Days are counted from utcMidnight, so Math.Floor of the days since
            // utcMidnight picks the day each time falls on.
            if (timeSpan.TotalDays > 1.0)
            {
                // 17:00 on the start day. Time from the start up to this point counts only
                // when the start is earlier.
                DateTime dateTime = utcMidnight.AddDays(Math.Floor(startTime.Subtract(utcMidnight).TotalDays)).AddHours(17.0);
                if (dateTime > startTime)
                {
                    num += Convert.ToDecimal(dateTime.Subtract(startTime).TotalHours);
                }

                // 08:00 on the end day. Time from here to the end counts only when the end
                // is later.
                DateTime dateTime2 = utcMidnight.AddDays(Math.Floor(endTime.Subtract(utcMidnight).TotalDays)).AddHours(8.0);
                if (dateTime2 < endTime)
                {
                    num += Convert.ToDecimal(endTime.Subtract(dateTime2).TotalHours);
                }

                // For each day stepped from the start, 8 hours are added when the day stepped from
                // is not a Saturday, Sunday or client public holiday and the new time is still
                // before the end. Worked example with utcMidnight Monday 00:00 and no holidays:
                // Monday 10:00 to Wednesday 12:00 adds 7 (to 17:00), plus 4 (from 08:00), plus 8
                // at Tuesday 10:00 and 8 at Wednesday 10:00, giving 27.
                while (startTime < endTime)
                {
                    if (startTime.DayOfWeek != DayOfWeek.Sunday && startTime.DayOfWeek != DayOfWeek.Saturday && !PublicHolidayHelper.IsPublicHoliday(startTime, idClient))
                    {
                        // Stepping keeps the time of day and only changes the local copy of
                        // startTime; the caller's value is a separate DateTime.
                        startTime = startTime.AddDays(1.0);
                        if (startTime < endTime)
                        {
                            num += new decimal(8);
                        }
                    }
                    else
                    {
                        startTime = startTime.AddDays(1.0);
                    }
                }
            }
            else
            {
                // Spans of a day or less count every hour, nights included.
                num = Convert.ToDecimal(timeSpan.TotalHours);
            }

            return num;
        }

        /// <summary>
        /// Sets the ticket's total on-hold hours to the hours carried over from earlier holds plus
        /// the hours of the latest hold. The latest hold runs to its end time, or to now while the
        /// ticket is still on hold. The ticket is not saved here.
        /// </summary>
        public static void UpdateTicketOnHoldCalculations(CustomerServiceTicket ticket, DateTime utcMidnight)
        {
            // A missing start reads as MaxValue, so it is set to now together with any start in
            // the future. This makes the .Value read below safe. A ticket with no hold at all
            // therefore adds 0 hours.
            if (ticket.CustomerServiceTicketLastOnHoldStartTime.GetValueOrDefault(DateTime.MaxValue) > DateTime.UtcNow)
            {
                ticket.CustomerServiceTicketLastOnHoldStartTime = DateTime.UtcNow;
            }

            decimal d = ticket.CustomerServiceTicketPreOnHoldHours.GetValueOrDefault(decimal.Zero);
            decimal d2 = default(decimal);
            DateTime value = ticket.CustomerServiceTicketLastOnHoldStartTime.Value;
            // No end time means the hold is still running. For example, 3.5 carried hours and a
            // hold from 10:00 to now at 13:00 the same day give 6.5.
            DateTime dateTime = ticket.CustomerServiceTicketLastOnHoldEndTime.GetValueOrDefault(DateTime.UtcNow);
            d2 = CalculateWorkingHoursDifference(ticket.IdClient.GetValueOrDefault(0), utcMidnight, value, dateTime);
            ticket.CustomerServiceTicketTimeOnHoldHours = d + d2;
        }

        /// <summary>
        /// Sets a ticket's status, runs the side effects for that status, writes a system note,
        /// saves the ticket and refreshes its summaries. Status values of 0 or less are ignored,
        /// and so is Assigned on a closed ticket. Statuses with no case below, such as Created,
        /// change the status and save but write no note.
        /// </summary>
        public static void UpdateStatus(CustomerServiceTicket ticket, int status, long idUser, long idTimeZone)
        {
            if (status <= 0)
            {
                return;
            }

            CustomerServiceTicketStatus customerServiceTicketStatus = status.ToEnum<CustomerServiceTicketStatus>();
            if (customerServiceTicketStatus == CustomerServiceTicketStatus.Assigned && ticket.CustomerServiceTicketStatus == CustomerServiceTicketStatus.Closed.ToInt())
            {
                return;
            }

            // The old status is kept so Active can tell when it is ending a hold.
            int previousStatus = ticket.CustomerServiceTicketStatus;
            ticket.CustomerServiceTicketLastStatusChange = DateTime.UtcNow;
            ticket.CustomerServiceTicketStatus = customerServiceTicketStatus.ToInt();
            switch (customerServiceTicketStatus)
            {
                case CustomerServiceTicketStatus.Active:
                    // Leaving OnHold closes the hold window. The on-hold hours are not recomputed
                    // here; UpdateTicketOnHoldCalculations reads this end time.
                    if (previousStatus == CustomerServiceTicketStatus.OnHold.ToInt())
                    {
                        ticket.CustomerServiceTicketLastOnHoldEndTime = DateTime.UtcNow;
                    }

                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketActivated.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.Closed:
                    ticket.CustomerServiceTicketClosedDate = DateTime.UtcNow;
                    ticket.CustomerServiceTicketClosedByIdUser = idUser;
                    // Open hours are only computed when no working-time total is stored. The
                    // ClosedDate set just above is the end point UpdateOpenTimeHours reads.
                    if (!ticket.CustomerServiceTicketTotalWorkingTimeMinutes.HasValue)
                    {
                        UpdateOpenTimeHours(ticket);
                    }

                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketClosed.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.ClosedAuto:
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketAutoClosed.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.ClosedNotResolved:
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketClosedUnresolved.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.Deleted:
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketDeleted.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.OnHold:
                    // Starts a new hold window and carries the hours so far into PreOnHold, so the
                    // next calculation adds the new window on top. For example, 2 hours from
                    // earlier holds become PreOnHold 2.
                    ticket.CustomerServiceTicketLastOnHoldStartTime = DateTime.UtcNow;
                    ticket.CustomerServiceTicketLastOnHoldEndTime = null;
                    ticket.CustomerServiceTicketPreOnHoldHours = ticket.CustomerServiceTicketTimeOnHoldHours.GetValueOrDefault(decimal.Zero);
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketOnHold.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.Pending24hrAutoClose:
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketPendingAutoClose.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.EscalatedInternal:
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketEscalated.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.WaitingCustomer:
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketWaitingCustomer.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.Waiting3rdParty:
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketWaiting3rdParty.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.Assigned:
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketAllocated.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
                case CustomerServiceTicketStatus.InProgress:
                    CustomerServiceTicketNoteHelper.AddComment(ticket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketInProgress.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
                    break;
            }

            // The notes are written before the status change is saved.
            ticket.Save();
            CheckDailySummary(ticket, DateTime.UtcNow);
        }

        /// <summary>
        /// Computes the hours a ticket has been open, leaving out time on hold, and stores them on
        /// the ticket without saving. The clock runs from the assigned time if there is one,
        /// otherwise from the creation time, to the closed time or now. Results of 0 or less become
        /// 1. For example, assigned 09:00, closed 15:00 and 2 hours on hold give 4, while 7 hours
        /// on hold gives 1.
        /// </summary>
        public static void UpdateOpenTimeHours(CustomerServiceTicket ticket)
        {
            int num = 1;
            DateTime value = ticket.CustomerServiceTicketClosedDate.GetValueOrDefault(DateTime.UtcNow);
            // An Active ticket counts up to now even if an older ClosedDate is still stored.
            if (ticket.CustomerServiceTicketStatus == CustomerServiceTicketStatus.Active.ToInt())
            {
                value = DateTime.UtcNow;
            }

            decimal num2 = ticket.CustomerServiceTicketTimeOnHoldHours.GetValueOrDefault(decimal.Zero);
            if (ticket.CustomerServiceTicketAssignedTime.HasValue)
            {
                ticket.CustomerServiceTicketOpenTimeHours = Convert.ToDecimal(value.Subtract(ticket.CustomerServiceTicketAssignedTime.Value).TotalHours) - num2;
            }
            else
            {
                ticket.CustomerServiceTicketOpenTimeHours = Convert.ToDecimal(value.Subtract(ticket.CustomerServiceTicketCreatedDate).TotalHours) - num2;
            }

            decimal? customerServiceTicketOpenTimeHours = ticket.CustomerServiceTicketOpenTimeHours;
            decimal d = default(decimal);
            // The value was always set above, so this only tests for 0 or less.
            if (customerServiceTicketOpenTimeHours.GetValueOrDefault() <= d && customerServiceTicketOpenTimeHours.HasValue)
            {
                ticket.CustomerServiceTicketOpenTimeHours = num;
            }
        }

        /// <summary>
        /// Finds a category by an alias or an exact title and returns its id, or 0. Blank input
        /// returns 0. The trimmed alias is cached per client for 60 units of the cache's time, and
        /// a 0 result is cached too.
        /// </summary>
        public static long GetIdCategoryFromAka(long idClient, string aka)
        {
            if (aka == null || aka.Trim() == string.Empty)
            {
                return 0L;
            }

            aka = aka.Trim();
            string key = $"{idClient}_{aka}";
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdCategoryFromAka, key);
            if (cachedItem != null && cachedItem is long)
            {
                return (long)cachedItem;
            }

            long num = 0L;
            CustomerServiceTicketCategoryQuery customerServiceTicketCategoryQuery = new CustomerServiceTicketCategoryQuery("q1");
            // Aliases are stored between pipes, so "|dmg|late|" matches "late" but not "lat". The
            // title must match exactly. Deleted categories are excluded, and with several matches
            // the first row loaded wins.
            customerServiceTicketCategoryQuery.Where(customerServiceTicketCategoryQuery.IdClient == idClient, customerServiceTicketCategoryQuery.CustomerServiceTicketCategoryStatus != CustomerServiceTicketCategoryStatus.Deleted.ToInt(), customerServiceTicketCategoryQuery.Or(customerServiceTicketCategoryQuery.CustomerServiceTicketCategoryAka.Like("%|" + aka + "|%"), customerServiceTicketCategoryQuery.CustomerServiceTicketCategoryTitle == aka));
            CustomerServiceTicketCategoryCollection customerServiceTicketCategoryCollection = new CustomerServiceTicketCategoryCollection();
            customerServiceTicketCategoryCollection.Load(customerServiceTicketCategoryQuery);
            if (customerServiceTicketCategoryCollection.Count > 0)
            {
                num = customerServiceTicketCategoryCollection[0].IdCustomerServiceTicketCategory;
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetIdCategoryFromAka, num, 60.0, key);
            return num;
        }

        /// <summary>
        /// Imports ticket DTOs for a client and returns how many were counted. A DTO whose id
        /// points to one of this client's tickets adds its note to that ticket. Any other DTO
        /// becomes a new ticket, unless the same text was raised in the last day, in which case it
        /// adds a note to that ticket. Each DTO's id is written back into the caller's objects, and
        /// then its files are attached when their checksum is new.
        /// </summary>
        public static int ImportCustomerServiceTicket(List<CustomerServiceTicketDto> customerServiceTicketsList, long idClient, long idUser, long idDevice, long idTimeZone)
        {
            int num = 0;
            foreach (CustomerServiceTicketDto customerServiceTicket in customerServiceTicketsList)
            {
                CustomerServiceTicketNotesType customerServiceTicketNotesType = (customerServiceTicket.privateNote ? CustomerServiceTicketNotesType.CustomerNotePrivate : CustomerServiceTicketNotesType.CustomerNotePublic);
                // Notes from an import rule are always public, whatever privateNote says.
                if (customerServiceTicket.idImportRule > 0)
                {
                    customerServiceTicketNotesType = CustomerServiceTicketNotesType.CustomerNotePublic;
                }

                CustomerServiceTicketQuery customerServiceTicketQuery = new CustomerServiceTicketQuery();
                customerServiceTicketQuery.Where(customerServiceTicketQuery.IdCustomerServiceTicket == customerServiceTicket.idCustomerServiceTicket, customerServiceTicketQuery.IdClient == idClient);
                // The query above is always built, but it only runs when the DTO carries an id. An
                // id from another client fails the count and goes down the new-ticket path.
                if (customerServiceTicket.idCustomerServiceTicket > 0 && customerServiceTicketQuery.GetRecordCount() > 0)
                {
                    if (customerServiceTicket.contactCcEmail != string.Empty)
                    {
                        CustomerServiceTicketCollection existingTicketCollection = new CustomerServiceTicketCollection();
                        existingTicketCollection.Load(customerServiceTicketQuery);
                        if (existingTicketCollection.Count > 0)
                        {
                            CheckCcEmailMerge(existingTicketCollection[0], customerServiceTicket.contactCcEmail);
                        }
                    }

                    // Only a note that AddComment reports as added is counted.
                    if (CustomerServiceTicketNoteHelper.AddComment(customerServiceTicket.idCustomerServiceTicket, customerServiceTicketNotesType, customerServiceTicket.noteComment, idUser, DateTime.UtcNow, idTimeZone))
                    {
                        num++;
                    }
                }
                else
                {
                    string text = customerServiceTicket.noteComment;
                    // The subject becomes the first line of the ticket text. Duplicate detection
                    // below compares against this same text, subject included.
                    if (customerServiceTicket.subject != null && customerServiceTicket.subject != string.Empty)
                    {
                        // For example, subject "Late" and body "Where is it" give "Late", a new
                        // line, then "Where is it".
                        text = customerServiceTicket.subject + Environment.NewLine + text.RemoveDoubleNewLine();
                    }

                    CustomerServiceTicketType customerServiceTicketType = CustomerServiceTicketType.InternalQuery;
                    if (customerServiceTicket.ticketType > 0)
                    {
                        customerServiceTicketType = customerServiceTicket.ticketType.ToEnum<CustomerServiceTicketType>();
                    }

                    CustomerServiceTicketPriority priority = CustomerServiceTicketPriority.Medium;
                    CustomerServiceTicketTable customerServiceTicketTable = CustomerServiceTicketTable.Consignment;
                    if (customerServiceTicket.ticketTable > 0)
                    {
                        customerServiceTicketTable = customerServiceTicket.ticketTable.ToEnum<CustomerServiceTicketTable>();
                    }

                    CustomerServiceTicketQuery customerServiceTicketQuery2 = new CustomerServiceTicketQuery();
                    // Same client and type, created within the last 24 hours, with exactly the
                    // same initial text. When the DTO has a foreign key, the table and key must
                    // match as well. Unlike the check in CreateTicket, this one does not depend on
                    // the creating user.
                    customerServiceTicketQuery2.Where(customerServiceTicketQuery2.IdClient == idClient, customerServiceTicketQuery2.CustomerServiceTicketType == customerServiceTicketType.ToInt(), customerServiceTicketQuery2.CustomerServiceTicketCreatedDate >= DateTime.UtcNow.AddDays(-1.0), customerServiceTicketQuery2.CustomerServiceTicketInitialNotes == text);
                    if (customerServiceTicket.idFk > 0)
                    {
                        customerServiceTicketQuery2.Where(customerServiceTicketQuery2.CustomerServiceTicketTable == customerServiceTicketTable.ToInt(), customerServiceTicketQuery2.CustomerServiceTicketFK == customerServiceTicket.idFk);
                    }

                    customerServiceTicketQuery2.Select(customerServiceTicketQuery2.IdCustomerServiceTicket);
                    customerServiceTicketQuery2.ReadWriteDb();
                    CustomerServiceTicketCollection customerServiceTicketCollection = new CustomerServiceTicketCollection();
                    customerServiceTicketCollection.Load(customerServiceTicketQuery2);
                    if (customerServiceTicketCollection.Count > 0)
                    {
                        // A repeat does not create a ticket. The text is added as a note to the
                        // existing one, and it is still counted.
                        customerServiceTicket.idCustomerServiceTicket = customerServiceTicketCollection[0].IdCustomerServiceTicket;
                        CustomerServiceTicketNoteHelper.AddComment(customerServiceTicket.idCustomerServiceTicket, customerServiceTicketNotesType, text, idUser, DateTime.UtcNow, idTimeZone);
                    }
                    else
                    {
                        if (customerServiceTicket.priority != null && customerServiceTicket.priority != string.Empty)
                        {
                            try
                            {
                                // A priority text that does not parse is ignored and the ticket
                                // keeps Medium.
                                priority = customerServiceTicket.priority.ToEnum<CustomerServiceTicketPriority>();
                            }
                            catch
                            {
                            }
                        }

                        // For the system user, CreateTicket itself can return an existing ticket
                        // raised within 12 hours instead of a new one.
                        CustomerServiceTicket ticket = CreateTicket(idClient, idUser, text, customerServiceTicketType, customerServiceTicket.onFreightReport, customerServiceTicket.idCategory, priority, customerServiceTicketTable, customerServiceTicket.idFk, customerServiceTicket.customerIdClient, customerServiceTicket.agentIdClient, customerServiceTicket.contactName, customerServiceTicket.contactEmail, customerServiceTicket.contactPhone, customerServiceTicket.contactCcEmail, customerServiceTicket.enquireGroupName);
                        // Only this path refreshes the daily summary; adding notes to existing
                        // tickets does not.
                        CheckDailySummary(ticket, DateTime.UtcNow);
                        customerServiceTicket.idCustomerServiceTicket = ticket.IdCustomerServiceTicket;
                    }

                    num++;
                }

                if (customerServiceTicket.idCustomerServiceTicket > 0)
                {
                    // Collects checksums of the ticket's active files so an incoming file whose
                    // content is already attached is skipped.
                    CustomerServiceFileLinkQuery customerServiceFileLinkQuery = new CustomerServiceFileLinkQuery();
                    customerServiceFileLinkQuery.Where(customerServiceFileLinkQuery.IdCustomerServiceTicket == customerServiceTicket.idCustomerServiceTicket, customerServiceFileLinkQuery.CustomerServiceFileLinkStatus == CustomerServiceFileLinkStatus.Active.ToInt());
                    customerServiceFileLinkQuery.Select(customerServiceFileLinkQuery.IdFileLocation);
                    CustomerServiceFileLinkCollection customerServiceFileLinkCollection = new CustomerServiceFileLinkCollection();
                    customerServiceFileLinkCollection.Load(customerServiceFileLinkQuery);
                    List<string> list = new List<string>();
                    foreach (CustomerServiceFileLink item in customerServiceFileLinkCollection)
                    {
                        // Each checksum is computed from the file at its full path, so every file
                        // is read from storage.
                        Dto.FileLocationDto fileLocationDto = new Dto.FileLocationDto(null, item.IdFileLocation.GetValueOrDefault(0));
                        string fileChecksum = HelperMethods.GetFileChecksum(fileLocationDto.FullPath);
                        list.Add(fileChecksum);
                    }

                    foreach (long item2 in customerServiceTicket.idFileLocation)
                    {
                        Dto.FileLocationDto fileLocationDto2 = new Dto.FileLocationDto(null, item2);
                        string fileChecksum2 = HelperMethods.GetFileChecksum(fileLocationDto2.FullPath);
                        if (!list.Contains(fileChecksum2))
                        {
                            AddFileToTicket(customerServiceTicket.idCustomerServiceTicket, idClient, idUser, item2, "", "");
                        }
                    }
                }
            }

            return num;
        }

        /// <summary>
        /// Adds new cc addresses to a ticket's list. Existing entries keep their order and unseen
        /// ones are appended, so a, b plus b, c gives a, b, c. Matching is exact string equality.
        /// The result is joined with commas and saved, even when nothing was added.
        /// </summary>
        private static void CheckCcEmailMerge(CustomerServiceTicket ticket, string contactCcEmail)
        {
            if (contactCcEmail == string.Empty)
            {
                return;
            }

            List<string> list = contactCcEmail.Tokenize();
            List<string> list2 = ticket.CustomerServiceTicketContactCcEmailList.Tokenize();
            foreach (string item in list)
            {
                if (!list2.Contains(item))
                {
                    list2.Add(item);
                }
            }

            ticket.CustomerServiceTicketContactCcEmailList = list2.StringArray<string>(",");
            ticket.Save();
        }

        /// <summary>
        /// Creates and saves a ticket with an opening system note and a public note holding the
        /// notes text. For the system user it first looks for the same ticket raised in the last 12
        /// hours and returns that instead, with no notes added. Consignment tickets also flag the
        /// consignment for a price check when the price module is on.
        /// </summary>
        public static CustomerServiceTicket CreateTicket(long idClient, long idUser, string notes, CustomerServiceTicketType ticketType, bool isFreigthReport, long idCategory, CustomerServiceTicketPriority priority, CustomerServiceTicketTable table, long fkId, long customerIdClient, long agentIdClient, string contactName, string contactEmail, string contactPhone, string contactCcEmail, string enquireGroupName)
        {
            // Only the system user, with non-blank notes, gets the duplicate check.
            if (notes != null && notes.Trim() != string.Empty && idUser == Consts.SystemIdUser)
            {
                CustomerServiceTicketQuery customerServiceTicketQuery = new CustomerServiceTicketQuery();
                customerServiceTicketQuery.Where(customerServiceTicketQuery.IdClient == idClient, customerServiceTicketQuery.CustomerServiceTicketCreatedDate > DateTime.UtcNow.AddHours(-12.0), customerServiceTicketQuery.CustomerServiceTicketInitialNotes == notes, customerServiceTicketQuery.CustomerServiceTicketCreatedIdUser == idUser, customerServiceTicketQuery.CustomerServiceTicketType == ticketType.ToInt());
                if (fkId > 0)
                {
                    customerServiceTicketQuery.Where(customerServiceTicketQuery.CustomerServiceTicketFK == fkId, customerServiceTicketQuery.CustomerServiceTicketTable == table.ToInt());
                }
                else
                {
                    // Without a foreign key, only tickets with no key and no table count as the
                    // same.
                    customerServiceTicketQuery.Where(customerServiceTicketQuery.CustomerServiceTicketFK.IsNull(), customerServiceTicketQuery.CustomerServiceTicketTable.IsNull());
                }

                if (customerServiceTicketQuery.GetRecordCount() > 0)
                {
                    CustomerServiceTicketCollection customerServiceTicketCollection = new CustomerServiceTicketCollection();
                    customerServiceTicketCollection.Load(customerServiceTicketQuery);
                    return customerServiceTicketCollection[0];
                }
            }

            CustomerServiceTicket customerServiceTicket = new CustomerServiceTicket();
            customerServiceTicket.CustomerServiceTicketInitialNotes = notes;
            customerServiceTicket.CustomerServiceTicketCreatedDate = DateTime.UtcNow;
            customerServiceTicket.CustomerServiceTicketCreatedIdUser = idUser;
            customerServiceTicket.IdClient = idClient;
            customerServiceTicket.CustomerServiceTicketStatus = CustomerServiceTicketStatus.Active.ToInt();
            if (GeneralHelper.AdvancedTickets(idClient))
            {
                // With advanced tickets a new ticket starts as Created, so
                // AssignCustomerServiceTicket can later move it to Assigned.
                customerServiceTicket.CustomerServiceTicketStatus = CustomerServiceTicketStatus.Created.ToInt();
            }

            customerServiceTicket.CustomerServiceTicketType = ticketType.ToInt();
            customerServiceTicket.CustomerServiceTicketExternalFreightReport = isFreigthReport;
            customerServiceTicket.CustomerServiceTicketChatGroup = enquireGroupName;
            customerServiceTicket.CustomerServiceTicketContactPhone = contactPhone;
            customerServiceTicket.CustomerServiceTicketContactEmail = contactEmail;
            customerServiceTicket.CustomerServiceTicketContactCcEmailList = contactCcEmail;
            customerServiceTicket.CustomerServiceTicketContactName = contactName;
            if (idCategory > 0)
            {
                customerServiceTicket.IdCustomerServiceTicketCategory = idCategory;
                CustomerServiceTicketCategoryQuery customerServiceTicketCategoryQuery = new CustomerServiceTicketCategoryQuery();
                customerServiceTicketCategoryQuery.Where(customerServiceTicketCategoryQuery.IdCustomerServiceTicketCategory == idCategory, customerServiceTicketCategoryQuery.CustomerServiceTicketCategoryDefaultOnFreightReport == true);
                // When a category is given, its default decides the freight report flag and
                // isFreigthReport is overridden. For example, a caller passing true with a
                // category that does not default to the report gets false.
                customerServiceTicket.CustomerServiceTicketExternalFreightReport = customerServiceTicketCategoryQuery.GetRecordCount() > 0;
            }

            customerServiceTicket.CustomerServiceTicketPriority = priority.ToInt();
            // The number is taken before the save, so the lock covers only the counter and not the
            // insert.
            customerServiceTicket.CustomerServiceTicketNumber = NextTicketNumber(idClient);
            if (fkId > 0)
            {
                customerServiceTicket.CustomerServiceTicketFK = fkId;
                customerServiceTicket.CustomerServiceTicketTable = table.ToInt();
            }

            if (customerIdClient > 0)
            {
                customerServiceTicket.CustomerIdClient = customerIdClient;
            }

            if (agentIdClient > 0)
            {
                customerServiceTicket.AgentIdClient = agentIdClient;
            }

            customerServiceTicket.Save();
            // The client's time zone is looked up for the two notes below.
            long idTimeZone = TimeZoneHelper.GetIdTimeZone(new ClientHelper().GetClientTimeZone(idClient).Id);
            CustomerServiceTicketNoteHelper.AddComment(customerServiceTicket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, CustomerServiceTicketSystemEvent.TicketOpened.ToDisplayName(), idUser, DateTime.UtcNow, idTimeZone);
            // The notes text is kept twice: as InitialNotes, which the duplicate checks compare,
            // and as the first public note.
            CustomerServiceTicketNoteHelper.AddComment(customerServiceTicket.IdCustomerServiceTicket, CustomerServiceTicketNotesType.CustomerNotePublic, notes, idUser, DateTime.UtcNow, idTimeZone);
            if (table == CustomerServiceTicketTable.Consignment && fkId > 0 && GeneralHelper.PriceModuleModuleEnabled(idClient))
            {
                // Any failure while loading or saving the consignment is swallowed, and the ticket
                // is still returned.
                try
                {
                    Consignment consignment = new Consignment();
                    consignment.LoadByPrimaryKey(fkId);
                    consignment.ConsignmentPriceCheckUrgent = false;
                    consignment.ConsignmentPriceCheck = true;
                    consignment.Save();
                }
                catch
                {
                }
            }

            return customerServiceTicket;
        }

        /// <summary>
        /// Finds a ticket id by its number within a client, trimming the input. Only one row is
        /// loaded, the newest by creation date. Null or empty numbers and numbers with no match
        /// return 0.
        /// </summary>
        public static long GetIdCustomerServiceTicket(long idClient, string ticketNumber)
        {
            if (ticketNumber == null || ticketNumber == string.Empty)
            {
                return 0L;
            }

            ticketNumber = ticketNumber.Trim();
            CustomerServiceTicketQuery customerServiceTicketQuery = new CustomerServiceTicketQuery();
            customerServiceTicketQuery.Where(customerServiceTicketQuery.IdClient == idClient, customerServiceTicketQuery.CustomerServiceTicketNumber == ticketNumber);
            customerServiceTicketQuery.OrderBy(customerServiceTicketQuery.CustomerServiceTicketCreatedDate.Descending);
            customerServiceTicketQuery.es.PageNumber = 1;
            customerServiceTicketQuery.es.PageSize = 1;
            CustomerServiceTicketCollection customerServiceTicketCollection = new CustomerServiceTicketCollection();
            customerServiceTicketCollection.Load(customerServiceTicketQuery);
            if (customerServiceTicketCollection.Count > 0)
            {
                return customerServiceTicketCollection[0].IdCustomerServiceTicket;
            }

            return 0L;
        }
    }
}
