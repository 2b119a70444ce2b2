/*
 * Applies one edited value to one stored record and returns a short result string. dbTableName
 * picks a switch case, Id is parsed into LcId, and fieldName with val say what to change. A
 * typical case loads an EntitySpaces entity by LcId and checks its owning client against
 * securityDto.IdClient. It then either handles a special field name or converts val to the
 * column's type with ImportTools.ConvertValue, and saves. Some fields live in serialized settings
 * objects, need time-zone conversion, or also touch linked rows, comments, status helpers or
 * cached entries. Most paths return "e"; refusals return fixed messages such as "Invalid
 * permissions".
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography;
using DortaNix.Common.Exceptions;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using System.Web;
using System.Runtime.Serialization;
using System.Globalization;
using BusinessObjects;
using System.Net.Security;
using EntitySpaces.Interfaces;
using DortaNix.Common;
using DortaNix.Common.ImportFramework.Common;
using DortaNix.Common.ImportFramework.Consignments;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;


namespace DortaNix.Common.DataAssistance
{
    public partial class GeneralHelper
    {

        /// <summary>
        /// Id is the primary key of the row to change and dbTableName selects the case. fieldName
        /// is either a real column name or a pseudo-field that a case translates, and val is the
        /// raw edited text. securityDto supplies the caller's client, user, culture and time zone.
        /// These drive the ownership checks and the date, time and number conversions below. The
        /// same "e" is returned whether a change was written or nothing matched, for example for an
        /// unknown dbTableName.
        /// </summary>
        public static string UpdateSingleField(string Id, string dbTableName, string fieldName, string val, UserSecurityDto securityDto)
        {
            // TryParse leaves LcId at 0 when Id is null, empty or not a valid Int64, so such input
            // reaches LoadByPrimaryKey and the helper calls with a key of 0.
            Int64 LcId = 0;
            Int64.TryParse(Id, out LcId);
            // Default result. Every path that neither returns a message nor returns early ends by
            // returning this value, including paths that skip the write.
            string rtnVal = "e";
            switch (dbTableName)
            {
                case "DortanixInvoice":
                    DortanixInvoice trsInv = new DortanixInvoice();
                    trsInv.LoadByPrimaryKey(LcId);
                    // GetColumnType supplies the target column's type, so ConvertValue gets both
                    // that type and the raw text, and SetColumn stores whatever it produces under
                    // fieldName.
                    trsInv.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(trsInv.GetColumnType(fieldName), val, securityDto));

                    trsInv.Save();


                    break;

                // Stock service item edits: EnabledVal and CustomerIdClient get special handling,
                // and any other field name goes through the generic column conversion.
                case "StockServiceItem":
                    StockServiceItem StockServiceItemD = new StockServiceItem();
                    StockServiceItemD.LoadByPrimaryKey(LcId);
                    // A null IdClient on the loaded item becomes 0 here. The edit and the Save run
                    // only when the item's client equals the caller's client, otherwise the case
                    // ends quietly with "e".
                    if (StockServiceItemD.IdClient.GetValueOrDefault(0) == securityDto.IdClient)
                    {
                        //for some columns we need special cases worked out:
                        if (fieldName == "EnabledVal")
                        {
                            //treat as status changed
                            if (val.ToLower() == "true")
                            {
                                // Only the text "true", in any letter case, makes the item Active.
                                // Any other value, including "false", an empty string or a typo,
                                // sets it to Paused.
                                StockServiceItemD.StockServiceItemStatus = (int)StockServiceItemStatus.Active;
                            }
                            else
                            {
                                StockServiceItemD.StockServiceItemStatus = (int)StockServiceItemStatus.Paused;
                            }
                        }
                        else if (fieldName == "CustomerIdClient")
                        {
                            //here we need to do a lookup and work it out.
                            Client tmpCl = ClientHelper.GetCustomerClientFromName(securityDto.IdClient, val);
                            // The customer is looked up by name within the caller's customers and
                            // must also be linked to the caller's client. If either step fails,
                            // CustomerIdClient keeps its old value, but the Save below still runs.
                            if (tmpCl != null && new ClientHelper().IsClientLinkedToCustomerIdClient(securityDto.IdClient, tmpCl.IdClient))
                            {
                                StockServiceItemD.CustomerIdClient = tmpCl.IdClient;
                            }
                        }
                        else
                        {
                            // Field names without a special rule are written directly. The column
                            // type read from the entity decides how ConvertValue reads val.
                            StockServiceItemD.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(StockServiceItemD.GetColumnType(fieldName), val, securityDto));
                        }
                        // Saved inside the ownership block, so a status change, a customer change
                        // and a generic column change all persist in the same Save.
                        StockServiceItemD.Save();
                    }
                    break;

                case "Runsheet":
                    Runsheet rs = new Runsheet();
                    rs.LoadByPrimaryKey(LcId);
                    // Runsheet rows use the same pattern: an ownership check against the caller's
                    // client, then a generic typed write and a Save, with no field-specific rules.
                    if (rs.IdClient.GetValueOrDefault(0) == securityDto.IdClient)
                    {
                        rs.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(rs.GetColumnType(fieldName), val, securityDto));
                        rs.Save();
                    }
                    break;

                case "Manifest":
                    Manifest mf = new Manifest();
                    mf.LoadByPrimaryKey(LcId);
                    // Both values record follow-up work that must run after the manifest is saved.
                    // calRs asks for runsheet hours to be recalculated, and linehaulDesc carries a
                    // new vehicle description for the linked consignment.
                    bool calRs = false;
                    string linehaulDesc = string.Empty;
                    if (mf.IdClient.GetValueOrDefault(0) == securityDto.IdClient)
                    {
                        // The four manifest time columns are entered in the user's local time and
                        // stored in UTC.
                        if (fieldName.IsEqual("ManifestArrivalTime", "ManifestDepartureTime", "ManifestPickupCloseTime", "ManifestPickupReadyTime"))
                        {
                            TimeZoneInfo tz = securityDto.UserTimeZone;
                            DateTime tmPA = DateTime.MinValue;
                            // ConvertDateTimeString reads val with the user's TimeCulture and
                            // returns DateTime.MinValue when it cannot parse. Unreadable text
                            // therefore leaves the column as it was.
                            tmPA = HelperMethods.ConvertDateTimeString(val, securityDto.TimeCulture, DateTime.MinValue);
                            if (tmPA > DateTime.MinValue)
                            {
                                // The parsed local time is converted with the user's TimeZoneInfo.
                                // For a user whose zone is ten hours ahead of UTC, an entry of
                                // 14:00 is stored as 04:00 UTC on the same day.
                                mf.SetColumn(fieldName, tmPA.ConvertTimeToUtc(tz));
                            }
                            // Set for any of the four time fields, whether or not the parsed value
                            // was written, so the runsheet recalculation after the Save runs for
                            // every such edit.
                            calRs = true; //update the runsheet zones since one or more of the above have been altered
                        }
                        else if (fieldName.IsEqual("ManifestVehicle1", "ManifestVehicle2", "ManifestVehicle3", "ManifestVehicle4", "ManifestVehicle5"))
                        {
                            // ToLong falls back to -1 when val is not a number. A value of exactly
                            // 0 means "remove this vehicle"; any other id must pass the ownership
                            // test on the next branch.
                            Int64 vehId = StringExtensions.ToLong(val, -1);
                            if (vehId == 0)
                            {
                                // The field names map to slots: ManifestVehicle1 is IdVehicle (the
                                // first slot has no numeric suffix), and ManifestVehicle2 to
                                // ManifestVehicle5 map to IdVehicle2 to IdVehicle5.
                                if (fieldName == "ManifestVehicle1")
                                {
                                    mf.IdVehicle = null;
                                }
                                if (fieldName == "ManifestVehicle2")
                                {
                                    mf.IdVehicle2 = null;
                                }
                                if (fieldName == "ManifestVehicle3")
                                {
                                    mf.IdVehicle3 = null;
                                }
                                if (fieldName == "ManifestVehicle4")
                                {
                                    mf.IdVehicle4 = null;
                                }
                                if (fieldName == "ManifestVehicle5")
                                {
                                    mf.IdVehicle5 = null;
                                }
                            }
                            else if (VehicleHelper.VehicleBelongsToClient(vehId, mf.IdClient.GetValueOrDefault(0)))
                            {
                                if (fieldName == "ManifestVehicle1")
                                {
                                    mf.IdVehicle = vehId;
                                }
                                if (fieldName == "ManifestVehicle2")
                                {
                                    mf.IdVehicle2 = vehId;
                                }
                                if (fieldName == "ManifestVehicle3")
                                {
                                    mf.IdVehicle3 = vehId;
                                }
                                if (fieldName == "ManifestVehicle4")
                                {
                                    mf.IdVehicle4 = vehId;
                                }
                                if (fieldName == "ManifestVehicle5")
                                {
                                    mf.IdVehicle5 = vehId;
                                }
                            }
                            // For linehaul manifests the description is rebuilt from all five
                            // slots after this edit. Empty slots are passed as 0, so clearing one
                            // vehicle still produces a description from the remaining ones.
                            if (mf.ManifestType == (int)DortaNix.Common.Enumerator.ManifestType.Linehaul)
                            {
                                linehaulDesc = VehicleHelper.GetVehicleLinehaulConDescription(mf.IdClient.GetValueOrDefault(0), mf.IdVehicle.GetValueOrDefault(0), mf.IdVehicle2.GetValueOrDefault(0), mf.IdVehicle3.GetValueOrDefault(0), mf.IdVehicle4.GetValueOrDefault(0), mf.IdVehicle5.GetValueOrDefault(0));
                            }
                        }
                        else
                        {
                            // Other manifest fields take the generic typed write with no time or
                            // vehicle handling.
                            mf.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(mf.GetColumnType(fieldName), val, securityDto));
                        }
                        // The manifest is saved before either follow-up so both helpers receive
                        // the stored values, including the new UTC times or vehicle ids.
                        mf.Save();

                        if (calRs)
                        {
                            // Recomputes the runsheet consignment hours from the manifest's new
                            // times. It runs only for the four time fields, through calRs.
                            ManifestHelper.UpdateRunsheetManifestConsignmentHours(mf, true);
                        }
                        // The description is pushed only when one was built (linehaul manifests
                        // with a vehicle edit) and the manifest is linked to a consignment, with
                        // an id above 0.
                        if (linehaulDesc != string.Empty && mf.ManifestIdConsignmentLink.GetValueOrDefault(0) > 0)
                        {
                            ManifestHelper.UpdateLinehaulManifestConsignmentDescription(mf, securityDto.IdUser, linehaulDesc);
                        }

                    }
                    break;

                // Customer service ticket edits. Customer, assignee and status changes go through
                // helper methods and return at once, while the remaining fields are set and saved
                // here.
                case "CustomerServiceTicket":

                    CustomerServiceTicket cst = new CustomerServiceTicket();
                    cst.LoadByPrimaryKey(LcId);
                    if (cst.IdClient.GetValueOrDefault(0) == securityDto.IdClient)
                    {
                        // Captured before any change so that, after the Save, the freight-report
                        // checks can compare the old customer with the new one.
                        Int64 orignalCustomerIdClient = cst.CustomerIdClient.GetValueOrDefault(0);
                        if (StringExtensions.IsEqual(fieldName, "CustomerIdClient"))
                        {
                            // The customer is resolved by name within the caller's client. When
                            // found, ResetCustomerServiceTicketCustomer takes over the change and
                            // the method returns. When not found, execution falls through to the
                            // Save with nothing changed.
                            Client tmpCl = ClientHelper.GetCustomerClientFromName(securityDto.IdClient, val);
                            if (tmpCl != null)
                            {
                                CustomerServiceTicketHelper.ResetCustomerServiceTicketCustomer(cst, tmpCl.IdClient);
                                return rtnVal;
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "CustomerServiceTicketAssignedIdUser"))
                        {
                            // val is read as a user id with ToLong. The helper performs the
                            // assignment itself, so the method returns without reaching the Save
                            // or the freight-report step below.
                            CustomerServiceTicketHelper.AssignCustomerServiceTicket(cst, StringExtensions.ToLong(val));
                            return rtnVal;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "CustomerServiceTicketType"))
                        {
                            // val is expected to be a CustomerServiceTicketType member name, and
                            // ToEnum followed by ToInt stores its numeric value.
                            cst.CustomerServiceTicketType = StringExtensions.ToEnum<CustomerServiceTicketType>(val).ToInt();
                        }
                        else if (StringExtensions.IsEqual(fieldName, "CustomerServiceTicketStatus"))
                        {
                            // The user's time zone is turned into the stored time-zone id that
                            // UpdateStatus uses when recording the change.
                            Int64 tmIdTimeZone = TimeZoneHelper.GetIdTimeZone(securityDto.UserTimeZone.Id);
                            // Two input forms are accepted. Text that does not convert to a
                            // nonzero integer is read as a CustomerServiceTicketStatus name. A
                            // number such as "3" is used directly as the status value.
                            if (val.ToInt() == 0)
                            {
                                CustomerServiceTicketHelper.UpdateStatus(cst, StringExtensions.ToEnum<CustomerServiceTicketStatus>(val).ToInt(), securityDto.IdUser, tmIdTimeZone);
                            }
                            else
                            {
                                CustomerServiceTicketHelper.UpdateStatus(cst, StringExtensions.ToInt(val), securityDto.IdUser, tmIdTimeZone);
                            }

                            return rtnVal;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "IdCustomerServiceTicketCategory"))
                        {
                            // Both category titles are read before the column changes. The current
                            // id gives the FROM title and the new id parsed from val gives the TO
                            // title, and the note is added before the update.
                            string tmFrom = CustomerServiceTicketHelper.GetCustomerServiceTicketCategoryTitle(cst.IdClient.GetValueOrDefault(0), cst.IdCustomerServiceTicketCategory.GetValueOrDefault(0));
                            string tmTo = CustomerServiceTicketHelper.GetCustomerServiceTicketCategoryTitle(cst.IdClient.GetValueOrDefault(0), StringExtensions.ToLong(val));
                            string comment = string.Format("Category changed FROM:{0} TO:{1}", tmFrom, tmTo);
                            // The system note records the change with the caller as author and the
                            // current UTC time. The last argument is passed as 0.
                            CustomerServiceTicketNoteHelper.AddComment(cst.IdCustomerServiceTicket, CustomerServiceTicketNotesType.SystemNote, comment, securityDto.IdUser, DateTime.UtcNow, 0);

                            cst.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(cst.GetColumnType(fieldName), val, securityDto));
                        }
                        else
                        {
                            cst.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(cst.GetColumnType(fieldName), val, securityDto));
                        }
                        cst.Save();
                        // After the Save, edits to status, external freight report or customer
                        // trigger freight-report manifest checks for the affected customers.
                        if (fieldName.IsEqual("CustomerServiceTicketStatus", "CustomerServiceTicketExternalFreightReport", "CustomerIdClient"))
                        {
                            //vehicle may have changed depending on customer..

                            if (orignalCustomerIdClient > 0)
                            {
                                // The check runs for the customer the ticket had before the edit,
                                // provided that customer id was above 0.
                                CreateCheckFreightReportManifestThreadDto created = new CreateCheckFreightReportManifestThreadDto();
                                created.Run(cst.IdClient.GetValueOrDefault(0), orignalCustomerIdClient);
                            }
                            // A second check runs for the new customer only when it differs from
                            // the original and is above 0. For example, a change from customer 0
                            // to 12 runs only this check for 12, and an unchanged customer 5 runs
                            // only the first check.
                            if (orignalCustomerIdClient != cst.CustomerIdClient.GetValueOrDefault(0) && cst.CustomerIdClient.GetValueOrDefault(0) > 0)
                            {
                                CreateCheckFreightReportManifestThreadDto created = new CreateCheckFreightReportManifestThreadDto();
                                created.Run(cst.IdClient.GetValueOrDefault(0), cst.CustomerIdClient.GetValueOrDefault(0));
                            }
                        }
                    }
                    break;

                // Chat group membership toggle. fieldName is the group name, LcId is the user, and
                // val says whether the user should be in the group.
                case "UserChatGroup-Edit":
                    // Any text other than "true", in any letter case, counts as removing the
                    // group.
                    bool chatGBtVal = val.ToLower().IsEqual("true");
                    // The target user must be linked to the caller's client before the stored
                    // group list is read or changed.
                    if (!new UserHelper().IsUserLinkedToIdClient(LcId, securityDto.IdClient))
                    {
                        return "Invalid permissions";
                    }
                    User tmUsr1 = new User();
                    tmUsr1.LoadByPrimaryKey(LcId);
                    // The stored group string is converted from its database form and split into a
                    // list. Add and Remove can then check for an existing entry, so a group is
                    // never added twice.
                    List<string> lstGrps = tmUsr1.UserChatGroups.ConvertFromDatabaseAkaString().Tokenize();
                    // Adds only when missing and removes only when present. A repeated click with
                    // the same value leaves the list unchanged but still saves it.
                    if (chatGBtVal && !lstGrps.Contains(fieldName))
                    {
                        lstGrps.Add(fieldName);
                    }
                    else if (!chatGBtVal && lstGrps.Contains(fieldName))
                    {
                        lstGrps.Remove(fieldName);
                    }
                    // Rejoins the list with commas. For example, a stored "Ops,Sales" with
                    // fieldName "Drivers" and val "true" becomes "Ops,Sales,Drivers", and removing
                    // "Ops" from that gives "Sales,Drivers". An empty list gives an empty string.
                    string tmStrCh1 = string.Empty;
                    foreach (string tmG in lstGrps)
                    {
                        tmStrCh1 += (tmStrCh1 == string.Empty ? "" : ",") + tmG;
                    }
                    tmUsr1.UserChatGroups = tmStrCh1.ConvertToDatabaseAkaString();
                    tmUsr1.Save();
                    break;

                case "UserChatGroupInternal-Edit":
                    bool chatGBtValInt = val.ToLower().IsEqual("true");
                    // Every UserClient row for this user under the caller's client is loaded, and
                    // each row's active chat group list is edited the same way.
                    UserClientQuery tmcUs = new UserClientQuery();
                    tmcUs.Where(tmcUs.IdClient.Equal(securityDto.IdClient), tmcUs.IdUser.Equal(LcId));
                    UserClientCollection tmcUsColl = new UserClientCollection();
                    tmcUsColl.Load(tmcUs);
                    foreach (var item in tmcUsColl)
                    {
                        // Same add, remove and comma-join rules as the user-level case, applied to
                        // each UserClient row.
                        List<string> lstGrpsInt = item.UserClientActiveChatGroups.ConvertFromDatabaseAkaString().Tokenize();
                        if (chatGBtValInt && !lstGrpsInt.Contains(fieldName))
                        {
                            lstGrpsInt.Add(fieldName);
                        }
                        else if (!chatGBtValInt && lstGrpsInt.Contains(fieldName))
                        {
                            lstGrpsInt.Remove(fieldName);
                        }
                        string tmStrChInt = string.Empty;
                        foreach (string tmG in lstGrpsInt)
                        {
                            tmStrChInt += (tmStrChInt == string.Empty ? "" : ",") + tmG;
                        }
                        item.UserClientActiveChatGroups = tmStrChInt.ConvertToDatabaseAkaString();
                        item.Save();
                        // After each row is saved, the chat subscriber cache entry keyed
                        // "client_group" is cleared for every group left in that row's list.
                        foreach (string tmG in lstGrpsInt)
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetChatSubscribers, string.Format("{0}_{1}", securityDto.IdClient, tmG));
                        }
                    }
                    break;

                case "Quote":

                    // "ExtraChargeListExtra1" and "ExtraChargeListExtra2" are tested before the
                    // shorter "ExtraChargeList" because they share that prefix. If the order were
                    // changed, the generic branch would capture them.
                    if (fieldName.StartsWith("ExtraChargeListExtra1"))
                    {
                        // The prefix is removed and the rest is read as the extra charge type id.
                        // For example, "ExtraChargeListExtra114" gives 14 and sets that charge's
                        // value.
                        fieldName = fieldName.Replace("ExtraChargeListExtra1", "");
                        Int64 Charger = StringExtensions.ToLong(fieldName);
                        QuoteExtraServiceQuery tmCh = new QuoteExtraServiceQuery();
                        tmCh.Where(tmCh.IdQuote.Equal(LcId), tmCh.IdExtraChargeType.Equal(Charger));
                        QuoteExtraServiceCollection coll = new QuoteExtraServiceCollection();
                        coll.Load(tmCh);
                        // Only the first matching QuoteExtraService row is updated. If the quote
                        // has no row for that charge type, the amount is dropped and no row is
                        // created.
                        if (coll.Count > 0)
                        {
                            coll[0].QuoteExtraServiceValue = val.ToDecimal();
                            coll.Save();
                        }
                    }
                    else if (fieldName.StartsWith("ExtraChargeListExtra2"))
                    {
                        // The Extra2 branch edits the notes text of the charge row, and when there
                        // is no row it adds the charge instead.
                        fieldName = fieldName.Replace("ExtraChargeListExtra2", "");
                        Int64 Charger = StringExtensions.ToLong(fieldName);
                        QuoteExtraServiceQuery tmCh = new QuoteExtraServiceQuery();
                        tmCh.Where(tmCh.IdQuote.Equal(LcId), tmCh.IdExtraChargeType.Equal(Charger));
                        QuoteExtraServiceCollection coll = new QuoteExtraServiceCollection();
                        coll.Load(tmCh);
                        if (coll.Count > 0)
                        {
                            coll[0].QuoteExtraServiceAdditionalNotes = val;
                            coll.Save();
                        }
                        else
                        {
                            // With no existing row for this charge type, the helper creates one
                            // for the quote under the caller's client and user. The notes text in
                            // val is not stored on this path.
                            QuoteHelper.AddExtraChargers(securityDto.IdClient, LcId, securityDto.IdUser, Charger);
                        }
                    }
                    else if (fieldName.StartsWith("ExtraChargeList"))
                    {
                        // The generic "ExtraChargeList" prefix is a checkbox that switches a
                        // charge on or off. The suffix is the charge type id, for example
                        // "ExtraChargeList7" gives 7.
                        fieldName = fieldName.Replace("ExtraChargeList", "");
                        Int64 Charger = StringExtensions.ToLong(fieldName);
                        QuoteExtraServiceQuery tmCh = new QuoteExtraServiceQuery();
                        tmCh.Where(tmCh.IdQuote.Equal(LcId), tmCh.IdExtraChargeType.Equal(Charger));
                        QuoteExtraServiceCollection coll = new QuoteExtraServiceCollection();
                        coll.Load(tmCh);
                        if (coll.Count > 0)
                        {
                            // Ticking reactivates the row only when it is Deleted, so any other
                            // status is kept. Unticking always sets Deleted.
                            if (val.ToLower() == "true")
                            {
                                coll[0].QuoteExtraServiceStatus = coll[0].QuoteExtraServiceStatus == (int)QuoteExtraServiceStatus.Deleted ? (int)QuoteExtraServiceStatus.Active : coll[0].QuoteExtraServiceStatus;
                            }
                            else { coll[0].QuoteExtraServiceStatus = (int)QuoteExtraServiceStatus.Deleted; }
                            coll.Save();

                        }
                        else
                        {
                            // When the quote has no row for this charge type, the helper adds one,
                            // whatever val says.
                            QuoteHelper.AddExtraChargers(securityDto.IdClient, LcId, securityDto.IdUser, Charger);
                        }
                    }
                    else if (fieldName.StartsWith("Levy1"))
                    {
                        // For levies the suffix is a QuoteLevy primary key, not a charge type. The
                        // levy's quote must belong to the caller's client, as the count query
                        // below checks, before the title changes.
                        fieldName = fieldName.Replace("Levy1", "");
                        Int64 Charger = StringExtensions.ToLong(fieldName, 0);
                        QuoteLevy levy = new QuoteLevy();
                        if (levy.LoadByPrimaryKey(Charger))
                        {
                            QuoteQuery tmQ = new QuoteQuery();
                            // The ownership test counts quotes with the levy's IdQuote under the
                            // caller's client, so a levy on another client's quote is left
                            // untouched.
                            tmQ.Where(tmQ.IdQuote.Equal(levy.IdQuote), tmQ.IdClient.Equal(securityDto.IdClient));
                            if (tmQ.GetRecordCount() > 0)
                            {
                                levy.QuoteLevyTitle = val;
                                levy.Save();
                            }
                        }
                    }
                    else if (fieldName.StartsWith("Levy2"))
                    {
                        fieldName = fieldName.Replace("Levy2", "");
                        Int64 Charger = StringExtensions.ToLong(fieldName, 0);
                        // ToDecimal falls back to 0 for unreadable text. That text is then treated
                        // like an explicit zero and marks the levy Deleted.
                        decimal amVal = StringExtensions.ToDecimal(val, 0);
                        QuoteLevy levy = new QuoteLevy();
                        if (levy.LoadByPrimaryKey(Charger))
                        {
                            QuoteQuery tmQ = new QuoteQuery();
                            tmQ.Where(tmQ.IdQuote.Equal(levy.IdQuote), tmQ.IdClient.Equal(securityDto.IdClient));
                            if (tmQ.GetRecordCount() > 0)
                            {
                                levy.QuoteLevyValue = amVal;
                                if (amVal == 0)
                                {
                                    // A zero amount both stores 0 and marks the levy Deleted, so
                                    // clearing the amount removes the levy.
                                    levy.QuoteLevyStatus = (int)QuoteLevyStatus.Deleted;
                                }
                                levy.Save();
                            }
                        }

                    }
                    else if (fieldName == "QuoteStatus")
                    {
                        // The status is parsed by name and applied through QuoteHelper.SetStatus.
                        // Its boolean result chooses between "e" and the refusal message.
                        QuoteStatus setStatus = StringExtensions.ToEnum<QuoteStatus>(val);
                        if (new QuoteHelper().SetStatus(LcId, securityDto.IdClient, setStatus))
                        {
                            return rtnVal;
                        }
                        else
                        {
                            return "Status change not allowed";
                        }
                    }
                    else
                    {
                        // All remaining quote fields edit the quote row itself. The row must
                        // belong to the caller's client before any branch below runs.
                        BusinessObjects.Quote qu = new BusinessObjects.Quote();
                        qu.LoadByPrimaryKey(LcId);
                        if (qu.IdClient.GetValueOrDefault(0) != securityDto.IdClient)
                        {
                            return "Invalid permissions";
                        }

                        if (fieldName == "CustomerName")
                        {
                            // here we need to do a lookup and work it out.
                            Client tmpCl = ClientHelper.GetCustomerClientFromName(qu.IdClient.GetValueOrDefault(0), val);
                            if (tmpCl != null)
                            {
                                qu.CustomerAgentIdClient = tmpCl.IdClient;
                            }
                        }
                        else if (fieldName.IsEqual("QuotePickupReadyDateTime", "QuoteDeliveryBookingDateTime"))
                        {
                            // Quote pickup and delivery booking times follow the same rule as
                            // manifest times: read in the user's culture and converted from the
                            // user's zone to UTC. Unparseable text is ignored.
                            TimeZoneInfo tz = securityDto.UserTimeZone;
                            DateTime tmPA = DateTime.MinValue;
                            tmPA = HelperMethods.ConvertDateTimeString(val, securityDto.TimeCulture, DateTime.MinValue);
                            if (tmPA > DateTime.MinValue)
                            {
                                qu.SetColumn(fieldName, tmPA.ConvertTimeToUtc(tz));
                            }
                        }
                        else if (fieldName.IsEqual("ServiceType"))
                        {
                            //when a parent is set we need to look up the correct value if user has selected either empty or child only. If they have selected new parent it remains, existing child although will be wrong.
                            Dictionary<string, List<string>> lvlsParentDic = ConsignmentServiceTypeHelper.GetServiceLevelByParent(qu.IdClient.GetValueOrDefault(0)); //get a list of parents and all their possible children.

                            Dictionary<string, string> lvlsChildToParentDic = ConsignmentServiceTypeHelper.GetChildServiceLevelToParentName(qu.IdClient.GetValueOrDefault(0)); //list all child values so we can then work out if of the current or updated value if its a parent and not child id.

                            // Worked example. Say the quote's ServiceType is "Express Metro", the
                            // child map gives its parent "Metro", and val is "Country". The child
                            // part becomes "Express". If the "Country" list does not contain
                            // "Country" itself, "Express Country" is used when listed, otherwise
                            // "Country Express" when listed, otherwise plain "Country".
                            string parent = val;
                            // The pairing is attempted only when the current service type is a
                            // known child. An empty or unknown current type, or a val that is not
                            // a parent key, stores val unchanged.
                            if (qu.ServiceType != string.Empty && lvlsChildToParentDic.ContainsKey(qu.ServiceType))
                            {
                                string tmpParent = lvlsChildToParentDic[qu.ServiceType];
                                string child = qu.ServiceType;
                                if (child.StartsWith(tmpParent) || child.EndsWith(tmpParent))
                                {
                                    // Removes the parent name from the front or end of the current
                                    // value, and Trim drops the space left behind. For example,
                                    // "Express Metro" minus "Metro" gives "Express".
                                    child = child.Replace(tmpParent, "").Trim(); //wouldnt remove space, hence trim, then remove.
                                }
                                if (lvlsParentDic.ContainsKey(parent))
                                {
                                    List<string> chk = lvlsParentDic[parent];
                                    if (!chk.Contains(parent))
                                    {
                                        if (!chk.Contains(child + " " + parent))
                                        {
                                            if (chk.Contains(parent + " " + child))
                                            {
                                                parent = parent + " " + child;
                                            }
                                        }
                                        else
                                        {
                                            parent = child + " " + parent;
                                        }
                                    }
                                }
                            }

                            // Assigned only when it differs, so the entity does not get a new
                            // value for an unchanged service type.
                            if (qu.ServiceType != parent)
                            {
                                qu.ServiceType = parent;
                            }
                        }
                        else if (fieldName.IsEqual("ConsignmentSubServiceType"))
                        {
                            Dictionary<string, string> lvlsChildToParentDic = ConsignmentServiceTypeHelper.GetChildServiceLevelToParentName(qu.IdClient.GetValueOrDefault(0)); //list all child values so we can then work out if of the current or updated value if its a parent and not child id.
                            Dictionary<string, List<string>> lvlsParentDic = ConsignmentServiceTypeHelper.GetServiceLevelByParent(qu.IdClient.GetValueOrDefault(0)); //get a list of parents and all their possible children.
                            // Here parent holds the current full service type and child is
                            // replaced by that type's parent name. For example, ServiceType
                            // "Express Metro" gives child "Metro", and val "Overnight" is then
                            // matched within Metro's list.
                            string parent = qu.ServiceType;
                            string child = parent;

                            if (lvlsChildToParentDic.ContainsKey(parent))
                            {
                                child = lvlsChildToParentDic[parent];
                            }
                            string updChild = val;
                            // A blank val sets updChild to the parent name but does not reach the
                            // assignment below, so ServiceType stays as it was.
                            if (updChild.Trim() == string.Empty)
                            {
                                updChild = child;
                            }
                            else
                            {
                                if (lvlsParentDic.ContainsKey(child))
                                {
                                    List<string> chk = lvlsParentDic[child];
                                    // Worked example with child "Metro" and val "Overnight".
                                    // "Overnight" is kept if listed, otherwise "Metro Overnight"
                                    // is used if listed, otherwise "Overnight Metro" if listed,
                                    // otherwise plain "Overnight". The result replaces ServiceType
                                    // only when the parent key exists in the map.
                                    if (!chk.Contains(updChild))
                                    {
                                        if (!chk.Contains(child + " " + updChild))
                                        {
                                            if (chk.Contains(updChild + " " + child))
                                            {
                                                updChild = updChild + " " + child;
                                            }
                                        }
                                        else
                                        {
                                            updChild = child + " " + updChild;
                                        }
                                    }
                                    if (qu.ServiceType != updChild)
                                    {
                                        qu.ServiceType = updChild;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Quote fields without a special rule take the generic typed write.
                            qu.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(qu.GetColumnType(fieldName), val, securityDto));
                        }
                        // A single Save covers every quote-row branch above, including branches
                        // where nothing was assigned.
                        qu.Save();
                    }
                    break;

                case "FormCompleted":
                    FormCompleted frm = new FormCompleted();
                    frm.LoadByPrimaryKey(LcId);
                    // Completed forms must belong to the caller's client before any field is
                    // written.
                    if (frm.IdClient.GetValueOrDefault(0) != securityDto.IdClient)
                    {
                        return "Invalid permissions";
                    }
                    // Clearing the alert flag is detected by a val starting with lowercase "f",
                    // for example "false". The clearing user and UTC time are recorded only the
                    // first time, while FormCompletedFlagClearedByIdUser is still empty.
                    if (StringExtensions.IsEqual(fieldName, "FormCompletedFlagWithAlerts") && val.StartsWith("f"))
                    {
                        if (!frm.FormCompletedFlagClearedByIdUser.HasValue)
                        {
                            frm.FormCompletedFlagClearedByIdUser = securityDto.IdUser;
                            frm.FormCompletedFlagClearedDateTime = DateTime.UtcNow;
                        }
                    }
                    // The flag column itself is then written through the generic conversion, so
                    // the audit fields and the flag change are saved together.
                    frm.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(frm.GetColumnType(fieldName), val, securityDto));
                    frm.Save();
                    break;

                case "Invoice":
                    Invoice inv = new Invoice();
                    inv.LoadByPrimaryKey(LcId);
                    if (inv.IdClient.GetValueOrDefault(0) != securityDto.IdClient)
                    {
                        return "Invalid permissions";
                    }
                    if (fieldName.IsEqual("InvoiceDate", "InvoiceDueDate"))
                    {
                        // Invoice dates must match the user's short date pattern exactly. With
                        // pattern "dd/MM/yyyy", text in another layout makes ParseExact throw
                        // instead of returning a value.
                        string dtFormat = securityDto.Culture.DateTimeFormat.ShortDatePattern;
                        DateTime dtPA = DateTime.MinValue;
                        dtPA = DateTime.ParseExact(val, dtFormat, System.Globalization.CultureInfo.InvariantCulture);
                        if (dtPA > DateTime.MinValue)
                        {
                            inv.SetColumn(fieldName, dtPA);
                        }
                        // Any edit of either invoice date marks the date rule as set by
                        // ClientOverride.
                        inv.InvoiceDateSetRuleSetType = (int)InvoiceProcessTypeSetFrom.ClientOverride;
                    }
                    else if (fieldName.IsEqual("InvoiceCloseRuleSetType"))
                    {
                        // val is read as an InvoiceGroupRuleDateCloseType name. The paired rule
                        // column is marked ClientOverride in the same edit.
                        InvoiceGroupRuleDateCloseType closeP = StringExtensions.ToEnum<InvoiceGroupRuleDateCloseType>(val);
                        inv.InvoiceCloseRuleSetType = (int)closeP;
                        inv.InvoiceRuleDateCloseType = (int)InvoiceProcessTypeSetFrom.ClientOverride;
                    }
                    else
                    {
                        inv.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(inv.GetColumnType(fieldName), val, securityDto));
                    }
                    inv.Save();
                    break;

                case "UserSettings":
                    // User settings are keyed on the caller's own user id, so LcId plays no part
                    // in this case.
                    UserSettingsHelper.SetString(securityDto.IdUser, fieldName, val);
                    if (fieldName == UserSettingsNames.ChatSoundSetting.ToString())
                    {
                        // The cached chat sound flag for this user is dropped so the new setting
                        // takes effect on its next read.
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.ChatSoundEnabled, securityDto.IdUser.ToString());
                    }
                    break;

                case "ImageProcessBatch":
                    ImageProcessBatch imgBh = new ImageProcessBatch();
                    // A batch id that fails to load returns "Invalid" before the ownership test.
                    if (!imgBh.LoadByPrimaryKey(LcId))
                    {
                        return "Invalid";
                    }

                    if (imgBh.IdClient.GetValueOrDefault(0) != securityDto.IdClient)
                    {
                        return "Invalid permissions";
                    }

                    if (fieldName == "ImageBatchOpenClose")
                    {
                        // The same case-insensitive "true" test as elsewhere: "true" opens the
                        // batch and anything else closes it.
                        if (val.ToLower() == "true")
                        {
                            imgBh.ImageProcessStatus = (int)ImageProcessStatus.Open;
                        }
                        else
                        {
                            imgBh.ImageProcessStatus = (int)ImageProcessStatus.Closed;
                        }
                    }
                    else if (fieldName == "CustomerIdClient")
                    {
                        // Customer and agent are set from val through ImageProcessBatchHelper. The
                        // batch is saved afterwards either way.
                        ImageProcessBatchHelper.SetBatchCustomer(imgBh, val);
                    }
                    else if (fieldName == "AgentIdClient")
                    {
                        ImageProcessBatchHelper.SetBatchAgent(imgBh, val);
                    }
                    else
                    {
                        imgBh.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(imgBh.GetColumnType(fieldName), val, securityDto));
                    }
                    imgBh.Save();

                    break;

                case "Price":
                    Price pri = new Price();
                    // Price rows follow the same order as image batches: "Invalid" when the row is
                    // missing, then "Invalid permissions" for another client's row.
                    if (!pri.LoadByPrimaryKey(LcId))
                    {
                        return "Invalid";
                    }

                    if (pri.IdClient.GetValueOrDefault(0) != securityDto.IdClient)
                    {
                        return "Invalid permissions";
                    }

                    if (fieldName == "IdInvoiceGroupRuleVal")
                    {
                        long tmVl = 0;
                        // Only a positive integer sets the invoice group rule. For example, "12"
                        // sets 12, while "0", "-3", an empty string or text clear it to null.
                        if (Int64.TryParse(val, out tmVl) && tmVl > 0)
                        {
                            pri.IdInvoiceGroupRule = tmVl;
                        }
                        else
                        {
                            pri.IdInvoiceGroupRule = null;
                        }
                    }
                    else if (fieldName == "InvoiceProcessTypeVal")
                    {
                        // val is read as an InvoiceProcessType name and stored as its integer
                        // value.
                        pri.InvoiceProcessType = StringExtensions.ToEnum<InvoiceProcessType>(val).ToInt();
                    }
                    else
                    {
                        pri.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(pri.GetColumnType(fieldName), val, securityDto));
                    }
                    pri.Save();
                    break;

                // Consignment edits start with an access check on a narrow query, then branch on
                // fieldName. The last branch handles general fields and runs follow-up export,
                // price, status and import-rule steps.
                case "Consignment":
                    // first lets work out if the user could really do this!

                    Int64 consignCustomerId = 0;
                    Int64 consignClientId = 0;
                    Int64 consignCreatedByUser = 0;
                    ConsignmentQuery conC = new ConsignmentQuery();
                    // Only the client, customer and creator columns are selected, enough for the
                    // access decision without loading the full consignment.
                    conC.Select(conC.IdClient, conC.ConsignCustomerIdClient, conC.ConsignmentCreatedIdUser);
                    conC.Where(conC.IdConsignment.Equal(LcId));
                    ConsignmentCollection conCol = new ConsignmentCollection();
                    conCol.Load(conC);
                    // If no consignment matches LcId, all three values stay 0, so the client
                    // comparison below refuses the request unless the caller's client id is itself
                    // 0.
                    if (conCol.Count > 0)
                    {
                        consignCustomerId = conCol[0].ConsignCustomerIdClient.GetValueOrDefault(0);
                        consignClientId = conCol[0].IdClient.GetValueOrDefault(0);
                        consignCreatedByUser = conCol[0].ConsignmentCreatedIdUser.GetValueOrDefault(0);
                    }

                    if (consignClientId != securityDto.IdClient)
                    {
                        return "Invalid permissions";
                    }
                    // A non-empty customer limit list restricts the caller to consignments for
                    // listed customers, except ones the caller created. For example, with limits
                    // {5, 7} a consignment for customer 9 is refused unless
                    // ConsignmentCreatedIdUser is the caller.
                    if (securityDto.LimitCustomerIdClient.Count > 0)
                    {
                        if (!securityDto.LimitCustomerIdClient.Contains(consignCustomerId) && consignCreatedByUser != securityDto.IdUser)
                        {
                            return "Invalid permissions";
                        }
                    }

                    if (fieldName == "RecurTemplate")
                    {
                        // The recurrence template is the schedule event tied to this consignment.
                        // GetScheduleEvent receives the caller's client and user, and val "true"
                        // makes it Active while anything else marks it Deleted.
                        ScheduleEvent tmScEv = ScheduleEventHelper.GetScheduleEvent(securityDto.IdClient, securityDto.IdUser, ScheduleEventTable.Consignment, LcId);
                        tmScEv.ScheduleEventStatus = val.ToLower() == "true" ? (int)ScheduleEventStatus.Active : (int)ScheduleEventStatus.Deleted;
                        tmScEv.Save();
                    }
                    else if (fieldName == "ReocurAutoAssignIdAutoAllocationRule")
                    {
                        ScheduleEvent tmScEv = ScheduleEventHelper.GetScheduleEvent(securityDto.IdClient, securityDto.IdUser, ScheduleEventTable.Consignment, LcId);
                        // Auto-allocation settings are stored as a serialized
                        // ScheduleEventOtherInfoDto. A missing or unreadable payload starts from a
                        // new empty object.
                        ScheduleEventOtherInfoDto evInfo = tmScEv.ScheduleEventOtherInfo.Deserialize<ScheduleEventOtherInfoDto>();
                        if (evInfo == null)
                        {
                            evInfo = new ScheduleEventOtherInfoDto();
                        }
                        long testLongTm = val.ToLong();
                        evInfo.ReocurAutoAssignIdAutoAllocationRule = testLongTm;
                        // A positive rule id clears ReocurAutoAssignmentIdUserClient so only the
                        // rule applies. A 0 rule keeps any existing user assignment.
                        if (testLongTm > 0)
                        {
                            evInfo.ReocurAutoAssignmentIdUserClient = 0; //over ride this user assignment bit with a normal rule if set
                        }
                        tmScEv.ScheduleEventOtherInfo = evInfo.Serialize();
                        tmScEv.Save();
                    }
                    else if (fieldName.StartsWith("ExtraChargeList|"))
                    {
                        // The text after "ExtraChargeList|" is the charge title. For example,
                        // "ExtraChargeList|Tail Lift" matches web-created charges titled "Tail
                        // Lift" on this consignment.
                        fieldName = fieldName.Replace("ExtraChargeList|", "");

                        ConsignmentExtraChargeQuery tmCh = new ConsignmentExtraChargeQuery();
                        tmCh.Where(tmCh.IdConsignment.Equal(LcId), tmCh.ConsignmentExtraChargeTitle.Equal(fieldName), tmCh.ConsignmentExtraChargeCreatedInWeb.Equal(true));
                        ConsignmentExtraChargeCollection coll = new ConsignmentExtraChargeCollection();
                        coll.Load(tmCh);
                        Consignment con = new Consignment();
                        // The consignment is loaded here because the comments, special-instruction
                        // updates and price-check flags below need it. A missing row returns "e"
                        // with nothing changed.
                        if (!con.LoadByPrimaryKey(LcId))
                        {
                            return rtnVal; // consign invalid
                        }
                        if (coll.Count > 0)
                        {
                            if (val.ToLower() == "true")
                            {
                                // Ticking moves a Cancelled charge back to PendingExportCheck and
                                // leaves other statuses alone. In both cases the title is added
                                // back to the special instructions.
                                coll[0].ConsignmentExtraChargeStatus = coll[0].ConsignmentExtraChargeStatus == ConsignmentExtraChargeStatus.Cancelled.ToString() ? ConsignmentExtraChargeStatus.PendingExportCheck.ToString() : coll[0].ConsignmentExtraChargeStatus;
                                ConsignmentHelper.AddRemoveExtraChargeFromSpecIns(LcId, coll[0].ConsignmentExtraChargeTitle, true);
                            }
                            //can only be disabled if not a fixed to a client line and not on an invoice and not already disabled..
                            else
                            {
                                bool ok = true;
                                foreach (ConsignmentExtraCharge tmEx in coll)
                                {
                                    // Unticking cancels every non-cancelled matching charge.
                                    // Charges that are already cancelled are skipped.
                                    if (tmEx.ConsignmentExtraChargeStatus != ConsignmentExtraChargeStatus.Cancelled.ToString())
                                    {
                                        if (tmEx.AgentIdPriceDetail.GetValueOrDefault(0) > 0)
                                        {
                                            // Before a charge is cancelled, its agent and customer
                                            // price details are checked. If either sits on a
                                            // locked invoice, the method returns this message and
                                            // coll.Save below is not reached.
                                            if (PriceHelper.IsPriceDetailOnLockedInvoice(tmEx.AgentIdPriceDetail.GetValueOrDefault(0)))
                                            {
                                                return "Contained on approved invoice, can not delete. Credit note may be required?";
                                            }
                                        }
                                        if (tmEx.CustomerIdPriceDetail.GetValueOrDefault(0) > 0)
                                        {
                                            if (PriceHelper.IsPriceDetailOnLockedInvoice(tmEx.CustomerIdPriceDetail.GetValueOrDefault(0)))
                                            {
                                                return "Contained on approved invoice, can not delete. Credit note may be required?";
                                            }
                                        }
                                        // Each cancellation writes a system consignment comment
                                        // naming the charge, stamped with the caller, UTC time and
                                        // the caller's time-zone id.
                                        tmEx.ConsignmentExtraChargeStatus = ConsignmentExtraChargeStatus.Cancelled.ToString();

                                        string note = string.Format("Additional Service charge deleted: " + tmEx.ConsignmentExtraChargeTitle);
                                        ConsignmentCommentHelper.AddComment(con.IdConsignment, consignClientId, ConsignmentCommentType.System, note, securityDto.IdUser, DateTime.UtcNow, TimeZoneHelper.GetIdTimeZone(securityDto.UserTimeZone.Id));
                                    }
                                }
                                if (ok)
                                {
                                    // After the loop the title is removed from the special
                                    // instructions. The first row's title is used because every
                                    // row in coll shares the same title.
                                    ConsignmentHelper.AddRemoveExtraChargeFromSpecIns(LcId, coll[0].ConsignmentExtraChargeTitle, false);
                                }
                            }
                            coll.Save();
                        }
                        else
                        {
                            // With no matching web-created charge, the helper adds one by this
                            // title, whatever val says.
                            ConsignmentHelper.AddWebExtraChargers(LcId, securityDto.IdUser, false, fieldName, securityDto.IdClient);
                        }
                        // When the client has the price module, both price-check flags are raised
                        // and the consignment is saved, so prices are reworked after a charge
                        // change.
                        if (PriceModuleModuleEnabled(consignClientId))
                        {
                            //set retrigger stats if any of these fields are updated..
                            con.ConsignmentPriceCheckUrgent = true;
                            con.ConsignmentPriceCheck = true;
                            con.Save();
                        }
                    }
                    else if (fieldName == "ConsignmentStatus")
                    {
                        ConsignmentStatus setStatus = StringExtensions.ToEnum<ConsignmentStatus>(val);
                        // forceStatusChange on the helper instance lets SetStatus apply the
                        // change, and the comment text states that validation was skipped. A false
                        // result returns the refusal message.
                        if (new ConsignmentHelper() { forceStatusChange = true }.SetStatus(LcId, securityDto.IdClient, setStatus))
                        {
                            // The comment records the status by its display name and is written
                            // only after a successful SetStatus.
                            ConsignmentCommentHelper.AddComment(LcId, securityDto.IdClient, ConsignmentCommentType.System, string.Format("Status changed ({0}) via admin tab or import, validation skipped", setStatus.ToDisplayName()), securityDto.IdUser, DateTime.UtcNow, 0);

                            return rtnVal;
                        }
                        else
                        {
                            return "Status change not allowed";
                        }
                    }
                    else if (fieldName == "ConsignmentSenderIsResidential" || fieldName == "ConsignmentReceiverIsResidential")
                    {
                        Consignment con = new Consignment();
                        if (!con.LoadByPrimaryKey(LcId))
                        {
                            return rtnVal; // consign invalid
                        }
                        if (fieldName == "ConsignmentSenderIsResidential")
                        {
                            // The residential flag sets the consignment's sender location type.
                            // The linked sender address point, if one loads, gets the same type so
                            // later jobs from that address inherit it.
                            con.ConsignmentSenderLocationType = val.ToLower() == "true" ? (int)LocationType.Residential : (int)LocationType.Business;

                            AddressPoint tmA = new AddressPoint();
                            if (tmA.LoadByPrimaryKey(con.SenderIdAddressPoint.GetValueOrDefault(0)))
                            {
                                tmA.AddressPointLocationType = val.ToLower() == "true" ? (int)LocationType.Residential : (int)LocationType.Business;
                                tmA.Save();
                            }
                        }
                        else
                        {
                            // Receiver side of the same rule: the consignment and the receiver
                            // address point both get Residential or Business.
                            con.ConsignmentReceiverLocationType = val.ToLower() == "true" ? (int)LocationType.Residential : (int)LocationType.Business;
                            AddressPoint tmA = new AddressPoint();
                            if (tmA.LoadByPrimaryKey(con.ReceiverIdAddressPoint.GetValueOrDefault(0)))
                            {
                                tmA.AddressPointLocationType = val.ToLower() == "true" ? (int)LocationType.Residential : (int)LocationType.Business;
                                tmA.Save();
                            }
                        }
                        con.Save();
                    }
                    else if (fieldName == "SignatureRequired")
                    // this is the auth to leave updater button or checkbox, if set in consign and this bit wiped out && add or remove from specinst
                    {
                        Consignment con = new Consignment();
                        if (!con.LoadByPrimaryKey(LcId))
                        {
                            return rtnVal; // consign invalid
                        }
                        // Signature required and authority to leave are handled as opposites on
                        // the consignment's text fields.
                        bool chk = val.ToLower() == "true";
                        con.ConsignmentSignatureRequired = chk;
                        string ifSafe = "Auth to Leave if Safe: ATL";
                        string alt = "Auth to Leave: ATL"; //old value, remove if found

                        if (chk)
                        {
                            // Requiring a signature removes both authority-to-leave texts, then
                            // trims spaces and pipes. For example, "Auth to Leave if Safe:
                            // ATL|Call first" becomes "Call first".
                            con.SpecialInstructions = con.SpecialInstructions.Replace(ifSafe, "").Replace(alt, "").Trim(' ', '|');
                            con.ConsignmentDriverPopupAlert = con.ConsignmentDriverPopupAlert.Replace(ifSafe, "").Replace(alt, "").Trim(' ', '|');
                        }
                        else
                        {
                            // Dropping the signature requirement puts the authority-to-leave text
                            // first, joined by "|" when other text exists. For example, "Call
                            // first" becomes "Auth to Leave if Safe: ATL|Call first", and an empty
                            // field becomes the text alone.
                            if (!con.SpecialInstructions.Contains(ifSafe))
                            {
                                con.SpecialInstructions = ifSafe + (con.SpecialInstructions == string.Empty ? "" : "|") + con.SpecialInstructions.Trim();
                            }
                            if (!con.ConsignmentDriverPopupAlert.Contains(ifSafe))
                            {
                                con.ConsignmentDriverPopupAlert = ifSafe + (con.ConsignmentDriverPopupAlert == string.Empty ? "" : "|") + con.ConsignmentDriverPopupAlert.Trim();
                            }
                        }
                        con.Save();

                    }

                    else
                    {
                        // is not a fixed update that is used on simple forms...

                        ConsignmentStatus tmCs = ConsignmentStatus.Cancelled; //placeholder
                        // tmCs stays Cancelled unless a branch below asks for a status change. The
                        // status step after the Save treats Cancelled as "no change" and skips
                        // SetStatus.
                        Consignment con = new Consignment();
                        if (!con.LoadByPrimaryKey(LcId))
                        {
                            return rtnVal; // consign invalid
                        }
                        // A second ownership test on the full row. A caller under
                        // Consts.SystemIdClient passes it for any client's consignment.
                        if (con.IdClient.GetValueOrDefault(0) != securityDto.IdClient && securityDto.IdClient != Consts.SystemIdClient)
                        {
                            return "Invalid permissions";
                        }
                        if (StringExtensions.IsEqual(fieldName, "ReceiverIdSuburb", "SenderIdSuburb"))
                        {
                            Int64 tmSubId = 0;
                            // Suburb ids must parse to a positive number. Only then is the column
                            // set and a price recheck flagged, and invalid text changes nothing.
                            Int64.TryParse(val, out tmSubId);
                            if (tmSubId > 0)
                            {
                                con.SetColumn(fieldName, tmSubId);
                                con.ConsignmentPriceCheckUrgent = true;
                                con.ConsignmentPriceCheck = true;
                            }

                        }
                        else if (fieldName == "ConsignmentDifotException")
                        {
                            // A blank exception means delivered in full and on time. Any other
                            // text is read as a ConsignmentDifotException name and marks the
                            // delivery as not in full on time.
                            val = val.Trim();
                            if (val == string.Empty)
                            {
                                con.ConsignmentDeliveredInFullOnTime = true;
                                con.ConsignmentDifotException = null;
                            }
                            else
                            {
                                con.ConsignmentDifotException = StringExtensions.ToEnum<ConsignmentDifotException>(val).ToInt();
                                con.ConsignmentDeliveredInFullOnTime = false;
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentDate"))
                        {
                            // Consignment dates use the same exact short-date parsing as invoices,
                            // so text in another layout throws. Expected dates are recomputed
                            // after the write.
                            string dtFormat = securityDto.Culture.DateTimeFormat.ShortDatePattern;
                            DateTime dtPA = DateTime.MinValue;
                            dtPA = DateTime.ParseExact(val, dtFormat, System.Globalization.CultureInfo.InvariantCulture);
                            if (dtPA > DateTime.MinValue)
                            {
                                con.SetColumn(fieldName, dtPA);
                            }

                            ConsignmentHelper.SetExpectedDates(con);
                        }

                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentServiceType"))
                        {
                            //when a parent is set we need to look up the correct value if user has selected either empty or child only. If they have selected new parent it remains, existing child although will be wrong.
                            Dictionary<string, List<string>> lvlsParentDic = ConsignmentServiceTypeHelper.GetServiceLevelByParent(con.IdClient.GetValueOrDefault(0)); //get a list of parents and all their possible children.

                            // Same parent and child pairing as the quote ServiceType branch. The
                            // difference is that a real change also calls
                            // ConsignmentExportCheckReq with ServiceLevelChanged.
                            Dictionary<string, string> lvlsChildToParentDic = ConsignmentServiceTypeHelper.GetChildServiceLevelToParentName(con.IdClient.GetValueOrDefault(0)); //list all child values so we can then work out if of the current or updated value if its a parent and not child id.

                            string parent = val;
                            if (con.ConsignmentServiceType != string.Empty && lvlsChildToParentDic.ContainsKey(con.ConsignmentServiceType))
                            {
                                string tmpParent = lvlsChildToParentDic[con.ConsignmentServiceType];
                                string child = con.ConsignmentServiceType;
                                if (child.StartsWith(tmpParent) || child.EndsWith(tmpParent))
                                {
                                    child = child.Replace(tmpParent, "").Trim(); //wouldnt remove space, hence trim, then remove.
                                }
                                if (lvlsParentDic.ContainsKey(parent))
                                {
                                    List<string> chk = lvlsParentDic[parent];
                                    if (!chk.Contains(parent))
                                    {
                                        if (!chk.Contains(child + " " + parent))
                                        {
                                            if (chk.Contains(parent + " " + child))
                                            {
                                                parent = parent + " " + child;
                                            }
                                        }
                                        else
                                        {
                                            parent = child + " " + parent;
                                        }
                                    }
                                }
                            }

                            if (con.ConsignmentServiceType != parent)
                            {
                                con.ConsignmentServiceType = parent;
                                // The export check runs only when the stored service type actually
                                // changed.
                                ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.ServiceLevelChanged, string.Empty, securityDto.IdUser);
                            }
                        }
                        else if (fieldName.IsEqual("ConsignmentSubServiceType"))
                        {
                            // Same sub-service pairing as the quote branch. A blank val leaves
                            // ConsignmentServiceType unchanged, and a real change also triggers
                            // the ServiceLevelChanged export check.
                            Dictionary<string, string> lvlsChildToParentDic = ConsignmentServiceTypeHelper.GetChildServiceLevelToParentName(con.IdClient.GetValueOrDefault(0)); //list all child values so we can then work out if of the current or updated value if its a parent and not child id.
                            Dictionary<string, List<string>> lvlsParentDic = ConsignmentServiceTypeHelper.GetServiceLevelByParent(con.IdClient.GetValueOrDefault(0)); //get a list of parents and all their possible children.
                            string parent = con.ConsignmentServiceType;
                            string child = parent;

                            if (lvlsChildToParentDic.ContainsKey(parent))
                            {
                                child = lvlsChildToParentDic[parent];
                            }
                            string updChild = val;
                            if (updChild.Trim() == string.Empty)
                            {
                                updChild = child;
                            }
                            else
                            {
                                if (lvlsParentDic.ContainsKey(child))
                                {
                                    List<string> chk = lvlsParentDic[child];
                                    if (!chk.Contains(updChild))
                                    {
                                        if (!chk.Contains(child + " " + updChild))
                                        {
                                            if (chk.Contains(updChild + " " + child))
                                            {
                                                updChild = updChild + " " + child;
                                            }
                                        }
                                        else
                                        {
                                            updChild = child + " " + updChild;
                                        }
                                    }
                                    if (con.ConsignmentServiceType != updChild)
                                    {
                                        con.ConsignmentServiceType = updChild;
                                        ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.ServiceLevelChanged, string.Empty, securityDto.IdUser);
                                    }
                                }
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentPickupBookingTime", "ConsignmentBookingDateTime", "ConsignExpectedDeliveryDate", "ConsignExpectedFirstScanDate", "ConsignmentDeliveryFirstCompleteDate"))
                        {
                            // These date-time fields are parsed in the user's culture. Each is
                            // then converted to UTC with a zone picked per field.
                            TimeZoneInfo tz = securityDto.UserTimeZone;
                            DateTime tmPA = DateTime.MinValue;
                            tmPA = HelperMethods.ConvertDateTimeString(val, securityDto.TimeCulture, DateTime.MinValue);
                            if (tmPA > DateTime.MinValue)
                            {
                                DateTime UtcDate = tmPA.ConvertTimeToUtc(tz);
                                // Pickup booking times use the time zone of the consignment's
                                // origin zone (HeadportFromIdZone) when ZoneHelper returns one,
                                // and the user's zone otherwise.
                                if (StringExtensions.IsEqual(fieldName, "ConsignmentPickupBookingTime"))
                                {
                                    //force to locality first..
                                    string conTz = ZoneHelper.GetZoneTimeZone(con.IdClient.GetValueOrDefault(0), con.HeadportFromIdZone.GetValueOrDefault(0));
                                    if (conTz != null && conTz != string.Empty)
                                    {
                                        UtcDate = tmPA.ConvertTimeToUtc(TimeZoneInfo.FindSystemTimeZoneById(conTz));
                                    }

                                    // Only a changed pickup time is written. A change also flags
                                    // an export check with BookingDateChanged and recomputes the
                                    // expected dates.
                                    if (con.ConsignmentPickupBookingTime.GetValueOrDefault(DateTime.MinValue) != UtcDate)
                                    {
                                        con.ConsignmentPickupBookingTime = UtcDate;
                                        ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.BookingDateChanged, string.Empty, securityDto.IdUser);
                                        ConsignmentHelper.SetExpectedDates(con);
                                    }
                                }
                                else if (StringExtensions.IsEqual(fieldName, "ConsignmentBookingDateTime"))
                                {
                                    // Delivery booking times use the destination zone
                                    // (HeadportToIdZone) instead, with the same fallback to the
                                    // user's zone.
                                    string conTz = ZoneHelper.GetZoneTimeZone(con.IdClient.GetValueOrDefault(0), con.HeadportToIdZone.GetValueOrDefault(0));
                                    if (conTz != null && conTz != string.Empty)
                                    {
                                        UtcDate = tmPA.ConvertTimeToUtc(TimeZoneInfo.FindSystemTimeZoneById(conTz));
                                    }

                                    if (con.ConsignmentBookingDateTime.GetValueOrDefault(DateTime.MinValue) != UtcDate)
                                    {
                                        con.ConsignmentBookingDateTime = UtcDate;
                                        ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.BookingDateChanged, string.Empty, securityDto.IdUser);
                                    }
                                }
                                else if (StringExtensions.IsEqual(fieldName, "ConsignmentRedeliveryDate"))
                                {
                                    // these are date picker times with no stored timezone, other than UTC - so just set and handle onscreen as utc.. forget timezones...
                                    if (con.ConsignmentRedeliveryDate.GetValueOrDefault(DateTime.MinValue) != UtcDate.Date)
                                    {
                                        con.ConsignmentRedeliveryDate = UtcDate.Date;
                                        ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.ReDeliveryDateChanged, string.Empty, securityDto.IdUser);
                                    }
                                }
                                else
                                {
                                    // The remaining listed fields (expected delivery, expected
                                    // first scan, first completion) are stored as UTC from the
                                    // user's own zone.
                                    con.SetColumn(fieldName, UtcDate);
                                }
                            }
                            else if (val == string.Empty)
                            {
                                // An empty value clears the pickup or delivery booking time.
                                // Clearing the pickup time also recomputes expected dates.
                                if (StringExtensions.IsEqual(fieldName, "ConsignmentPickupBookingTime"))
                                {
                                    con.ConsignmentPickupBookingTime = null;
                                    ConsignmentHelper.SetExpectedDates(con);
                                }
                                else if (StringExtensions.IsEqual(fieldName, "ConsignmentBookingDateTime"))
                                {
                                    con.ConsignmentBookingDateTime = null;
                                }
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentBookingDateTimeR", "ConsignmentPickupBookingTimeR", "ConsignmentPickupBookingTimeTo", "ConsignmentPickupBookingTimeFrom", "ConsignmentDeliveryBookingTimeTo", "ConsignmentDeliveryBookingTimeFrom"))
                        {
                            //here we need to merge data with the existing consignment otherwise we have to do conversoins based on time being date??
                            TimeZoneInfo tz = securityDto.UserTimeZone;
                            // For these split date and time fields, the zone is the destination
                            // zone when the field name contains "Delivery", and the origin zone
                            // otherwise. Both fall back to the user's zone.
                            if (fieldName.Contains("Delivery"))
                            {
                                string conTz = ZoneHelper.GetZoneTimeZone(con.IdClient.GetValueOrDefault(0), con.HeadportToIdZone.GetValueOrDefault(0));
                                if (conTz != null && conTz != string.Empty)
                                {
                                    tz = TimeZoneInfo.FindSystemTimeZoneById(conTz);
                                }
                            }
                            else
                            {
                                string conTz = ZoneHelper.GetZoneTimeZone(con.IdClient.GetValueOrDefault(0), con.HeadportFromIdZone.GetValueOrDefault(0));
                                if (conTz != null && conTz != string.Empty)
                                {
                                    tz = TimeZoneInfo.FindSystemTimeZoneById(conTz);
                                }
                            }

                            if (StringExtensions.IsEqual(fieldName, "ConsignmentBookingDateTimeR", "ConsignmentPickupBookingTimeR"))
                            {
                                //full date time
                                if (fieldName == "ConsignmentBookingDateTimeR")
                                {
                                    // A missing booking time is first seeded with a fixed value
                                    // whose time part is 00:01, so the date-only merge below has
                                    // an hour and minute to keep.
                                    if (con.ConsignmentBookingDateTime == null)
                                    {
                                        con.ConsignmentBookingDateTime = new DateTime(2000, 1, 1, 00, 01, 00);
                                    }
                                    DateTime tmCo = (con.ConsignmentBookingDateTime).Value;
                                    tmCo = tmCo.ConvertTimeFromUtc(tz);
                                    // Only the date comes from val. For example, if the stored
                                    // value is 14:30 in the destination zone and the user picks a
                                    // new day, the result is 14:30 on that day in that zone,
                                    // converted back to UTC.
                                    con.ConsignmentBookingDateTime = HelperMethods.ConvertDateString(val, securityDto.TimeCulture, tmCo).Date.AddHours(tmCo.Hour).AddMinutes(tmCo.Minute).ConvertTimeToUtc(tz);
                                }
                                else if (fieldName == "ConsignmentPickupBookingTimeR")
                                {
                                    if (con.ConsignmentPickupBookingTime == null)
                                    {
                                        con.ConsignmentPickupBookingTime = new DateTime(2000, 1, 1, 00, 01, 00);
                                    }
                                    DateTime tmCo = (con.ConsignmentPickupBookingTime).Value;
                                    tmCo = tmCo.ConvertTimeFromUtc(tz);
                                    // The pickup date edit keeps the stored local hour and minute
                                    // in the origin zone and then recomputes the expected dates.
                                    con.ConsignmentPickupBookingTime = HelperMethods.ConvertDateString(val, securityDto.TimeCulture, tmCo).Date.AddHours(tmCo.Hour).AddMinutes(tmCo.Minute).ConvertTimeToUtc(tz);
                                    ConsignmentHelper.SetExpectedDates(con);
                                }
                            }
                            else
                            {
                                // The time-only fields are parsed with ConvertTimeString.
                                // DateTime.MinValue is the result when val cannot be read.
                                DateTime tmHr = HelperMethods.ConvertTimeString(val, securityDto.TimeCulture, DateTime.MinValue);
                                if (fieldName == "ConsignmentPickupBookingTimeTo")
                                {
                                    // The parsed time is shifted forward by the day-of-year of the
                                    // pickup time, or of the consignment date when no pickup time
                                    // is set, before conversion to UTC. An empty val then clears
                                    // the column.
                                    con.ConsignmentPickupBookingTimeTo = tmHr.AddDays((con.ConsignmentPickupBookingTime ?? con.ConsignmentDate).DayOfYear).ConvertTimeToUtc(tz);
                                    if (val == null || val == string.Empty)
                                    {
                                        con.ConsignmentPickupBookingTimeTo = null;
                                    }
                                }
                                else if (fieldName == "ConsignmentDeliveryBookingTimeTo")
                                {
                                    // The delivery window end follows the same rule, using the
                                    // booking time or the consignment date for the day count and
                                    // the destination zone for conversion.
                                    con.ConsignmentBookingDateTimeTo = tmHr.AddDays((con.ConsignmentBookingDateTime ?? con.ConsignmentDate).DayOfYear).ConvertTimeToUtc(tz);
                                    if (val == null || val == string.Empty)
                                    {
                                        con.ConsignmentBookingDateTimeTo = null;
                                    }
                                }
                                else
                                {
                                    if (fieldName == "ConsignmentPickupBookingTimeFrom")
                                    {
                                        if (con.ConsignmentPickupBookingTime == null)
                                        {
                                            // A missing pickup time is seeded with a value at
                                            // midnight so the date can be read from it.
                                            con.ConsignmentPickupBookingTime = new DateTime(2000, 1, 1);
                                        }
                                        // concrazy stupid gen that end 0, ret 0 as 0...so add a min to avoid...
                                        if (tmHr.Hour == 0 && tmHr.Minute == 0)
                                        {
                                            if ((con.ConsignmentPickupBookingTime).Value.Hour == 0 && (con.ConsignmentPickupBookingTime).Value.Minute == 1)
                                            {
                                                con.ConsignmentPickupBookingTime = (con.ConsignmentPickupBookingTime).Value.Date.AddMinutes(1);
                                            }
                                            else
                                            {
                                                con.ConsignmentPickupBookingTime = (con.ConsignmentPickupBookingTime).Value.ConvertTimeFromUtc(tz).Date.AddMinutes(1);
                                            }
                                        }
                                        else
                                        {
                                            // Any other time keeps the local date and takes the
                                            // new hour and minute. For example, 09:15 entered
                                            // against a pickup on day D gives 09:15 on D in the
                                            // origin zone, converted to UTC.
                                            con.ConsignmentPickupBookingTime = (con.ConsignmentPickupBookingTime).Value.ConvertTimeFromUtc(tz).Date.AddHours(tmHr.Hour).AddMinutes(tmHr.Minute).ConvertTimeToUtc(tz);
                                        }
                                    }
                                    else if (fieldName == "ConsignmentDeliveryBookingTimeFrom")
                                    {
                                        // Delivery window start: same seeding and midnight rules
                                        // as the pickup start, applied to
                                        // ConsignmentBookingDateTime in the destination zone.
                                        if (con.ConsignmentBookingDateTime == null)
                                        {
                                            con.ConsignmentBookingDateTime = new DateTime(2000, 1, 1);
                                        }
                                        // concrazy stupid gen that end 0, ret 0 as 0...so add a min to avoid...
                                        if (tmHr.Hour == 0 && tmHr.Minute == 0)
                                        {
                                            if ((con.ConsignmentBookingDateTime).Value.Hour == 0 && (con.ConsignmentBookingDateTime).Value.Minute == 1)
                                            {
                                                con.ConsignmentBookingDateTime = (con.ConsignmentBookingDateTime).Value.Date.AddMinutes(1);
                                            }
                                            else
                                            {
                                                con.ConsignmentBookingDateTime = (con.ConsignmentBookingDateTime).Value.ConvertTimeFromUtc(tz).Date.AddMinutes(1);
                                            }
                                        }
                                        else
                                        {
                                            con.ConsignmentBookingDateTime = (con.ConsignmentBookingDateTime).Value.ConvertTimeFromUtc(tz).Date.AddHours(tmHr.Hour).AddMinutes(tmHr.Minute).ConvertTimeToUtc(tz);
                                        }
                                    }
                                }
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentPickupCloseTime", "ConsignmentDeliveryCloseTime"))
                        {
                            TimeZoneInfo tz = securityDto.UserTimeZone;
                            DateTime dtPA = DateTime.MinValue;
                            // Close times are time-only. The parsed time is moved forward by the
                            // consignment date's day-of-year count (45 days for a date that is day
                            // 45), then converted to UTC.
                            dtPA = HelperMethods.ConvertTimeString(val, securityDto.TimeCulture, DateTime.MinValue);
                            dtPA = dtPA.AddDays(con.ConsignmentDate.DayOfYear);
                            DateTime UtcDate = dtPA.ConvertTimeToUtc(tz);
                            if (StringExtensions.IsEqual(fieldName, "ConsignmentPickupCloseTime"))
                            {
                                //get the depot time for this field as override as it could be out to the customer...
                                string conTz = ZoneHelper.GetZoneTimeZone(con.IdClient.GetValueOrDefault(0), con.HeadportFromIdZone.GetValueOrDefault(0));
                                if (conTz != null && conTz != string.Empty)
                                {
                                    UtcDate = dtPA.ConvertTimeToUtc(TimeZoneInfo.FindSystemTimeZoneById(conTz));
                                }
                            }
                            else if (StringExtensions.IsEqual(fieldName, "ConsignmentDeliveryCloseTime"))
                            {
                                //get the depot time for this field as override as it could be out to the customer...
                                string conTz = ZoneHelper.GetZoneTimeZone(con.IdClient.GetValueOrDefault(0), con.HeadportToIdZone.GetValueOrDefault(0));
                                if (conTz != null && conTz != string.Empty)
                                {
                                    UtcDate = dtPA.ConvertTimeToUtc(TimeZoneInfo.FindSystemTimeZoneById(conTz));
                                }
                            }
                            if (dtPA > DateTime.MinValue)
                            {
                                con.SetColumn(fieldName, UtcDate);
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "CustomerName"))
                        {
                            // is it one we know about??
                            Client tmpCl = ClientHelper.GetCustomerClientFromName(con.IdClient.GetValueOrDefault(0), val);
                            if (tmpCl != null)
                            {
                                if (con.ConsignCustomerIdClient != tmpCl.IdClient) //invalidate some info if they have changed a customer link..
                                {
                                    // A customer change first removes the consignment from
                                    // customer invoices. If RemoveFromCustomerInvoices returns
                                    // false, the customer link stays as it was.
                                    if (PriceHelper.RemoveFromCustomerInvoices(con.IdConsignment, con.IdClient.GetValueOrDefault(0), securityDto.IdUser))
                                    {

                                        ConsignmentQuery tmCq = new ConsignmentQuery();
                                        // Duplicate test: a non-cancelled consignment for the new
                                        // customer with the same number and the same sender and
                                        // receiver suburbs, dated after one month before this
                                        // consignment's date.
                                        tmCq.Where(tmCq.IdClient.Equal(con.IdClient.GetValueOrDefault(0)),
                                            tmCq.ConsignmentDate.GreaterThan(con.ConsignmentDate.AddMonths(-1)),
                                            tmCq.ConsignmentNumber.Equal(con.ConsignmentNumber),
                                            tmCq.ConsignCustomerIdClient.Equal(tmpCl.IdClient),
                                            tmCq.SenderIdSuburb.Equal(con.SenderIdSuburb.GetValueOrDefault(0)),
                                            tmCq.ReceiverIdSuburb.Equal(con.ReceiverIdSuburb.GetValueOrDefault(0)),
                                            tmCq.ConsignmentStatus.NotEqual(ConsignmentStatus.Cancelled.ToString())
                                        );

                                        if (tmCq.GetRecordCount() > 0)
                                        {
                                            ConsignmentHelper tmC = new ConsignmentHelper();
                                            // When such a duplicate exists, this consignment is
                                            // cancelled and a system comment names the new
                                            // customer. Its customer link is left unchanged.
                                            tmC.SetStatus(con.IdConsignment, con.IdClient.GetValueOrDefault(0), ConsignmentStatus.Cancelled);
                                            ConsignmentCommentHelper.AddComment(con.IdConsignment, con.IdClient.GetValueOrDefault(0), ConsignmentCommentType.System, "Job Cancelled as duplicate consignment for new customer already exists. Customer:" + new ClientHelper().GetClientName(tmpCl.IdClient), Consts.SystemIdUser, DateTime.UtcNow, 0);
                                        }
                                        else
                                        {
                                            // Otherwise the customer is switched, both price-check
                                            // flags are raised, and the EDI export checks for a
                                            // customer change are reset.
                                            con.ConsignCustomerIdClient = tmpCl.IdClient;
                                            con.ConsignmentPriceCheckUrgent = true;
                                            con.ConsignmentPriceCheck = true;
                                            ExportHelper.ResetEdiExportChecksCustomerChanged(con.IdClient.GetValueOrDefault(0), con.IdConsignment);
                                        }
                                    }
                                }

                            }
                        }
                        else if (fieldName == "CustomerIdentifier")
                        {
                            // CustomerIdentifier writes the free-text CustomerName column rather
                            // than the customer link. It asks for a non-urgent price check and
                            // resets the EDI export checks for a customer change.
                            if (con.CustomerName != val)
                            {
                                con.CustomerName = val;

                                con.ConsignmentPriceCheckUrgent = false;
                                con.ConsignmentPriceCheck = true;
                                ExportHelper.ResetEdiExportChecksCustomerChanged(con.IdClient.GetValueOrDefault(0), con.IdConsignment);
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentReceiverContact", "ConsignmentReceiverPhone", "ConsignmentReceiverEmail"))
                        {
                            // The receiver contact, phone or email is written first, so the
                            // address-point calls below read the updated values.
                            con.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(con.GetColumnType(fieldName), val, securityDto));

                            if (con.ReceiverIdAddressPoint.HasValue)
                            {
                                // With a linked receiver address point, CheckContactInfo receives
                                // the consignment's current contact details and special
                                // instructions.
                                new AddressPointHelper().CheckContactInfo(con.ReceiverIdAddressPoint.Value, con.ConsignmentReceiverContact, con.ConsignmentReceiverPhone, con.ConsignmentReceiverEmail, con.SpecialInstructions, false, DateTime.MinValue);
                            }
                            else
                            {
                                List<Int64> lmts = securityDto.LimitCustomerIdClient;
                                // this will search the address book for a likely candidate if the link has been lost, preveneted data issues.
                                con.ReceiverIdAddressPoint = new AddressPointHelper().LookupIdAddressPoint(con.ReceiverName, con.ReceiverAddress, con.ReceiverAddress2, con.ReceiverIdSuburb.GetValueOrDefault(0), con.IdClient.GetValueOrDefault(0), true, con.ConsignmentReceiverContact, con.ConsignmentReceiverPhone, con.ConsignmentReceiverEmail, con.SpecialInstructions, false, lmts);

                            }

                        }
                        else if (StringExtensions.IsEqual(fieldName, "IsPickupRequest"))
                        {
                            // The duplicate pickup test runs for "1" in every case, and for "y" or
                            // "Y" when the client and customer do not allow duplicate pickups on
                            // the same day. Any other value sets the service status to
                            // PendingAutoAssignment instead.
                            if (val == "1" || (val.Equals("y", StringComparison.CurrentCultureIgnoreCase) && !ClientHelper.GetAllowDuplicatePickupsSameDay(con.IdClient.GetValueOrDefault(0), con.ConsignCustomerIdClient.GetValueOrDefault(0))))
                            {
                                long existingPkp = ConsignmentHelper.PickupExists(con.IdClient.GetValueOrDefault(0), con.SenderIdAddressPoint.GetValueOrDefault(0), con.ConsignCustomerIdClient.GetValueOrDefault(0), con.ConsignmentDate, con.ConsignmentPickupBookingTime);
                                // Another pickup for the same sender, customer, date and booking
                                // time stops the edit. A note linking the two jobs is added and
                                // the message is returned before anything is written.
                                if (existingPkp > 0 && existingPkp != LcId)
                                {
                                    ConsignmentHelper.PickupExistsNote(LcId, existingPkp, con.IdClient.GetValueOrDefault(0));
                                    return "Pickup already exists"; //nice and simple stop...
                                }
                            }
                            else
                            {
                                con.ConsignmentServiceStatus = (int)ConsignmentServiceStatus.PendingAutoAssignment;
                            }
                            // The pickup flag column is written only after the duplicate check, so
                            // a refused request leaves it untouched.
                            con.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(con.GetColumnType(fieldName), val, securityDto));
                            //create the sub on devices 
                            ConsignmentOnDeviceQuery codc = new ConsignmentOnDeviceQuery();
                            // A device record still waiting for its action date is updated with
                            // the new pickup flag, and loadSub then becomes false.
                            codc.Where(codc.IdConsignment.Equal(con.IdConsignment), codc.Status.Equal((int)ConsignmentOnDeviceStatus.PendingActionDate));
                            ConsignmentOnDeviceCollection consOnDeviceColl = new ConsignmentOnDeviceCollection();
                            consOnDeviceColl.Load(codc);
                            bool loadSub = true;
                            if (consOnDeviceColl.Count > 0)
                            {
                                loadSub = false;
                                consOnDeviceColl[0].ConsignmentOnDevicePickupReq = con.IsPickupRequest; //now assiged on the linehaul bulk load.
                                consOnDeviceColl[0].Save();
                            }

                            ConsignmentAgentMapQuery tmCa = new ConsignmentAgentMapQuery();
                            // The first agent mapping of this consignment that is Accepted,
                            // PendingAction or AllocationAccepted is cancelled, so a pickup change
                            // releases an existing agent allocation.
                            tmCa.Where(tmCa.ParentIdConsignment.Equal(con.IdConsignment),
                                tmCa.Or(tmCa.ConsignmentAgentMapStatus.Equal((int)ConsignmentAgentMapStatus.Accepted),
                                    tmCa.ConsignmentAgentMapStatus.Equal((int)ConsignmentAgentMapStatus.PendingAction),
                                    tmCa.ConsignmentAgentMapStatus.Equal((int)ConsignmentAgentMapStatus.AllocationAccepted))
                            );
                            tmCa.es.WithNoLock = false; //false gives back the modsql hints
                            ConsignmentAgentMapCollection tmCaC = new ConsignmentAgentMapCollection();
                            tmCaC.Load(tmCa);
                            if (tmCaC.Count > 0)
                            {
                                tmCaC[0].ConsignmentAgentMapStatus = (int)ConsignmentAgentMapStatus.Cancelled;
                                tmCaC[0].Save();
                            }

                            // With no pending device record, the service status goes back to
                            // PendingAutoAssignment. A pickup that is past Created and not yet
                            // Completed or Delivered is marked for a status reset to Created after
                            // the Save.
                            if (loadSub)
                            {
                                con.ConsignmentServiceStatus = (int)ConsignmentServiceStatus.PendingAutoAssignment;
                                //if its on status and job not on go number send to allocation if is pickup...
                                if (con.IsPickupRequest.GetValueOrDefault(false) && (con.ConsignmentStatus != ConsignmentStatus.Created.ToString() && con.ConsignmentStatus != ConsignmentStatus.Completed.ToString() && con.ConsignmentStatus != ConsignmentStatus.Delivered.ToString()))
                                {
                                    tmCs = ConsignmentStatus.Created; //force back to just created so appears in allocation
                                }
                            }
                            if (con.IsPickupRequest.GetValueOrDefault(false))
                            {
                                // The pickup-requested status is added whenever the saved flag is
                                // true, including when the consignment already had a device
                                // record.
                                ConsignmentHelper.AddPickupRequestedStatus(securityDto.IdClient, securityDto.IdUser, con.IdConsignment);
                            }
                            // The booking-required flag is recomputed from the edited consignment
                            // on every pickup-flag edit.
                            con.ConsignmentBookingRequiredReportableOnly = ConsignmentHelper.BookingRequired(con);
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentSenderContact", "ConsignmentSenderPhone", "ConsignmentSenderEmail"))
                        {
                            con.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(con.GetColumnType(fieldName), val, securityDto));
                            // isPickupTrigger is true for pickup jobs and null otherwise. That
                            // value is passed to both address-point helpers.
                            bool? isPickupTrigger = null;
                            if (con.IsPickupRequest.GetValueOrDefault(false))
                            {
                                isPickupTrigger = true;
                            }
                            if (con.SenderIdAddressPoint.HasValue)
                            {
                                // Sender side of the contact rule. The pickup special instructions
                                // are passed, not the delivery ones.
                                new AddressPointHelper().CheckContactInfo(con.SenderIdAddressPoint.Value, con.ConsignmentSenderContact, con.ConsignmentSenderPhone, con.ConsignmentSenderEmail, con.PickupSpecialInstructions, isPickupTrigger, DateTime.MinValue);
                            }
                            else
                            {
                                List<Int64> lmts = securityDto.LimitCustomerIdClient;
                                // this will search the address book for a likely candidate if the link has been lost, preveneted data issues.
                                con.SenderIdAddressPoint = new AddressPointHelper().LookupIdAddressPoint(con.SenderName, con.SenderAddress, con.SenderAddress2, con.SenderIdSuburb.GetValueOrDefault(0), con.IdClient.GetValueOrDefault(0), true, con.ConsignmentSenderContact, con.ConsignmentSenderPhone, con.ConsignmentSenderEmail, con.PickupSpecialInstructions, isPickupTrigger, lmts);

                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentNumber"))
                        {
                            // Consignment numbers are stored trimmed and in upper case. A blank
                            // value is ignored and the old number stays.
                            val = val.Trim().ToUpper();
                            if (val != string.Empty) //setting to blank should user ignore, althoug entire area disabled on tracking..
                            {
                                //if not in system add in case link down to api that might generate it...
                                //go number changes may happen but will also be in subs...
                                ConsignmentSubLookupQuery tmQ = new ConsignmentSubLookupQuery();
                                // The lookup table is searched for enabled rows holding the
                                // consignment's current number, before the number changes.
                                tmQ.Where(tmQ.IdConsignment.Equal(con.IdConsignment), tmQ.IdClient.Equal(con.IdClient), tmQ.ConsignmentSubLookupEnabled.Equal(true), tmQ.ConsignmentPossibleNumber.Equal(con.ConsignmentNumber.ToString()));

                                if (tmQ.GetRecordCount() > 0)
                                {
                                    ConsignmentSubLookupCollection tmCol = new ConsignmentSubLookupCollection();
                                    tmCol.Load(tmQ);
                                    foreach (ConsignmentSubLookup tmLp in tmCol)
                                    {
                                        // Matching rows take the new number. For example, old
                                        // "ABC1" and val " abc2 " become "ABC2" on both the lookup
                                        // rows and the consignment.
                                        tmLp.ConsignmentPossibleNumber = val; //wont chage anything, should not be there anyway but will just update time and stamp data..
                                        tmLp.Save();
                                    }
                                }
                                else
                                {
                                    // With no matching row, a new enabled lookup row is created
                                    // holding the new number, stamped with UTC now and the
                                    // consignment's client.
                                    ConsignmentSubLookup tmLp = new ConsignmentSubLookup();
                                    tmLp.IdConsignment = con.IdConsignment;
                                    tmLp.ConsignmentSubLookupCreatedDate = DateTime.UtcNow;
                                    tmLp.ConsignmentPossibleNumber = val;
                                    tmLp.IdClient = con.IdClient;
                                    tmLp.ConsignmentSubLookupEnabled = true;
                                    tmLp.Save();
                                }

                                con.ConsignmentNumber = val;
                                // The number change is flagged for an export check with
                                // ConsignmentNumberChanged.
                                ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.ConsignmentNumberChanged, string.Empty, securityDto.IdUser);
                            }
                        }
                        else if (fieldName.StartsWith("equipment_"))
                        {
                            Int64 equLk = 0;
                            // The equipment id comes from the field name and the count from val.
                            // For example, "equipment_15" with "3" sends id 15 and 3 to
                            // UpdateEquipmentConsignment along with the consignment's current
                            // equipment.
                            Int64.TryParse(fieldName.Replace("equipment_", ""), out equLk);
                            if (equLk > 0)
                            {
                                int chkVl = 0;
                                if (Int32.TryParse(val, out chkVl))
                                {
                                    Dictionary<Int64, EquipmentConsignment> existing = EquipmentConsignmentHelper.GetConsignmentEquipment(con.IdConsignment);
                                    EquipmentConsignmentHelper.UpdateEquipmentConsignment(existing, equLk, con.IdConsignment, DateTime.UtcNow, securityDto.IdUser, chkVl, string.Empty, con.IdClient.GetValueOrDefault(0));

                                }
                                else
                                {
                                    return "Invalid ID";
                                }
                            }
                            else
                            {
                                return "Invalid ID2";
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentDangerousGoodsNote"))
                        {
                            //here we try to lookup the information...
                            if (val == null || val == string.Empty)
                            {
                                con.ConsignmentIdDangerousGoods = null;
                                con.ConsignmentIdDangerousGoodsMulti = null;
                                con.ConsignmentDangerousGoodsNote = string.Empty;
                            }
                            else
                            {
                                Int64 tmDgId = StringExtensions.ToLong(val);
                                // A value counts as an id only when it survives a round trip
                                // through ToLong and ToString. "123" qualifies, while "0123" or
                                // "UN123" is stored as a note instead.
                                if (tmDgId.ToString() == val.ToString())
                                {
                                    con.ConsignmentIdDangerousGoods = tmDgId;
                                    // For an id the consignment is saved and the dangerous-goods
                                    // list updated, then the method returns. The export, price and
                                    // status steps after the branches do not run.
                                    con.Save();
                                    DangerousGoodsHelper.UpdateDangerousGoodsIdList(con.IdConsignment, securityDto.IdClient, tmDgId.ToString());
                                    return rtnVal;
                                }
                                else
                                {
                                    con.ConsignmentIdDangerousGoods = null;
                                    con.ConsignmentIdDangerousGoodsMulti = null;
                                    con.ConsignmentDangerousGoodsNote = val;
                                }
                            }
                        }
                        else
                        {
                            // Any other consignment column takes the generic typed write.
                            con.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(con.GetColumnType(fieldName), val, securityDto));
                        }

                        // Edits to these base fields, including the special branches above, flag
                        // an export check with BaseDataChange before the Save.
                        if (StringExtensions.IsEqual(fieldName, "ConsignmentNumber", "CustomerName", "ConsignCustomerIdClient", "SenderName", "SenderAddress", "SenderAddress2", "SenderIdSuburb",
                            "ReceiverName", "ReceiverAddress", "ReceiverAddress2", "ReceiverIdSuburb", "SenderReference", "ReceiverReference", "ConsignmentDate", "SpecialInstructions", "PickupSpecialInstructions", "ConsignmentBookingDateTime",
                            "ConsignmentPickupBookingTime", "ConsignmentServiceType", "ConsignmentDangerousGoodsNote", "IsPickupRequest"))
                        {
                            //reset status checks..
                            ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.BaseDataChange, string.Empty, securityDto.IdUser);
                        }
                        // The price-check flag is set to whether the client has the price module.
                        // This overwrites any flag set by an earlier branch in this call.
                        con.ConsignmentPriceCheck = PriceModuleModuleEnabled(con.IdClient.GetValueOrDefault(0)); //always rerun when updated in admin panel.. 
                        con.Save();

                        // The status step runs after the Save and only when a branch asked for it,
                        // which here is the pickup branch resetting to Created. A successful
                        // change adds a system comment.
                        if (tmCs != ConsignmentStatus.Cancelled && new ConsignmentHelper().SetStatus(LcId, securityDto.IdClient, tmCs))
                        {
                            ConsignmentCommentHelper.AddComment(LcId, securityDto.IdClient, ConsignmentCommentType.System, string.Format("Status changed ({0}) via user edit such as Pickup Required, validation skipped", tmCs.ToDisplayName()), securityDto.IdUser, DateTime.UtcNow, 0);

                        }

                        //run a matchup on sub lookup
                        if (StringExtensions.IsEqual(fieldName, "ReceiverIdSuburb"))
                        {
                            // Once a real suburb, other than Consts.SuburbEmptyId, is saved, the
                            // import rules are re-checked so the matching missing-suburb
                            // validation can be re-evaluated.
                            if (con.ReceiverIdSuburb.GetValueOrDefault(0) != Consts.SuburbEmptyId)
                            {
                                ImportHelper.CheckImportRulesFixedConsignment(LcId, ImportRuleType.ConsignmentImport, ConsignmentValidationErrors.ReceivingSuburbMissing.ToString());
                            }
                        }
                        if (StringExtensions.IsEqual(fieldName, "SenderIdSuburb"))
                        {
                            if (con.SenderIdSuburb.GetValueOrDefault(0) != Consts.SuburbEmptyId)
                            {
                                ImportHelper.CheckImportRulesFixedConsignment(LcId, ImportRuleType.ConsignmentImport, ConsignmentValidationErrors.SendingSuburbMissing.ToString());
                            }
                        }
                        // Other fields with their own import validation (number, date, sender
                        // name, receiver name) re-check only when the saved value is filled in.
                        if (StringExtensions.IsEqual(fieldName, "ConsignmentNumber") && con.ConsignmentNumber != string.Empty)
                        {
                            ImportHelper.CheckImportRulesFixedConsignment(LcId, ImportRuleType.ConsignmentImport, ConsignmentValidationErrors.MissingConsignmentNumber.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentDate") && con.ConsignmentDate > DateTime.MinValue)
                        {
                            ImportHelper.CheckImportRulesFixedConsignment(LcId, ImportRuleType.ConsignmentImport, ConsignmentValidationErrors.MissingDate.ToString());
                            ImportHelper.CheckImportRulesFixedConsignment(LcId, ImportRuleType.ConsignmentImport, ConsignmentValidationErrors.InvalidFormattedDate.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, "SenderName") && con.SenderName != string.Empty)
                        {
                            ImportHelper.CheckImportRulesFixedConsignment(LcId, ImportRuleType.ConsignmentImport, ConsignmentValidationErrors.MissingSenderName.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ReceiverName") && con.ReceiverName != string.Empty)
                        {
                            ImportHelper.CheckImportRulesFixedConsignment(LcId, ImportRuleType.ConsignmentImport, ConsignmentValidationErrors.MissingReceiverName.ToString());
                        }
                    }

                    break;

                // Client edits. The three link tests are done first because later branches use
                // them, both for the permission test and for field-specific rules.
                case "Client":
                    bool isAgent = new AgentHelper().IsClientLinkedToAgentIdClient(securityDto.IdClient, LcId);
                    bool isCustomer = new ClientHelper().IsClientLinkedToCustomerIdClient(securityDto.IdClient, LcId);
                    bool isSameClient = LcId == securityDto.IdClient;
                    if (fieldName == "BarcodeFormatGlobal")
                    {
                        // The global barcode format is stored as a client setting of LcId. A null
                        // or empty value stores nothing, and the method returns at once.
                        if (val != null && val != string.Empty)
                        {
                            ClientSettingsHelper.SetString(LcId, ClientSettingsNames.ClientDefaultBarcodeFormat, val);
                        }
                        return rtnVal;
                    }
                    else if (StringExtensions.IsEqual(fieldName, "ClientTestimonialActive", "ClientUrl", "ClientTestimonialText"))
                    {
                        // Testimonial fields edit the first testimonial row of the caller's
                        // client, not LcId. Without a row nothing is stored.
                        TestimonialQuery tmCl = new TestimonialQuery();
                        tmCl.Where(tmCl.IdClient.Equal(securityDto.IdClient));
                        TestimonialCollection tmClCol = new TestimonialCollection();
                        tmClCol.Load(tmCl);
                        if (tmClCol.Count > 0)
                        {
                            tmClCol[0].SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(tmClCol[0].GetColumnType(fieldName), val, securityDto));
                            tmClCol[0].Save();
                        }
                        return rtnVal;
                    }
                    else if (fieldName == "GlobalAlertToAllUsers")
                    {
                        // The four alert and info texts are system-wide settings. Null is stored
                        // as an empty string, and the matching cache entry is dropped.
                        SystemWideSettingsHelper.SetString(SystemWideSettingsNames.GlobalInfoAlert, val == null ? "" : val);
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GlobalInfoAlert);
                        return rtnVal;
                    }
                    else if (fieldName == "ClientOnlyAlertToClientUsers")
                    {
                        SystemWideSettingsHelper.SetString(SystemWideSettingsNames.ClientOnlyInfoAlert, val == null ? "" : val);
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.ClientOnlyInfoAlert);
                        return rtnVal;
                    }
                    else if (fieldName == "GlobalInfoToAllUsers")
                    {
                        SystemWideSettingsHelper.SetString(SystemWideSettingsNames.GlobalInfoNote, val == null ? "" : val);
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GlobalInfoNote);
                        return rtnVal;
                    }
                    else if (fieldName == "ClientOnlyInfoToClientUsers")
                    {
                        SystemWideSettingsHelper.SetString(SystemWideSettingsNames.ClientOnlyInfoNote, val == null ? "" : val);
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.ClientOnlyInfoNote);
                        return rtnVal;
                    }
                    else if (fieldName == "NextCustomerInvoiceNumber")
                    {
                        if (val != null && val != string.Empty)
                        {
                            // Invoice numbers must convert to a positive integer. The key is the
                            // InvoiceNumber name, an underscore and the numeric value of
                            // CustomerAgentLimit.Customer, or Agent for the next branch.
                            int tmo = StringExtensions.ToInt(val);
                            if (tmo > 0)
                            {
                                ClientSettingsHelper.SetInt(LcId, ClientSettingsNames.InvoiceNumber.ToString() + "_" + CustomerAgentLimit.Customer.ToInt(), tmo);
                            }
                        }
                        return rtnVal;
                    }
                    else if (fieldName == "NextAgentInvoiceNumber")
                    {
                        if (val != null && val != string.Empty)
                        {
                            int tmo = StringExtensions.ToInt(val);
                            if (tmo > 0)
                            {
                                ClientSettingsHelper.SetInt(LcId, ClientSettingsNames.InvoiceNumber.ToString() + "_" + CustomerAgentLimit.Agent.ToInt(), tmo);
                            }
                        }
                        return rtnVal;
                    }
                    else if (fieldName == "DailyOperationalCosts")
                    {
                        if (val != null && val != string.Empty)
                        {
                            // The daily operational cost is stored as a decimal client setting of
                            // LcId. An empty value leaves the setting unchanged.
                            decimal val2 = StringExtensions.ToDecimal(val);
                            //Factoring in public holidays, this is your operational costs for one day, based on am hour day, i.e 5 days in a week operation, 8 hours a day
                            ClientSettingsHelper.SetDecimal(LcId, ClientSettingsNames.DailyOperationalCosts.ToString(), val2);
                        }
                        return rtnVal;
                    }
                    else if (StringExtensions.IsEqual(fieldName, "AgentLinkDortanixUseTheirTransitTimes"))
                    {
                        // Transit-time use applies only to linked agents. Every agent map row
                        // between the caller's client and LcId gets the flag and they are saved
                        // together.
                        if (isAgent)
                        {
                            AgentClientMapQuery tmAg = new AgentClientMapQuery();
                            tmAg.Where(tmAg.IdClient.Equal(securityDto.IdClient), tmAg.AgentIdClient.Equal(LcId));
                            AgentClientMapCollection tmAgC = new AgentClientMapCollection();
                            tmAgC.Load(tmAg);
                            if (tmAgC.Count > 0)
                            {
                                foreach (var itm in tmAgC)
                                {
                                    itm.AgentLinkDortanixUseTheirTransitTimes = (val.ToLower() == "true" ? true : false);
                                }
                                tmAgC.Save();
                            }
                        }
                        return rtnVal;
                    }
                    else if (fieldName == "ClientTaxNumber2")
                    {
                        // ClientTaxNumber2 is renamed so the generic column write below stores it
                        // in ClientTaxNumber.
                        fieldName = "ClientTaxNumber";
                    }
                    // The remaining client fields require LcId to be the caller's own client, a
                    // linked agent or a linked customer.
                    if (!isAgent && !isCustomer && !isSameClient)
                    {
                        return "Invalid permissions";
                    }
                    bool needUpdCache = false;
                    Client cl1 = new Client();
                    // A client id that does not load ends the case with "e" and nothing saved.
                    if (!cl1.LoadByPrimaryKey(LcId))
                    {
                        break;
                    }

                    // handle the client setup settings json

                    if (StringExtensions.IsEqual(fieldName, "ForceCustomerInConsignments", "ForceServiceTypeInConsignments", "CustomerManifestAutoCloseTime", "FreightReportManifestAutoCloseTime", "DefaultConsignmentReceiverAddress", "DefaultConsignmentSenderAddress", "CustomerManifestNewForDifferentAddress",
                        "DefaultPrintLabelAfterEnter", "DefaultPrintConsignAfterEnter", "CustomerManifestSameDateConsignment"
                        , "ConsignmentPrefix", "ForceCubicDimensions", "ForceWeight", "AllowDuplicatePickupsSameDay", "ForceDescriptionFromList", "OverrideDefaultDescriptionList", "ForcePickupTimeForPickupRequests",
                        "LimitCustomerToTheirAddressBook", "DefaultLengthUom", "DefaultWeightUom", "CurrencyClientCharges", "PickupRequireBooking", "DeliveryRequireBooking", "EnableCustomerAuthToLeave", "EnableCustomerReDelDate", "FinancePriceStartDate",
                        "DefaultInvoiceCloseRule", "DefaultInvoiceDueDate", "DefaultInvoiceCreateRule",
                        "DefaultInvoiceCreateRuleAdditional", "DefaultWhenToInvoiceService", "SearchSenderReferenceForBarcode", "AllowDuplicatePickupsSameDay", "ManifestPrefix",
                        "BarcodeFormat", "MinManifestLength", "ForcePickupCloseTimePickupRequests", "ForceDeliveryCloseTimeRequests", "NextConsignmentNumber", "NextSsccNumber", "MinConsignmentLength",
                        "FinanceFornightlyWeekEnd", "ResetConsignmentIfAssignedAfterCreation", "DeviceAllowVehicleDetailViewEdit", "IncludeDgCoverInConsignments", "VehicleMaintHourRate",
                        "CustomerManifestAutoGeneratePickupRequest", "CustomerManifestPickupDefaultReadyTime","DefaultPickupIfSenderDetailsAltered", "DefaultPickupAlways", "AgentManifestsGroupByCustomer",
                        "DangerousGoodsAdditionalServiceLinkId", "AdditionalServicesRequireApproval", "DisplayLengthUom", "DisplayWeightUom", "LinkFreightReportManifestToCustomerIdClient","NoDelayInUnknownScanEdi",
                        "ClientEmailAddressPasswordReset", "ClientCustomerInvoiceNumberPrefix", "ClientAgentInvoiceNumberPrefix", "CustomerAccountOnHold", "AgentNotAuthorizedToCreatedConsignments",
                        "ForwardDateConsignmentIfWeekend", "AlwaysUseCustomerWeightForFinance", "LimitSingleDailyManifestOnly", "SkipManifestIfConDatedPriorToday", "TaxiTruckOnCreation", "AgentManifestGroupByLabelZone",
                        "HideMapInTrackingPublic", "HideFileInTrackingPublic", "OverrideDefaultServiceLevel", "ForceSupplierAgent", "InitialSecurityForStaff", "InitialSecurityForCustomer", "InitialSecurityForAgent",
                        "PickupsOverdueHoursInAllocation", "ForceItemContentDescription", "AutoLinkLinehaulManifestToConsignment", "TrailerCountInLinehaul",
                        "HideETAFromCustomers","DoNotRunDimsSafety", "IgnoreSpecialInstAutoComplete", "BarcodePrefix", "BarcodeSscc", "ConsignmentNumberGs1CheckDigit","YourSecurityControlsAllFinance",
                        "IncludeDgCoverInLinehaulManifests","DifotIgnoresTime","DeviceDontAllowEasyMarkFullDelivery","DeviceWarnDriverOnsite15min","ValidateDelBookingTimeTransitTimes","ValidateCreationAgainstLabelZone",
                        "TicketCategoryRequired", "MobileOpsPwd","TransitDaysAdd","CustomerTopupBalanceTrig","CustomerTopupAmount","AllowPrepaidTopupInCreationPage", "ForceSenderReference","ForceReceiverReference","ForceEquipIfLinkedFreight",
                        "PickupDeliveryFixedTimeRange","TermsConditionsAckUrl", "PriceSummaryExTax", "CustomerEditUntilAssign", "AgentManifestNewForDifferentAddress", "ForceDeliveryTimeRequests",
                        "CustomerManifestGroupServiceLvl","DefaultRecAsResi","ShowSignReq", "DefaultPickupAlways", "PriceReqIncASLogic", "DisableAPICreation", "ImportInvoiceAlertThreshold", "ShowDriverPhoneTo3rdPty", "InvoicePdfPwd","ManualAnyAgent", "ValidateCreationBookingPublicHol",
                        "PickupFutileReqRev","LimitStaffToCustomerAddr","UploadFileCon","UploadFileConCreate","ConsolidateScans","AddrAutoComInCreation", "AdvancedTicket", "IgnoreSpecialInstAddressUpdate","ScanListing",
                        "DeliveryTypeList", "PickupTypeList", "RedirCharge", "DisplayWeightPerItem", "ShowCubicWeight", "ShowReWeightToCust", "ShowReWeightToStaff", "DefaultCubicMulti", "ForceSenderAddress", "ForceReceiverAddress", "ShowThirdPartyCharge", "ForceConPrintOnCreation", "ForceLabelPrintOnCreation", "ConEntryRoundQtyUp", "EnableAPIAddSer","EnableAPIFieldUpd",
                        "TvAgntIgnoreDims", "HideSigCustomer", "HideGenCustomer", "LockConAgtMan", "AllowAddSerEditAlways", "IndemnityAckUrl", "FrcSendCont", "FrcSendPh", "FrcSendEm", "FrcRecCont", "FrcRecPh", "FrcRecEm"
                        ))
                    {
                        // These fields live in the serialized ClientSetupSettings object. A
                        // missing or unreadable payload starts from a new settings object, which
                        // is serialized back onto the client at the end.
                        ClientSetupSettingsDto tmClSe = ((BusinessObjects.esClient)cl1).ClientSetupSettings.Deserialize<ClientSetupSettingsDto>();
                        if (tmClSe == null)
                        {
                            tmClSe = new ClientSetupSettingsDto();
                        }

                        needUpdCache = true;
                        // This list covers the settings that go through the finer rules below. The
                        // other listed fields are handled by the explicit branches further down.
                        if (StringExtensions.IsEqual(fieldName, "PickupRequireBooking", "DeliveryRequireBooking", "CustomerManifestNewForDifferentAddress",
                            "DefaultPrintLabelAfterEnter", "DefaultPrintConsignAfterEnter", "CustomerManifestSameDateConsignment"
                            , "ForceCubicDimensions", "AllowDuplicatePickupsSameDay", "ForceWeight", "EnableCustomerAuthToLeave", "EnableCustomerReDelDate",
                        "ForceDescriptionFromList", "OverrideDefaultDescriptionList", "ForcePickupTimeForPickupRequests", "NextConsignmentNumber",
                         "NextSsccNumber", "FinancePriceStartDate", "FinanceFornightlyWeekEnd", "LimitCustomerToTheirAddressBook", "ForcePickupCloseTimePickupRequests",
                         "ForceDeliveryCloseTimeRequests", "AllowDuplicatePickupsSameDay", "SearchSenderReferenceForBarcode", "DeviceAllowVehicleDetailViewEdit",
                         "IncludeDgCoverInConsignments", "VehicleMaintHourRate", "CustomerManifestAutoGeneratePickupRequest", "DefaultPickupIfSenderDetailsAltered", "DefaultPickupAlways", "AgentManifestsGroupByCustomer",
                         "DangerousGoodsAdditionalServiceLinkId",
                        "ForceCustomerInConsignments", "ForceServiceTypeInConsignments", "ForwardDateConsignmentIfWeekend", "AlwaysUseCustomerWeightForFinance", "LimitSingleDailyManifestOnly", "SkipManifestIfConDatedPriorToday", "TaxiTruckOnCreation", "AgentManifestGroupByLabelZone",
                        "HideMapInTrackingPublic","IgnoreSpecialInstAutoComplete", "HideFileInTrackingPublic", "ForceSupplierAgent", "ForceItemContentDescription", "AutoLinkLinehaulManifestToConsignment", "TrailerCountInLinehaul",
                        "HideETAFromCustomers","DoNotRunDimsSafety", "BarcodeSscc", "ConsignmentNumberGs1CheckDigit", "YourSecurityControlsAllFinance","IncludeDgCoverInLinehaulManifests",
                        "DifotIgnoresTime","DeviceDontAllowEasyMarkFullDelivery","DeviceWarnDriverOnsite15min","ValidateDelBookingTimeTransitTimes","ValidateCreationAgainstLabelZone", "TicketCategoryRequired",
                        "AllowPrepaidTopupInCreationPage","CustomerTopupBalanceTrig","CustomerTopupAmount", "ForceSenderReference","ForceReceiverReference","ForceEquipIfLinkedFreight",
                        "PickupDeliveryFixedTimeRange","TermsConditionsAckUrl", "PriceSummaryExTax", "CustomerEditUntilAssign", "AgentManifestNewForDifferentAddress", "ForceDeliveryTimeRequests",
                        "CustomerManifestGroupServiceLvl","DefaultRecAsResi","ShowSignReq","DefaultPickupAlways","DisableAPICreation","ShowDriverPhoneTo3rdPty", "ManualAnyAgent",
                        "ValidateCreationBookingPublicHol", "PickupFutileReqRev","LimitStaffToCustomerAddr","UploadFileCon","UploadFileConCreate","ConsolidateScans","AddrAutoComInCreation", "AdvancedTicket",
                        "IgnoreSpecialInstAddressUpdate", "DisplayWeightPerItem", "ShowCubicWeight", "ShowReWeightToCust", "ShowReWeightToStaff", "DefaultCubicMulti", "ForceSenderAddress", "ForceReceiverAddress", "ShowThirdPartyCharge", "ConEntryRoundQtyUp",
                        "EnableAPIAddSer","EnableAPIFieldUpd", "TvAgntIgnoreDims", "HideSigCustomer", "HideGenCustomer", "LockConAgtMan", "AllowAddSerEditAlways", "IndemnityAckUrl", "FrcSendCont", "FrcSendPh", "FrcSendEm", "FrcRecCont", "FrcRecPh", "FrcRecEm"
                             ))
                        {
                            // Boolean override settings accept either "true" or "false" directly,
                            // or a three-way choice from a drop-down.
                            if (StringExtensions.IsEqual(fieldName,
                                "ForceCustomerInConsignments", "ForceServiceTypeInConsignments", "ForceCubicDimensions", "ForceWeight", "AllowDuplicatePickupsSameDay",
                        "ForceDescriptionFromList", "SearchSenderReferenceForBarcode", "AllowDuplicatePickupsSameDay", "ForcePickupTimeForPickupRequests",
                         "LimitCustomerToTheirAddressBook", "EnableCustomerAuthToLeave", "EnableCustomerReDelDate", "ForcePickupCloseTimePickupRequests",
                         "ForceDeliveryCloseTimeRequests", "DeviceAllowVehicleDetailViewEdit", "IncludeDgCoverInConsignments", "CustomerManifestAutoGeneratePickupRequest", "DefaultPickupIfSenderDetailsAltered", "DefaultPickupAlways",
                          "ForwardDateConsignmentIfWeekend", "AlwaysUseCustomerWeightForFinance", "LimitSingleDailyManifestOnly", "SkipManifestIfConDatedPriorToday", "TaxiTruckOnCreation", "HideMapInTrackingPublic", "HideFileInTrackingPublic",
                          "ForceSupplierAgent", "ForceItemContentDescription", "AutoLinkLinehaulManifestToConsignment", "HideETAFromCustomers","DoNotRunDimsSafety", "IgnoreSpecialInstAutoComplete", "BarcodeSscc", "ConsignmentNumberGs1CheckDigit", "YourSecurityControlsAllFinance",
                          "IncludeDgCoverInLinehaulManifests","DifotIgnoresTime","DeviceDontAllowEasyMarkFullDelivery","DeviceWarnDriverOnsite15min", "ValidateDelBookingTimeTransitTimes","ValidateCreationAgainstLabelZone", "TicketCategoryRequired", "AllowPrepaidTopupInCreationPage",
                          "ForceSenderReference","ForceReceiverReference","ForceEquipIfLinkedFreight",
                        "PickupDeliveryFixedTimeRange", "CustomerEditUntilAssign", "ForceDeliveryTimeRequests","DefaultRecAsResi","ShowSignReq","DefaultPickupAlways", "ShowDriverPhoneTo3rdPty","ValidateCreationBookingPublicHol",
                        "PickupFutileReqRev", "LimitStaffToCustomerAddr","UploadFileCon","UploadFileConCreate","ConsolidateScans","AddrAutoComInCreation","AdvancedTicket","IgnoreSpecialInstAddressUpdate",
                        "DisplayWeightPerItem", "ShowCubicWeight", "ShowReWeightToCust", "ShowReWeightToStaff", "ForceSenderAddress", "ForceReceiverAddress", "ShowThirdPartyCharge", "ConEntryRoundQtyUp", "EnableAPIAddSer","EnableAPIFieldUpd",
                        "TvAgntIgnoreDims", "HideSigCustomer", "HideGenCustomer",  "LockConAgtMan", "AllowAddSerEditAlways", "FrcSendCont", "FrcSendPh", "FrcSendEm", "FrcRecCont", "FrcRecPh", "FrcRecEm"
                            ))
                            {
                                //here we want a drop down to enter the actual boolean or inherit?...
                                if (!val.ToLower().IsEqual("true", "false"))
                                {

                                    // EnableOverride stores true, DisableOverride stores false and
                                    // InheritDefault stores null, so the setting falls back to a
                                    // default. Any other text leaves the property unchanged.
                                    if (val == "EnableOverride")
                                    {
                                        tmClSe.MergeProperty(fieldName, true);
                                    }
                                    else if (val == "DisableOverride")
                                    {
                                        tmClSe.MergeProperty(fieldName, false);
                                    }
                                    else if (val == "InheritDefault")
                                    {
                                        tmClSe.MergeProperty(fieldName, null);
                                    }
                                }
                                else
                                {
                                    //all hard set... default, or false inherit same as ""
                                    tmClSe.MergeProperty(fieldName, (val.ToLower() == "true" ? true : false));

                                }
                                // The description lookup cache of LcId is cleared after every
                                // boolean edit. Two settings also clear their own feature caches.
                                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientCutomerDescriptionLookupList, LcId.ToString());
                                if(fieldName == "AllowPrepaidTopupInCreationPage")
                                {
                                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetPerPaidBalanceHtmlDiv, securityDto.IdClient.ToString() + "_" + LcId.ToString());
                                }
                                else if (fieldName == "AdvancedTicket")
                                {
                                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.AdvancedTickets, securityDto.IdClient.ToString());
                                }
                            }
                            else if (StringExtensions.IsEqual(fieldName, "TermsConditionsAckUrl"))
                            {
                                if(val.Trim() !="" && !val.Trim().ToLower().StartsWith("http")) { val = "http://" + val.Trim(); }
                                tmClSe.TermsConditionsAckUrl = val;
                            }
                            else if (StringExtensions.IsEqual(fieldName, "IndemnityAckUrl"))
                            {
                                if (val.Trim() != "" && !val.Trim().ToLower().StartsWith("http")) { val = "http://" + val.Trim(); }
                                tmClSe.IndemnityAckUrl = val;
                            }
                            else if (StringExtensions.IsEqual(fieldName, "DefaultCubicMulti"))
                            {
                                // A blank multiplier leaves the old value. Unreadable text stores
                                // 0 through ToDecimal's fallback.
                                if (val.Trim() != string.Empty)
                                {
                                    tmClSe.DefaultCubicMulti = StringExtensions.ToDecimal(val.Trim(), 0);
                                }
                            }
                            else if (StringExtensions.IsEqual(fieldName, "TrailerCountInLinehaul"))
                            {
                                // Trailer count uses 2 as the fallback argument to ToInt and is
                                // capped at 4. For example, "9" is stored as 4 and "x" as 2.
                                int tmTrl = StringExtensions.ToInt(val, 2);
                                if (tmTrl > 4)
                                {
                                    tmTrl = 4;
                                }
                                tmClSe.TrailerCountInLinehaul = tmTrl;
                            }
                            else if (StringExtensions.IsEqual(fieldName, "DangerousGoodsAdditionalServiceLinkId"))
                            {
                                // Only a positive id sets the dangerous-goods charge link.
                                // Anything else clears it to null, and its cache entry is dropped
                                // in both cases.
                                Int64 tmLnk = StringExtensions.ToLong(val, 0);
                                if (tmLnk > 0)
                                {
                                    tmClSe.DangerousGoodsAdditionalServiceLinkId = tmLnk;
                                }
                                else
                                {
                                    tmClSe.DangerousGoodsAdditionalServiceLinkId = null;
                                }
                                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientDangerousGoodsExtraChargeLink, LcId.ToString());
                            }
                            else if (StringExtensions.IsEqual(fieldName, "FinancePriceStartDate"))
                            {
                                // The price start date must match the user's short date pattern
                                // exactly. A date above DateTime.MinValue is stored and both
                                // pre-tax start-date caches are cleared.
                                string dtFormat = securityDto.Culture.DateTimeFormat.ShortDatePattern;
                                DateTime dtPA = DateTime.MinValue;
                                dtPA = DateTime.ParseExact(val, dtFormat, System.Globalization.CultureInfo.InvariantCulture);
                                if (dtPA > DateTime.MinValue)
                                {
                                    tmClSe.FinancePriceStartDate = dtPA;
                                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientPreTaxPriceStartDate, cl1.IdClient.ToString());
                                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientPreTaxPriceStartDateClientOnly, cl1.IdClient.ToString());
                                }
                            }
                            else if (StringExtensions.IsEqual(fieldName, "CustomerTopupBalanceTrig", "CustomerTopupAmount"))
                            {
                                // Top-up trigger and amount are decimals clamped at 0. For
                                // example, "-20" is stored as 0.
                                decimal tmDc = StringExtensions.ToDecimal(val, 0);
                                if (tmDc < 0) { tmDc = 0; }
                                tmClSe.MergeProperty(fieldName, tmDc);
                            }
                            else if (StringExtensions.IsEqual(fieldName, "FinanceFornightlyWeekEnd"))
                            {

                                string dtFormat = securityDto.Culture.DateTimeFormat.ShortDatePattern;
                                DateTime dtPA = DateTime.MinValue;
                                dtPA = DateTime.ParseExact(val, dtFormat, System.Globalization.CultureInfo.InvariantCulture);
                                if (dtPA > DateTime.MinValue)
                                {

                                    // cant be a date time in then past
                                    if (dtPA < DateTime.Today) { dtPA = DateTime.Today; }
                                    if (dtPA > DateTime.Today.AddDays(14)) { dtPA = DateTime.Today; }
                                    // just loop until we hit the friday... its the week end afterall and day numbers screw up as non started at monday...
                                    while (dtPA.DayOfWeek != DayOfWeek.Friday)
                                    {
                                        dtPA = dtPA.AddDays(1);
                                    }
                                    tmClSe.FinanceFornightlyWeekEnd = dtPA;
                                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetNextFinanceFortnightlyClose, cl1.IdClient.ToString());
                                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientPreTaxPriceStartDateClientOnly, cl1.IdClient.ToString());
                                }

                            }
                            else if (StringExtensions.IsEqual(fieldName, "NextConsignmentNumber")) //id controlled in same box to consign prefix, change that and this is reset to start at one...
                            {
                                // The counter key uses the current consignment prefix, or the
                                // client id when there is no prefix, so each prefix keeps its own
                                // next number.
                                string prfx = tmClSe.ConsignmentPrefix;

                                string tmStg = ClientSettingsNames.NextConsignmentNumber.ToString() + "_" + prfx;
                                if (prfx == string.Empty)
                                {
                                    tmStg = ClientSettingsNames.NextConsignmentNumber.ToString() + "_" + cl1.IdClient.ToString();
                                }
                                int tmOc = StringExtensions.ToInt(val, 0);
                                // Zero is accepted to restart numbering, and ToInt's fallback of 0
                                // means unreadable text also restarts it. The setting is written
                                // under the caller's client.
                                if (tmOc >= 0) //allow 0, resets to start job numbers when prefix changed...
                                {
                                    ClientSettingsHelper.SetInt(securityDto.IdClient, tmStg, tmOc);
                                }
                            }
                            else if (StringExtensions.IsEqual(fieldName, "NextSsccNumber")) //id controlled in same box to consign prefix, change that and this is reset to start at one...
                            {
                                // The SSCC counter is keyed by the barcode prefix and stored as a
                                // long. Any value from 0 up is written under the caller's client.
                                string prfx = tmClSe.BarcodePrefix;

                                string tmStg = ClientSettingsNames.NextSsccNumber.ToString() + "_" + prfx;

                                Int64 tmOc = StringExtensions.ToLong(val, 0);
                                if (tmOc > -1) //allow 0, resets to start job numbers when prefix changed...
                                {
                                    ClientSettingsHelper.SetLong(securityDto.IdClient, tmStg, tmOc);
                                }
                            }
                            else if (StringExtensions.IsEqual(fieldName, "VehicleMaintHourRate"))
                            {
                                tmClSe.VehicleMaintHourRate = StringExtensions.ToDecimal(val, 0);
                            }
                            else
                            {
                                // Remaining settings in the inner list are stored as a boolean:
                                // "true" in any case is true and anything else is false.
                                tmClSe.MergeProperty(fieldName, (val.ToLower() == "true" ? true : false));
                            }

                            if (StringExtensions.IsEqual(fieldName, "OverrideDefaultDescriptionList"))
                            {
                                // After a change to OverrideDefaultDescriptionList,
                                // UpdateOverrideDefaultDescriptionList receives LcId, whether it
                                // is a customer, and the new setting value.
                                UpdateOverrideDefaultDescriptionList(LcId, isCustomer, tmClSe.OverrideDefaultDescriptionList);
                            }
                        }
                        else if (fieldName.Equals("InvoicePdfPwd"))
                        {
                            tmClSe.InvoicePdfPwd = val.ToString();
                        }
                        else if (StringExtensions.IsEqual(fieldName, "TransitDaysAdd"))
                        {
                            tmClSe.TransitDaysAdd = StringExtensions.ToInt(val, 0);
                        }
                        else if (StringExtensions.IsEqual(fieldName, "LinkFreightReportManifestToCustomerIdClient"))
                        {
                            //link to customer needs to look up the number and then save the idclient...
                            Client tmpCl = ClientHelper.GetCustomerClientFromName(securityDto.IdClient, val);
                            if (tmpCl != null)
                            {
                                tmClSe.LinkFreightReportManifestToCustomerIdClient = tmpCl.IdClient;
                            }
                            else
                            {
                                tmClSe.LinkFreightReportManifestToCustomerIdClient = 0; //reset
                            }

                        }
                        else if (StringExtensions.IsEqual(fieldName, "ConsignmentPrefix"))
                        {
                            //just in case was previously set...
                            tmClSe.ConsignmentPrefix = val.ToUpper() + (val.Trim().ToUpper() == "IGNORE" ? cl1.IdClient.ToString() : "");
                        }
                        else if (StringExtensions.IsEqual(fieldName, "DefaultConsignmentReceiverAddress", "DefaultConsignmentSenderAddress", "ManifestPrefix", "BarcodeFormat", "BarcodePrefix"))
                        {
                            // These address, prefix and format fields are copied into the settings
                            // as plain strings.
                            tmClSe.MergeProperty(fieldName, val);
                        }
                        else if (StringExtensions.IsEqual(fieldName, "CustomerManifestAutoCloseTime"))
                        {
                            //they set a new time, so clear any instance of it being run last...
                            cl1.ClientAutoCloseCustomerManifestLast = null;
                            tmClSe.MergeProperty(fieldName, HelperMethods.ConvertDateTimeString(DateTime.Today.ToString("dd/MM/yyyy") + " " + val, securityDto.TimeCulture));
                        }
                        else if (StringExtensions.IsEqual(fieldName, "FreightReportManifestAutoCloseTime"))
                        {
                            //they set a new time, so clear any instance of it being run last...
                            cl1.ClientAutoCloseFreightReportManifestLast = null;
                            tmClSe.MergeProperty(fieldName, HelperMethods.ConvertDateTimeString(DateTime.Today.ToString("dd/MM/yyyy") + " " + val, securityDto.TimeCulture));
                        }
                        else if (StringExtensions.IsEqual(fieldName, "CustomerManifestPickupDefaultReadyTime"))
                        {
                            tmClSe.MergeProperty(fieldName, HelperMethods.ConvertDateTimeString(DateTime.Today.ToString("dd/MM/yyyy") + " " + val, securityDto.TimeCulture));
                        }
                        else if (StringExtensions.IsEqual(fieldName, "PickupsOverdueHoursInAllocation"))
                        {
                            tmClSe.PickupsOverdueHoursInAllocation = StringExtensions.ToDecimal(val, 0);
                        }
                        else if (StringExtensions.IsEqual(fieldName, "DefaultWeightUom", "DisplayWeightUom"))
                        {
                            // Units of measure and currency are read as enum member names from
                            // val.
                            tmClSe.MergeProperty(fieldName, val.ToEnum<WeightUom>());
                        }
                        else if (StringExtensions.IsEqual(fieldName, "DefaultLengthUom", "DisplayLengthUom"))
                        {
                            tmClSe.MergeProperty(fieldName, val.ToEnum<LengthUom>());
                        }
                        else if (StringExtensions.IsEqual(fieldName, "CurrencyClientCharges"))
                        {
                            tmClSe.MergeProperty(fieldName, val.ToEnum<CurrencyType>());
                        }
                        else if (StringExtensions.IsEqual(fieldName, "MinConsignmentLength"))
                        {
                            // Minimum lengths keep the current value when val is not a number,
                            // because that value is the fallback passed to ToInt.
                            tmClSe.MinimumConsignmentNoteLength = StringExtensions.ToInt(val, tmClSe.MinimumConsignmentNoteLength);
                        }
                        else if (StringExtensions.IsEqual(fieldName, "MinManifestLength"))
                        {
                            tmClSe.MinManifestLength = StringExtensions.ToInt(val, tmClSe.MinManifestLength);
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ResetConsignmentIfAssignedAfterCreation"))
                        {
                            tmClSe.ResetConsignmentIfAssignedAfterCreation = val.ToLower() == "true" ? true : false;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ForceConPrintOnCreation"))
                        {
                            tmClSe.ForceConPrintOnCreation = val.ToLower() == "true" ? true : false;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ForceLabelPrintOnCreation"))
                        {
                            tmClSe.ForceLabelPrintOnCreation = val.ToLower() == "true" ? true : false;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "AdditionalServicesRequireApproval"))
                        {
                            tmClSe.AdditionalServicesRequireApproval = val.ToLower() == "true" ? true : false;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "NoDelayInUnknownScanEdi"))
                        {
                            tmClSe.NoDelayInUnknownScanEdi = val.ToLower() == "true" ? true : false;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "CustomerAccountOnHold"))
                        {
                            tmClSe.CustomerAccountOnHold = val.ToLower() == "true" ? true : false;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "AgentNotAuthorizedToCreatedConsignments"))
                        {
                            // AgentNotAuthorizedToCreatedConsignments is stored in the settings
                            // property TvAgentNotAllowedCreateJobs.
                            tmClSe.TvAgentNotAllowedCreateJobs = val.ToLower() == "true" ? true : false;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ClientEmailAddressPasswordReset"))
                        {
                            tmClSe.ClientEmailAddressPasswordReset = val;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "DefaultInvoiceCloseRule"))
                        {
                            // Invoice defaults use a paired flag. InheritDefault sets the
                            // ClientAgentDefaultToSystem flag to true; any other value clears the
                            // flag and stores the parsed enum.
                            if (val == "InheritDefault")
                            {
                                tmClSe.MergeProperty("ClientAgentDefaultToSystem_InvoiceCloseRule", true);
                            }
                            else
                            {
                                tmClSe.MergeProperty("ClientAgentDefaultToSystem_InvoiceCloseRule", false);
                                tmClSe.MergeProperty(fieldName, val.ToEnum<InvoiceGroupRuleDateCloseType>());
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "DefaultInvoiceCreateRule"))
                        {
                            if (val == "InheritDefault")
                            {
                                tmClSe.MergeProperty("ClientAgentDefaultToSystem_InvoiceCreateRule", true);
                            }
                            else
                            {
                                tmClSe.MergeProperty("ClientAgentDefaultToSystem_InvoiceCreateRule", false);
                                tmClSe.MergeProperty(fieldName, val.ToEnum<InvoiceGroupRuleDateCreatedType>());
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "DefaultInvoiceCreateRuleAdditional"))
                        {
                            if (val == "InheritDefault")
                            {
                                tmClSe.MergeProperty("ClientAgentDefaultToSystemAdditional_InvoiceCreateRule", true);
                            }
                            else
                            {
                                tmClSe.MergeProperty("ClientAgentDefaultToSystemAdditional_InvoiceCreateRule", false);
                                tmClSe.MergeProperty(fieldName, val.ToEnum<InvoiceGroupRuleDateCreatedTypeAdditional>());
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "DefaultInvoiceDueDate"))
                        {
                            if (val == "InheritDefault")
                            {
                                tmClSe.MergeProperty("ClientAgentDefaultToSystem_InvoiceDueDate", true);
                            }
                            else
                            {
                                tmClSe.MergeProperty("ClientAgentDefaultToSystem_InvoiceDueDate", false);
                                tmClSe.MergeProperty(fieldName, val.ToEnum<InvoiceDueDateType>());
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "DefaultWhenToInvoiceService"))
                        {
                            if (val == "InheritDefault")
                            {
                                tmClSe.MergeProperty("ClientAgentDefaultToSystem_WhenToInvoiceService", true);
                            }
                            else
                            {
                                tmClSe.MergeProperty("ClientAgentDefaultToSystem_WhenToInvoiceService", false);
                                tmClSe.MergeProperty(fieldName, val.ToEnum<InvoiceProcessType>());
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "DefaultAllowPrepaidTopupInCreationPage"))
                        {
                            if (val == "InheritDefault")
                            {
                                tmClSe.AllowPrepaidTopupInCreationPage = null;
                            }
                            else
                            {
                                tmClSe.AllowPrepaidTopupInCreationPage = StringExtensions.ToBool(val, false);
                            }
                        }
                        else
                        {

                            // Any other listed setting is copied in as its raw string.
                            tmClSe.MergeProperty(fieldName, val);
                        }
                        // The whole settings object is serialized back onto the client. The cached
                        // settings for LcId are dropped after the Save.
                        cl1.ClientSetupSettings = tmClSe.Serialize();
                        needUpdCache = true;
                    } //end of setup settings handler
                    else
                    {
                        //translate some client fields..
                        if (StringExtensions.IsEqual(fieldName, "CustomerIsPrePaid"))
                        {
                            // Prepaid and VIP flags are columns on the client row. Each clears its
                            // own cache entry for the client.
                            cl1.CustomerIsPrePaid = val.ToLower() == "true" ? true : false;
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientCustomerPrePaidStatus, cl1.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ClientVip"))
                        {
                            cl1.ClientVip = val.ToLower() == "true" ? true : false;
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientVip, cl1.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ClientNameAka"))
                        {
                            cl1.ClientNameAka = val.ConvertToDatabaseAkaString();
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ClientExpectedMontlyTrade"))
                        {
                            cl1.ClientExpectedMontlyTrade = StringExtensions.ToDecimal(val, 0);
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ClientAgentHeadportIdZone") && val == "0")
                        {
                            cl1.ClientAgentHeadportIdZone = null;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "ClientName"))
                        {
                            if (isAgent)
                            {
                                ClientQuery tmCl = new ClientQuery("q1");
                                tmCl.Select(tmCl.IdClient);
                                tmCl.Where(tmCl.ClientName.Equal(val), tmCl.IdClient.NotEqual(LcId), tmCl.ClientSystemStatus.NotEqual((int)ClientSystemStatus.Deleted));
                                AgentClientMapQuery tmAg = new AgentClientMapQuery("q2");
                                tmAg.Where(tmAg.IdClient.Equal(securityDto.IdClient), tmAg.AgentIdClient.In(tmCl), tmAg.Status.NotEqual((int)AgentClientMapStatus.Deleted));
                                if (tmAg.GetRecordCount() > 0)
                                {
                                    return "Invalid";
                                }
                            }
                            else if (isCustomer && LcId != securityDto.IdClient) // need to be able to edit primary client, but the duplicate name validatio is killing this...
                            {
                                ClientQuery tmCl = new ClientQuery("q1");
                                tmCl.Select(tmCl.IdClient);
                                tmCl.Where(tmCl.ClientName.Equal(val), tmCl.IdClient.NotEqual(LcId), tmCl.ClientSystemStatus.NotEqual((int)ClientSystemStatus.Deleted));
                                CustomerClientMapQuery tmCu = new CustomerClientMapQuery("q2");
                                tmCu.Where(tmCu.IdClient.Equal(securityDto.IdClient), tmCu.CustomerIdClient.In(tmCl), tmCu.Status.NotEqual((int)CustomerClientMapStatus.Deleted));
                                if (tmCu.GetRecordCount() > 0)
                                {
                                    return "Invalid";
                                }
                            }
                            cl1.ClientName = val;
                        }
                        else if (StringExtensions.IsEqual(fieldName, "AccountsManagerIdUser", "CustomerServiceManagerIdUser", "SalesManagerIdUser"))
                        {
                            if (fieldName == "AccountsManagerIdUser")
                            {
                                // Before a manager field changes, the cache entry of the current
                                // manager, keyed "client_manager_type", is dropped. The new
                                // manager's entry is dropped after the Save.
                                if (cl1.AccountsManagerIdUser.GetValueOrDefault(0) > 0)
                                {
                                    string tmCh = string.Format("{0}_{1}_{2}", securityDto.IdClient, cl1.AccountsManagerIdUser.GetValueOrDefault(0), ManagerType.AccountsManager.ToInt());
                                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCustomerLimitedByManager, tmCh);
                                }
                            }
                            else if (fieldName == "CustomerServiceManagerIdUser")
                            {
                                if (cl1.CustomerServiceManagerIdUser.GetValueOrDefault(0) > 0)
                                {
                                    string tmCh = string.Format("{0}_{1}_{2}", securityDto.IdClient, cl1.CustomerServiceManagerIdUser.GetValueOrDefault(0), ManagerType.CustomerServiceManager.ToInt());
                                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCustomerLimitedByManager, tmCh);
                                }
                            }
                            else if (fieldName == "SalesManagerIdUser")
                            {
                                if (cl1.SalesManagerIdUser.GetValueOrDefault(0) > 0)
                                {
                                    string tmCh = string.Format("{0}_{1}_{2}", securityDto.IdClient, cl1.SalesManagerIdUser.GetValueOrDefault(0), ManagerType.SalesManager.ToInt());
                                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCustomerLimitedByManager, tmCh);
                                }
                            }
                            cl1.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(cl1.GetColumnType(fieldName), val, securityDto));
                        }
                        else
                        {
                            // Other client columns are written with val trimmed.
                            cl1.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(cl1.GetColumnType(fieldName), val.Trim(), securityDto));
                        }
                    }
                    cl1.Save();
                    if (needUpdCache)
                    {
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientSetupSettings, LcId.ToString());
                    }
                    // The manager cache key here uses val, the newly assigned user id, so both the
                    // old and new manager lists are refreshed.
                    if (fieldName == "AccountsManagerIdUser")
                    {
                        string tmCh = string.Format("{0}_{1}_{2}", securityDto.IdClient, val, ManagerType.AccountsManager.ToInt());
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCustomerLimitedByManager, tmCh);
                    }
                    else if (fieldName == "CustomerServiceManagerIdUser")
                    {
                        string tmCh = string.Format("{0}_{1}_{2}", securityDto.IdClient, val, ManagerType.CustomerServiceManager.ToInt());
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCustomerLimitedByManager, tmCh);
                    }
                    else if (fieldName == "SalesManagerIdUser")
                    {
                        string tmCh = string.Format("{0}_{1}_{2}", securityDto.IdClient, val, ManagerType.SalesManager.ToInt());
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCustomerLimitedByManager, tmCh);
                    }

                    break;

                case "User":

                    // Users must be linked to the caller's client. Editing someone other than
                    // oneself also needs menu access to the user list page.
                    bool userClientLink = new UserHelper().IsUserLinkedToIdClient(LcId, securityDto.IdClient);
                    if (!userClientLink)
                    {
                        return "Invalid permissions";
                    }
                    //only siteadmin can edit the user panel...
                    if (LcId != securityDto.IdUser && !SecurityHelper.MenuAccessForPageLevelCheck(MenuAccessForPageLevelCheckTopLevel.Home, "Card Files", "/Portal/Cardfiles/Userlist"))
                    {
                        return "Invalid permissions";
                    }
                    if (fieldName == "UserForceArchiveDatabaseGroup")
                    {
                        // The archive group change goes through UserHelper with val as an integer,
                        // using 0 as ToInt's fallback.
                        UserHelper.UpdateUserArchiveDatabaseGroup(LcId, StringExtensions.ToInt(val, 0));
                    }
                    else if (fieldName != "UserBasedHeadportIdZone") //is on the client area - only way user can be edited
                    {
                        User user1 = new User();
                        if (!user1.LoadByPrimaryKey(LcId))
                        {
                            break;
                        }
                        user1.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(user1.GetColumnType(fieldName), val, securityDto));

                        user1.Save();

                        // Name edits clear the cached user name and standing data for LcId.
                        if (StringExtensions.IsEqual(fieldName, "UserFirstName", "UserLastName"))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetUserName, LcId.ToString());
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.UserStandingData, LcId.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, "UserTimeZone"))
                        {
                            // A time-zone edit clears the cached zone, keyed "user_client", and
                            // the cached security object under the user's login name, so the next
                            // request reads the new zone.
                            string tmCh = LcId.ToString() + "_" + securityDto.IdClient;
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetUserTimeZone, tmCh);
                            //in case just edited..
                            string loginToRemove = new UserHelper().GetLoginUserName(LcId);
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.UserSecurityDto, loginToRemove);
                        }
                        else if (StringExtensions.IsEqual(fieldName, "UserMobileNumber"))
                        {
                            string tmCh = securityDto.IdClient.ToString();
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientCompletePhoneList, tmCh);
                        }

                        // Changing the IT-support-only flag refreshes the client's list of
                        // displayed staff.
                        if (fieldName == "UserItSupportOnly")
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientLimitedToDisplayedStaff, securityDto.IdClient.ToString());
                        }
                    }
                    break;

                case "UserClient":
                    UserClient cl3 = new UserClient();
                    // UserClient rows tie a user to a client. The row must load, its user must be
                    // linked to the caller's client, and edits of other users need user-list page
                    // access.
                    if (!cl3.LoadByPrimaryKey(LcId))
                    {
                        return "Invalid";
                    }
                    UserHelper usrH1 = new UserHelper();
                    if (!usrH1.IsUserLinkedToIdClient(cl3.IdUser.GetValueOrDefault(0), securityDto.IdClient))
                    {
                        return "Invalid permissions";
                    }
                    // only siteadmin can edit the user panel...
                    if (cl3.IdUser.GetValueOrDefault(0) != securityDto.IdUser && !SecurityHelper.MenuAccessForPageLevelCheck(MenuAccessForPageLevelCheckTopLevel.Home, "Card Files", "/Portal/Cardfiles/Userlist"))
                    {
                        return "Invalid permissions";
                    }
                    // frmS holds every AlertType member name. A fieldName equal to one of them is
                    // treated as an alert toggle in the settings object.
                    List<string> frmS = new List<string>();
                    string[] item2 = Enum.GetNames(typeof(AlertType));
                    for (int i = 0; i < item2.Length; i++)
                    {
                        string chk = item2[i];
                        frmS.Add(chk);
                    }

                    // and cache
                    string tmCk = cl3.IdUser.GetValueOrDefault(0) + "_" + cl3.IdClient.GetValueOrDefault(0);

                    // The permission cache for this user and client is cleared on every UserClient
                    // edit, before the field is handled.
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.UserPermissionDto, tmCk);

                    if (fieldName == "UserBasedHeadportIdZone")
                    {
                        // The headport zone change clears caches keyed on the old zone before the
                        // new zone is assigned, including the driver version list for that zone.
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetLoginUserHeadportIdZone, tmCk);
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCurrentDriverlist, string.Format("{0}_{1}", cl3.IdClient, 0));

                        if (cl3.UserBasedHeadportIdZone.GetValueOrDefault(0) > 0)
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetDriverMobileVersionsNumbersLastLogin, string.Format("{0}_{1}", cl3.IdClient, cl3.UserBasedHeadportIdZone.GetValueOrDefault(0)));
                        }

                        // Unreadable text stores zone 0. The server-set time is stamped in UTC.
                        Int64 dkey = StringExtensions.ToLong(val, 0);
                        cl3.UserBasedHeadportIdZone = dkey;
                        cl3.UserBasedHeadportIdZoneServerSet = DateTime.UtcNow;
                        // The user's current zone is kept in step with the new headport zone. Any
                        // exception from this copy is swallowed, so the UserClient row is still
                        // saved.
                        try
                        {
                            User tmUse = new User();
                            tmUse.LoadByPrimaryKey(cl3.IdUser.GetValueOrDefault(0));
                            tmUse.UserCurrentIdZone = dkey;
                            tmUse.Save();
                        }
                        catch { }
                    }

                    else if (fieldName == "UserClientMobileEnabled")
                    {
                        // Both "_True" and "_False" driver list cache keys for the current zone
                        // are cleared, so either variant is rebuilt.
                        cl3.UserClientMobileEnabled = val.ToLower() == "true" ? true : false;
                        string key = "{0}_{1}_True";
                        string withZone = string.Format(key, cl3.IdClient.GetValueOrDefault(0), cl3.UserBasedHeadportIdZone.GetValueOrDefault(0));
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCurrentDriverlist, withZone);
                        key = "{0}_{1}_False";
                        withZone = string.Format(key, cl3.IdClient.GetValueOrDefault(0), cl3.UserBasedHeadportIdZone.GetValueOrDefault(0));
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCurrentDriverlist, withZone);
                    }
                    else if (StringExtensions.IsEqual(fieldName, "ShowNewDriverDortanixRequestAlerts", "ShowNewCustomerDortanixRequestAlerts", "ShowNewAgentDortanixRequestAlerts", "LimitConsignSyncStartTime", "LimitConsignSyncEndTime", "MobileUserTypeLogin", "ShowConsignmentCommentFlagAlerts", "ConsolidatePickups", "WmsShowAllWarehouse") || frmS.Contains(fieldName))
                    {
                        // These settings live in the serialized UserClientSettingsDto. A missing
                        // payload starts from a new object, and the cached settings for this
                        // client and user are dropped after the write.
                        UserClientSettingsDto uSet = cl3.UserClientSettingsDto.Deserialize<UserClientSettingsDto>();
                        if (uSet == null)
                        {
                            uSet = new UserClientSettingsDto();
                        }
                        if (frmS.Contains(fieldName))
                        {
                            AlertType tp = fieldName.ToEnum<AlertType>();
                            // An alert type missing from ShowAlerts is added first, then set. For
                            // example, an unseen alert type with val "true" ends up as true.
                            if (!uSet.ShowAlerts.ContainsKey(tp))
                            {
                                uSet.ShowAlerts.Add(tp, false);
                            }
                            uSet.ShowAlerts[tp] = (val.ToLower() == "true" ? true : false);
                        }
                        else if (fieldName == "ShowNewDriverDortanixRequestAlerts")
                        {
                            uSet.ShowNewDriverDortanixRequestAlerts = (val.ToLower() == "true" ? true : false);
                        }
                        else if (fieldName == "ShowNewCustomerDortanixRequestAlerts")
                        {
                            uSet.ShowNewCustomerDortanixRequestAlerts = (val.ToLower() == "true" ? true : false);
                        }
                        else if (fieldName == "ShowNewAgentDortanixRequestAlerts")
                        {
                            uSet.ShowNewAgentDortanixRequestAlerts = (val.ToLower() == "true" ? true : false);
                        }
                        else if (fieldName == "ShowConsignmentCommentFlagAlerts")
                        {
                            uSet.ShowConsignmentCommentFlagAlerts = (val.ToLower() == "true" ? true : false);
                        }
                        else if (fieldName == "ConsolidatePickups")
                        {
                            uSet.ConsolidatePickups = (val.ToLower() == "true" ? true : false);
                        }
                        else if (fieldName == "WmsShowAllWarehouse")
                        {
                            uSet.WmsShowAllWarehouse = (val.ToLower() == "true" ? true : false);
                        }
                        else if (StringExtensions.IsEqual(fieldName, "LimitConsignSyncStartTime", "LimitConsignSyncEndTime"))
                        {
                            DateTime ret = DateTime.MinValue;
                            // Sync window times are stored on today's date, parsed in the user's
                            // culture. Unreadable text stores DateTime.MinValue.
                            ret = HelperMethods.ConvertDateTimeString(DateTime.Today.ToString("dd/MM/yyyy") + " " + val, securityDto.TimeCulture, DateTime.MinValue);
                            uSet.MergeProperty(fieldName, ret);
                        }
                        else if (StringExtensions.IsEqual(fieldName, "MobileUserTypeLogin"))
                        {
                            uSet.MobileUserTypeLogin = val.ToEnum<MobileUserType>();
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientUserMobilePermissionType, string.Format("{0}_{1}", cl3.IdClient.GetValueOrDefault(0), cl3.IdUser.GetValueOrDefault(0)));
                        }
                        cl3.UserClientSettingsDto = uSet.Serialize();
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetUserClientSettingsDto, string.Format("{0}_{1}", cl3.IdClient.GetValueOrDefault(0), cl3.IdUser.GetValueOrDefault(0)));
                    }
                    else
                    {
                        cl3.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(cl3.GetColumnType(fieldName), val, securityDto));
                    }
                    cl3.Save();
                    // Changing the sales manager limit override clears the sales manager
                    // customer-list cache for this user.
                    if (fieldName == "UserClientIgnoreSalesManagerLimits")
                    {
                        string tmCh = string.Format("{0}_{1}_{2}", cl3.IdClient.GetValueOrDefault(0), cl3.IdUser.GetValueOrDefault(0), ManagerType.SalesManager.ToInt());
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCustomerLimitedByManager, tmCh);
                    }

                    break;


                case "RouteTable":
                    RouteTable rtl = new RouteTable();
                    if (!rtl.LoadByPrimaryKey(LcId))
                    {
                        return "Invalid";
                    }
                    if (rtl.IdClient.GetValueOrDefault(0) != securityDto.IdClient)
                    {
                        return "Invalid permissions";
                    }
                    if (StringExtensions.IsEqual(fieldName, "RouteTableType"))
                    {
                        // Only RouteTableType is translated: "true" gives LinkingRoute and
                        // anything else gives FullRoute. Other field names save the row unchanged.
                        rtl.RouteTableType = val.ToLower() == "true" ? (int)RouteTableType.LinkingRoute : (int)RouteTableType.FullRoute;
                    }
                    rtl.Save();
                    break;


                case "Device":
                    Device dv = new Device();
                    if (!dv.LoadByPrimaryKey(LcId))
                    {
                        return "Invalid";
                    }
                    // A device with no current client is treated as belonging to the caller's
                    // client for this test.
                    if (dv.DeviceCurrentIdClient.GetValueOrDefault(securityDto.IdClient) != securityDto.IdClient)
                    {
                        return "Invalid permissions";
                    }
                    // Device columns are set from the raw string, without ImportTools conversion.
                    dv.SetColumn(fieldName, val);
                    dv.Save();
                    break;

                case "ClientSettings":
                    if (StringExtensions.IsEqual(fieldName,
                        ClientSettingsNames.CheckSuburbZonesBeforeZoneMaps.ToString(),
                        ClientSettingsNames.EnableEquipmentControlModule.ToString(),
                        ClientSettingsNames.EnableVehicleMonitorModule.ToString(),
                        ClientSettingsNames.EnablePriceModuleModule.ToString(),
                        ClientSettingsNames.EnableOptimalRouteModule.ToString(),
                        ClientSettingsNames.EnableChat.ToString(),
                        ClientSettingsNames.EnableChatCustomer.ToString(),
                        ClientSettingsNames.LimitCustomerChatToGroupList.ToString(),
                        ClientSettingsNames.Menu2017StyleEnabled.ToString(),
                        ClientSettingsNames.EnableSmsFramework.ToString(),
                        ClientSettingsNames.PickupAllocationToIncludeDeliveries.ToString(),
                        ClientSettingsNames.PickupAllocation2Stage.ToString(),
                        ClientSettingsNames.EnableChatForMobile.ToString(),
                        ClientSettingsNames.EnableChatBetweenMobile.ToString()
                        
                        ))
                    {
                        // These module switches are stored as booleans under the caller's client.
                        // Most also clear their module cache entry, and some clear the caller's
                        // menu cache too.
                        ClientSettingsHelper.SetBool(securityDto.IdClient, fieldName, (val.ToLower() == "true" ? true : false));
                        if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.EnableVehicleMonitorModule.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.VehicleControlModuleEnabled, securityDto.IdClient.ToString());
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetUserClientMenuList, securityDto.IdUser.ToString() + "_" + securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.EnableEquipmentControlModule.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.EquipmentControlModuleEnabled, securityDto.IdClient.ToString());
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetUserClientMenuList, securityDto.IdUser.ToString() + "_" + securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.Menu2017StyleEnabled.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.Menu2017StyleEnabled, securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.PickupAllocationToIncludeDeliveries.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.PickupAllocationToIncludeDeliveries, securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.PickupAllocation2Stage.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.PickupAllocation2Stage, securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.EnablePriceModuleModule.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.PriceModuleEnabled, securityDto.IdClient.ToString());
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetUserClientMenuList, securityDto.IdUser.ToString() + "_" + securityDto.IdClient.ToString());
                            // Turning the price module on gives the client a price start date of
                            // yesterday when none is set, that is when it equals
                            // DateTime.MinValue, and clears the pre-tax start-date cache.
                            if (val.ToLower() == "true")
                            {
                                Client tmPr = new Client();
                                tmPr.LoadByPrimaryKey(securityDto.IdClient);
                                ClientSetupSettingsDto clss = tmPr.ClientSetupSettings.Deserialize<ClientSetupSettingsDto>();
                                if (clss == null) { clss = new ClientSetupSettingsDto(); }
                                if (clss.FinancePriceStartDate == DateTime.MinValue)
                                {
                                    clss.FinancePriceStartDate = DateTime.Today.AddDays(-1); //stops stack overflows when no date exists and transactionslip needs it
                                    tmPr.ClientSetupSettings = clss.Serialize();
                                    tmPr.Save();
                                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientPreTaxPriceStartDate, tmPr.IdClient.ToString());

                                }

                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.EnableOptimalRouteModule.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.OptimalRouteModuleEnabled, securityDto.IdClient.ToString());
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetUserClientMenuList, securityDto.IdUser.ToString() + "_" + securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.EnableChat.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.EnableChat, securityDto.IdClient.ToString());
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetUserClientMenuList, securityDto.IdUser.ToString() + "_" + securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.EnableChatCustomer.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.EnableChatCustomer, securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.LimitCustomerChatToGroupList.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.LimitCustomerChatToGroupList, securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.EnableSmsFramework.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.SmsFrameworkEnabled, securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.EnableChatForMobile.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.EnableChatForMobile, securityDto.IdClient.ToString());
                        }
                        else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.EnableChatBetweenMobile.ToString()))
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.EnableChatBetweenMobile, securityDto.IdClient.ToString());
                        }
                    }
                    else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.PickupCloseOffTime.ToString()))
                    {
                        // The pickup close-off time is converted to UTC with the client's own time
                        // zone, not the user's. Unreadable text stores nothing, but the cache is
                        // cleared either way.
                        TimeZoneInfo tz = new ClientHelper().GetClientTimeZone(securityDto.IdClient);
                        DateTime dtPA = DateTime.MinValue;
                        dtPA = HelperMethods.ConvertTimeString(val, securityDto.TimeCulture, DateTime.MinValue);
                        if (dtPA > DateTime.MinValue)
                        {
                            ClientSettingsHelper.SetDateTime(securityDto.IdClient, ClientSettingsNames.PickupCloseOffTime, dtPA.ConvertTimeToUtc(tz));
                        }
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetGlobalPickupCloseOffTime, securityDto.IdClient.ToString());
                    }
                    else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.MetricReportSizes.ToString()))
                    {
                        // Metric report sizes are stored as an integer: "true" stores 1 and
                        // anything else 0.
                        ClientSettingsHelper.SetInt(securityDto.IdClient, fieldName, (val.ToLower() == "true" ? 1 : 0));
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.ReportManagerBlockDefinitionAllowed, securityDto.IdClient.ToString());
                    }

                    else if (StringExtensions.IsEqual(fieldName, "DuoIntegrationKey", "DuoSecretKey", "DuoApiHostName"))
                    {
                        // The three fields share one serialized settings object. Each edit reads
                        // it, sets one of IntegrationKey, SecretKey or ApiHost, and writes the
                        // whole object back.
                        DortaNix.Common.Dto.Duo.DuoApiDto setting = ClientSettingsHelper.GetStringOrDefault(securityDto.IdClient, ClientSettingsNames.DuoApiDto, string.Empty).Deserialize<DortaNix.Common.Dto.Duo.DuoApiDto>();
                        if (setting == null)
                        {
                            setting = new DortaNix.Common.Dto.Duo.DuoApiDto();
                        }
                        switch (fieldName)
                        {
                            case "DuoIntegrationKey":
                                setting.IntegrationKey = val;
                                break;
                            case "DuoSecretKey":
                                setting.SecretKey = val;
                                break;
                            case "DuoApiHostName":
                                setting.ApiHost = val;
                                break;
                        }
                        ClientSettingsHelper.SetString(securityDto.IdClient, ClientSettingsNames.DuoApiDto, setting.Serialize());
                    }
                    else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.FailedEdiImportEmailAlert.ToString()))
                    {
                        // LcId of 0 or less means the caller's own client. Any other LcId must be
                        // an agent linked to the caller.
                        if (LcId <= 0)
                        {
                            LcId = securityDto.IdClient;
                        }
                        if (LcId != securityDto.IdClient && !new AgentHelper().IsClientLinkedToAgentIdClient(securityDto.IdClient, LcId))
                        {
                            return "Invalid permissions";
                        }
                        ClientSettingsHelper.SetString(LcId, fieldName, val);
                    }
                    // these live on the agent
                    else if (StringExtensions.IsEqual(fieldName, ClientSettingsNames.ConsignmentHeadportAssignment.ToString(),
                        ClientSettingsNames.ConsignmentAutoAllocationZones.ToString(),
                        ClientSettingsNames.ConsignmentLinehaulZones.ToString(),
                        ClientSettingsNames.ConsignmentLabelRouteZones.ToString(),
                        ClientSettingsNames.TransitTimesZones.ToString(),
                        ClientSettingsNames.ConsignmentAutoAllocationZones2.ToString(),
                        ClientSettingsNames.ZoneUserAlerts.ToString()))
                    {
                        // Zone-based settings follow the same rule for choosing the target client.
                        // Each clears the master-name cache for that client.
                        if (LcId <= 0)
                        {
                            LcId = securityDto.IdClient;
                        }
                        if (LcId != securityDto.IdClient && !new AgentHelper().IsClientLinkedToAgentIdClient(securityDto.IdClient, LcId))
                        {
                            return "Invalid permissions";
                        }
                        ClientSettingsHelper.SetString(LcId, fieldName, val);
                        if (fieldName == ClientSettingsNames.ConsignmentLinehaulZones.ToString())
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetLinehaulZoneMasterName, LcId.ToString());
                        }
                        else if (fieldName == ClientSettingsNames.ConsignmentHeadportAssignment.ToString())
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetHeadportZoneMasterName, LcId.ToString());
                        }
                        else if (fieldName == ClientSettingsNames.ConsignmentLabelRouteZones.ToString())
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetLabelRouteZoneMasterName, LcId.ToString());
                        }
                        else if (fieldName == ClientSettingsNames.ZoneUserAlerts.ToString())
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetZoneUserAlertsMasterName, LcId.ToString());
                        }
                        else if (fieldName == ClientSettingsNames.TransitTimesZones.ToString())
                        {
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetTransitTimesZonesMasterName, LcId.ToString());
                        }
                    }
                    else if (StringExtensions.IsEqual(fieldName, "DortanixSmsAutoChargeAmount", "DortanixSmsWarningBalance"))
                    {
                        DortanixRatesQuery trvR = new DortanixRatesQuery();
                        // SMS rate fields are written only when LcId is the caller's own client;
                        // otherwise the case ends with "e".
                        if (LcId != securityDto.IdClient) { break; } //as otherwise the query fails with br because its not the ID client
                        trvR.Where(trvR.IdClient.Equal(LcId));
                        DortanixRatesCollection trvRC = new DortanixRatesCollection();
                        trvRC.Load(trvR);
                        if (trvRC.Count > 0)
                        {
                            trvRC[0].SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(trvRC[0].GetColumnType(fieldName), val, securityDto));
                            trvRC[0].Save();
                            // The rates cache key joins the client id with the ticks of today's
                            // UTC date, so only today's entry is cleared.
                            string tmCh = trvRC[0].IdClient.ToString() + "_" + DateTime.UtcNow.Date.Ticks.ToString();
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientDortanixRates, tmCh);
                        }
                    }
                    else
                    {
                        ClientSettingsHelper.SetString(securityDto.IdClient, fieldName, val);
                    }
                    break;

                case "DeviceClientSettings":
                    DeviceClientSettings dev1 = new DeviceClientSettings();
                    if (!dev1.LoadByPrimaryKey(LcId))
                    {
                        return "Invalid";
                    }
                    if (dev1.IdClient.GetValueOrDefault(0) != securityDto.IdClient)
                    {
                        return "Invalid permissions";
                    }
                    // Device override fields accept a three-way value. DisableOverride becomes
                    // "False", EnableOverride becomes "True" and InheritDefault becomes null, and
                    // the result is converted to the column type below.
                    if (val != null && StringExtensions.IsEqual(fieldName, true, new string[] { "DeviceAllowQuickLogin", "DeviceAllowNavigationDirections",
                        "DeviceLiveScansWhenLoading", "DeviceForceLoginPage", "DeviceExtraChargesBeforeSignature", "DeviceAllowSubDockets", "DeviceEnableTimeZoneSet", "DeviceUpdateLatestVersion",
                        "DeviceAllowDeleteFromLoadVehicle", "DeviceLoadViaItemScans", "DeviceCaptureFailedOnDeliveryScans","DeviceAllowDuplicateScans","DeviceAllowClearFromDeliveryPage","DeviceForceVehicleLogin",
                        "DeviceForcePasswordClear","DeviceAllowLoadViaDelPage", "DeviceAllowLoadViaConNum", "DeviceSearchConsignmentOverManifest", "DeviceAllowReBarcode", "DeviceAllowReWeights",
                        "DeviceAllowReWeightsPU", "DeviceAllowEquipmentModule", "DeviceAllowVehicleMonitorModule", "DeviceAllowOptimalRouteModule","DeviceValidateLinehaulScans","DeviceValidateDepotInScans",
                        "DeviceEnableHeadportSet", "DeviceAllowVehicleDetailViewEdit","DeviceDisableScanLoadRetrevial", "DeviceWarnScanLoadRetrevial","DeviceMonitorDriverEquipment",
                        "DeviceAllowEasyReturnDepotCons","DeviceFormBeforeReturnDepot","DeviceLimitLinehaulToAssignVeh","DeviceValidateAllScans","DeviceDontAllowEasyMarkFullDelivery","DeviceWarnDriverOnsite15min",
                        "DeviceCaptBarcodesInSub"
                        
                        }))
                    {
                        switch (val.ToString().ToEnum<DeviceOverrideValues>())
                        {
                            case DeviceOverrideValues.DisableOverride:
                                val = "False";
                                break;

                            case DeviceOverrideValues.EnableOverride:
                                val = "True";
                                break;

                            case DeviceOverrideValues.InheritDefault:
                                val = null;
                                break;

                            default:
                                break;
                        }
                    }
                    dev1.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(dev1.GetColumnType(fieldName), val, securityDto));
                    dev1.Save();
                    // The mobile settings cache key is "client_device". The search-over-manifest
                    // field also clears its own entry.
                    string tmC1 = dev1.IdClient.GetValueOrDefault(0).ToString() + "_" + dev1.IdDevice.GetValueOrDefault(0).ToString();

                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetDeviceClientMobileSettings, tmC1);
                    if (fieldName == "DeviceSearchConsignmentOverManifest")
                    {
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.SearchConsignmentBeforeManifest, tmC1);
                    }
                    break;

                case "ClientMobileSettings":
                    ClientMobileSettingsQuery cms = new ClientMobileSettingsQuery();
                    cms.Where(cms.IdClient.Equal(securityDto.IdClient));
                    ClientMobileSettingsCollection cmsC = new ClientMobileSettingsCollection();
                    cmsC.Load(cms);
                    // Only the first mobile settings row of the caller's client is edited. Without
                    // a row nothing is stored.
                    if (cmsC.Count > 0)
                    {
                        ClientMobileSettings cmsCN = cmsC[0];
                        if (StringExtensions.IsEqual(fieldName,
                            "AssignmentDeliveryOnlyOnExpectedDeliveryDate",
                            "ClientOptimalRouteDropTime",
                            "LimitConsignSyncStartTime",
                            "LimitConsignSyncEndTime",
                            "ClientMobileAllowOptimalRoute",
                            "ShutDownApplication",
                            "ConsolidatePickups"
                            ))
                        {
                            // These listed fields are kept in the serialized
                            // ClientModuleOtherSettingsDto rather than in columns.
                            ClientModuleOtherSettingsDto otherCMS = cmsCN.ClientModuleOtherSettingsDto.Deserialize<ClientModuleOtherSettingsDto>();
                            if (otherCMS == null)
                            {
                                otherCMS = new ClientModuleOtherSettingsDto();
                            }
                            if (StringExtensions.IsEqual(fieldName, "LimitConsignSyncStartTime", "LimitConsignSyncEndTime"))
                            {
                                DateTime ret = DateTime.MinValue;
                                ret = HelperMethods.ConvertDateTimeString(DateTime.Today.ToString("dd/MM/yyyy") + " " + val, securityDto.TimeCulture, DateTime.MinValue);
                                otherCMS.MergeProperty(fieldName, ret);
                            }
                            else if (StringExtensions.IsEqual(fieldName, "ClientMobileAllowOptimalRoute", "ConsolidatePickups"))
                            {
                                // Both flags are true only for "true" in any case.
                                otherCMS.MergeProperty(fieldName, (val.ToLower() == "true"));
                            }
                            else if (StringExtensions.IsEqual(fieldName, "ClientOptimalRouteDropTime"))
                            {
                                int resultTm = 0;
                                // A drop time that is not an integer leaves the stored value
                                // unchanged.
                                if (int.TryParse(val, out resultTm))
                                {
                                    otherCMS.ClientOptimalRouteDropTime = resultTm;
                                }
                            }
                            else
                            {
                                otherCMS.MergeProperty(fieldName, val);
                            }
                            cmsCN.ClientModuleOtherSettingsDto = otherCMS.Serialize();
                        }
                        else
                        {
                            cmsCN.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(cmsCN.GetColumnType(fieldName), val, securityDto));
                        }
                        cmsCN.Save();
                        string tmc = securityDto.IdClient.ToString();
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientMobileSettings, tmc);
                    }
                    break;

                case "DortanixTickets":
                    DortanixTickets trvrT = new DortanixTickets();
                    // Tickets are editable only by the system client and only when the row loads.
                    // Otherwise the case ends with "e".
                    if (securityDto.IdClient != Consts.SystemIdClient || !trvrT.LoadByPrimaryKey(LcId))
                    {
                        break;
                    }
                    if (fieldName == "DortanixTicketPriority")
                    {
                        // Priority is read as a TicketPriority name and stored as its integer
                        // value.
                        DortaNix.Common.Enumerator.TicketPriority pr = val.ToEnum<DortaNix.Common.Enumerator.TicketPriority>();
                        trvrT.DortanixTicketPriority = pr.ToInt();
                    }
                    else
                    {
                        trvrT.SetColumn(fieldName, val);
                    }
                    trvrT.Save();
                    break;

                case "FixedReportPermissionRole-Edit":
                    {
                        // fieldName is the security role id and LcId is the fixed report id.
                        // GetIdSecurityControl gives the control id used in the setting key.
                        Int64 idSecurityRole = fieldName.ToLong();
                        Int64 idFixedReport = LcId;
                        Int64 idSecurityControl = SecurityHelper.GetIdSecurityControl(SecurityControlType.FixedReport, "FixedReport", idFixedReport.ToString());

                        string tmp = string.Format("RO_SSR_{0}_{1}", idSecurityRole, idSecurityControl);
                        // The key encodes the access level. For role 3 and control 17, "true"
                        // gives "RW_SSR_3_17" and anything else "RO_SSR_3_17".
                        if (val.ToLower() == "true")
                        {
                            tmp = string.Format("RW_SSR_{0}_{1}", idSecurityRole, idSecurityControl);
                        }
                        // UpdateSecuritySetting receives the key and the id of the user from
                        // UserSecurityDto.GetCurrentUser().
                        SecurityHelper.UpdateSecuritySetting(tmp, UserSecurityDto.GetCurrentUser().IdUser);
                    }
                    break;

                case "FormPermissionRole-Edit":
                    {
                        // Form permissions use the same key format and access levels as fixed
                        // reports, with the form id as LcId.
                        Int64 idSecurityRole1 = fieldName.ToLong();
                        Int64 idForm = LcId;
                        Int64 idSecurityControl1 = SecurityHelper.GetIdSecurityControl(SecurityControlType.Form, "Form", idForm.ToString());
                        string setting = string.Format("RO_SSR_{0}_{1}", idSecurityRole1, idSecurityControl1);
                        if (val.ToLower() == "true")
                        {
                            setting = string.Format("RW_SSR_{0}_{1}", idSecurityRole1, idSecurityControl1);
                        }
                        SecurityHelper.UpdateSecuritySetting(setting, UserSecurityDto.GetCurrentUser().IdUser);
                    }
                    break;

                case "UserClientRole-Edit": //update existing roles only..
                    // fieldName is "roleId_linkId". For example, "8_0" creates a new role link for
                    // role 8, while "8_55" updates link 55. Any other shape ends the case with
                    // "e".
                    string[] fieldParts = fieldName.Split('_');
                    if (fieldParts.Length != 2)
                    {
                        break;
                    }
                    UserClient ucOwn = new UserClient();
                    // The UserClient row must load and belong to the caller's client, and the
                    // caller needs access to the user list page.
                    if (!ucOwn.LoadByPrimaryKey(LcId) || ucOwn.IdClient.GetValueOrDefault(0) != securityDto.IdClient || !SecurityHelper.MenuAccessForPageLevelCheck(MenuAccessForPageLevelCheckTopLevel.Home, "Card Files", "/Portal/Cardfiles/Userlist"))
                    {
                        return "Invalid permissions";
                    }
                    Int64 idSR2 = 0;
                    Int64 idUe2 = 0;
                    Int64.TryParse(fieldParts[0], out idSR2);
                    Int64.TryParse(fieldParts[1], out idUe2);
                    // val is converted to a bool. A true value enables the role and false marks it
                    // Cancelled.
                    bool chkVa = (bool)DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(typeof(bool), val);
                    if (idUe2 <= 0)
                    {
                        // need to create the link then..
                        UserClientRole ucrl1 = new UserClientRole();
                        ucrl1.IdUserClient = LcId;
                        ucrl1.UserClientRoleStatus = chkVa ? (int)UserClientRoleStatus.Enabled : (int)UserClientRoleStatus.Cancelled;
                        ucrl1.IdSecurityRole = idSR2;
                        ucrl1.UserClientRoleCreatedDate = DateTime.UtcNow;
                        ucrl1.UserClientRoleCreatedIdUser = UserSecurityDto.GetCurrentUser().IdUser;
                        ucrl1.Save();
                    }
                    else
                    {
                        UserClientRole ucrl = new UserClientRole();
                        // An existing link is updated only when it belongs to this UserClient row.
                        if (ucrl.LoadByPrimaryKey(idUe2) && ucrl.IdUserClient == LcId)
                        {
                            ucrl.UserClientRoleStatus = chkVa ? (int)UserClientRoleStatus.Enabled : (int)UserClientRoleStatus.Cancelled;
                            ucrl.Save();
                        }
                    }
                    // Role and menu caches are cleared so the changed roles show on the user's
                    // next request.
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetIdSecurityRoleList, LcId.ToString());
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetUserClientMenuList, ucOwn.IdUser.GetValueOrDefault(0) + "_" + ucOwn.IdClient.GetValueOrDefault(0));

                    break;

                case "Vehicle":

                    if (StringExtensions.IsEqual(fieldName, new string[] { "VehicleisWarehouse" }))
                    {
                        // The warehouse flag is handled by WarehouseHelper with the caller's
                        // client and user, and the method returns immediately.
                        WarehouseHelper.UpdateWarehouseVehicle(securityDto.IdClient, LcId, securityDto.IdUser, (val.ToLower() == "true" ? true : false));
                        return rtnVal;
                    }
                    else
                    {
                        if (val != null && val != string.Empty)
                        {
                            val = val.Trim();
                        }
                        Vehicle vhi = new Vehicle();
                        vhi.LoadByPrimaryKey(LcId);
                        // The vehicle must belong to the caller's client.
                        if (vhi.IdClient.GetValueOrDefault(0) != securityDto.IdClient)
                        {
                            return "Invalid permissions";
                        }
                        if (StringExtensions.IsEqual(fieldName, "VehicleLimitTo"))
                        {
                            vhi.VehicleLimitTo = StringExtensions.ToEnum<VehicleLimitList>(val).ToInt();
                        }
                        else if (StringExtensions.IsEqual(fieldName, "VehicleAka"))
                        {
                            if (val == null)
                            {
                                vhi.VehicleAka = string.Empty;
                            }
                            else
                            {
                                vhi.VehicleAka = StringExtensions.ConvertToDatabaseAkaString(val);
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "VehicleRunsheetHourlyRate"))
                        {
                            // An empty hourly rate stores 0.
                            if (val == null || val == string.Empty)
                            {
                                vhi.VehicleRunsheetHourlyRate = 0;
                            }
                            else
                            {
                                decimal dec = StringExtensions.ToDecimal(val);
                                // When the text contains "+", the rate is also copied to every
                                // other non-deleted vehicle of the same client and type tag.
                                if (val.Contains("+"))
                                {
                                    VehicleQuery tmV = new VehicleQuery();
                                    tmV.Where(tmV.IdClient.Equal(vhi.IdClient), tmV.VehicleStatus.NotEqual((int)VehicleStatus.Deleted), tmV.VehicleTypeTag.Equal(vhi.VehicleTypeTag), tmV.IdVehicleInfo.NotEqual(vhi.IdVehicleInfo));
                                    VehicleCollection tmVs = new VehicleCollection();
                                    tmVs.Load(tmV);
                                    foreach (var item in tmVs)
                                    {
                                        item.VehicleRunsheetHourlyRate = dec;
                                    }
                                    tmVs.Save();

                                }

                                vhi.VehicleRunsheetHourlyRate = dec;
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "Agent"))
                        {
                            vhi.VehicleAgentIdClient = null;
                            // The agent is resolved by name. An empty value leaves
                            // VehicleAgentIdClient null.
                            if (val != null && val != string.Empty)
                            {
                                vhi.VehicleAgentIdClient = ClientHelper.GetUserAgentFromName(securityDto.IdClient, val).IdAgentClient;
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "VehicleCurrentOdometer"))
                        {
                            int odo = StringExtensions.ToInt(val, 0);
                            // Odometer readings must be positive. A new current reading is stamped
                            // with UTC now and the service due point is recomputed.
                            if (odo > 0)
                            {
                                vhi.VehicleCurrentOdometer = odo.ToString();
                                vhi.VehicleCurrentOdometerReadingDate = DateTime.UtcNow;
                                VehicleHelper.UpdateVehicleServiceDue(vhi);
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "VehicleLastServiceOdometer"))
                        {
                            int odo = StringExtensions.ToInt(val, 0);
                            if (odo > 0)
                            {
                                vhi.VehicleLastServiceOdometer = odo.ToString();
                                VehicleHelper.UpdateVehicleServiceDue(vhi);
                                // Overriding the last-service odometer also writes a system note
                                // on the vehicle.
                                VehicleNoteHelper.AddComment(LcId, VehicleNoteType.System, "Last service odometer override", securityDto.IdUser, DateTime.UtcNow, TimeZoneHelper.GetIdTimeZone(securityDto.UserTimeZone.Id));
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "VehiclePurchasedOdometer"))
                        {
                            int odo = StringExtensions.ToInt(val, 0);
                            if (odo > 0)
                            {
                                vhi.VehiclePurchasedOdometer = odo.ToString();
                                VehicleHelper.UpdateVehicleServiceDue(vhi);
                            }
                        }
                        else if (StringExtensions.IsEqual(fieldName, "VehicleServiceIntervalMonths", "VehicleServiceIntervalDistance"))
                        {
                            // Service intervals are written only when positive, but the service
                            // due point is recomputed in all cases.
                            int odo = StringExtensions.ToInt(val, 0);
                            if (odo > 0)
                            {
                                vhi.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(vhi.GetColumnType(fieldName), odo.ToString(), securityDto));
                            }
                            VehicleHelper.UpdateVehicleServiceDue(vhi);
                        }
                        else
                        {
                            vhi.SetColumn(fieldName, DortaNix.Common.ImportFramework.Common.ImportTools.ConvertValue(vhi.GetColumnType(fieldName), val, securityDto));
                        }

                        // The CRC is recomputed from the edited vehicle before the Save, and the
                        // client's vehicle cache is then cleared.
                        VehicleHelper.CalculateCrc(vhi);
                        vhi.Save();

                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientVehicles, vhi.IdClient.GetValueOrDefault(0).ToString());
                    }
                    break;

                case "ConsignmentReportableCosts":
                    ConsignmentReportableCosts cosR = new ConsignmentReportableCosts();
                    // Reportable costs must load and belong to the caller's client. Other field
                    // names only re-save the row.
                    if (cosR.LoadByPrimaryKey(LcId) && cosR.IdClient.GetValueOrDefault(0) == securityDto.IdClient)
                    {
                        if (fieldName == "ReportableCostValue")
                        {
                            decimal tmVal = StringExtensions.ToDecimal(val, 0);
                            // A changed cost value is stored and locked with ActiveManualLock. An
                            // unchanged value leaves the status as it was.
                            if (cosR.ConsignmentReportablePreTaxTotal != tmVal)
                            {
                                cosR.ConsignmentReportablePreTaxTotal = tmVal;
                                cosR.ConsignmentReportableStatus = ConsignmentReportableStatus.ActiveManualLock.ToInt();
                            }
                        }
                        else if (fieldName == "PriceIsLocked")
                        {
                            // PriceIsLocked "true" sets ActiveManualLock; anything else sets
                            // Active.
                            cosR.ConsignmentReportableStatus = val.ToLower() == "true" ? ConsignmentReportableStatus.ActiveManualLock.ToInt() : ConsignmentReportableStatus.Active.ToInt();
                        }
                        cosR.Save();
                    }
                    break;

                default:
                    // Unrecognised table names change nothing and fall through to the "e" result.
                    break;
            }

            // Reached after any case that ends with break, whether or not anything was written.
            return rtnVal;
        }
    }
}
