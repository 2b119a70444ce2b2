/*
 * Looks up the link records that tie a client to a client in another portal, and copies active
 * contact details from one linked client to another. The two lookup methods each build a query on
 * two id columns, load the matching rows and return the first one, or null if none match. The
 * merge loads the active contacts of the source and target clients and indexes the target's
 * contacts by contact type. For each source contact, it either fills the blank fields of the
 * target's contact of that type or inserts a new active contact for the target. Each changed or
 * new contact is saved as soon as it is handled.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;

namespace DortaNix.Common.DataAssistance
{
    public class DortanixLinkHelper
    {
        /// <summary>
        /// Get the Customer Client Map based on the Request from the other Portal
        /// </summary>
        public static CustomerClientMap GetCutomerClientMapFromAgentClientMapRequest(long idClient, long agentLinkDortanixIdClient)
        {
            var customerClientMapCollectionQuery = new CustomerClientMapQuery();
            // Both conditions passed to Where must hold: the request's client id is matched
            // against ClientLinkDortanixIdClient and the linking id against IdClient, so swapping
            // the two arguments finds a different row.
            customerClientMapCollectionQuery.Where(customerClientMapCollectionQuery.ClientLinkDortanixIdClient.Equal(idClient),customerClientMapCollectionQuery.IdClient.Equal(agentLinkDortanixIdClient));

            var customerclilieClientMapCollection = new CustomerClientMapCollection();
            customerclilieClientMapCollection.Load(customerClientMapCollectionQuery);
            // When several rows match, only the first one loaded is returned, and callers must
            // handle null when no link exists.
            if (customerclilieClientMapCollection.Count > 0)
            {
                return customerclilieClientMapCollection[0];
            }

            return null;
        }

        /// <summary>
        /// Get the Agent Client Map based on the Request from the other Portal
        /// </summary>
        public static AgentClientMap GetAgentClientMapFromCustomerClientMapRequest(long idClient, long customerLinkDortanixIdClient)
        {
            var agentClientMapCollectionQuery = new AgentClientMapQuery();
            // Mirror of the customer lookup: the request's client id goes to
            // AgentLinkDortanixIdClient and the linking id to IdClient.
            agentClientMapCollectionQuery.Where(agentClientMapCollectionQuery.AgentLinkDortanixIdClient.Equal(idClient), agentClientMapCollectionQuery.IdClient.Equal(customerLinkDortanixIdClient));

            var agentclientMapCollection = new AgentClientMapCollection();
            agentclientMapCollection.Load(agentClientMapCollectionQuery);
            // Same rule as the customer lookup: the first loaded row is returned, or null when
            // nothing matches.
            if (agentclientMapCollection.Count > 0)
            {
                return agentclientMapCollection[0];
            }

            return null;
        }

        /// <summary>
        /// Copies active contacts of dortaNixIdClient onto customerAgentIdClient, filling blanks
        /// per contact type and adding types the target lacks. The idClient parameter is not read.
        /// </summary>
        public static void MergeContactDetails(long idClient, long dortaNixIdClient, long customerAgentIdClient)
        {
            var contactsToInsertQuery = new ClientContactQuery();
            // Only source contacts whose status is Active are read, so inactive contacts are never
            // copied.
            contactsToInsertQuery.Where(contactsToInsertQuery.IdClient.Equal(dortaNixIdClient),contactsToInsertQuery.ClientContactStatus.Equal(Enumerator.ClientContactStatus.Active.ToInt()));
            var contactsToInsert = new ClientContactCollection();
            contactsToInsert.Load(contactsToInsertQuery);


            var existingContactsQuery = new ClientContactQuery();
            // The target's contacts are filtered the same way, so a type held only by an inactive
            // target contact counts as missing, and a new active contact is inserted beside it.
            existingContactsQuery.Where(existingContactsQuery.IdClient.Equal(customerAgentIdClient), existingContactsQuery.ClientContactStatus.Equal(Enumerator.ClientContactStatus.Active.ToInt()));
            var existingContacts = new ClientContactCollection();
            existingContacts.Load(existingContactsQuery);

            var existingContactDictionary = new Dictionary<int, ClientContact>();
            foreach (var existingContact in existingContacts)
            {
                // If the target has two active contacts of one type, only the first one loaded is
                // kept here, and it is the only one that gets filled.
                if (!existingContactDictionary.ContainsKey(existingContact.ClientContactType))
                {
                    existingContactDictionary.Add(existingContact.ClientContactType,existingContact);
                }
            }

            foreach (var contactToInsert in contactsToInsert)
            {
                // New contacts created below are not added to the dictionary. Two source contacts
                // of a type the target lacks therefore yield two new contacts, while two source
                // contacts of a type the target has both feed the same existing contact.
                if (existingContactDictionary.ContainsKey(contactToInsert.ClientContactType))
                {
                    var existingContact = existingContactDictionary[contactToInsert.ClientContactType];

                    // A field counts as blank only when it equals string.Empty, so a null field
                    // keeps its value and a filled target field is never overwritten. Example: if
                    // the target's phone is empty and its email is set, and the source has both,
                    // only the phone is copied.
                    if (existingContact.ClientContactPhone == string.Empty)
                    {
                        existingContact.ClientContactPhone = contactToInsert.ClientContactPhone;
                    }

                    if (existingContact.ClientContactFax == string.Empty)
                    {
                        existingContact.ClientContactFax = contactToInsert.ClientContactFax;
                    }

                    if (existingContact.ClientContactWebsite == string.Empty)
                    {
                        existingContact.ClientContactWebsite = contactToInsert.ClientContactWebsite;
                    }

                    if (existingContact.ClientContactEmail == string.Empty)
                    {
                        existingContact.ClientContactEmail = contactToInsert.ClientContactEmail;
                    }

                    if (existingContact.ClientContactAddress1 == string.Empty)
                    {
                        existingContact.ClientContactAddress1 = contactToInsert.ClientContactAddress1;
                    }


                    if (existingContact.ClientContactAddress2 == string.Empty)
                    {
                        existingContact.ClientContactAddress2 = contactToInsert.ClientContactAddress2;
                    }

                    // For the suburb id, both null and 0 count as blank through
                    // GetValueOrDefault(0).
                    if (existingContact.ClientContactIdSuburb.GetValueOrDefault(0) == 0)
                    {
                        existingContact.ClientContactIdSuburb = contactToInsert.ClientContactIdSuburb;
                    }

                    if (existingContact.ClientContactFacebook == string.Empty)
                    {
                        existingContact.ClientContactFacebook = contactToInsert.ClientContactFacebook;
                    }

                    if (existingContact.ClientContactName == string.Empty)
                    {
                        existingContact.ClientContactName = contactToInsert.ClientContactName;
                    }

                    // Saved once per matching source contact, so a target contact matched twice is
                    // saved twice, with the second pass filling only what the first left blank.
                    existingContact.Save();
                }
                else
                {
                    var newContact = new ClientContact();
                    // The new contact belongs to the target client and keeps the source's type,
                    // with a UTC creation time and the system user as creator.
                    newContact.IdClient = customerAgentIdClient;
                    newContact.ClientContactType = contactToInsert.ClientContactType;
                    newContact.ClientContactCreated = DateTime.UtcNow;
                    newContact.ClientContactCreatedBy = Consts.SystemIdUser;

                    newContact.ClientContactPhone = contactToInsert.ClientContactPhone;
                    newContact.ClientContactFax = contactToInsert.ClientContactFax;
                    newContact.ClientContactWebsite = contactToInsert.ClientContactWebsite;
                    newContact.ClientContactEmail = contactToInsert.ClientContactEmail;
                    newContact.ClientContactAddress1 = contactToInsert.ClientContactAddress1;
                    newContact.ClientContactAddress2 = contactToInsert.ClientContactAddress2;
                    newContact.ClientContactIdSuburb = contactToInsert.ClientContactIdSuburb;
                    newContact.ClientContactFacebook = contactToInsert.ClientContactFacebook;
                    // Status is set to Active directly instead of being copied, though only active
                    // source contacts reach this point.
                    newContact.ClientContactStatus = Enumerator.ClientContactStatus.Active.ToInt();
                    newContact.ClientContactName = contactToInsert.ClientContactName;

                    newContact.Save();
                }


            }

        }
    }
}
