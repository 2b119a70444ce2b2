/*
 * Records email addresses and contact details in the email address lookup table for a client.
 * AddEmailAddress splits a delimited address string and, for each address, refreshes the last-used
 * time of an existing row or inserts a new active row, routing both the query and the insert to
 * the client's assigned database group. CheckContactExists finds active-contact rows by an
 * upper-cased name, phone and email key, keeps the first one current, marks any others deleted,
 * and inserts a new row when none match. Both methods log and swallow every exception, so callers
 * get no signal of failure.
 */
using DortaNix.Common.Enumerator;
using System;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Handles add and insert of email address
    /// </summary>
    public class EmailAddressLookupHelper
    {
        /// <summary>
        /// Add email address
        /// </summary>
        public static void AddEmailAddress(long idClient, long idUser, string emailAddressStr)
        {
            try
            {
                // Null or empty input returns at once; other input goes on to tokenizing.
                if (emailAddressStr == null || emailAddressStr == string.Empty)
                {
                    return;
                }

                char[] delimeters = new char[] { ',', ' ', '|' };
                var emailAddresses = emailAddressStr.Tokenize(delimeters);
                foreach (string emailAddress in emailAddresses)
                {
                    // The only validation is the presence of '@'.
                    if (emailAddress != string.Empty && emailAddress.Contains("@"))
                    {
                        BusinessObjects.EmailAddressLookupQuery query = new BusinessObjects.EmailAddressLookupQuery();
                        // Forcing the client's database group makes the search run against the
                        // same database that the insert below uses.
                        query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                        query.Where(query.IdClient == idClient,
                                    query.EmailAddress == emailAddress);
                        BusinessObjects.EmailAddressLookupCollection collection = new BusinessObjects.EmailAddressLookupCollection();
                        collection.Load(query);
                        // For an existing address only the last-used time changes, and only the
                        // first matching row is touched.
                        if (collection.Count > 0)
                        {
                            //update date time and save
                            collection[0].EmailAddressLookupLastUsed = DateTime.UtcNow;
                            collection[0].Save();
                        }
                        else
                        {
                            BusinessObjects.EmailAddressLookup item = new BusinessObjects.EmailAddressLookup();
                            // The same group as the query, so a new row lands where the next
                            // search for this client will look.
                            item.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                            item.IdClient = idClient;
                            // IdUser stays unset when idUser is zero or negative.
                            if (idUser > 0)
                            {
                                item.IdUser = idUser;
                            }
                            // New rows start Active, with the last-used time in UTC.
                            item.EmailAddressLookupStatus = (int)EmailAddressLookupStatus.Active;
                            item.EmailAddress = emailAddress;
                            item.EmailAddressLookupLastUsed = DateTime.UtcNow;
                            item.Save();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                exception.Log();
            }
        }

        /// <summary>
        /// Get contact infomation
        /// </summary>
        public static void CheckContactExists(long idClient, long customerIdClient, 
                                              string ContactName, string ContactPhone, string ContactEmail)
        {
            try
            {
                // Nothing happens for a non-positive client or an empty email; name and phone may
                // still be null or empty.
                if (idClient <= 0 || ContactEmail == null || ContactEmail == string.Empty)
                {
                    return;
                }

                //search for main customer or internal
                BusinessObjects.EmailAddressLookupQuery query = new BusinessObjects.EmailAddressLookupQuery();
                // A positive customerIdClient makes the rows belong to the customer client instead
                // of idClient; the insert below follows the same rule.
                if (customerIdClient > 0)
                {
                    query.Where(query.IdClient == customerIdClient);
                }
                else
                {
                    query.Where(query.IdClient == idClient);
                }

                //define info string and search
                string infoStr = string.Format("{0}|P_{1}|E_{2}",
                                                ContactName,
                                                ContactPhone,
                                                ContactEmail).ToUpper();
                // Matching uses the whole upper-cased key, so a change to any of name, phone or
                // email leads to a new row rather than an update.
                query.Where(query.EmailAddressLookupStatus == (int)EmailAddressLookupStatus.ActiveContact,
                            query.EmailAddressLookupMeta == infoStr);
                BusinessObjects.EmailAddressLookupCollection collection = new BusinessObjects.EmailAddressLookupCollection();
                collection.Load(query);
                // cnt tracks whether a row has already been kept: the first match gets a new
                // last-used time and every later match is marked Deleted, leaving at most one
                // active contact per key.
                int cnt = 0;
                foreach (BusinessObjects.EmailAddressLookup item in collection)
                {
                    if (cnt > 0)
                    {
                        item.EmailAddressLookupStatus = (int)EmailAddressLookupStatus.Deleted;
                        continue;
                    }

                    item.EmailAddressLookupLastUsed = DateTime.UtcNow;
                    cnt++;
                }
                if (collection.Count > 0)
                {
                    // One Save writes both the refreshed first row and the deletions, then the
                    // method returns without inserting.
                    collection.Save();
                    return;
                }

                //add new item
                BusinessObjects.EmailAddressLookup emailLookup = new BusinessObjects.EmailAddressLookup();
                emailLookup.IdClient = idClient;
                if (customerIdClient > 0)
                {
                    emailLookup.IdClient = customerIdClient;
                }
                emailLookup.EmailAddressLookupStatus = (int)EmailAddressLookupStatus.ActiveContact;
                emailLookup.EmailAddressLookupLastUsed = DateTime.UtcNow;
                emailLookup.EmailAddress = ContactEmail;
                emailLookup.EmailAddressLookupContactName = ContactName;
                emailLookup.EmailAddressLookupContactPhone = ContactPhone;
                emailLookup.EmailAddressLookupMeta = infoStr;
                emailLookup.Save();
            }
            catch (Exception exception)
            {
                exception.Log();
            }
        }
    }
}
