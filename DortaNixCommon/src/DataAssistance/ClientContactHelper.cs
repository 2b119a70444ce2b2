/*
 * Looks up a client's contacts, their e-mail addresses and their warehouse suburb.
 * GetAccountsEmailAddresses builds a comma-separated address list from the accounts contacts
 * returned by GetClientContactList, plus the client's own address. GetClientContact picks the best
 * contact of a requested type for a customer agent. It may write back along the way, filling blank
 * e-mails or suburbs or creating a contact when none exist. GetClientContactWarehouseSuburb caches
 * the suburb of that Warehouse pick per customer agent, storing an empty Suburbs as a "no suburb"
 * marker. Several lookups run against the database group assigned to idClient but filter rows by
 * customerAgentIdClient.
 */
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class ClientContactHelper
    {
        public static string GetAccountsEmailAddresses(long idClient)
        {
            string emails = string.Empty;
            foreach (ClientContact item in GetClientContactList(idClient))
            {
                if (item.ClientContactType == ClientContactType.AccountsPayable.ToInt()
                    || item.ClientContactType == ClientContactType.AccountsReceivable.ToInt())
                {
                    if (item.ClientContactEmail != string.Empty &&
                        !emails.ToLower().Contains(item.ClientContactEmail.ToLower()))
                    {
                        // The comma goes in only once the list is non-empty, so the result never
                        // starts with a separator.
                        emails += (emails == string.Empty ? "" : ",") + item.ClientContactEmail;
                    }
                }
            }
            // The client's own address is appended last, after the contact addresses, under the
            // same duplicate test.
            Client client = new Client();
            client.LoadByPrimaryKey(idClient);
            if (client.ClientEmailAddress != string.Empty &&
                !emails.ToLower().Contains(client.ClientEmailAddress.ToLower()))
            {
                emails += (emails == string.Empty ? "" : ",") + client.ClientEmailAddress;
            }
            return emails;
        }

        /// <summary>
        /// Loads only active contacts of the client, sorted by contact name.
        /// GetAccountsEmailAddresses relies on this order.
        /// </summary>
        public static ClientContactCollection GetClientContactList(long idClient)
        {
            ClientContactQuery query = new ClientContactQuery();
            query.Where(
                query.IdClient.Equal(idClient),
                query.ClientContactStatus.Equal(ClientContactStatus.Active.ToInt())

            );
            query.OrderBy(query.ClientContactName.Ascending);
            ClientContactCollection col = new ClientContactCollection();
            col.Load(query);
            return col;
        }

        /// <summary>
        /// Returns the client's active contacts of one type, with no sort order applied.
        /// </summary>
        public static ClientContactCollection GetClientContactByType(long idClient, ClientContactType contactType)
        {
            ClientContactCollection col = new ClientContactCollection();
            ClientContactQuery query = new ClientContactQuery();
            query.Where(
                query.IdClient.Equal(idClient),
                query.ClientContactType.Equal(contactType.ToInt()),
                query.ClientContactStatus.Equal(ClientContactStatus.Active.ToInt())
            );
            col.Load(query);
            return col;
        }

        /// <summary>
        /// Returns true when the customer agent has at least one active contact of any of the six
        /// warehouse types in the given suburb. The query runs in the database group assigned to
        /// idClient.
        /// </summary>
        public static bool IsAnyWarehouseSuburb(long idClient, long customerAgentIdClient, long idSuburb)
        {
            var types = new System.Collections.Generic.List<int>();
            types.Add(ClientContactType.Warehouse.ToInt());
            types.Add(ClientContactType.Warehouse2.ToInt());
            types.Add(ClientContactType.Warehouse3.ToInt());
            types.Add(ClientContactType.Warehouse4.ToInt());
            types.Add(ClientContactType.Warehouse5.ToInt());
            types.Add(ClientContactType.Warehouse6.ToInt());

            ClientContactQuery query = new ClientContactQuery();
            query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            query.Where(
                 query.IdClient.Equal(customerAgentIdClient),
                 query.ClientContactStatus.Equal(ClientContactStatus.Active.ToInt()),
                 query.ClientContactType.In(types.ToArray()),
                 query.ClientContactIdSuburb.Equal(idSuburb)
                );
            // A record count is enough here, because only existence matters.
            return query.GetRecordCount() > 0;
        }

        /// <summary>
        /// Chooses one contact of customerAgentIdClient, in this order: the first active contact of
        /// the exact type, then the General contact for Warehouse requests, then the last accounts
        /// contact for accounts requests, then the first loaded contact for any type whose enum
        /// name contains "accounts". It returns null for other types when contacts exist. With no
        /// contacts at all it creates one. Blank e-mails are filled with the client's default
        /// e-mail and saved, so a read can write to the database.
        /// </summary>
        public static ClientContact GetClientContact(long idClient, long customerAgentIdClient, ClientContactType contactType)
        {
            ClientContactCollection col = new ClientContactCollection();
            ClientContactQuery query = new ClientContactQuery();

            query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            query.Where(
                query.IdClient.Equal(customerAgentIdClient),
                query.ClientContactStatus.Equal(ClientContactStatus.Active.ToInt())
            );
            col.Load(query);


            // These fallbacks are remembered while scanning. accountsContact keeps the last
            // payable or receivable contact that is not itself the requested type.
            ClientContact accountsContact = null;
            ClientContact generalContact = null;
            foreach (ClientContact item in col)
            {
                if (item.ClientContactType == contactType.ToInt())
                {
                    if (item.ClientContactEmail == string.Empty && contactType.ToString().ToLower().Contains("accounts"))
                    {
                        item.ClientContactEmail = ClientHelper.GetClientDefaultEmail(customerAgentIdClient);
                        item.Save();
                    }
                    // A missing suburb is copied from a General contact only if that contact
                    // appeared earlier in the loop. A General contact that comes after the match
                    // is never seen.
                    if (item.ClientContactIdSuburb.GetValueOrDefault(0) == 0 && generalContact != null)
                    {
                        if (generalContact.ClientContactIdSuburb.GetValueOrDefault(0) > 0)
                        {
                            item.ClientContactIdSuburb = generalContact.ClientContactIdSuburb;
                            item.Save();
                        }
                    }
                    return item;
                }
                else if (item.ClientContactType == ClientContactType.AccountsPayable.ToInt() ||
                    item.ClientContactType == ClientContactType.AccountsReceivable.ToInt())
                {
                    accountsContact = item;
                }

                if (item.ClientContactType == ClientContactType.General.ToInt())
                {
                    generalContact = item;
                }
            }
            // A Warehouse request with no Warehouse contact falls back to the General contact. Its
            // blank e-mail is filled first.
            if (generalContact != null && contactType == ClientContactType.Warehouse)
            {
                if (generalContact.ClientContactEmail == string.Empty)
                {
                    generalContact.ClientContactEmail = ClientHelper.GetClientDefaultEmail(customerAgentIdClient);
                    generalContact.Save();
                }

                return generalContact;
            }
            if (accountsContact != null)
            {
                if (contactType == ClientContactType.AccountsReceivable ||
                    contactType == ClientContactType.AccountsPayable)
                {
                    if (accountsContact.ClientContactEmail == string.Empty)
                    {
                        accountsContact.ClientContactEmail = ClientHelper.GetClientDefaultEmail(customerAgentIdClient);
                        accountsContact.Save();
                    }
                    return accountsContact;
                }
            }

            // Contacts exist but none fit, so the first loaded contact serves only types whose
            // name contains "accounts". Every other type gets null here.
            if (col.Count > 0)
            {
                if (contactType.ToString().ToLower().Contains("accounts"))
                {
                    if (col[0].ClientContactEmail == string.Empty)
                    {
                        col[0].ClientContactEmail = ClientHelper.GetClientDefaultEmail(customerAgentIdClient);
                        col[0].Save();
                    }
                    return col[0];
                }
                else
                {
                    return null;
                }
            }

            // Nothing is loaded for this customer agent, so a new active contact is saved in the
            // client's database group. It is always typed AccountsReceivable, whatever type was
            // requested. It gets the default e-mail only for accounts types and is named after the
            // client's first login user.
            ClientContact contact = new ClientContact();
            contact.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            contact.IdClient = customerAgentIdClient;
            contact.ClientContactType = ClientContactType.AccountsReceivable.ToInt();
            contact.ClientContactCreated = System.DateTime.UtcNow;
            contact.ClientContactCreatedBy = UserSecurityDto.GetCurrentUser().IdUser;
            if (contactType.ToString().ToLower().Contains("accounts"))
            {
                contact.ClientContactEmail = ClientHelper.GetClientDefaultEmail(customerAgentIdClient);
            }
            contact.ClientContactStatus = ClientContactStatus.Active.ToInt();
            contact.ClientContactName = UserHelper.GetFirstLoginUserNameForClient(customerAgentIdClient);
            contact.Save();
            return contact;
        }
        /// <summary>
        /// Returns the suburb of the contact GetClientContact picks for Warehouse, or null when
        /// there is none. Both outcomes are cached for 120 under a key built only from
        /// customerAgentIdClient. A miss calls GetClientContact, which may create or update
        /// contacts.
        /// </summary>
        public static Suburbs GetClientContactWarehouseSuburb(long idClient, long customerAgentIdClient)
        {
            string guid = string.Format("{0}", customerAgentIdClient);
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientContactGeneralSuburb, guid);
            if (o != null)
            {
                if (o is Suburbs)
                {
                    Suburbs suburb = (Suburbs)o;
                    // An empty Suburbs with a blank name is the cached "no suburb" marker, so it
                    // becomes null rather than a real suburb.
                    if (suburb.Suburb == string.Empty)
                    {
                        return null;
                    }
                    return suburb;
                }
            }

            ClientContact contact = GetClientContact(idClient, customerAgentIdClient, ClientContactType.Warehouse);
            if (contact != null)
            {
                if (contact.ClientContactIdSuburb.GetValueOrDefault(0) > 0)
                {
                    Suburbs suburb = SuburbHelper.GetSuburb(contact.ClientContactIdSuburb.GetValueOrDefault(0));
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetClientContactGeneralSuburb, suburb, 120, guid);
                    return suburb;
                }
            }
            // The negative result is cached too, so repeated misses skip the contact lookup until
            // the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientContactGeneralSuburb, new Suburbs(), 120, guid);
            return null;
        }

    }
}
