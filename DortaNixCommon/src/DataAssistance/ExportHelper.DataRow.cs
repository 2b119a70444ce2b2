/*
 * Builds one export row from one EntitySpaces entity: each fieldMappings entry pairs an output key
 * with a source field, and the long if/else chain below turns that field into a value. The value
 * may come from a plain column, a calculation, an extra database lookup, or a file already located
 * in fileFullPaths. Some rows are dropped before any field is read: deleted row summaries and
 * items, and undelivered items in PopulatePodList mode. Fields of one row share state: an address
 * point resolved once, and a time-zone cache that date/time fields fill and the time-zone info
 * fields read, so the order of mappings can change the result. The caller's extraDataFields
 * dictionary is both read and written. The finished row is appended to results and then handed to
 * type-specific child population methods.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Export Helper Class
    /// </summary>
    public partial class ExportHelper
    {
        /// <summary>
        /// Populate Data row
        /// </summary>
        /// <param name="row">Business object</param>
        /// <param name="results">Results</param>
        /// <param name="fieldMappings">Field mapping</param>
        /// <param name="formatHelperIn">Format helper</param>
        /// <param name="fileFullPaths">List of file full paths</param>
        /// <param name="extraDataFields">Extra data fields</param>
        private static void PopulateDataRow(esEntity row, List<ExportKeyValuesRowDto> results, Dictionary<string, string> fieldMappings, MergeDataFormatHelperDto formatHelperIn, Dictionary<long, FileExportMergeDto> fileFullPaths, Dictionary<string, string> extraDataFields)
        {

            #region setup conditions for skipped business rules - should always have the check after 'Deleted'
            //check consignment summaries and consignment items for deleted - as these are very sensitive n invoice calculations and the such
            if (row is ConsignmentRowSummary)
            {
                // A row summary with status Deleted returns before anything is added to results,
                // so neither the row nor its child collections appear in the export. A null status
                // counts as Active through GetValueOrDefault.
                if ((row as ConsignmentRowSummary).ConsignmentRowSummaryStatus.GetValueOrDefault(Enumerator.ConsignmentItemStatus.Active.ToInt()) == Enumerator.ConsignmentItemStatus.Deleted.ToInt())
                {
                    return; //skip row
                }
            }

            //delivery time frame - only delivered item rows will be used in ConsignmentEditAllocationScanOptions view
            if (row is ConsignmentItem)
            {
                // Consignment items are filtered three ways: by their own status, by the status of
                // their parent row summary, and, in POD-list mode, by delivery state.
                var rowRaw = row as ConsignmentItem;

                if (rowRaw != null)
                {
                    // Same Deleted rule as for row summaries: a null status is treated as Active,
                    // so only an explicit Deleted value excludes the item.
                    if (rowRaw.ConsignmentItemStatus.GetValueOrDefault(Enumerator.ConsignmentItemStatus.Active.ToInt()) == Enumerator.ConsignmentItemStatus.Deleted.ToInt())
                    {
                        return; //skip row
                    }

                    // An active item under a deleted row summary is still excluded. This keeps
                    // items consistent with the summary filter above, which drops the summary row
                    // itself.
                    if (rowRaw.UpToConsignmentRowSummaryByIdConsignmentRowSummary != null)
                    {
                        if (rowRaw.UpToConsignmentRowSummaryByIdConsignmentRowSummary.ConsignmentRowSummaryStatus.GetValueOrDefault(Enumerator.ConsignmentItemStatus.Active.ToInt()) == Enumerator.ConsignmentItemStatus.Deleted.ToInt())
                        {
                            return; //skip row
                        }
                    }

                    // Only applies when the caller set ExportHelperMethodCallHelper to
                    // "PopulatePodList". The scan status comparison is exact and case-sensitive,
                    // so any value other than "Delivered", including null, starts out marked for
                    // skipping.
                    if (formatHelperIn.ExportHelperMethodCallHelper == "PopulatePodList" && rowRaw.ConsignmentScanItemStatus != "Delivered")
                    {
                        // The item is skipped unless the related consignment lookup below shows
                        // the consignment itself has reached a finished state.
                        bool skipThis = true;

                        //check if original was delivered only - run into this when options are used to create booking without consolidation
                        if (formatHelperIn.RelatedConLookup.ContainsKey(rowRaw.IdConsignment.GetValueOrDefault(0)))
                        {
                            // RelatedConLookup is keyed by IdConsignment, with 0 used for a null
                            // id. The stored value is cast to Consignment and its current
                            // ConsignmentStatus string decides the outcome.
                            string newCurrentStatus = (formatHelperIn.RelatedConLookup[rowRaw.IdConsignment.GetValueOrDefault(0)] as Consignment).ConsignmentStatus;

                            // Status strings are compared against the enum member names. Example:
                            // an item whose scan status is "Picked Up" is kept when the looked-up
                            // consignment's status equals
                            // Enumerator.ConsignmentStatus.Delivered.ToString().
                            if (newCurrentStatus == Enumerator.ConsignmentStatus.Completed.ToString()
                                || newCurrentStatus == Enumerator.ConsignmentStatus.Delivered.ToString()
                                || newCurrentStatus == Enumerator.ConsignmentStatus.AdministrationComplete.ToString()
                                || newCurrentStatus == Enumerator.ConsignmentStatus.CompleteReturnToSender.ToString()
                                )
                            {
                                skipThis = false;
                            }
                        }

                        // Returning here leaves results untouched, so the POD list contains only
                        // delivered items, or items whose consignment is finished.
                        if (skipThis)
                        {
                            return; // only show in view, what was delivered
                        }
                    }
                }
            }
            #endregion


            // Shared by every field of this row. The first PodTagLocation* or ScanLocation* field
            // resolves it once, and later fields of the same group read the cached point instead
            // of querying again. Dictionary timeLineTimeZonesRefs below is the matching per-row
            // cache of time zones keyed by zone id.
            AddressPoint linehaulAddressPoint = null;

            //for timeline, time zones can be different from different parts of parcel
            //will take first zone
            Dictionary<long, TimeZoneInfo> timeLineTimeZonesRefs = new Dictionary<long, TimeZoneInfo>();

            // One DTO per source row. Its DataRow dictionary receives one ExportValueDto per
            // mapping key, added in the order fieldMappings enumerates its keys.
            var dataClass = new ExportKeyValuesRowDto();

            // k is the output key used to store the value, and f is the source field name it maps
            // to. Some branches rewrite f (the CST_ branch strips the prefix), but the value is
            // always stored under k.
            foreach (var k in fieldMappings.Keys)
            {
                // A fresh helper is built for every field from formatHelperIn. A time-culture
                // override chosen for one date field is therefore never carried into the next
                // field. Note that the third constructor argument receives TimeCulture as well.
                var formatHelper = new MergeDataFormatHelperDto(formatHelperIn.TimeCulture, formatHelperIn.IdClient, formatHelperIn.TimeCulture, formatHelperIn.TemplateData, formatHelperIn.RelatedConLookup, formatHelperIn.ExportHelperMethodCallHelper);

                // f is the field name the branches test. It is a local copy, so rewriting it does
                // not affect fieldMappings.
                var f = fieldMappings[k];

                // Marks the exported value as a date/time through ExportValueDto.IsDateTime. The
                // only test is the field-name suffix, so a non-date column whose name ends in
                // "Date" or "Time" is flagged too.
                bool isDate = false;

                #region Time Zones
                // Any failure while choosing a time zone is logged and swallowed. The field is
                // then exported with whatever helper was in place, normally the caller's time
                // culture.
                try
                {
                    // Suffix test on the source name. For example, "ConsignmentPodDate" and
                    // "ConsignmentPickupCloseTime" both qualify, while "DateCreatedBy" does not.
                    if (f.EndsWith("Date") || f.EndsWith("Time"))
                    {
                        isDate = true;

                        // Per-column time zone. A field "XDate" is converted with the zone stored
                        // in a sibling column "XDateIdTimeZone" when the entity exposes such a
                        // column; otherwise Consignment rows fall through to the zone-based
                        // lookup.
                        if (row.GetCurrentListOfColumns().Contains(f + "IdTimeZone"))
                        {
                            // The stored id is cast to long. An id of 0 or less means no zone is
                            // recorded, and the caller's culture stays in effect.
                            long timezoneId = (long)row.GetColumn(f + "IdTimeZone", 0L);
                            if (timezoneId > 0)
                            {
                                // Maps the numeric zone id to a time-zone identifier string. A
                                // null, empty or "UTC" result leaves the helper unchanged, so UTC
                                // values are not shifted.
                                string tzid = TimeZoneHelper.GetTimeZoneId(timezoneId);

                                //check if timezone b4 changing it - UTC dates should be skipped
                                if (tzid != null && tzid != string.Empty && tzid != "UTC")
                                {
                                    // Builds the override culture with the time-zone id and keeps
                                    // the caller's culture, so only the zone changes and number
                                    // and date formatting stay the same.
                                    var tzc = new TimeCultureDto("", tzid);
                                    tzc.Culture = formatHelper.TimeCulture.Culture;
                                    // Replaces the per-field helper, putting the override in the
                                    // third constructor slot. Because the loop rebuilds the helper
                                    // for each field, this replacement lasts only for the current
                                    // field.
                                    formatHelper = new MergeDataFormatHelperDto(formatHelper.TimeCulture, formatHelper.IdClient, tzc, formatHelper.TemplateData, formatHelper.RelatedConLookup, formatHelperIn.ExportHelperMethodCallHelper);
                                }

                            }
                        }
                        else if (row is Consignment && (row as Consignment) != null)
                        {
                            // Consignment dates with no per-column zone use the zone of the
                            // consignment's from or to headport instead.
                            Consignment consignmentRow = (Consignment)row;
                            TimeZoneInfo zoneTimeZone = null;
                            long timeZone_index = 0;

                            // Case-insensitive test on the field name: any name containing
                            // "pickup" uses the from headport. Example:
                            // "ConsignmentPickupBookingTime" uses HeadportFromIdZone, while
                            // "ConsignmentDeliveryCloseTime" uses HeadportToIdZone.
                            if (f.ToLower().Contains("pickup"))
                            {
                                timeZone_index = consignmentRow.HeadportFromIdZone.GetValueOrDefault(0L);
                            }
                            else
                            {
                                timeZone_index = consignmentRow.HeadportToIdZone.GetValueOrDefault(0L);
                            }

                            //load up timezone requried for sending and receiver tags ONLY
                            if (!timeLineTimeZonesRefs.ContainsKey(timeZone_index))
                            {
                                // Resolved at most once per zone id per row. A second date field
                                // on the same headport reads the cached TimeZoneInfo. A null zone
                                // id becomes key 0 and is cached like any other.
                                var zoneTimeZoneId = ZoneHelper.GetZoneTimeZone(consignmentRow.IdClient.GetValueOrDefault(0L), timeZone_index);

                                //if we didnt locate timezone - use client timezone
                                if (zoneTimeZoneId != string.Empty)
                                {
                                    // FindSystemTimeZoneById throws when the identifier is unknown
                                    // on the host. The outer catch then logs it, and this field
                                    // keeps no event-location culture.
                                    zoneTimeZone = TimeZoneInfo.FindSystemTimeZoneById(zoneTimeZoneId);
                                }
                                else
                                {
                                    // An empty zone time-zone id falls back to the client's own
                                    // time zone, looked up by the consignment's IdClient (0 when
                                    // null).
                                    zoneTimeZone = (new ClientHelper()).GetClientTimeZone(consignmentRow.IdClient.GetValueOrDefault(0L));
                                }

                                // Filling this cache is also what lets the
                                // SenderLocationTimeZoneInfoDto and
                                // ReceiverLocationTimeZoneInfoDto fields find a value, so those
                                // fields need a date/time field mapped before them.
                                timeLineTimeZonesRefs.Add(timeZone_index, zoneTimeZone);
                            }

                            // The zone is attached as EventLocationTimeCulture rather than
                            // replacing TimeCulture, so the value can be rendered in both the
                            // user's and the event location's zone. The culture is copied from the
                            // current helper.
                            formatHelper.EventLocationTimeCulture = new TimeCultureDto { UserTimeZone = timeLineTimeZonesRefs[timeZone_index], Culture = formatHelper.TimeCulture.Culture };

                        }

                    }
                }
                catch (Exception timeexp)
                {
                    // Logged only. Processing continues to value resolution for the same field.
                    timeexp.Log();
                }
                #endregion


                // Stays null when no branch assigns it, for example when a field's row-type
                // condition does not match. Null is then exported as the value.
                object fv = null;


                // Fields prefixed "xMan" are produced by GetManualValue from the row and the full
                // field name, prefix included.
                if (f.StartsWith("xMan"))
                {
                    fv = GetManualValue(row, f);
                }
                else if (f.StartsWith("CST_"))
                {

                    #region CST
                    // For a ticket note, CST_ fields are read from the parent ticket. A note
                    // without a loaded parent ticket leaves fv null.
                    if (row is CustomerServiceTicketNotes)
                    {
                        CustomerServiceTicket cst = (row as CustomerServiceTicketNotes).UpToCustomerServiceTicketByIdCustomerServiceTicket;

                        if (cst != null)
                        {
                            // Removes the prefix so the remaining name can be matched or used as a
                            // column name. Example: "CST_X" becomes "X". The output key k keeps
                            // the prefix.
                            f = f.Replace("CST_", "");

                            // The category title comes from the related category entity. If the
                            // ticket has no category id, or the category does not load, the name
                            // falls through to the generic column read below.
                            if (f == "CustomerServiceTicketCategory")
                            {
                                if (cst.IdCustomerServiceTicketCategory.GetValueOrDefault(0L) > 0L)
                                {
                                    if (cst.UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory != null)
                                    {
                                        fv = cst.UpToCustomerServiceTicketCategoryByIdCustomerServiceTicketCategory.CustomerServiceTicketCategoryTitle;

                                        // Jumps straight to storing the value, skipping the
                                        // remaining CST checks for this field.
                                        goto continueLoop;
                                    }
                                }

                            }

                            // Sender and receiver details are taken from the consignment the
                            // ticket points at. This only happens when CustomerServiceTicketTable
                            // says Consignment and the foreign key is positive. Otherwise fv stays
                            // null rather than falling back to a ticket column.
                            if (f == "ConsignmentSenderName" || f == "ConsignmentReceiverName" || f == "ConsignmentSenderSuburb" || f == "ConsignmentReceiverSuburb")
                            {
                                if (cst != null)
                                {
                                    if (cst.CustomerServiceTicketFK.GetValueOrDefault(0L) > 0L)
                                    {
                                        if (cst.CustomerServiceTicketTable.GetValueOrDefault(0) == Enumerator.CustomerServiceTicketTable.Consignment.ToInt())
                                        {
                                            // Any exception while loading the consignment or
                                            // resolving a suburb name is swallowed silently, and
                                            // fv keeps whatever it held before.
                                            try
                                            {
                                                var consignmentx = new Consignment();
                                                consignmentx.LoadByPrimaryKey(cst.CustomerServiceTicketFK.GetValueOrDefault(0L));

                                                if (f == "ConsignmentSenderName")
                                                {
                                                    fv = consignmentx.SenderName;
                                                }
                                                else if (f == "ConsignmentReceiverName")
                                                {
                                                    fv = consignmentx.ReceiverName;
                                                }
                                                else if (f == "ConsignmentSenderSuburb")
                                                {
                                                    // Suburb fields export a display name resolved from
                                                    // the suburb id (0 when null), not the raw id.
                                                    fv = SuburbHelper.GetSuburbDisplayName(consignmentx.SenderIdSuburb.GetValueOrDefault(0L));
                                                }
                                                else if (f == "ConsignmentReceiverSuburb")
                                                {
                                                    fv = SuburbHelper.GetSuburbDisplayName(consignmentx.ReceiverIdSuburb.GetValueOrDefault(0L));
                                                }
                                            }
                                            catch { }

                                        }

                                    }
                                }
                            }
                            else
                            {
                                // Any other CST_ field is read as a plain column of the ticket,
                                // using the name without its prefix.
                                fv = cst.GetColumn(f);
                            }
                        }
                    }
                    else if (row is CustomerServiceTicket)
                    {
                        // For a ticket row itself, CST_ fields are plain columns of that same row
                        // once the prefix is removed.
                        CustomerServiceTicket cst = row as CustomerServiceTicket;

                        if (cst != null)
                        {
                            f = f.Replace("CST_", "");

                            fv = cst.GetColumn(f);
                        }

                    }
                    #endregion
                }
                else if (StringExtensions.IsEqual(f, new[] { "PodTagLocationName", "PodTagLocationAddress1", "PodTagLocationAddress2", "PodTagLocationSuburb", "PodTagLocationState", "PodTagLocationPostcode", "PodTagLocationPhone", "PodTagLocationEmail" }) && formatHelperIn.TemplateData.ToLower().Contains(f.ToLower()) && row is ConsignmentPod)
                {
                    #region PodTagLocation
                    // Only taken when the field is one of the eight PodTagLocation names, the
                    // template text contains that name (case-insensitive), and the row is a
                    // ConsignmentPod. The address point is resolved on the first such field and
                    // reused for the rest.
                    if (linehaulAddressPoint == null)
                    {
                        var consignmentPod = row as ConsignmentPod;

                        // The POD tag is treated as a linehaul zone name only for LocationDrop
                        // PODs, compared with the enum's display name, that have a non-blank tag.
                        if (consignmentPod != null && consignmentPod.ConsignmentPodType == Enumerator.PodTypes.LocationDrop.ToDisplayName() && consignmentPod.ConsignmentPodTag.Trim() != string.Empty)
                        {
                            string ZoneName = consignmentPod.ConsignmentPodTag;

                            if (consignmentPod.UpToConsignmentByIdConsignment != null)
                            {

                                // The zone name is resolved within the consignment's client (0
                                // when null). An id of 0 or less means no zone matched and no
                                // address point is loaded.
                                var iDZone = ZoneHelper.GetIdZoneFromZoneNameLinehaul(consignmentPod.UpToConsignmentByIdConsignment.IdClient.GetValueOrDefault(0), ZoneName);
                                if (iDZone > 0)
                                {
                                    // Two lookups are chained: the zone's address-point id first,
                                    // then the address point itself, both scoped to the same
                                    // client.
                                    linehaulAddressPoint = AddressPointHelper.GetAddressPoint(ZoneHelper.GetZoneIdAddressPoint(consignmentPod.UpToConsignmentByIdConsignment.IdClient.GetValueOrDefault(0), iDZone), consignmentPod.UpToConsignmentByIdConsignment.IdClient.GetValueOrDefault(0));
                                }
                            }
                        }
                        if (linehaulAddressPoint == null)
                        {
                            // An empty AddressPoint stands in when nothing was found. Later fields
                            // then read empty properties instead of repeating the lookups.
                            linehaulAddressPoint = new AddressPoint();
                        }
                    }

                    // Each name maps to one property of the resolved address point.
                    switch (f)
                    {
                        case "PodTagLocationName":
                            fv = linehaulAddressPoint.AddressPointName;
                            break;
                        case "PodTagLocationAddress1":
                            fv = linehaulAddressPoint.AddressPoint;
                            break;
                        case "PodTagLocationAddress2":
                            fv = linehaulAddressPoint.AddressPoint2;
                            break;
                        case "PodTagLocationSuburb":
                            // Suburb, state and postcode come from the linked suburb entity.
                            // Without one, the field exports "" rather than null.
                            fv = linehaulAddressPoint.UpToSuburbsByIdSuburb == null ? "" : linehaulAddressPoint.UpToSuburbsByIdSuburb.Suburb;
                            break;
                        case "PodTagLocationState":
                            fv = linehaulAddressPoint.UpToSuburbsByIdSuburb == null ? "" : linehaulAddressPoint.UpToSuburbsByIdSuburb.State;
                            break;
                        case "PodTagLocationPostcode":
                            fv = linehaulAddressPoint.UpToSuburbsByIdSuburb == null ? "" : linehaulAddressPoint.UpToSuburbsByIdSuburb.Postcode;
                            break;
                        case "PodTagLocationPhone":
                            fv = linehaulAddressPoint.AddressPointLastContactPhone;
                            break;
                        case "PodTagLocationEmail":
                            fv = linehaulAddressPoint.AddressPointLastContactEmail;
                            break;
                    }
                    #endregion

                }
                else if (StringExtensions.IsEqual(f, new[] { "ScanLocationName", "ScanLocationAddress1", "ScanLocationAddress2", "ScanLocationSuburb", "ScanLocationState", "ScanLocationPostcode", "ScanLocationPhone", "ScanLocationEmail" }) && formatHelperIn.TemplateData.ToLower().Contains(f.ToLower()) && row is ScanEvent)
                {
                    #region ScanLocation
                    // Same approach as PodTagLocation, but the zone name comes from the scan
                    // event's ScanLocation and the client from the scan's own IdClient. The
                    // resolved point goes into the same per-row variable.
                    if (linehaulAddressPoint == null)
                    {
                        var scan = row as ScanEvent;

                        // An empty ScanLocation skips the lookup and goes straight to the empty
                        // placeholder.
                        if (scan != null && scan.ScanLocation != string.Empty)
                        {
                            string ZoneName = scan.ScanLocation;

                            var iDZone = ZoneHelper.GetIdZoneFromZoneNameLinehaul(scan.IdClient.GetValueOrDefault(0), ZoneName);
                            if (iDZone > 0)
                            {
                                linehaulAddressPoint = AddressPointHelper.GetAddressPoint(ZoneHelper.GetZoneIdAddressPoint(scan.IdClient.GetValueOrDefault(0), iDZone), scan.IdClient.GetValueOrDefault(0));
                            }

                        }
                        if (linehaulAddressPoint == null)
                        {
                            linehaulAddressPoint = new AddressPoint();
                        }
                    }

                    // Same property mapping as the PodTagLocation switch, under ScanLocation
                    // names.
                    switch (f)
                    {
                        case "ScanLocationName":
                            fv = linehaulAddressPoint.AddressPointName;
                            break;
                        case "ScanLocationAddress1":
                            fv = linehaulAddressPoint.AddressPoint;
                            break;
                        case "ScanLocationAddress2":
                            fv = linehaulAddressPoint.AddressPoint2;
                            break;
                        case "ScanLocationSuburb":
                            fv = linehaulAddressPoint.UpToSuburbsByIdSuburb == null ? "" : linehaulAddressPoint.UpToSuburbsByIdSuburb.Suburb;
                            break;
                        case "ScanLocationState":
                            fv = linehaulAddressPoint.UpToSuburbsByIdSuburb == null ? "" : linehaulAddressPoint.UpToSuburbsByIdSuburb.State;
                            break;
                        case "ScanLocationPostcode":
                            fv = linehaulAddressPoint.UpToSuburbsByIdSuburb == null ? "" : linehaulAddressPoint.UpToSuburbsByIdSuburb.Postcode;
                            break;
                        case "ScanLocationPhone":
                            fv = linehaulAddressPoint.AddressPointLastContactPhone;
                            break;
                        case "ScanLocationEmail":
                            fv = linehaulAddressPoint.AddressPointLastContactEmail;
                            break;
                    }
                    #endregion
                }
                else if (f == "SenderLocationTimeZoneInfoDto")
                {
                    #region Time zone Info Dto
                    // Exports a TimeZoneInfo object, not a string. It is read from the per-row
                    // cache that date/time fields fill earlier in the loop; if no such field has
                    // run yet, fv stays null.
                    if (row is Consignment)
                    {
                        // The sender side is keyed by the from headport zone, the same key used
                        // for "pickup" date fields.
                        var id_index = (row as Consignment).HeadportFromIdZone.GetValueOrDefault(0L);

                        if (timeLineTimeZonesRefs.ContainsKey(id_index))
                        {
                            fv = timeLineTimeZonesRefs[id_index];
                        }
                        else if (timeLineTimeZonesRefs.Count > 0)
                        {
                            // If the from zone was never cached, the first cached zone is used
                            // instead. Example: only "ConsignmentDeliveryCloseTime" ran before,
                            // caching the to zone, so the sender field receives the to-zone
                            // TimeZoneInfo.
                            fv = timeLineTimeZonesRefs.First().Value;
                        }
                    }
                    else if (timeLineTimeZonesRefs.Count > 0)
                    {
                        // Non-consignment rows get the first cached zone, if any. Such rows only
                        // reach the cache through per-column zones, which do not fill it, so this
                        // is normally null.
                        fv = timeLineTimeZonesRefs.First().Value;
                    }
                    #endregion
                }
                else if (f == "ReceiverLocationTimeZoneInfoDto")
                {
                    #region Time zone Info Dto

                    if (row is Consignment)
                    {
                        // The receiver side is keyed by the to headport zone, with the same
                        // first-entry fallback as the sender field.
                        var id_index = (row as Consignment).HeadportToIdZone.GetValueOrDefault(0L);

                        if (timeLineTimeZonesRefs.ContainsKey(id_index))
                        {
                            fv = timeLineTimeZonesRefs[id_index];
                        }
                        else if (timeLineTimeZonesRefs.Count > 0)
                        {
                            fv = timeLineTimeZonesRefs.First().Value;
                        }
                    }
                    else if (timeLineTimeZonesRefs.Count > 0)
                    {
                        fv = timeLineTimeZonesRefs.First().Value;
                    }
                    #endregion
                }
                else if (f == "ConsignmentPickupCloseTime" && row is Consignment)
                {
                    #region ConsignmentPickupCloseTime
                    // Close times are stored as time-of-day only. They are anchored to the booking
                    // day and rolled forward a day when they fall before the booking moment.
                    var consignment = (Consignment)row;

                    if (consignment.ConsignmentPickupCloseTime.HasValue)
                    {
                        if (consignment.ConsignmentPickupBookingTime.HasValue)
                        {
                            // Takes the date part of the booking time and adds the close time's
                            // hour and minute; seconds are dropped. Example: booking at 22:15 on
                            // day D with a close time of 06:30 gives 06:30 on day D.
                            DateTime closeTime = consignment.ConsignmentPickupBookingTime.Value.Date.AddHours(consignment.ConsignmentPickupCloseTime.Value.Hour).AddMinutes(consignment.ConsignmentPickupCloseTime.Value.Minute);

                            // The close moment must not precede the booking. In the example, 06:30
                            // on day D is before 22:15 on day D, so the result becomes 06:30 on
                            // day D+1.
                            if (closeTime < consignment.ConsignmentPickupBookingTime.Value)
                            {
                                closeTime = closeTime.AddDays(1);
                            }
                            fv = closeTime;
                        }
                        else
                        {
                            // Without a booking time, the consignment date anchors the close time
                            // and no day roll-over is applied.
                            fv = consignment.ConsignmentDate.Date.AddHours(consignment.ConsignmentPickupCloseTime.Value.Hour).AddMinutes(consignment.ConsignmentPickupCloseTime.Value.Minute);
                        }

                    }
                    else
                    {
                        // No close time set means the field exports null, not a date.
                        fv = null;
                    }

                    #endregion
                }
                else if (f == "ConsignmentDeliveryCloseTime" && row is Consignment)
                {
                    #region ConsignmentDeliveryCloseTime

                    // Same anchoring as the pickup close time, but uses the consignment's general
                    // booking date/time as the reference moment.
                    var consignment = (Consignment)row;

                    if (consignment.ConsignmentDeliveryCloseTime.HasValue)
                    {
                        if (consignment.ConsignmentBookingDateTime.HasValue)
                        {
                            // Example: booking at 09:00 and a delivery close time of 17:00 give
                            // 17:00 the same day. A close time of 08:00 would give 08:00 the next
                            // day.
                            DateTime closeTime = consignment.ConsignmentBookingDateTime.Value.Date.AddHours(consignment.ConsignmentDeliveryCloseTime.Value.Hour).AddMinutes(consignment.ConsignmentDeliveryCloseTime.Value.Minute);

                            if (closeTime < consignment.ConsignmentBookingDateTime.Value)
                            {
                                closeTime = closeTime.AddDays(1);
                            }

                            fv = closeTime;
                        }
                        else
                        {
                            fv = consignment.ConsignmentDate.Date.AddHours(consignment.ConsignmentDeliveryCloseTime.Value.Hour).AddMinutes(consignment.ConsignmentDeliveryCloseTime.Value.Minute);
                        }
                    }
                    else
                    {
                        fv = null;
                    }

                    #endregion

                }
                else if (f == "ConsignmentBookingDateTimeTo" && row is Consignment)
                {
                    #region ConsignmentBookingDateTimeTo

                    // The end of the booking window, anchored to the booking date/time with the
                    // same roll-over rule.
                    var consignment = (Consignment)row;

                    if (consignment.ConsignmentBookingDateTimeTo.HasValue)
                    {
                        if (consignment.ConsignmentBookingDateTime.HasValue)
                        {
                            DateTime closeTime = consignment.ConsignmentBookingDateTime.Value.Date.AddHours(consignment.ConsignmentBookingDateTimeTo.Value.Hour).AddMinutes(consignment.ConsignmentBookingDateTimeTo.Value.Minute);

                            if (closeTime < consignment.ConsignmentBookingDateTime.Value)
                            {
                                closeTime = closeTime.AddDays(1);
                            }

                            fv = closeTime;
                        }
                        else
                        {
                            fv = consignment.ConsignmentDate.Date.AddHours(consignment.ConsignmentBookingDateTimeTo.Value.Hour).AddMinutes(consignment.ConsignmentBookingDateTimeTo.Value.Minute);
                        }
                    }
                    else
                    {
                        fv = null;
                    }

                    #endregion

                }
                else if (f == "ConsignmentPickupBookingTimeTo" && row is Consignment)
                {
                    #region ConsignmentPickupBookingTimeTo

                    // The pickup booking window end, anchored to the pickup booking time. The null
                    // checks are equivalent to HasValue on these nullable fields.
                    var consignment = (Consignment)row;

                    if (consignment.ConsignmentPickupBookingTimeTo != null)
                    {
                        if (consignment.ConsignmentPickupBookingTime != null)
                        {
                            DateTime closeTime = consignment.ConsignmentPickupBookingTime.Value.Date.AddHours(consignment.ConsignmentPickupBookingTimeTo.Value.Hour).AddMinutes(consignment.ConsignmentPickupBookingTimeTo.Value.Minute);

                            if (closeTime < consignment.ConsignmentPickupBookingTime.Value)
                            {
                                closeTime = closeTime.AddDays(1);
                            }

                            fv = closeTime;
                        }
                        else
                        {
                            fv = consignment.ConsignmentDate.Date.AddHours(consignment.ConsignmentPickupBookingTimeTo.Value.Hour).AddMinutes(consignment.ConsignmentPickupBookingTimeTo.Value.Minute);
                        }
                    }
                    else
                    {
                        fv = null;
                    }

                    #endregion
                }
                else if (f.StartsWith("IndexNumber") && row is ConsignmentItem && (formatHelperIn.TemplateData.ToLower().IndexOf("indexnumber") >= 0))
                {
                    #region IndexNumber
                    // Gives an item its position among the consignment's active items. Both
                    // positions are written into extraDataFields so that IndexNumber and
                    // IndexNumberStart1 can be served from it. The template must mention
                    // "indexnumber" (case-insensitive), otherwise the field falls to the generic
                    // column read.
                    try
                    {
                        var row_IndexIt = row as ConsignmentItem;

                        var query_IndexIt = new ConsignmentItemQuery();
                        // Only items with status Active count. Deleted items are ignored, so
                        // positions close up when an item is deleted.
                        query_IndexIt.Where(query_IndexIt.IdConsignment.Equal(row_IndexIt.IdConsignment), query_IndexIt.ConsignmentItemStatus.Equal(Enumerator.ConsignmentItemStatus.Active.ToInt()));
                        // Ordering by scan code defines the index. Example: active items with scan
                        // codes A, B and C, with the row being B, give IndexNumber "1" and
                        // IndexNumberStart1 "2".
                        query_IndexIt.OrderBy(query_IndexIt.ConsignmentScanCode.Ascending);

                        var ccc_IndexIt = new ConsignmentItemCollection();
                        ccc_IndexIt.Load(query_IndexIt);

                         // Counts every active item visited, so the value at the match is the
                         // zero-based position in the sorted list.
                         var indexItemCount = 0;
                        foreach (var row_IndexIt_i in ccc_IndexIt)
                        {
                            // Items are matched by primary key, not by reference, because the
                            // collection holds freshly loaded copies.
                            if (row_IndexIt_i.IdConsignmentItem == row_IndexIt.IdConsignmentItem)
                            {
                                if (!extraDataFields.ContainsKey("IndexNumber"))
                                {
                                    extraDataFields.Add("IndexNumber", ""); 
                                }
                                if (!extraDataFields.ContainsKey("IndexNumberStart1"))
                                {
                                    extraDataFields.Add("IndexNumberStart1", "");
                                }

                                // Stored as strings. The entries persist in the caller's
                                // dictionary after this row, so later rows simply overwrite them.
                                extraDataFields["IndexNumber"] = indexItemCount.ToString();
                                extraDataFields["IndexNumberStart1"] = (indexItemCount+1).ToString();

                            }


                            indexItemCount++;
                        }

                        // Serves whichever key was requested; a field beginning "IndexNumber"
                        // under any other name finds no entry and stays null.
                        if (extraDataFields.ContainsKey(f))
                        {
                            fv = extraDataFields[f];
                        }
                       
                        goto continueLoop;

                    }
                    catch (Exception ex)
                    {
                        // Query failures are logged and the field is still stored, with fv null or
                        // the value already found.
                        ex.Log();


                        goto continueLoop; //if any error occurs - just skip this till later

                    }
                    #endregion
                }
                else if ((f == "CustomerServiceTicketAllComments" || f == "CustomerServiceTicketCustomerVisableComments") && row is CustomerServiceTicketNotes)
                {
                    #region Comments
                    // Concatenates the notes of the parent ticket in creation order, ascending by
                    // note id. Notes whose status is Deleted are excluded.
                    if (row is CustomerServiceTicketNotes)
                    {
                        CustomerServiceTicketNotes cstnx = row as CustomerServiceTicketNotes;

                        string notes = string.Empty;
                        var cstnLookQuery = new CustomerServiceTicketNotesQuery();
                        // Scoped by IdCustomerServiceTicket of this note (0 when null), so every
                        // note row of one ticket exports the same combined text.
                        cstnLookQuery.Where(cstnLookQuery.IdCustomerServiceTicket.Equal(cstnx.IdCustomerServiceTicket.GetValueOrDefault(0)), cstnLookQuery.CustomerServiceTicketNoteStatus.NotEqual(Enumerator.CustomerServiceTicketNoteStatus.Deleted.ToInt()));
                        cstnLookQuery.OrderBy(cstnLookQuery.IdCustomerServiceTicketNotes.Ascending);

                        var cstnLookRows = new CustomerServiceTicketNotesCollection();
                        cstnLookRows.Load(cstnLookQuery);

                        foreach (CustomerServiceTicketNotes row_CSTN in cstnLookRows)
                        {
                            // The customer-visible variant keeps only CustomerNotePublic and
                            // UserNotePublic notes; "All" keeps every non-deleted note.
                            if (f == "CustomerServiceTicketCustomerVisableComments")
                            {
                                if (row_CSTN.CustomerServiceTicketNotesType == Enumerator.CustomerServiceTicketNotesType.CustomerNotePublic.ToInt()
                                    || row_CSTN.CustomerServiceTicketNotesType == Enumerator.CustomerServiceTicketNotesType.UserNotePublic.ToInt()
                                    )
                                {
                                    // Notes are separated by " | " with no leading separator.
                                    // Example: notes "Called", "" and "Resolved" give "Called |  |
                                    // Resolved", because empty notes are not skipped.
                                    notes = notes + (notes == string.Empty ? "" : " | ") + row_CSTN.CustomerServiceTicketNote;
                                }
                            }
                            else
                            {
                                notes = notes + (notes == string.Empty ? "" : " | ") + row_CSTN.CustomerServiceTicketNote;
                            }


                        }


                        // Exports an empty string, not null, when no notes qualify.
                        fv = notes;

                        goto continueLoop;
                    }


                    #endregion
                }
                else if ((f == "ConsignmentSenderName" || f == "ConsignmentReceiverName" || f == "ConsignmentSenderSuburb" || f == "ConsignmentReceiverSuburb") && row is CustomerServiceTicketNotes)
                {
                    #region Consignment
                    // The same consignment-derived sender and receiver values as the CST_ branch,
                    // but for unprefixed names on note rows. Only tickets linked to a consignment
                    // with a positive key produce a value; any load failure is swallowed.
                    if (row is CustomerServiceTicketNotes)
                    {
                        CustomerServiceTicket cst = (row as CustomerServiceTicketNotes).UpToCustomerServiceTicketByIdCustomerServiceTicket;

                        if (cst != null)
                        {
                            if (cst.CustomerServiceTicketFK.GetValueOrDefault(0L) > 0L)
                            {
                                if (cst.CustomerServiceTicketTable.GetValueOrDefault(0) == Enumerator.CustomerServiceTicketTable.Consignment.ToInt())
                                {
                                    try
                                    {
                                        var consignmentx = new Consignment();
                                        consignmentx.LoadByPrimaryKey(cst.CustomerServiceTicketFK.GetValueOrDefault(0L));

                                        if (f == "ConsignmentSenderName")
                                        {
                                            fv = consignmentx.SenderName;
                                        }
                                        else if (f == "ConsignmentReceiverName")
                                        {
                                            fv = consignmentx.ReceiverName;
                                        }
                                        else if (f == "ConsignmentSenderSuburb")
                                        {
                                            fv = SuburbHelper.GetSuburbDisplayName(consignmentx.SenderIdSuburb.GetValueOrDefault(0L));
                                        }
                                        else if (f == "ConsignmentReceiverSuburb")
                                        {
                                            fv = SuburbHelper.GetSuburbDisplayName(consignmentx.ReceiverIdSuburb.GetValueOrDefault(0L));
                                        }
                                    }
                                    catch { }
                                }
                            }

                        }
                    }
                    #endregion
                }
                else if (f == "PriceImportedResult" && row is Price)
                {
                    #region PriceImportedResult
                    // Defaults to an empty string. A positive stored result code is shown as the
                    // display name of the matching InvoiceManualAddResult member.
                    var priceRow = row as Price;
                    fv = string.Empty;
                    if (priceRow.PriceImportedResult.GetValueOrDefault(0) > 0)
                    {
                        // The integer is cast directly to the enum, so a code with no named member
                        // goes through ToDisplayName as a bare number value.
                        fv = ((Enumerator.InvoiceManualAddResult)priceRow.PriceImportedResult.GetValueOrDefault(0)).ToDisplayName();
                    }
                    #endregion
                }
                else if (f == "WeightDecimal" && row is ConsignmentRowSummary)
                {
                    #region Weight Decimal
                    var conRow = row as ConsignmentRowSummary;
                    // The decimal weight is preferred; when it is null, the integer Weight column
                    // is converted to decimal. Example: WeightDecimal null and Weight 12 give 12.
                    fv = conRow.WeightDecimal.GetValueOrDefault((decimal)conRow.Weight);
                    #endregion
                }
                else if (f == "RelatedNumber" && row is CustomerServiceTicketNotes)
                {
                    #region Related Number
                    // Exports the human-facing number of whatever the ticket points at: a
                    // consignment, order or invoice number, chosen by CustomerServiceTicketTable.
                    // Other tables, or a key of 0, leave fv null.
                    CustomerServiceTicket cst = (row as CustomerServiceTicketNotes).UpToCustomerServiceTicketByIdCustomerServiceTicket;

                    if (cst != null)
                    {
                        if (cst.CustomerServiceTicketFK.GetValueOrDefault(0L) > 0L)
                        {
                            if (cst.CustomerServiceTicketTable.GetValueOrDefault(0) == Enumerator.CustomerServiceTicketTable.Consignment.ToInt())
                            {
                                fv = ConsignmentHelper.GetConsignmentNumber(cst.CustomerServiceTicketFK.GetValueOrDefault(0L), cst.IdClient.GetValueOrDefault(0L));
                            }
                            else if (cst.CustomerServiceTicketTable.GetValueOrDefault(0) == Enumerator.CustomerServiceTicketTable.Order.ToInt())
                            {
                                fv = OrderHelper.GetOrderNumber(cst.CustomerServiceTicketFK.GetValueOrDefault(0L), cst.IdClient.GetValueOrDefault(0L));
                            }
                            else if (cst.CustomerServiceTicketTable.GetValueOrDefault(0) == Enumerator.CustomerServiceTicketTable.Invoice.ToInt())
                            {
                                fv = InvoiceHelper.GetInvoiceNumber(cst.CustomerServiceTicketFK.GetValueOrDefault(0L), cst.IdClient.GetValueOrDefault(0L));
                            }
                        }

                    }
                    #endregion
                }
                else if ((f == "LastPublicNoteComment" || f == "LastPrivateNoteComment" || f == "ClosingNoteComment") && row is CustomerServiceTicketNotes)
                {
                    #region  LastPublicNoteComment / LastPrivateNoteComment / ClosingNoteComment
                    // Returns a single note: the newest one by id among non-deleted notes of the
                    // matching type.
                    if (row is CustomerServiceTicketNotes)
                    {
                        CustomerServiceTicketNotes cstn = row as CustomerServiceTicketNotes;

                        if (cstn == null)
                            goto continueLoop;

                        var query_cstnLook = new CustomerServiceTicketNotesQuery();

                        if (f == "LastPublicNoteComment")
                        {
                            // Public means a note of type CustomerNotePublic or UserNotePublic,
                            // combined through the query's Or inside the And of the Where.
                            query_cstnLook.Where(query_cstnLook.IdCustomerServiceTicket.Equal(cstn.IdCustomerServiceTicket), query_cstnLook.CustomerServiceTicketNoteStatus.NotEqual(Enumerator.CustomerServiceTicketNoteStatus.Deleted.ToInt()), query_cstnLook.Or(query_cstnLook.CustomerServiceTicketNotesType.Equal(Enumerator.CustomerServiceTicketNotesType.CustomerNotePublic.ToInt()), query_cstnLook.CustomerServiceTicketNotesType.Equal(Enumerator.CustomerServiceTicketNotesType.UserNotePublic.ToInt())));
                        }
                        else
                        {
                            // LastPrivateNoteComment and ClosingNoteComment both use this
                            // UserNotePrivate filter, so they export the same note.
                            query_cstnLook.Where(query_cstnLook.IdCustomerServiceTicket.Equal(cstn.IdCustomerServiceTicket), query_cstnLook.CustomerServiceTicketNoteStatus.NotEqual(Enumerator.CustomerServiceTicketNoteStatus.Deleted.ToInt()), query_cstnLook.CustomerServiceTicketNotesType.Equal(Enumerator.CustomerServiceTicketNotesType.UserNotePrivate.ToInt()));
                        }


                        // Descending id combined with page 1 of size 1 fetches only the latest
                        // matching note from the database.
                        query_cstnLook.OrderBy(query_cstnLook.IdCustomerServiceTicketNotes.Descending);

                        query_cstnLook.es.PageNumber = 1;
                        query_cstnLook.es.PageSize = 1;

                        var cstnLookRows = new CustomerServiceTicketNotesCollection();
                        cstnLookRows.Load(query_cstnLook);

                        // No matching note leaves fv null.
                        if (cstnLookRows.Count <= 0)
                            goto continueLoop;

                        fv = cstnLookRows[0].CustomerServiceTicketNote;

                        goto continueLoop;
                    }
                    #endregion
                }
                else if (f == "ConsignmentExtraChargeValue" && formatHelperIn.TemplateData.ToLower().IndexOf("extrachargevalue") >= 0 && row is ConsignmentExtraCharge)
                {
                    #region Invoice Extra Charge Value
                    // Only when the template mentions "extrachargevalue". The value comes from the
                    // customer price detail linked to the charge, loaded by primary key; a missing
                    // or unloadable detail leaves fv null.
                    var x = row as ConsignmentExtraCharge;
                    if (x.CustomerIdPriceDetail.GetValueOrDefault(0L) > 0L)
                    {
                        var priceDetail = new PriceDetail();
                        if (priceDetail.LoadByPrimaryKey(x.CustomerIdPriceDetail.GetValueOrDefault(0L)))
                        {
                            fv = priceDetail.PriceDetailValue;
                        }
                    }


                    #endregion
                }
                else if ((f == "SenderCountry" && formatHelperIn.TemplateData.ToLower().Contains("sendercountry")) || (f == "SenderCountryCode" && formatHelperIn.TemplateData.ToLower().Contains("sendercountrycode")) || (f == "ReceiverCountry" && formatHelperIn.TemplateData.ToLower().Contains("receivercountry")) || (f == "ReceiverCountryCode" && formatHelperIn.TemplateData.ToLower().Contains("receivercountrycode")))
                {
                    #region Sender/Recevier Country x Fields

                    try
                    {
                        // Country fields go from the sender or receiver suburb to its country id,
                        // then to the country's name or short name. Each variant is gated on the
                        // template text containing its lowercase name; non-consignment rows leave
                        // fv null.
                        if (row is Consignment && (row as Consignment) != null)
                        {
                            Consignment consignmentRow = (Consignment)row;

                            if (f == "SenderCountry" || f == "SenderCountryCode")
                            {
                                // A null suburb id is passed as 0, and the result then depends on
                                // how the helper treats an unknown suburb.
                                var suburbAddressIdCountry = SuburbHelper.GetIdCountry(consignmentRow.SenderIdSuburb.GetValueOrDefault(0L));

                                if (f == "SenderCountry")
                                {
                                    fv = CountryHelper.GetCountryName(suburbAddressIdCountry);
                                }
                                else if (f == "SenderCountryCode")
                                {
                                    fv = CountryHelper.GetCountryShortName(suburbAddressIdCountry);
                                }
                            }
                            else
                            {
                                var suburbAddressIdCountry = SuburbHelper.GetIdCountry(consignmentRow.ReceiverIdSuburb.GetValueOrDefault(0L));

                                if (f == "ReceiverCountry")
                                {
                                    fv = CountryHelper.GetCountryName(suburbAddressIdCountry);
                                }
                                else if (f == "ReceiverCountryCode")
                                {
                                    fv = CountryHelper.GetCountryShortName(suburbAddressIdCountry);
                                }
                            }
                        }
                    }
                    catch (Exception exb)
                    {
                        exb.Log();
                    }

                    // Reached after success and after a logged failure alike, so the field is
                    // always stored.
                    goto continueLoop;
                    #endregion

                }
                else if (f == "BarcodeAlternateValue" && formatHelperIn.TemplateData.ToLower().Contains("barcodealternatevalue"))
                {
                    #region BarcodeAlternateValue
                    // Finds the active item of the scanned consignment whose primary or alternate
                    // scan code equals the scanned value, and exports that item's alternate code.
                    if (row is ScanEvent)
                    {
                        try
                        {
                            var scanRow = row as ScanEvent;
                            var idConsignment = scanRow.IdConsignment.GetValueOrDefault(0L);

                            if (idConsignment > 0L)
                            {
                                var query = new ConsignmentItemQuery();
                                // Matches on either code, so scanning the alternate code still
                                // finds the item. When several items match, the first one loaded
                                // wins.
                                query.Where(query.IdConsignment.Equal(idConsignment), query.ConsignmentItemStatus.Equal(Enumerator.ConsignmentItemStatus.Active.ToInt()), query.Or(query.ConsignmentScanCode.Equal(scanRow.ScanValue), query.ConsignmentAlternateScanCode.Equal(scanRow.ScanValue)));
                                var col = new ConsignmentItemCollection();
                                col.Load(query);

                                if (col.Count > 0)
                                {
                                    fv = col[0].ConsignmentAlternateScanCode;
                                }
                            }
                        }
                        catch (Exception wex)
                        {
                            wex.Log();
                        }
                    }
                    #endregion
                }
                else if (f == "ScanValue" && row is ScanEvent)
                {
                    #region ScanValue
                    // Exports the scan value with non-alphanumeric characters removed by the
                    // RemoveAllNonAlphaNumSpecials extension.
                    fv = (row as ScanEvent).ScanValue.RemoveAllNonAlphaNumSpecials();

                    goto continueLoop;
                    #endregion
                }
                else if (f == "UserFirstName")
                {
                    #region UserName
                    try
                    {
                        // Builds a display name from the row's first and last name columns.
                        // Entities without a UserLastName column still produce a value, because
                        // that read's exception is swallowed.
                        string userName = (string)row.GetColumn("UserFirstName", "");
                        string userName2 = string.Empty;

                        try
                        {
                            userName2 = (string)row.GetColumn("UserLastName", "");
                        }
                        catch
                        {
                        }

                        // The formatter receives first name, last name and an empty third part.
                        fv = (new UserHelper()).FormatDisplayName(userName, userName2, string.Empty);

                        goto continueLoop;
                    }
                    catch (Exception exppodd)
                    {
                        exppodd.Log();

                        goto continueLoop;
                    }
                    #endregion
                }
                else if ((f == "ConsignmentItemReferenceCombined" || f == "ConsignmentContentsDescription") && row is Consignment)
                {
                    #region ConsignmentItemReferenceCombined / ConsignmentContentsDescription
                    // Builds one combined string from consignment-level and row-level values,
                    // de-duplicated in first-seen order. References are joined with "|", contents
                    // descriptions with ",".
                    if (row is Consignment)
                    {
                        try
                        {
                            var combinedValues = string.Empty;


                            var consignmentIx = row as Consignment;

                            var addedLines = new List<string>();


                            //first time only
                            if (f == "ConsignmentItemReferenceCombined" && consignmentIx.SenderReference.Trim() != string.Empty)
                            {

                                // The trimmed sender reference is the first entry when it is not
                                // blank, and it is also recorded for de-duplication.
                                addedLines.Add(consignmentIx.SenderReference.Trim());

                                combinedValues = combinedValues + (combinedValues == string.Empty ? "" : "|") + consignmentIx.SenderReference.Trim();

                            }



                            // The receiver reference is added only if it differs from the sender
                            // reference after trimming. Example: sender "PO1" and receiver "PO1"
                            // give "PO1" once.
                            if (f == "ConsignmentItemReferenceCombined" && consignmentIx.ReceiverReference.Trim() != string.Empty && !addedLines.Contains(consignmentIx.ReceiverReference.Trim()))
                            {
                                addedLines.Add(consignmentIx.ReceiverReference.Trim());
                                combinedValues = combinedValues + (combinedValues == string.Empty ? "" : "|") + consignmentIx.ReceiverReference.Trim();
                            }

                            //second time - gets one per row
                            //if there are no additions to above - first cell becomes surplus

                            foreach (ConsignmentRowSummary consignmentRow in consignmentIx.ConsignmentRowSummaryCollectionByIdConsignment)
                            {
                                //we dont process deleted row items
                                if ((consignmentRow.ConsignmentRowSummaryStatus.GetValueOrDefault(Enumerator.ConsignmentItemStatus.Active.ToInt()) == Enumerator.ConsignmentItemStatus.Active.ToInt()))
                                {
                                    // Row references are compared untrimmed and case-sensitively.
                                    // Example: sender "PO1" and rows "PO1" and "PO2" give
                                    // "PO1|PO2".
                                    if (f == "ConsignmentItemReferenceCombined" && consignmentRow.Reference != string.Empty && !addedLines.Contains(consignmentRow.Reference))
                                    {

                                        addedLines.Add(consignmentRow.Reference);

                                        combinedValues = combinedValues + (combinedValues == string.Empty ? "" : "|") + consignmentRow.Reference;
                                    }
                                    else if (f == "ConsignmentContentsDescription" && consignmentRow.ItemContentsDescription.Trim() != string.Empty && !addedLines.Contains(consignmentRow.ItemContentsDescription.ToLower().Trim()))
                                    {
                                        // Descriptions are de-duplicated on their lowercased
                                        // trimmed form, but the first spelling seen is exported.
                                        // Example: "Boxes", "boxes " and "Pallet" give
                                        // "Boxes,Pallet".
                                        addedLines.Add(consignmentRow.ItemContentsDescription.ToLower().Trim());

                                        combinedValues = combinedValues + (combinedValues == string.Empty ? "" : ",") + consignmentRow.ItemContentsDescription.Trim();
                                    }
                                }


                            }




                            // An empty string is exported when nothing qualifies.
                            fv = combinedValues;


                            goto continueLoop;

                        }
                        catch
                        {
                            // Any exception leaves fv with whatever was assigned before the
                            // failure, usually null, and the field is still stored.
                            goto continueLoop; //if any error occurs - just skip this till later
                        }
                    }


                    #endregion
                }
                else if (f == "InvoiceCustomerAgentName" || f == "InvoiceCustomerAgentCode")
                {
                    #region AgentName / AgentCode
                    try
                    {

                        // Both fields come from client columns already present on the row
                        // ("ClientName" and "ClientCustomerCode"); a row without them is logged
                        // and exported as null.
                        if (f == "InvoiceCustomerAgentName")
                        {
                            fv = (string)row.GetColumn("ClientName", "");
                        }
                        else if (f == "InvoiceCustomerAgentCode")
                        {
                            fv = (string)row.GetColumn("ClientCustomerCode", "");
                        }

                        goto continueLoop;
                    }
                    catch (Exception expa)
                    {
                        expa.Log();

                        goto continueLoop;
                    }
                    #endregion
                }
                else if (f == "InvoiceNetTotal" && row is Invoice)
                {
                    #region InvoiceNetTotal
                    var invoice = row as Invoice;
                    // Net total is the sum of base, additional-service and levy totals. Example:
                    // 100 + 15 + 5 gives 120.
                    fv = invoice.InvoiceBaseTotal + invoice.InvoiceAdditionalServiceTotal + invoice.InvoiceLevyTotal;
                    #endregion
                }
                else if (f == "PriceDetailType" && row is PriceDetail)
                {
                    #region PriceDetailType
                    var row_PriceDetail = row as PriceDetail;
                    // The numeric type is converted to its Enumerator.PriceDetailType member name.
                    fv = row_PriceDetail.PriceDetailType.ToEnum<Enumerator.PriceDetailType>().ToString();
                    #endregion
                }
                else if (f == "LoginName")
                {
                    #region LoginName
                    try
                    {

                        // Resolves the login name of the row's IdUser. A missing or zero id leaves
                        // fv null, and a row without the column is logged.
                        long podUserId = (long)row.GetColumn("IdUser", 0L);
                        if (podUserId > 0)
                        {
                            fv = (new UserHelper()).GetLoginUserName(podUserId);
                        }

                        goto continueLoop;
                    }
                    catch (Exception exppod)
                    {
                        exppod.Log();

                        goto continueLoop;
                    }
                    #endregion
                }
                else if (f == "FileName")
                {
                    #region File Name
                    // The lookup key depends on the row type: a POD's merged-image file location
                    // or an image's file location. Other row types use key 0.
                    var fileLookup = 0L;
                    if (row is ConsignmentPod)
                    {
                        fileLookup = (long)row.GetColumn("ConsignmentPodMergedImageIdFileLocation", 0L);
                    }
                    else if (row is ConsignmentImage)
                    {
                        fileLookup = (long)row.GetColumn("IdFileLocation", 0L);
                    }

                    // fileFullPaths must be keyed the same way by the caller. Only
                    // OverrideFileName is exported, not a full path.
                    if (fileFullPaths.ContainsKey(fileLookup))
                    {
                        //only filename not relative or root
                        fv = fileFullPaths[fileLookup].OverrideFileName;

                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion
                }
                else if (f == "SignatureFileName")
                {
                    #region Signature File Name
                    // Signature files are looked up by the POD's own primary key, not by a file
                    // location id.
                    var Signature_fileLookup = 0L;
                    if (row is ConsignmentPod)
                    {
                        Signature_fileLookup = (long)row.GetColumn("IdConsignmentPod", 0L);
                    }

                    if (fileFullPaths.ContainsKey(Signature_fileLookup))
                    {//only filename not relative or root
                        fv = fileFullPaths[Signature_fileLookup].OverrideFileName;
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion

                }
                else if (f == "PodDriverHeadport")
                {
                    #region POD Driver HeadportName
                    // Exports the name of the headport zone assigned to the user who recorded the
                    // POD, scoped to the export's client. Non-POD rows and missing users give "".
                    var podUserId = 0L;
                    if (row is ConsignmentPod)
                    {
                        podUserId = (long)row.GetColumn("IdUser", 0L);
                    }

                    if (podUserId > 0L)
                    {
                        fv = ZoneHelper.GetZoneName((new UserHelper()).GetLoginUserHeadportIdZone(podUserId, formatHelper.IdClient), formatHelper.IdClient);
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion
                }
                else if (f == "EquipmentTransactionCount")
                {
                    #region EquipmentTransactionCount
                    if (row is EquipmentTransaction)
                    {
                        var transaction = row as EquipmentTransaction;

                        if (transaction != null)
                        {
                            // Quantities handed out are exported as negative numbers so that in
                            // and out movements can be summed. Example: 5 units of type
                            // GivenToEntity export as -5; any other type exports 5.
                            if (transaction.EquipmentTransactionAssignmentType == Enumerator.EquipmentTransactionAssignmentType.GivenToEntity.ToInt())
                            {
                                fv = 0 - transaction.EquipmentTransactionCount;
                            }
                            else
                            {
                                fv = transaction.EquipmentTransactionCount;
                            }
                        }
                    }
                    #endregion
                }
                else if (f == "ScanEventLocation2Base")
                {
                    #region ScanEventLocation2Base
                    if (row is ScanEvent)
                    {
                        var scan = row as ScanEvent;

                        // Exports the linehaul zone short name for the scan's second location
                        // text, scoped to the scan's client.
                        var scanLocation = scan.ScanEventLocation2;

                        scanLocation = ZoneHelper.GetLinehaulZoneShortName(scan.IdClient.GetValueOrDefault(0L), scanLocation);

                        fv = scanLocation;
                        goto continueLoop;
                    }
                    #endregion
                }
                else if (f == "ScanLocationBase")
                {
                    #region ScanLocationBase
                    if (row is ScanEvent)
                    {
                        var scan = row as ScanEvent;

                        // The same short-name conversion, applied to the primary scan location.
                        var scanLocation = scan.ScanLocation;

                        scanLocation = ZoneHelper.GetLinehaulZoneShortName(scan.IdClient.GetValueOrDefault(0L), scanLocation);

                        fv = scanLocation;
                        goto continueLoop;
                    }
                    #endregion
                }
                else if (formatHelperIn.TemplateData.Contains(f) && StringExtensions.IsEqual(f, new[] { "ConsignmentLabelRouteZoneShort", "ConsignmentLabelRouteFromZoneShort", "ConsignmentRouteScanZoneShort", "ConsignmentRouteScanFromZoneShort" }))
                {
                    #region Xxx Zone Short Codes
                    // Only fields the template text contains (case-sensitive here) are converted.
                    // The consignment's stored zone name is turned into a short code.
                    if (row is Consignment)
                    {
                        var con = row as Consignment;

                        string value = string.Empty;

                        if (f == "ConsignmentLabelRouteZoneShort")
                        {
                            value = con.ConsignmentLabelRouteZone;
                        }
                        else if (f == "ConsignmentLabelRouteFromZoneShort")
                        {
                            value = con.ConsignmentLabelRouteFromZone;
                        }
                        else if (f == "ConsignmentRouteScanZoneShort")
                        {
                            value = con.ConsignmentRouteScanZone;
                        }
                        else if (f == "ConsignmentRouteScanFromZoneShort")
                        {
                            value = con.ConsignmentRouteScanFromZone;
                        }


                        // Route-scan zones are linehaul zone names, so they use the linehaul
                        // short-name lookup.
                        if (f.Contains("RouteScan"))
                        {
                            value = ZoneHelper.GetLinehaulZoneShortName(con.IdClient.GetValueOrDefault(0L), value);
                        }
                        else if (f.Contains("LabelRoute"))
                        {
                            // Label-route zones are resolved in three steps: the client's
                            // label-route master zone name, then that master zone's id, then the
                            // zone id under it.
                            var ___labelRouteZoneMasterName = ZoneHelper.GetLabelRouteZoneMasterName(con.IdClient.GetValueOrDefault(0L));
                            var ___idMasterZone = ZoneHelper.GetIdMasterZone(con.IdClient.GetValueOrDefault(0L), ___labelRouteZoneMasterName);

                            // The zone named by value is looked up within the master zone before
                            // its short name is read, so the same name under another master zone
                            // is not confused.
                            value = ZoneHelper.GetZoneShortName(ZoneHelper.GetIdZone(con.IdClient.GetValueOrDefault(0L), ___idMasterZone, value), con.IdClient.GetValueOrDefault(0L));

                        }

                        fv = value;
                        goto continueLoop;

                    }
                    #endregion

                }
                else if (formatHelperIn.TemplateData.Contains(f) && StringExtensions.IsEqual(f, new[] { "HeadportFromShort", "HeadportToShort" }))
                {
                    #region Xxx Headport Short Code
                    if (row is Consignment)
                    {
                        var con = row as Consignment;
                        var value = string.Empty;

                        var zoneIdLookUp = 0L;

                        if (f == "HeadportFromShort")
                        {
                            // The from and to headport names come from joined columns "ZoneTitle"
                            // and "ZoneTitle1", which must be present in the loaded row. Absent
                            // columns give the "" default.
                            zoneIdLookUp = ZoneHelper.GetIdZoneFromZoneNameHeadport(con.IdClient.GetValueOrDefault(0L), (string)con.GetColumn("ZoneTitle", ""));
                        }
                        else if (f == "HeadportToShort")
                        {
                            zoneIdLookUp = ZoneHelper.GetIdZoneFromZoneNameHeadport(con.IdClient.GetValueOrDefault(0L), (string)con.GetColumn("ZoneTitle1", ""));
                        }

                        // An unresolved zone name gives an id of 0, and the result then depends on
                        // how GetZoneShortName handles 0.
                        value = ZoneHelper.GetZoneShortName(zoneIdLookUp, con.IdClient.GetValueOrDefault(0L));

                        fv = value;
                        goto continueLoop;

                    }
                    #endregion
                }
                else if (f == "ConsignmentPodSignatureCoordsNoTime")
                {
                    #region Signature Coords - No Time
                    // Unlike most branches, the template check uses the output key k, not the
                    // field name. Non-POD rows and unused keys export "".
                    if (row is ConsignmentPod && formatHelperIn.TemplateData.Contains(k))
                    {
                        // Signature coordinates have their time component removed by
                        // SignatureCoordsTools before export.
                        fv = SignatureCoordsTools.SignatureCoordsRemoveTime((string)row.GetColumn("ConsignmentPodSignatureCoords", string.Empty));

                        // An empty result becomes "[]", so consumers always receive a list
                        // literal.
                        if (fv.ToString() == string.Empty)
                        {
                            fv = "[]";
                        }
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion

                }
                else if (f == "ConsignmentPodSignatureCoords")
                {
                    #region Signature Coords
                    if (row is ConsignmentPod && formatHelperIn.TemplateData.Contains(k))
                    {
                        // Full coordinates including time, with the same "[]" substitution when
                        // empty.
                        fv = SignatureCoordsTools.SignatureCoords((string)row.GetColumn("ConsignmentPodSignatureCoords", string.Empty));

                        if (fv.ToString() == string.Empty)
                        {
                            fv = "[]";
                        }
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion
                }
                else if (StringExtensions.IsEqual(f, new[] { "AgentAccountCode", "AgentName", "CurrentAgentEmployeeAccountCode", "CurrentAgentEmployeeName", "CurrentAgentEmployeePhone", "CurrentAgentEmployeeEmail", "CurrentAgentEmployeeAssignmentDateTime" })
                    && (formatHelperIn.TemplateData.ToLower().Contains("agentaccountcode") || formatHelperIn.TemplateData.ToLower().Contains("agentname") || formatHelperIn.TemplateData.ToLower().Contains("currentagentemployeeaccountcode") || formatHelperIn.TemplateData.ToLower().Contains("currentagentemployeename") || formatHelperIn.TemplateData.ToLower().Contains("currentagentemployeephone") || formatHelperIn.TemplateData.ToLower().Contains("currentagentemployeeemail") || formatHelperIn.TemplateData.ToLower().Contains("currentagentemployeeassignmentdatetime")))
                {
                    #region Agent / Employee Fields

                    // Starts from an empty string so every exit path that finds nothing exports
                    // "". The template gate passes if any of the agent names appear in it, not
                    // necessarily this field's name.
                    fv = string.Empty;

                    if (row is Consignment)
                    {
                        var consignmentRow = row as Consignment;
                        if (consignmentRow == null) { goto continueLoop; }


                        // On consignment rows the values come from the current agent driver
                        // assignment. AgentName and AgentAccountCode are not served here and
                        // export "".
                        var employee = ConsignmentHelper.GetCurrentConsignmentAgentDriverAssignment(consignmentRow.IdConsignment, consignmentRow.IdClient.GetValueOrDefault(0L), true, false);

                        if (employee == null) { goto continueLoop; }

                        // Each employee field exits as soon as it is set. The chain ends with
                        // account code, the only field left.
                        if (f == "CurrentAgentEmployeeName") { fv = employee.Name; goto continueLoop; }
                        if (f == "CurrentAgentEmployeePhone") { fv = employee.Phone; goto continueLoop; }
                        if (f == "CurrentAgentEmployeeEmail") { fv = employee.Email; goto continueLoop; }
                        if (f == "CurrentAgentEmployeeAssignmentDateTime") { fv = employee.AssignmentDateTime; goto continueLoop; }
                        // Any name not handled above exits with "".
                        if (f != "CurrentAgentEmployeeAccountCode") { goto continueLoop; }


                        fv = employee.Code; goto continueLoop;


                    }
                    else if (row is ConsignmentPod)
                    {
                        if (!(row is ConsignmentPod)) { goto continueLoop; }

                        // On POD rows the agent is the client stored in
                        // ConsignmentPodAgentIdClient (0 when null). Only AgentName and
                        // AgentAccountCode produce values; employee fields export "".
                        var client = (new ClientHelper()).GetClient((row as ConsignmentPod).ConsignmentPodAgentIdClient.GetValueOrDefault(0L));
                        if (client == null) { goto continueLoop; }
                        if (f == "AgentName") { fv = client.ClientName; goto continueLoop; }
                        if (f != "AgentAccountCode") { goto continueLoop; }
                        fv = client.ClientCustomerCode;
                        goto continueLoop;


                    }
                    else if (row is ScanEvent)
                    {
                        if (!(row is ScanEvent)) { goto continueLoop; }
                        // Scan events use ScanAgentIdClient, with the same two-field behaviour as
                        // POD rows.
                        var client = (new ClientHelper()).GetClient((row as ScanEvent).ScanAgentIdClient.GetValueOrDefault(0L));
                        if (client == null) { goto continueLoop; }
                        if (f == "AgentName") { fv = client.ClientName; goto continueLoop; }
                        if (f != "AgentAccountCode") { goto continueLoop; }
                        fv = client.ClientCustomerCode;
                        goto continueLoop;


                    }
                    else if (row is ConsignmentImage)
                    {
                        if (!(row is ConsignmentImage)) { goto continueLoop; }
                        // Images use ConsignmentImageAgentIdClient, with the same two-field
                        // behaviour.
                        var client = (new ClientHelper()).GetClient((row as ConsignmentImage).ConsignmentImageAgentIdClient.GetValueOrDefault(0L));
                        if (client == null) { goto continueLoop; }
                        if (f == "AgentName") { fv = client.ClientName; goto continueLoop; }
                        if (f != "AgentAccountCode") { goto continueLoop; }
                        fv = client.ClientCustomerCode;
                        goto continueLoop;


                    }
                    else if (row is ConsignmentStatusChange)
                    {
                        if (!(row is ConsignmentStatusChange)) { goto continueLoop; }

                        // Status changes use ConsignmentStatusAgentIdClient, with the same
                        // two-field behaviour. Row types not listed keep the initial "".
                        var client = (new ClientHelper()).GetClient((row as ConsignmentStatusChange).ConsignmentStatusAgentIdClient.GetValueOrDefault(0L));
                        if (client == null) { goto continueLoop; }
                        if (f == "AgentName") { fv = client.ClientName; goto continueLoop; }
                        if (f != "AgentAccountCode") { goto continueLoop; }
                        fv = client.ClientCustomerCode;
                        goto continueLoop;


                    }
                    #endregion
                }
                else if (f == "ConsignmentTrackingUrl")
                {
                    #region Tracking Url
                    // The URL fields below share one pattern: build a relative path, and if it is
                    // non-empty and the export's client id is positive, prefix the client's base
                    // URL or its mobile override.
                    string trackUrl = string.Empty;

                    long idClientX = formatHelper.IdClient;

                    if (row is Consignment)
                    {
                        var consX = (row as Consignment);

                        // The path uses the client number of the consignment's own IdClient, while
                        // the base URL below uses the export's IdClient from the format helper.
                        trackUrl = "Track/" + (new ClientHelper()).GetDortaNixNumber(consX.IdClient.GetValueOrDefault(0L)) + "/" + consX.ConsignmentNumber;
                    }


                    // Non-consignment rows, or an export with IdClient 0, export "".
                    if (trackUrl != string.Empty && idClientX > 0)
                    {
                        // The default base is the client's domain with scheme. A non-empty
                        // ClientMobileOverrideUrl replaces it entirely.
                        var urlx = Consts.DortaNixCostCenterValues.GetDomainNameWithHttp(idClientX);
                        var mobileSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClientX);

                        if (mobileSettings != null && mobileSettings.ClientMobileOverrideUrl != string.Empty)
                        {
                            urlx = mobileSettings.ClientMobileOverrideUrl;
                        }

                        // Guarantees exactly one joining slash when the base lacks one, so
                        // "Track/..." never runs into the host name. A base that already ends in
                        // "/" is left as is.
                        if (!urlx.EndsWith("/"))
                        {
                            urlx = urlx + "/";
                        }

                        fv = urlx + trackUrl;
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion
                }
                else if (f == "TicketUrl")
                {
                    #region Ticket Url

                    string relativeUrl = string.Empty;

                    long idClientX = formatHelper.IdClient;

                    long ticketId = 0L;
                    if (row is CustomerServiceTicketNotes)
                    {
                        ticketId = (long)row.GetColumn("IdCustomerServiceTicket", 0L);
                    }


                    if (ticketId > 0L)
                    {
                        // Ticket links use the export client's number, not one read from the
                        // ticket, followed by the ticket id taken from the note row.
                        relativeUrl = "Ticket/" + (new ClientHelper()).GetDortaNixNumber(idClientX) + "/" + ticketId.ToString();
                    }

                    if (relativeUrl != string.Empty && idClientX > 0)
                    {
                        var urlx = Consts.DortaNixCostCenterValues.GetDomainNameWithHttp(idClientX);
                        var mobileSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClientX);

                        if (mobileSettings != null && mobileSettings.ClientMobileOverrideUrl != string.Empty)
                        {
                            urlx = mobileSettings.ClientMobileOverrideUrl;
                        }

                        if (!urlx.EndsWith("/"))
                        {
                            urlx = urlx + "/";
                        }



                        fv = urlx + relativeUrl;
                    }
                    else
                    {
                        fv = string.Empty;
                    }


                    #endregion
                }
                else if (f == "PodReportUrl")
                {
                    #region Report Url

                    string relativeUrl = string.Empty;

                    long idClientX = formatHelper.IdClient;


                    var consignmentId = 0L;
                    if (row is ConsignmentPod)
                    {
                        consignmentId = (long)row.GetColumn("IdConsignment", 0L);
                    }

                    if (consignmentId > 0L)
                    {
                        // The consignment id is query-string encoded before it is placed after
                        // "id=".
                        relativeUrl = string.Format("Resource/DownloadPodReport?id={0}", consignmentId.ToString().EncodeQueryString());
                    }


                    if (relativeUrl != string.Empty && idClientX > 0)
                    {
                        var urlx = Consts.DortaNixCostCenterValues.GetDomainNameWithHttp(idClientX);
                        var mobileSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClientX);

                        if (mobileSettings != null && mobileSettings.ClientMobileOverrideUrl != string.Empty)
                        {
                            urlx = mobileSettings.ClientMobileOverrideUrl;
                        }

                        if (!urlx.EndsWith("/"))
                        {
                            urlx = urlx + "/";
                        }

                        fv = urlx + relativeUrl;
                    }
                    else
                    {
                        fv = string.Empty;
                    }


                    #endregion

                }
                else if (f == "PodMapGpsUrl")
                {
                    #region MapGpsUrl
                    string relativeUrl = string.Empty;

                    long idClientX = formatHelper.IdClient;

                    // Coordinates are read as strings with "0" as the default and converted to
                    // decimal. A POD without coordinates, or a non-POD row, produces "0_0".
                    decimal lat = 0;
                    decimal lng = 0;

                    if (row is ConsignmentPod)
                    {
                        lat = ((string)row.GetColumn("ConsignmentPodLat", "0")).ToDecimal();
                        lng = ((string)row.GetColumn("ConsignmentPodLong", "0")).ToDecimal();
                    }

                    // Always builds a non-empty path, so only a positive client id decides whether
                    // a URL is exported. Example: lat 12.5 and lng 45.25 give an id2 value of
                    // "12.5_45.25" before encoding.
                    relativeUrl = string.Format("Resource/PodMapGpsImg?id={0}&id2={1}", idClientX, string.Format("{0}_{1}", lat, lng).EncodeQueryString());


                    if (relativeUrl != string.Empty && idClientX > 0)
                    {
                        var urlx = Consts.DortaNixCostCenterValues.GetDomainNameWithHttp(idClientX);
                        var mobileSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClientX);

                        if (mobileSettings != null && mobileSettings.ClientMobileOverrideUrl != string.Empty)
                        {
                            urlx = mobileSettings.ClientMobileOverrideUrl;
                        }

                        if (!urlx.EndsWith("/"))
                        {
                            urlx = urlx + "/";
                        }



                        fv = urlx + relativeUrl;
                    }
                    else
                    {
                        fv = string.Empty;
                    }


                    #endregion
                }
                else if (f == "PodUrl")
                {
                    #region Pod Url

                    string relativeUrl = string.Empty;

                    long idClientX = formatHelper.IdClient;


                    // Links to the POD's merged image file location. Without one, or on a non-POD
                    // row, the field exports "".
                    var idFile = 0L;
                    if (row is ConsignmentPod)
                    {
                        idFile = (long)row.GetColumn("ConsignmentPodMergedImageIdFileLocation", 0L);
                    }

                    if (idFile > 0L)
                    {
                        relativeUrl = string.Format("Resource/ImageLink?id={0}", idFile.ToString().EncodeQueryString());
                    }


                    if (relativeUrl != string.Empty && idClientX > 0)
                    {
                        var urlx = Consts.DortaNixCostCenterValues.GetDomainNameWithHttp(idClientX);
                        var mobileSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClientX);

                        if (mobileSettings != null && mobileSettings.ClientMobileOverrideUrl != string.Empty)
                        {
                            urlx = mobileSettings.ClientMobileOverrideUrl;
                        }

                        if (!urlx.EndsWith("/"))
                        {
                            urlx = urlx + "/";
                        }

                        fv = urlx + relativeUrl;
                    }
                    else
                    {
                        fv = string.Empty;
                    }


                    #endregion
                }
                else if (f == "SignatureUrl")
                {
                    #region Signature Url

                    string relativeUrl = string.Empty;

                    long idClientX = formatHelper.IdClient;


                    var idFile = 0L;
                    if (row is ConsignmentPod)
                    {
                        var consignmentPodR = row as ConsignmentPod;

                        if (consignmentPodR != null && consignmentPodR.UpToConsignmentImageByIdConsignmentImage != null)
                        {
                            // The signature image is found through the POD's linked
                            // ConsignmentImage and its IdFileLocation. A missing link gives 0 and
                            // therefore "".
                            idFile = consignmentPodR.UpToConsignmentImageByIdConsignmentImage.IdFileLocation.GetValueOrDefault(0);
                        }
                    }

                    if (idFile > 0L)
                    {
                        relativeUrl = string.Format("Resource/ImageLink?id={0}", idFile.ToString().EncodeQueryString());
                    }


                    if (relativeUrl != string.Empty && idClientX > 0)
                    {
                        var urlx = Consts.DortaNixCostCenterValues.GetDomainNameWithHttp(idClientX);
                        var mobileSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClientX);

                        if (mobileSettings != null && mobileSettings.ClientMobileOverrideUrl != string.Empty)
                        {
                            urlx = mobileSettings.ClientMobileOverrideUrl;
                        }

                        if (!urlx.EndsWith("/"))
                        {
                            urlx = urlx + "/";
                        }

                        fv = urlx + relativeUrl;
                    }
                    else
                    {
                        fv = string.Empty;
                    }


                    #endregion
                }
                else if ((f == "Base64Image" && formatHelperIn.TemplateData.Contains("Base64Image")) || (f == "Base64ImageJpeg" && formatHelperIn.TemplateData.Contains("Base64ImageJpeg")) || (f == "Base64ImageTiff" && formatHelperIn.TemplateData.Contains("Base64ImageTiff")) || (f == "Base64ImagePng" && formatHelperIn.TemplateData.Contains("Base64ImagePng")) || (f == "Base64ImageBmp" && formatHelperIn.TemplateData.Contains("Base64ImageBmp")))
                {
                    #region Base64Image

                    // Base64 variants: the plain name encodes the file as-is, and a suffix (Jpeg,
                    // Tiff, Png, Bmp) converts to that image type first. Images are keyed by
                    // IdFileLocation and PODs by their primary key.
                    var imgOriginal_fileLookup = 0L;
                    if (row is ConsignmentImage)
                    {
                        imgOriginal_fileLookup = (long)row.GetColumn("IdFileLocation", 0L);
                    }
                    else if (row is ConsignmentPod)
                    {
                        imgOriginal_fileLookup = (long)row.GetColumn("IdConsignmentPod", 0L);
                    }

                    if (fileFullPaths.ContainsKey(imgOriginal_fileLookup))
                    {
                        if (f == "Base64Image")
                        {
                            fv = HelperMethods.ConvertFileToBase64String(fileFullPaths[imgOriginal_fileLookup].FullFilePath);
                        }
                        else
                        {
                            // The suffix after "Base64Image" is parsed into Enumerator.ImageTypes.
                            // Example: "Base64ImagePng" gives "Png".
                            fv = HelperMethods.ConvertByteArrayToBase64String(HelperMethods.ConvertImageTypeToByteArray(fileFullPaths[imgOriginal_fileLookup].FullFilePath, f.Replace("Base64Image", "").ToEnum<Enumerator.ImageTypes>(), true));
                        }
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion
                }
                else if ((f == "ByteArrayImage" && formatHelperIn.TemplateData.Contains("ByteArrayImage")) || (f == "ByteArrayImageJpeg" && formatHelperIn.TemplateData.Contains("ByteArrayImageJpeg")) || (f == "ByteArrayImageTiff" && formatHelperIn.TemplateData.Contains("ByteArrayImageTiff")) || (f == "ByteArrayImagePng" && formatHelperIn.TemplateData.Contains("ByteArrayImagePng")) || (f == "ByteArrayImageBmp" && formatHelperIn.TemplateData.Contains("ByteArrayImageBmp")))
                {
                    #region ByteArrayImage

                    // Same as the Base64 variants but exports raw bytes decoded as UTF-8 text.
                    // Here images are keyed by IdConsignmentImage rather than IdFileLocation.
                    var imgOriginal_fileLookup = 0L;
                    if (row is ConsignmentImage)
                    {
                        imgOriginal_fileLookup = (long)row.GetColumn("IdConsignmentImage", 0L);
                    }
                    else if (row is ConsignmentPod)
                    {
                        imgOriginal_fileLookup = (long)row.GetColumn("IdConsignmentPod", 0L);
                    }

                    if (fileFullPaths.ContainsKey(imgOriginal_fileLookup))
                    {
                        if (f == "ByteArrayImage")
                        {
                            var byteArray = HelperMethods.ConvertFileToByte(fileFullPaths[imgOriginal_fileLookup].FullFilePath);
                            // UTF8.GetString replaces byte sequences that are not valid UTF-8, so
                            // binary image data does not round-trip through this string.
                            fv = System.Text.Encoding.UTF8.GetString(byteArray);
                        }
                        else
                        {
                            var byteArray = HelperMethods.ConvertImageTypeToByteArray(fileFullPaths[imgOriginal_fileLookup].FullFilePath, f.Replace("ByteArrayImage", "").ToEnum<Enumerator.ImageTypes>(), true);
                            fv = System.Text.Encoding.UTF8.GetString(byteArray);
                        }
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion
                }
                else if ((f == "Base64Image2" && formatHelperIn.TemplateData.Contains("Base64Image2")) || (f == "Base64Image2Jpeg" && formatHelperIn.TemplateData.Contains("Base64Image2Jpeg")) || (f == "Base64Image2Tiff" && formatHelperIn.TemplateData.Contains("Base64Image2Tiff")) || (f == "Base64Image2Png" && formatHelperIn.TemplateData.Contains("Base64Image2Png")) || (f == "Base64Image2Bmp" && formatHelperIn.TemplateData.Contains("Base64Image2Bmp")))
                {
                    #region Base64Image2

                    // The "2" variants read the POD's merged image file location; images use
                    // IdConsignmentImage. Conversion passes false instead of true as the third
                    // argument.
                    var imgMerged_fileLookup = 0L;
                    if (row is ConsignmentPod)
                    {
                        imgMerged_fileLookup = (long)row.GetColumn("ConsignmentPodMergedImageIdFileLocation", 0L);
                    }
                    else if (row is ConsignmentImage)
                    {
                        imgMerged_fileLookup = (long)row.GetColumn("IdConsignmentImage", 0L);
                    }

                    if (fileFullPaths.ContainsKey(imgMerged_fileLookup))
                    {
                        if (f == "Base64Image2")
                        {
                            fv = HelperMethods.ConvertFileToBase64String(fileFullPaths[imgMerged_fileLookup].FullFilePath);
                        }
                        else
                        {
                            // Stripping "Base64Image2" leaves only the type suffix. Example:
                            // "Base64Image2Jpeg" gives "Jpeg".
                            fv = HelperMethods.ConvertByteArrayToBase64String(HelperMethods.ConvertImageTypeToByteArray(fileFullPaths[imgMerged_fileLookup].FullFilePath, f.Replace("Base64Image2", "").ToEnum<Enumerator.ImageTypes>(), false));
                        }
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion
                }
                else if ((f == "ByteArrayImage2" && formatHelperIn.TemplateData.Contains("ByteArrayImage2")) || (f == "ByteArrayImage2Jpeg" && formatHelperIn.TemplateData.Contains("ByteArrayImage2Jpeg")) || (f == "ByteArrayImage2Tiff" && formatHelperIn.TemplateData.Contains("ByteArrayImage2Tiff")) || (f == "ByteArrayImage2Png" && formatHelperIn.TemplateData.Contains("ByteArrayImage2Png")) || (f == "ByteArrayImage2Bmp" && formatHelperIn.TemplateData.Contains("ByteArrayImage2Bmp")))
                {
                    #region ByteArrayImage2

                    var imgMerged_fileLookup = 0L;
                    if (row is ConsignmentPod)
                    {
                        imgMerged_fileLookup = (long)row.GetColumn("ConsignmentPodMergedImageIdFileLocation", 0L);
                    }
                    else if (row is ConsignmentImage)
                    {
                        imgMerged_fileLookup = (long)row.GetColumn("IdConsignmentImage", 0L);
                    }

                    if (fileFullPaths.ContainsKey(imgMerged_fileLookup))
                    {
                        if (f == "ByteArrayImage2")
                        {
                            var byteArray = HelperMethods.ConvertFileToByte(fileFullPaths[imgMerged_fileLookup].FullFilePath);
                            fv = System.Text.Encoding.UTF8.GetString(byteArray);
                        }
                        else
                        {
                            // Stripping "ByteArrayImage2" isolates the type suffix the same way,
                            // and the bytes are then decoded as UTF-8 like the other byte-array
                            // fields.
                            var byteArray = HelperMethods.ConvertImageTypeToByteArray(fileFullPaths[imgMerged_fileLookup].FullFilePath, f.Replace("ByteArrayImage2", "").ToEnum<Enumerator.ImageTypes>(), false);
                            fv = System.Text.Encoding.UTF8.GetString(byteArray);
                        }
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion
                }
                else if (f == "StatusConvert")
                {
                    #region StatusConvert
                    if (row is ConsignmentStatusChange)
                    {
                        // Converts the stored integer status to its ConsignmentStatus member name.
                        // A missing column value defaults to Created.
                        fv = ((int)row.GetColumn("ConsignmentCurrentStatus", Enumerator.ConsignmentStatus.Created.ToInt())).ToEnum<Enumerator.ConsignmentStatus>().ToString();
                    }
                    #endregion
                }
                else if (f == "ExportDate")
                {
                    #region ExportDate
                    // The current UTC time, read separately for each field and each row, so values
                    // can differ slightly within one export.
                    fv = DateTime.UtcNow;
                    #endregion
                }
                else if (f == "UserName")
                {
                    #region Username
                    if (row is ConsignmentStatusChange)
                    {
                        // The display name of the user who triggered the status change. The system
                        // user id is the default when the column has no value.
                        fv = (new UserHelper()).GetDisplayName((long)row.GetColumn("ConsignmentTriggeredByIdUser", Consts.SystemIdUser));
                    }
                    #endregion
                }
                else if (f == "ConsignmentCreatedIdUser")
                {
                    #region ConsignmentCreatedIdUser
                    if (row is Consignment)
                    {
                        // Replaces the stored creator id with a display name, defaulting to the
                        // system user.
                        fv = (new UserHelper()).GetDisplayName((long)row.GetColumn("ConsignmentCreatedIdUser", Consts.SystemIdUser));
                    }
                    #endregion
                }
                else if (f == "ConsignmentServiceTypeShortName" && row is Consignment)
                {
                    #region ConsignmentServiceTypeShortName
                    long idClient = formatHelper.IdClient;

                    string serviceType = (string)row.GetColumn("ConsignmentServiceType", string.Empty);

                    // Looks up the short name of the service type string within the export's
                    // client, not the consignment's.
                    fv = ConsignmentServiceTypeHelper.GetConsignmentServiceTypeShortname(idClient, serviceType);
                    #endregion
                }
                else if (f == "ItemRowFreightItem" && row is ConsignmentRowSummary)
                {
                    #region ItemRowFreightItem

                    var rowSummary = row as ConsignmentRowSummary;

                    if (rowSummary != null)
                    {
                        // The row's Description is matched to the client's item types. With no
                        // match, the generic word "Item" is exported.
                        var rowItemType = ItemTypeHelper.GetItemName(formatHelper.IdClient, rowSummary.Description);

                        if (rowItemType != null)
                        {
                            fv = rowItemType.ItemTypeName;
                        }
                        else
                        {
                            fv = "Item";
                        }
                    }

                    #endregion
                }
                else if (f == "PriceNet" && row is Price)
                {
                    #region PriceNet

                    var priceRow = row as Price;

                    if (priceRow != null)
                    {
                        // Net is grand total minus tax. Example: 110 grand and 10 tax give 100.
                        fv = priceRow.PriceGrandTotal - priceRow.PriceTaxTotal;
                    }
                    #endregion
                }
                else if (f == "PriceBaseAdditional" && row is Price)
                {
                    #region PriceBaseAdditional

                    var priceRow = row as Price;

                    if (priceRow != null)
                    {
                        // Base plus additional-service totals, excluding tax and levies.
                        fv = priceRow.PriceBaseTotal + priceRow.PriceAdditionalServiceTotal;
                    }
                    #endregion
                }

                else if (f == "ItemRowFreightItemShort" && row is ConsignmentRowSummary)
                {
                    #region ItemRowFreightItemShort

                    var rowSummary = row as ConsignmentRowSummary;

                    if (rowSummary != null)
                    {
                        var rowItemType = ItemTypeHelper.GetItemName(formatHelper.IdClient, rowSummary.Description);

                        if (rowItemType != null)
                        {
                            // Prefers the short name and falls back to the full item type name
                            // when the short name is empty.
                            fv = rowItemType.ItemTypeShortName == string.Empty ? rowItemType.ItemTypeName : rowItemType.ItemTypeShortName;
                        }
                        else
                        {
                            fv = "Item";
                        }
                    }

                    #endregion
                }
                else if (f == "ItemRowCubic" && row is ConsignmentRowSummary)
                {
                    #region ItemRowCubic

                    var rowSummary = row as ConsignmentRowSummary;

                    if (rowSummary != null)
                    {
                        // A null cubic value exports 0 rather than null.
                        fv = rowSummary.Cubic.GetValueOrDefault(0m);
                    }

                    #endregion
                }
                else if (f.StartsWith("DangerousGoods_"))
                {
                    #region DangerousGoods_

                    if (row is Consignment)
                    {
                        var con = row as Consignment;

                        if (con != null)
                        {
                            // Consignment-level dangerous-goods fields read the record referenced
                            // by ConsignmentIdDangerousGoods. An unknown field name or missing
                            // record leaves fv null.
                            var dg = DangerousGoodsHelper.GetDangerousGoods(con.ConsignmentIdDangerousGoods.GetValueOrDefault(0));

                            if (dg != null)
                            {
                                if (f == "DangerousGoods_Class")
                                {
                                    fv = dg.DangerousGoodsClassDivision;
                                }
                                else if (f == "DangerousGoods_PackingGroup")
                                {
                                    fv = dg.DangerousGoodsPackingGroup;
                                }
                                else if (f == "DangerousGoods_UnNumber")
                                {
                                    fv = dg.DangerousGoodsUnNumber;
                                }
                                else if (f == "DangerousGoods_ProperShipping")
                                {
                                    fv = dg.DangerousGoodsProperShipping;
                                }
                                else if (f == "DangerousGoods_SubRisk")
                                {
                                    fv = dg.DangerousGoodsSubsidiaryRisk;
                                }
                            }
                        }

                    }
                    else if (row is ConsignmentRowSummary)
                    {
                        var rowSummary = row as ConsignmentRowSummary;

                        if (rowSummary != null)
                        {
                            // Row-level fields have two independent slots. The first slot is used
                            // only when its dangerous-goods id is positive.
                            if (rowSummary.ConsignmentRowIdDangerousGoods.GetValueOrDefault(0L) > 0L)
                            {
                                if (f == "DangerousGoods_Row_ContainerType")
                                {
                                    // An empty container type falls back to the row's trimmed
                                    // Description.
                                    fv = rowSummary.ConsignmentRowDgContainerType.Trim() == string.Empty ? rowSummary.Description.Trim() : rowSummary.ConsignmentRowDgContainerType.Trim();
                                }
                                else if (f == "DangerousGoods_Row_NumberOfContainers")
                                {
                                    // An empty container count falls back to the row quantity
                                    // (decimal first, integer otherwise), formatted by
                                    // TrimZeroWithMinMax(0, 0).
                                    fv = rowSummary.ConsignmentRowDgNumberOfContainers.Trim() == string.Empty ? rowSummary.QuantityDecimal.GetValueOrDefault(rowSummary.Quantity).TrimZeroWithMinMax(0, 0) : rowSummary.ConsignmentRowDgNumberOfContainers.Trim();
                                }
                                else if (f == "DangerousGoods_Row_AggregateWeight")
                                {
                                    // An empty aggregate weight falls back to the row weight,
                                    // decimal first, with the same formatting.
                                    fv = rowSummary.ConsignmentRowDgAggregateWeight.Trim() == string.Empty ? rowSummary.WeightDecimal.GetValueOrDefault((decimal)rowSummary.Weight).TrimZeroWithMinMax(0, 0) : rowSummary.ConsignmentRowDgAggregateWeight.Trim();
                                }
                                else
                                {
                                    // Class, packing group, UN number, shipping name and
                                    // subsidiary risk come from the dangerous-goods record of slot
                                    // one.
                                    if (StringExtensions.IsEqual(f, new[] { "DangerousGoods_Row_Class", "DangerousGoods_Row_PackingGroup", "DangerousGoods_Row_UnNumber", "DangerousGoods_Row_ProperShipping", "DangerousGoods_Row_SubRisk" }))
                                    {
                                        var dg = DangerousGoodsHelper.GetDangerousGoods(rowSummary.ConsignmentRowIdDangerousGoods.GetValueOrDefault(0));

                                        if (dg != null)
                                        {
                                            if (f == "DangerousGoods_Row_Class")
                                            {
                                                fv = dg.DangerousGoodsClassDivision;
                                            }
                                            else if (f == "DangerousGoods_Row_PackingGroup")
                                            {
                                                fv = dg.DangerousGoodsPackingGroup;
                                            }
                                            else if (f == "DangerousGoods_Row_UnNumber")
                                            {
                                                fv = dg.DangerousGoodsUnNumber;
                                            }
                                            else if (f == "DangerousGoods_Row_ProperShipping")
                                            {
                                                fv = dg.DangerousGoodsProperShipping;
                                            }
                                            else if (f == "DangerousGoods_Row_SubRisk")
                                            {
                                                fv = dg.DangerousGoodsSubsidiaryRisk;
                                            }
                                        }
                                    }
                                }
                            }

                            // The second slot uses fields suffixed "2" and its own id. It is
                            // checked even when slot one is empty.
                            if (rowSummary.ConsignmentRowIdDangerousGoods2.GetValueOrDefault(0L) > 0L)
                            {
                                if (f == "DangerousGoods_Row_ContainerType2")
                                {
                                    // The same container-type fallback as slot one, applied to the
                                    // slot-two columns.
                                    fv = rowSummary.ConsignmentRowDgContainerType2.Trim() == string.Empty ? rowSummary.Description.Trim() : rowSummary.ConsignmentRowDgContainerType2.Trim();
                                }
                                else if (f == "DangerousGoods_Row_NumberOfContainers2")
                                {
                                    // Slot two falls back to the same row quantity as slot one,
                                    // not to a separate quantity.
                                    fv = rowSummary.ConsignmentRowDgNumberOfContainers2.Trim() == string.Empty ? rowSummary.QuantityDecimal.GetValueOrDefault(rowSummary.Quantity).TrimZeroWithMinMax(0, 0) : rowSummary.ConsignmentRowDgNumberOfContainers2.Trim();
                                }
                                else if (f == "DangerousGoods_Row_AggregateWeight2")
                                {
                                    fv = rowSummary.ConsignmentRowDgAggregateWeight2.Trim() == string.Empty ? rowSummary.WeightDecimal.GetValueOrDefault((decimal)rowSummary.Weight).TrimZeroWithMinMax(0, 0) : rowSummary.ConsignmentRowDgAggregateWeight2.Trim();
                                }
                                else
                                {
                                    if (StringExtensions.IsEqual(f, new[] { "DangerousGoods_Row_Class2", "DangerousGoods_Row_PackingGroup2", "DangerousGoods_Row_UnNumber2", "DangerousGoods_Row_ProperShipping2", "DangerousGoods_Row_SubRisk2" }))
                                    {
                                        // Record lookup for slot two, using
                                        // ConsignmentRowIdDangerousGoods2.
                                        var dg = DangerousGoodsHelper.GetDangerousGoods(rowSummary.ConsignmentRowIdDangerousGoods2.GetValueOrDefault(0));

                                        if (dg != null)
                                        {
                                            if (f == "DangerousGoods_Row_Class2")
                                            {
                                                fv = dg.DangerousGoodsClassDivision;
                                            }
                                            else if (f == "DangerousGoods_Row_PackingGroup2")
                                            {
                                                fv = dg.DangerousGoodsPackingGroup;
                                            }
                                            else if (f == "DangerousGoods_Row_UnNumber2")
                                            {
                                                fv = dg.DangerousGoodsUnNumber;
                                            }
                                            else if (f == "DangerousGoods_Row_ProperShipping2")
                                            {
                                                fv = dg.DangerousGoodsProperShipping;
                                            }
                                            else if (f == "DangerousGoods_Row_SubRisk2")
                                            {
                                                fv = dg.DangerousGoodsSubsidiaryRisk;
                                            }
                                        }
                                    }
                                }
                            }


                        }
                    }
                    #endregion
                }
                else if (f == "CustomerName" && row is Consignment)
                {
                    #region CustomerName
                    // The row's own CustomerName column is preferred. Only when it is empty is the
                    // consign customer's client name used, with apostrophes removed.
                    string customerValue = (string)row.GetColumn("CustomerName", "");

                    fv = customerValue;

                    if (customerValue == string.Empty)
                    {
                        long idClient = (long)row.GetColumn("ConsignCustomerIdClient", 0L);

                        if (idClient > 0)
                        {
                            // Apostrophes are stripped from looked-up client names, as for the
                            // other customer-name fields.
                            fv = (new ClientHelper()).GetClientName(idClient).Replace("'", "");
                        }
                        else
                        {
                            // With no consign customer, the CustomerName column is read again
                            // without a default.
                            fv = row.GetColumn(f);
                        }
                    }
                    #endregion
                }
                else if (f == "ConsignCustomerName" && row is Consignment)
                {
                    #region ConsignCustomerName

                    // Always uses the looked-up client name when a consign customer id is present,
                    // ignoring any stored column value.
                    long idClient = (long)row.GetColumn("ConsignCustomerIdClient", 0L);

                    if (idClient > 0)
                    {
                        fv = (new ClientHelper()).GetClientName(idClient).Replace("'", "");
                    }
                    else
                    {
                        fv = row.GetColumn(f);
                    }
                    #endregion
                }
                else if (f == "ConsignCustomerDataTag" && row is Consignment)
                {
                    #region ConsignCustomerDataTag

                    long idClient = (long)row.GetColumn("ConsignCustomerIdClient", 0L);

                    if (idClient > 0)
                    {
                        // The same lookup pattern, returning the client's data filter tag with
                        // apostrophes removed.
                        fv = (new ClientHelper()).GetClientDataFilterTag(idClient).Replace("'", "");
                    }
                    else
                    {
                        fv = row.GetColumn(f);
                    }
                    #endregion
                }
                else if (f == "CustomerCode" && row is Consignment)
                {
                    #region CustomerCode
                    //consignment - billing - BUT we need the 'Customer Code' of the Customer, not the IdClient
                    long idClient = (long)row.GetColumn("ConsignCustomerIdClient", 0L);

                    if (idClient > 0)
                    {
                        // Uses the customer code of the consign customer client, not of the row's
                        // IdClient. Without one the field exports "".
                        fv = (new ClientHelper()).GetClientCustomerCode(idClient);
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion
                }
                else if (f == "CustomerDataFilterTag" && row is Consignment)
                {
                    #region CustomerDataFilterTag
                    //consignment - billing - BUT we need the 'Customer Data Filter Tag' of the Customer, not the IdClient
                    long idClient = (long)row.GetColumn("ConsignCustomerIdClient", 0L);

                    if (idClient > 0)
                    {
                        // The data filter tag of the consign customer client, without apostrophe
                        // stripping. Without one the field exports "".
                        fv = (new ClientHelper()).GetClientDataFilterTag(idClient);
                    }
                    else
                    {
                        fv = string.Empty;
                    }
                    #endregion
                }
                else
                {
                    #region All Other Fields

                    //last since it relies heavily on all other fields above
                    if (f == "ConsignmentPodDate")
                    {
                        // The raw POD date is assigned first, so it survives any failure in the
                        // adjustment below.
                        fv = row.GetColumn(f);

                        #region Paper-signed POD date adjustment
                        try
                        {
                            var podRow = row as ConsignmentPod;

                            // Assumes the row is a ConsignmentPod with a loaded consignment. Any
                            // other case throws and is caught, leaving the raw value.
                            var idClientPod = podRow.UpToConsignmentByIdConsignment.ConsignCustomerIdClient.GetValueOrDefault(0);

                            // Only consignments whose consign customer is one of these four listed
                            // client ids are adjusted. All others export the raw date.
                            if (idClientPod == 86670L || idClientPod == 88670L || idClientPod == 87770L || idClientPod == 90345L)
                            {
                                if (podRow.ConsignmentPodType == "Signed on Paper")
                                {
                                    var podDateTime_original = (DateTime)fv;
                                    var podConDate = podRow.UpToConsignmentByIdConsignment.ConsignmentDate;

                                    // Example: a consignment dated day D with a paper POD recorded
                                    // at 17:00 on day D, exported on a later day, moves to 17:00
                                    // on day D+1. Consignments dated today are not moved.
                                    if (podConDate.Date == podDateTime_original.Date && podConDate.Date != DateTime.Today.Date)
                                    {
                                        var modifiedPodDate = podDateTime_original.AddDays(1);

                                        // The shifted date is used only if it is not in the future
                                        // relative to the current UTC time. Otherwise the original
                                        // value stays.
                                        if (modifiedPodDate < DateTime.UtcNow)
                                        {
                                            fv = modifiedPodDate;
                                        }
                                    }
                                }
                            }


                            goto continueLoop;

                        }
                        catch
                        {
                            // Exceptions in the adjustment leave fv as the raw column value.
                            goto continueLoop; //if any error occurs - just skip this till later
                        }
                        #endregion
                    }
                    else if (f == "VehicleName" && row is ScanEvent)
                    {
                        #region VehicleName
                        // A forced vehicle name takes priority; an empty one falls back to the
                        // VehicleName column.
                        fv = (string)row.GetColumn("VehicleNameForced", "");

                        if (fv.ToString() == string.Empty)
                        {
                            fv = row.GetColumn(f);
                        }
                        #endregion
                    }
                    else if (StringExtensions.IsEqual(f, new[] { "ConsignmentPodReceivedByFirst", "ConsignmentPodRejectedNotes", "ConsignmentPodDriverNotes" }))
                    {
                        #region ColumnsToStripBr

                        // Free-text POD notes have carriage returns and line feeds replaced by
                        // spaces, so each value stays on one output line.
                        fv = ((string)row.GetColumn(f, string.Empty)).Replace("\r", " ").Replace("\n", " ").Replace("\r\n", " ");
                        #endregion
                    }
                    else
                    {
                        // Values placed in extraDataFields by the caller, or by earlier rows such
                        // as IndexNumber, override a column of the same name.
                        if (extraDataFields.ContainsKey(f))
                        {
                            #region Extrafields
                            fv = extraDataFields[f];
                            #endregion
                        }
                        else
                        {
                            if (StringExtensions.IsEqual(f, new[] { "SenderName", "ReceiverName", "OnforwardName" }))
                            {
                                // Party names have apostrophes removed, as the looked-up customer
                                // names do.
                                fv = ((string)row.GetColumn(f, "")).Replace("'", "");
                            }
                            else
                            {

                                // Default path: the field name is read directly as a column of the
                                // entity.
                                fv = row.GetColumn(f);
                            }
                        }
                    }

                    #endregion
                }

                // Every branch, including those that jump here, ends by storing the value. Each
                // mapping key therefore produces exactly one entry in the row.
                continueLoop:

                var newValue = new ExportValueDto(formatHelper);

                newValue.KeyName = k;
                // The value is stored unformatted. Formatting is later done through the per-field
                // helper passed to ExportValueDto, which may carry a time-zone override.
                newValue.Value = fv;
                newValue.IsDateTime = isDate;

                // Keys come from the fieldMappings dictionary and are unique, so Add does not meet
                // a duplicate within one row.
                dataClass.DataRow.Add(k, newValue);
            }

            // The row is appended before its children are filled. The child methods below still
            // add to this same object, so their data appears in results.
            results.Add(dataClass);

            #region Populate Child Collection
            // Each type test is independent. A row gets the child data of every type it matches,
            // using the caller's formatHelperIn rather than a per-field helper.
            if (row is Consignment)
            {
                PopulateChildConsignmentData((Consignment)row, dataClass, formatHelperIn);
            }

            if (row is CustomerServiceTicketNotes)
            {
                // Both ticket notes and tickets go through overloads of
                // PopulateChildCustomerServiceTicketNote.
                PopulateChildCustomerServiceTicketNote((CustomerServiceTicketNotes)row, dataClass, formatHelperIn);
            }

            if (row is CustomerServiceTicket)
            {
                PopulateChildCustomerServiceTicketNote((CustomerServiceTicket)row, dataClass, formatHelperIn);
            }

            if (row is ConsignmentRowSummary)
            {
                // Row summaries get their barcode child data.
                PopulateChildConsignmentBarcodeData((ConsignmentRowSummary)row, dataClass, formatHelperIn);
            }

            if (row is ScanEvent)
            {
                PopulateChildScanEventData((ScanEvent)row, dataClass, formatHelperIn);
            }

            if (row is ConsignmentPod)
            {
                PopulateChildConsignmentPodEventData((ConsignmentPod)row, dataClass, formatHelperIn);
            }

            if (row is ConsignmentExtraCharge)
            {
                PopulateChildConsignmentExtraChargeEventData((ConsignmentExtraCharge)row, dataClass, formatHelperIn);
            }

            if (row is ConsignmentImage)
            {
                PopulateChildConsignmentImageEventData((ConsignmentImage)row, dataClass, formatHelperIn);
            }

            if (row is ConsignmentStatusChange)
            {
                PopulateChildConsignmentStatusChangeEventData((ConsignmentStatusChange)row, dataClass, formatHelperIn);

            }

            if (row is Price)
            {
                PopulateChildPriceData((Price)row, dataClass, formatHelperIn);

            }


            if (row is OrderStatusChange)
            {
                // Order status changes are the final child type handled. Rows of any other type
                // export only their flat fields.
                PopulateChildOrderStatusChangeEventData((OrderStatusChange)row, dataClass, formatHelperIn);
            }
            #endregion
        }
    }
}
